/*
 * Prints one form whose draw class adds a zero-test handler covering two groups of twelve fields.
 * In group g, fields T_g_2_n and T_g_4_n for n from 1 to 6 share one reference, T_g_3_{2n*}. The
 * handler returns whether that reference's C value is nonzero, and any field not listed gives
 * false.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06340 : PrintClass
    {
        public PrintH06340(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06340(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06340 : HojinDrawClass
        {
            public DrawH06340(string id_, string printdll_, DataManager dm_)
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
                    // H06340_T_1_2_1 and H06340_T_1_4_1 both check H06340_T_1_3_2, because the
                    // reference column is twice the shared column number.
                    case "H06340_T_1_2_1":
                    case "H06340_T_1_4_1":
                        return dm_["H06340_T_1_3_2"].C != 0;
                    case "H06340_T_1_2_2":
                    case "H06340_T_1_4_2":
                        return dm_["H06340_T_1_3_4"].C != 0;
                    case "H06340_T_1_2_3":
                    case "H06340_T_1_4_3":
                        return dm_["H06340_T_1_3_6"].C != 0;
                    case "H06340_T_1_2_4":
                    case "H06340_T_1_4_4":
                        return dm_["H06340_T_1_3_8"].C != 0;
                    case "H06340_T_1_2_5":
                    case "H06340_T_1_4_5":
                        return dm_["H06340_T_1_3_10"].C != 0;
                    // Column 6 gives the highest reference column, 12.
                    case "H06340_T_1_2_6":
                    case "H06340_T_1_4_6":
                        return dm_["H06340_T_1_3_12"].C != 0;
                    // The second group repeats the first group's pattern with element one set to
                    // 2, so H06340_T_2_4_5 checks H06340_T_2_3_10.
                    case "H06340_T_2_2_1":
                    case "H06340_T_2_4_1":
                        return dm_["H06340_T_2_3_2"].C != 0;
                    case "H06340_T_2_2_2":
                    case "H06340_T_2_4_2":
                        return dm_["H06340_T_2_3_4"].C != 0;
                    case "H06340_T_2_2_3":
                    case "H06340_T_2_4_3":
                        return dm_["H06340_T_2_3_6"].C != 0;
                    case "H06340_T_2_2_4":
                    case "H06340_T_2_4_4":
                        return dm_["H06340_T_2_3_8"].C != 0;
                    case "H06340_T_2_2_5":
                    case "H06340_T_2_4_5":
                        return dm_["H06340_T_2_3_10"].C != 0;
                    case "H06340_T_2_2_6":
                    case "H06340_T_2_4_6":
                        return dm_["H06340_T_2_3_12"].C != 0;

                    // Fields under element two 3 are references only, so they also fall through to
                    // false.
                    default: return false;
                }
            }
        }
    }
}
