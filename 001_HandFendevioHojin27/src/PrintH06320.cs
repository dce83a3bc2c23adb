/*
 * Prints one form whose draw class adds a zero-test handler. It ties five fields to reference
 * fields, tests whether the reference's C value is nonzero, and gives false for all others.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06320 : PrintClass
    {
        public PrintH06320(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06320(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06320 : HojinDrawClass
        {
            public DrawH06320(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // 出力抑制項目に添付別表６（２）、7欄金額０判定用の
                // 参照先の編集フィールドを追加
                onJyokenZero += Zero;
            }

            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "H06320_T_1_1_6":
                    case "H06320_T_1_1_8":
                        // Columns 6 and 8 share column 7 of the same row as their reference.
                        return dm_["H06320_T_1_1_7"].C != 0;
                    case "H06320_T_3_4_1":
                    case "H06320_T_3_4_2":
                    case "H06320_T_3_4_3":
                        // Column n of H06320_T_3_4 checks column n+1 of H06320_T_3_2, so
                        // H06320_T_3_4_3 checks H06320_T_3_2_4.
                        return dm_[string.Format("H06320_T_3_2_{0}", int.Parse(fieldname_.要素３) + 1)].C != 0;

                    default: return false;
                }
            }
        }
    }
}
