/*
 * Prints one form through a nested draw class that adds a zero-test handler and an output handler.
 * Zero finds a sibling field by shifting the second and third name elements of the field it is
 * given, and tests that sibling's C value. JokenPrint turns two fields into percentages.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06030 : PrintClass
    {
        public PrintH06030(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06030(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06030 : HojinDrawClass
        {
            public DrawH06030(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // 出力抑制項目に添付別表６（１）、９＿２欄金額０判定用の
                // 参照先の編集フィールドを追加
                onJyokenZero += Zero;

                // 出力判定を上書き
                onJudgeJyoken += JokenPrint;
            }

            // 「出力抑制項目」の前
            // PDFの場合、出力抑制項目の前に編集でゼロに更新してしまうので、
            // 編集項目で更新しているがあるフィールドは判定用に追加しておく
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // 要素２ must be numeric, because int.Parse throws on any other text before the
                // switch is reached.
                int year = int.Parse(fieldname_.要素２);

                switch (year)
                {
                    // A field with tag H06030, 要素１ 1, 要素２ 4 and 要素３ 2 checks H06030_T_1_2_5.
                    case 4: return dm_[string.Format("{0}_T_{1}_{2}_{3}", fieldname_.タグ名, fieldname_.要素１, int.Parse(fieldname_.要素２) - 2, int.Parse(fieldname_.要素３) + 3)].C != 0;
                    // With 要素２ 7 and 要素３ 1 the sibling is H06030_T_1_5_2, because element two
                    // drops by 2 and element three rises by 1.
                    case 7: return dm_[string.Format("{0}_T_{1}_{2}_{3}", fieldname_.タグ名, fieldname_.要素１, int.Parse(fieldname_.要素２) - 2, int.Parse(fieldname_.要素３) + 1)].C != 0;
                    default: return false;
                }
            }

            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "H06030_T_1_1_9":
                    case "H06030_T_1_1_10":
                        // Every ".0" is removed before the full-width percent sign is appended, so
                        // "20.0" prints as "20％".
                        outrec_.Text[0] = outrec_.Text[0].Replace(".0", "") + "％";
                        break;
                }
            }
        }
    }
}
