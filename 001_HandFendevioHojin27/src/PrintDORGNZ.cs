/*
 * Prints two listings: DrawDORGNZ lists C060001 rows under id_, and DrawDORGNZ_1 lists C200001
 * rows under id_ + "_1", each sorted by VIEWIDX. Each constructor loads its rows and page count up
 * front. Both fill PRINT_PageCount with "current/total".
 */
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Miscs;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    #region DORGNZ明細書
    class PrintDORGNZ : PrintClass
    {
        public PrintDORGNZ(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawDORGNZ(id_, PrintHojin.PRINTDATADLL, dm_));
            drawClasses.Add(new DrawDORGNZ_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
        }

        // 描画クラス
        class DrawDORGNZ : DrawClass
        {
            public DrawDORGNZ(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // 他表参照
                base.DataRows = new DataRow[1][];
                base.DataRows[0] = dm_.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");

                // 印刷ページ数
                base.MaxPageNo = (PrintUtility.RecordCount(dm_.T.Tables["C060001"], string.Empty) + 31) / 32;

                // 条件処理
                onJudgeJyoken += new judgeJyoken(JyokenPrint);        // 条件処理
            }

            public void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "PRINT_PageCount":
                        // Page 2 of 3 prints "2/3".
                        outrec_.Text[0] = string.Format("{0}/{1}", base.CurPageNo, base.MaxPageNo);
                        break;
                }
            }
        }

        class DrawDORGNZ_1 : DrawClass
        {
            public DrawDORGNZ_1(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // 他表参照
                base.DataRows = new DataRow[1][];
                base.DataRows[0] = dm_.T.Tables["C200001"].Select(string.Empty, "VIEWIDX");

                // 印刷ページ数
                base.MaxPageNo = (PrintUtility.RecordCount(dm_.T.Tables["C200001"], string.Empty) + 64) / 65;

                // 条件処理
                onJudgeJyoken += new judgeJyoken(JyokenPrint);        // 条件処理
            }

            public void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "PRINT_PageCount":
                        // Uses the same "current/total" format, computed from this listing's own
                        // page count.
                        outrec_.Text[0] = string.Format("{0}/{1}", base.CurPageNo, base.MaxPageNo);
                        break;
                }
            }
        }
    }
    #endregion
}
