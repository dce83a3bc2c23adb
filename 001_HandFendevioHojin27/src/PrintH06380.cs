/*
 * Prints one form whose draw class adds a zero-test handler keyed on H06330 field names. Two of
 * these fields test whether a reference two columns earlier has a nonzero C value.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06380 : PrintClass
    {
        public PrintH06380(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06380(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06380 : HojinDrawClass
        {
            public DrawH06380(string id_, string printdll_, DataManager dm_)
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
                    case "H06330_T_2_1_5":
                        return dm_["H06330_T_2_1_3"].C != 0;
                    case "H06330_T_2_1_6":
                        return dm_["K01000_T_2_1_7"].I == 1;
                    case "H06330_T_2_2_3":
                        return dm_["H06330_T_2_2_1"].C != 0;

                    default: return false;
                }
            }
        }
    }
}
