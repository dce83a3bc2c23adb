/*
 * Prints one form whose draw class adds a zero-test handler keyed on H06320 field names. Columns 6
 * and 15 of H06320_T_1_1 check column 7. Columns 1 to 3 of H06320_T_3_4 check H06320_T_3_2 one
 * column to the right. The handler gives false for any other field.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06370 : PrintClass
    {
        public PrintH06370(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06370(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06370 : HojinDrawClass
        {
            public DrawH06370(string id_, string printdll_, DataManager dm_)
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
                    case "H06320_T_1_1_15":
                        return dm_["H06320_T_1_1_7"].C != 0;
                    case "H06320_T_3_4_1":
                    case "H06320_T_3_4_2":
                    case "H06320_T_3_4_3":
                        // H06320_T_3_4_2 checks H06320_T_3_2_3, and int.Parse throws if 要素３ is not
                        // numeric.
                        return dm_[string.Format("H06320_T_3_2_{0}", int.Parse(fieldname_.要素３) + 1)].C != 0;

                    default: return false;
                }
            }
        }
    }
}
