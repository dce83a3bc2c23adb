/*
 * Prints one form whose draw class adds a zero-test handler. Each listed field is tied to a
 * reference field, and the handler returns whether that reference's C value is nonzero. Every
 * other field gives false.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06310 : PrintClass
    {
        public PrintH06310(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06310(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06310 : HojinDrawClass
        {
            public DrawH06310(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // 出力抑制項目に添付別表６（１）、９＿２欄金額０判定用の
                // 参照先の編集フィールドを追加
                onJyokenZero += Zero;
            }

            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "H06310_T_1_1_12":
                    case "H06310_T_1_1_13":
                        // Columns 12 and 13 share column 9 as their reference, and columns 14 and
                        // 16 share column 15.
                        return dm_["H06310_T_1_1_9"].C != 0;
                    case "H06310_T_1_1_14":
                    case "H06310_T_1_1_16":
                        return dm_["H06310_T_1_1_15"].C != 0;
                    case "H06310_T_4_4_1":
                    case "H06310_T_4_4_2":
                    case "H06310_T_4_4_3":
                    case "H06310_T_4_4_4":
                    case "H06310_T_4_4_5":
                    case "H06310_T_4_4_6":
                        // Column n of H06310_T_4_4 checks column n+2 of H06310_T_4_2, so
                        // H06310_T_4_4_3 checks H06310_T_4_2_5. int.Parse throws if 要素３ is not
                        // numeric.
                        return dm_[string.Format("H06310_T_4_2_{0}", int.Parse(fieldname_.要素３) + 2)].C != 0;

                    default: return false;
                }
            }
        }
    }
}
