/*
 * Prints the 別表十六（九） form as a list of three rows per page. The draw class loads the detail rows
 * once, sorted by VIEWIDX, and derives the page count from them. Its zero-condition check then
 * compares each listed field with a source column of the same record or a sibling data entry.
 * Total-line fields are restricted to the last page.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    //別表十六（九）
    class PrintH16090 : PrintClass
    {
        public PrintH16090(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH16090(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        static int _RowsCount;
        /// <summary>
        /// Rows per page; the page count is the row count divided by this, rounded up.
        /// </summary>
        private static readonly int _row1 = 3;

        class DrawH16090 : HojinDrawClass
        {
            public DrawH16090(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                int RowsCount = PrintUtility.RecordCount(dm_.T.Tables[id_+'1'],string.Empty);
                // Ceiling division: 7 rows give (7 + 2) / 3 = 3 pages, and with no rows a single
                // page is still produced.
                base.MaxPageNo = RowsCount > 0 ? (RowsCount + (_row1 - 1)) / _row1: 1 ;

                base.DataRows = new DataRow[1][];
                // A single row set holds every row of the table named by the first six characters
                // of id_ plus '1', in VIEWIDX order. Zero reads it by set index and record number.
                base.DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + '1'].Select(string.Empty, "VIEWIDX");
                //条件ゼロ
                onJyokenZero += Zero;
                //条件判定
                onJudgeJyoken += JyokenPrint;
            }

            //0印字条件
            private bool Zero(FieldNameClass fieldname_, DataManager dm_,int recno_ )
            {
                int i;
                // 要素１ picks the row set. A non-numeric value maps to index 0 and a number n maps
                // to n - 1, so "1" also maps to 0.
                if (!int.TryParse(fieldname_.要素１,out i))
                    i = 0;
                else
                    i = i - 1;

                switch (fieldname_.ToString())
                {
                    case "H16090_D_1_C15":
                        if ((decimal)DataRows[i][recno_]["C11"] != 0)
                            return true;
                        break;
                    case "H16090_D_1_C20":
                        if ((decimal)DataRows[i][recno_]["C18"] != 0)
                            return true;
                        break;
                    case "H16090_D_1_C38":
                        if ((decimal)DataRows[i][recno_]["C34"] != 0)
                            return true;
                        break;
                    case "H16090_T_2_1_5":
                        if (dm_["H16090_T_2_1_1"].C != 0)
                            return true;
                        break;
                    case "H16090_T_2_1_10":
                        if (dm_["H16090_T_2_1_8"].C != 0)
                            return true;
                        break;
                    case "H16090_T_2_1_20":
                        if (dm_["H16090_T_2_1_16"].C != 0)
                            return true;
                        break;

                }

                return false;
            }

            //条件判定印字
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                //計行は最終ページのみ印刷する
                if (outrec_.Jyoken.個別判定要素 == "合計")
                    outrec_.IsPrint = base.CurPageNo == base.MaxPageNo;
            }
        }
    }
}
