using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06020 : PrintClass
    {
        public PrintH06020(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // The draw object gets the same form id and data manager as this print class, plus the
            // shared print data library name.
            drawClasses.Add(new DrawH06020(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06020 : HojinDrawClass
        {
            public DrawH06020(string id_, string printdll_, DataManager dm_)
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
                switch (fieldname_.ToString())
                {
                    case "H06020_T_5_1_3":
                    case "H06020_T_5_2_2":
                    case "H06020_T_5_2_3":
                        return dm_["H06020_T_6_1_1"].I == 1;
                    default: return false;
                }
            }

            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if (outrec_.OutFormat.切捨単位.Equals(1000))
                {
                    // A text of "123" becomes "123,", while an empty text stays empty so that no
                    // lone comma is printed.
                    outrec_.Text[0] += (String.IsNullOrEmpty(outrec_.Text[0]) ? String.Empty : ",");
                }
            }
        }
    }
}
