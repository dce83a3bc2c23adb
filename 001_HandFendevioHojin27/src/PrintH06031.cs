/*
 * Prints a detail form that splits the rows of one table into pages of 25 and fills page-subtotal
 * and total fields. The draw class constructor loads the rows sorted by VIEWIDX and sets MaxPageNo
 * from the record count. JyokenPrint, added to onJudgeJyoken, trims trailing zeros from one
 * decimal column. It computes page sums over the VIEWIDX range of CurPageNo and shows total fields
 * only on the last page.
 */
using System;
using System.Linq;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06031 : PrintClass
    {
        public PrintH06031(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06031(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        /// <summary>
        /// This is the number of rows per page. Both the page count and the VIEWIDX range of each
        /// page sum use it, so the two change together.
        /// </summary>
        static readonly int _row1 = 25;	   //１行の主集計行数 

        private class DrawH06031 : HojinDrawClass
        {
            public DrawH06031(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // データセット
                int ReccordCount;
                DataRows = new DataRow[1][];
                // The table name is the first six characters of the id plus "1". Sorting by
                // VIEWIDX keeps the row order in line with the page ranges used for the sums.
                DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + "1"]
                                .Select(String.Empty, "VIEWIDX");    // VIEW番号

                ReccordCount = PrintUtility.RecordCount(dm_.T.Tables[id_.Substring(0, 6) + "1"], String.Empty);
                // This is ceiling division with a floor of one page: 26 records give (26 + 24) /
                // 25 = 2 pages, and zero records still give 1.
                MaxPageNo = ReccordCount > 0 ?
                      ((ReccordCount + (_row1 - 1)) / _row1) : 1;

                // 個別判定
                onJudgeJyoken += JyokenPrint;
            }

            // 個別判定
            public void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                string fieldName = outrec_.FieldName.ToString();

                switch (fieldName)
                {
                    case "H06031_D_1_C5":
                        // Trimming happens only when at least two characters follow the decimal
                        // point. "1.250" becomes "1.25", and "3.500" loses both zeros to become
                        // "3.5".
                        if (outrec_.Text[0].IndexOf(".") != -1 && (outrec_.Text[0].Length - outrec_.Text[0].IndexOf(".")) > 2)
                        {
                            if (outrec_.Text[0][outrec_.Text[0].Length - 1].Equals('0'))
                            {
                                int removeCount = 1;
                                if (outrec_.Text[0][outrec_.Text[0].Length - 2].Equals('0'))
                                {
                                    removeCount = 2;
                                }
                                outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - removeCount);
                            }
                        }
                        break;
                }



                #region [頁計 or 合計判定]

                if (outrec_.Jyoken.個別判定要素 == "頁計")
                {
                    string order = String.Format("Sum(C{0})", int.Parse(outrec_.FieldName.要素３));

                    // 頁数ごとの計を出力する。
                    object val = dm_.T.Tables[outrec_.FieldName.タグ名 + outrec_.FieldName.要素１].Compute(order, String.Format("(VIEWIDX > {0})and(VIEWIDX <= {1})", ((CurPageNo * _row1) - _row1), (CurPageNo * _row1)));
                    if (int.Parse(outrec_.FieldName.要素３) == 3)
                    {
                        // 中間検査特例対象欠損金の損金算入額のみ「整数型」
                        if (outrec_.FieldName.ToString().Equals("H06031_D_1_C3"))
                        {
                            // This field takes its amount from H06090_T_2_1_3 instead of the page
                            // sum, and it prints only when that value is nonzero.
                            outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs((decimal)dm_["H06090_T_2_1_3"].I));
                            outrec_.IsPrint = (dm_["H06090_T_2_1_3"].I != 0);
                        }
                        else
                        {
                            long sums = ((val != System.DBNull.Value) ? (long)val : 0);

                            // The printed amount is the absolute value, while the nonzero test
                            // uses the signed sum.
                            outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(sums));
                            outrec_.IsPrint = (sums != 0);
                        }
                    }
                    else
                    {
                        decimal sums = ((val != System.DBNull.Value) ? (decimal)val : 0);

                        outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(sums));
                        outrec_.IsPrint = (sums != 0);
                    }
                }
                else if (outrec_.Jyoken.個別判定要素 == "合計")
                {
                    // 合計のみ出力とする
                    outrec_.IsPrint = (CurPageNo == MaxPageNo);
                }

                #endregion
            }
        }
    }
}
