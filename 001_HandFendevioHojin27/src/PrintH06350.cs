/*
 * Prints one form whose draw class adds a zero-test handler. Its case labels and reference fields
 * all carry the H06310 prefix, so it answers only for field names with that prefix. The handler
 * tests whether the reference's C value is nonzero.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06350 : PrintClass
    {
        public PrintH06350(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06350(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06350 : HojinDrawClass
        {
            public DrawH06350(string id_, string printdll_, DataManager dm_)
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
                    case "H06310_T_1_1_20":
                        // Columns 12 and 20 of H06310_T_1_1 both check column 9.
                        return dm_["H06310_T_1_1_9"].C != 0;
                    case "H06310_T_1_1_14":
                    case "H06310_T_1_1_25":
                        // Columns 14 and 25 of H06310_T_1_1 both check column 15.
                        return dm_["H06310_T_1_1_15"].C != 0;
                    case "H06310_T_4_4_1":
                    case "H06310_T_4_4_2":
                    case "H06310_T_4_4_3":
                    case "H06310_T_4_4_4":
                    case "H06310_T_4_4_5":
                    case "H06310_T_4_4_6":
                        // Convert.ToInt32 turns a null 要素３ into 0 instead of throwing. For
                        // example, H06310_T_4_4_6 checks H06310_T_4_2_8.
                        return dm_[string.Format("H06310_T_4_2_{0}", Convert.ToInt32(fieldname_.要素３) + 2)].C != 0;

                    default: return false;
                }
            }
        }
    }
}
