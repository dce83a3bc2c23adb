/*
 * Fills the derived columns of each row of table HT00381. These are the HeiseiSet results for
 * three date columns, an amount computed from C15 and the percentage text in C16, and numeric
 * codes for the provision, rate and method texts. Rows are handled one at a time, each between
 * BeginEdit and EndEdit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 特別償却額の計算に関する付表(HT0038)
    /// </summary>
    public class CalculateHT0038 : ICalculate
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
                return "HT0038";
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

                for (int i = 0; i < D.T.Tables["HT00381"].Rows.Count; ++i)
                {
                    DataRow dataRow = D.T.Tables["HT00381"].Rows[i];
                    dataRow.BeginEdit();
                    dataRow["C6"] = Utility.HeiseiSet((int) dataRow["C7"]);
                    dataRow["C10"] = Utility.HeiseiSet((int) dataRow["C11"]);
                    // An empty C16 yields 0. Any other text must convert to a decimal, or
                    // Convert.ToDecimal throws.
                    if ((dataRow["C16"].ToString() == string.Empty))
                    {
                        dataRow["C17"] = 0;
                    }
                    else
                    {
                        // E.g. C15 1,000,000 with C16 "25" gives 250,000 after RoundDown at 0
                        // places.
                        dataRow["C17"] = Utility.RoundDown((decimal) dataRow["C15"] * Convert.ToDecimal(dataRow["C16"])/100, 0);
                    }
                    dataRow["C19"] = Utility.HeiseiSet((int) dataRow["C20"]);

                    int whichA = 0;
                    switch (dataRow["C1"].ToString())
                    {
                        case "42条の11第1項":
                            whichA = 1;
                            break;
                        case "68条の15第1項":
                            whichA = 2;
                            break;
                        default:
                            whichA = 0;
                            break;
                    }

                    dataRow["C25"] = whichA;

                    // Only "25" and "50" get codes, 1 and 2. Any other rate still produces an
                    // amount in C17 but a code of 0.
                    dataRow["C26"] = (
                        (dataRow["C16"].ToString() == "25") ? 1
                        : ((dataRow["C16"].ToString() == "50") ? 2
                            : 0));

                    dataRow["C27"] = (
                        (dataRow["C18"].ToString() == "償　却") ? 1
                        : ((dataRow["C18"].ToString() == "準備金") ? 2
                            : 0));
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
