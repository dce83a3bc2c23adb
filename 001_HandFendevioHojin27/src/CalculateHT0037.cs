/*
 * Fills the derived columns of each row of table HT00371 in the DataManager's DataSet. These are
 * the HeiseiSet results for four paired columns, an amount in C19, and numeric codes. C2 and C3
 * are also copied into whichever column pair matches the provision text in C1. Each row is handled
 * on its own, in table order, between BeginEdit and EndEdit, and nothing carries over between
 * rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 償却費の計算に関する付表(HT0037)
    /// </summary>
    public class CalculateHT0037 : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// 画面名を返します。
        /// </summary>
        public string FormName
        {
            //*****************************************
            // 画面名を返す
            get
            {
                return "HT0037";
            }
        }

        /// <summary>
        /// データ交換
        /// </summary>
        /// <param name="D"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                for (int i = 0; i < D.T.Tables["HT00371"].Rows.Count; ++i)
                {
                    DataRow dataRow = D.T.Tables["HT00371"].Rows[i];
                    // BeginEdit holds the row's changes as one proposed version until EndEdit,
                    // with row events and constraint checks deferred until then.
                    dataRow.BeginEdit();
                    // The (int) and (decimal) casts need the columns to hold boxed values of
                    // exactly that type; a DBNull or another type throws InvalidCastException.
                    dataRow["C9"] = Utility.HeiseiSet((int) dataRow["C10"]);
                    dataRow["C13"] = Utility.HeiseiSet((int) dataRow["C14"]);

                    // When C34 is nonzero, C19 is C18 minus C34; otherwise it is 30% of C18
                    // through RoundDown at 0 places. E.g. C18 1,000,000 gives 800,000 with C34
                    // 200,000, or 300,000 with C34 0.
                    dataRow["C19"] = ((decimal) dataRow["C34"] != 0
                                        ? (decimal) dataRow["C18"] - (decimal) dataRow["C34"]
                                        : Utility.RoundDown((decimal) dataRow["C18"] * 0.3M, 0));

                    dataRow["C35"] = Utility.HeiseiSet((int) dataRow["C36"]);
                    dataRow["C24"] = Utility.HeiseiSet((int) dataRow["C25"]);

                    // whichKind is 1 to 6 for the six exact provision texts and 0 for any other
                    // value. It is stored in C28 and decides which single column pair (C29/C30,
                    // C31/C32, C40/C41 or C42/C43) gets C2 and C3. Every other pair is blanked, so
                    // a row whose C1 changes loses its stale copies.
                    int whichKind = 0;
                    if (dataRow["C1"].ToString() == "42条の5第1項")
                    {
                        whichKind = 1;
                    }
                    else if (dataRow["C1"].ToString() == "68条の10第1項")
                    {
                        whichKind = 2;
                    }
                    else if (dataRow["C1"].ToString() == "平(27)旧42条の5第1項")
                    {
                        whichKind = 3;
                    }
                    else if (dataRow["C1"].ToString() == "平(27)旧68条の10第1項")
                    {
                        whichKind = 4;
                    }
                    else if (dataRow["C1"].ToString() == "平(26)旧42条の5第1項")
                    {
                        whichKind = 5;
                    }
                    else if (dataRow["C1"].ToString() == "平(26)旧68条の10第1項")
                    {
                        whichKind = 6;
                    }

                    //2
                    dataRow["C28"] = whichKind;

                    //1
                    dataRow["C29"] = (whichKind == 1 ? dataRow["C2"].ToString() : "");

                    //3
                    dataRow["C30"] = (whichKind == 1 ? dataRow["C3"].ToString() : "");

                    //5
                    dataRow["C31"] = (whichKind == 2 ? dataRow["C2"].ToString() : "");

                    //7
                    dataRow["C32"] = (whichKind == 2 ? dataRow["C3"].ToString() : "");

                    //C45
                    string changeFiscalYear = "";
                    // Kinds 3 and 5 and kinds 4 and 6 share a column pair, so C45 and C46 hold
                    // "27" or "26" to tell them apart, and hold "" otherwise.
                    if (whichKind == 3)
                    {
                        changeFiscalYear = "27";
                    }
                    else if (whichKind == 5)
                    {
                        changeFiscalYear = "26";
                    }
                    dataRow["C45"] = changeFiscalYear;


                    //C40
                    dataRow["C40"] = (
                        (whichKind == 3 || whichKind == 5)
                        ? dataRow["C2"].ToString()
                        : "");

                    //C41
                    dataRow["C41"] = (
                        (whichKind == 3 || whichKind == 5)
                        ? dataRow["C3"].ToString()
                        : "");

                    //C46
                    changeFiscalYear = "";
                    if (whichKind == 4)
                    {
                        changeFiscalYear = "27";
                    }
                    else if (whichKind == 6)
                    {
                        changeFiscalYear = "26";
                    }
                    dataRow["C46"] = changeFiscalYear;

                    //C42
                    dataRow["C42"] = (
                        (whichKind == 4 || whichKind == 6)
                        ? dataRow["C2"].ToString()
                        : "");

                    //C43
                    dataRow["C43"] = (
                        (whichKind == 4 || whichKind == 6)
                        ? dataRow["C3"].ToString()
                        : "");

                    //隠し。。
                    dataRow["C33"] = (
                                        (dataRow["C20"].ToString() == "償　却") ? 1
                                        : ((dataRow["C20"].ToString() == "準備金") ? 2
                                            : 0));

                    // C47 receives a string code: "1" for 有, "2" for 無, and "0" for anything else,
                    // including empty.
                    string nn = dataRow["C44"].ToString();
                    string mm = "0";
                    if (nn == "有")
                    {
                        mm = "1";
                    }
                    else if (nn == "無")
                    {
                        mm = "2";
                    }
                    else
                    {
                        mm = "0";
                    }

                    dataRow["C47"] = mm;
                    dataRow.EndEdit();
                }
        }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
        }
        #endregion
    }
}
