/*
 * Converts the header fields of form HT0040 and the rows of table HT00401 into the values and
 * codes the form stores. The header gets two HeiseiSet results and two codes taken from selection
 * texts. Each row gets two HeiseiSet results, an amount computed as C13 times the percentage text
 * in C19, and codes for the provision, asset type, rate and method. C19 feeds both the amount and
 * the rate code.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 少額減価償却資産の取得価額の必要経費算入等に関する付表(HT0040)
    /// </summary>
    public class CalculateHT0040 : ICalculate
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
                return "HT0040";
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
                //C6
                D["HT0040_T_1_1_2"].I =
                                      Utility.HeiseiSet(D["HT0040_T_1_1_3"].I);

                //C19
                D["HT0040_T_1_1_6"].I =
                                      Utility.HeiseiSet(D["HT0040_T_1_1_7"].I);

                // Only the exact texts "基準適合認定" and "特例基準適合認定" map to 1 and 2; anything else,
                // including an empty value, gives 0.
                D["HT0040_T_1_1_13"].I =
                        D["HT0040_T_1_1_11"].S == "基準適合認定"
                        ? 1
                        :
                        D["HT0040_T_1_1_11"].S == "特例基準適合認定"
                        ? 2
                        :
                        0;

                //14
                D["HT0040_T_1_1_14"].I =
                    D["HT0040_T_1_1_12"].S == "有"
                    ? 1
                    :
                    D["HT0040_T_1_1_12"].S == "無"
                    ? 2
                    : 0;

                for (int i = 0; i < D.T.Tables["HT00401"].Rows.Count; ++i)
                {
                    System.Data.DataRow dataRow = D.T.Tables["HT00401"].Rows[i];
                    dataRow.BeginEdit();
                    dataRow["C4"] = Utility.HeiseiSet((int)dataRow["C5"]);
                    dataRow["C8"] = Utility.HeiseiSet((int)dataRow["C9"]);
                    // An empty C19 gives 0. Otherwise C19 must convert to a decimal, e.g. C13
                    // 500,000 with C19 "32" gives 160,000 after RoundDown at 0 places.
                    dataRow["C14"] =
                        ((dataRow["C19"].ToString() != string.Empty)
                        ? Utility.RoundDown(
                            (decimal)dataRow["C13"] * Convert.ToDecimal(dataRow["C19"])/100, 0)
                        : 0M);

                    int whichP1 = 0;
                    // Provision texts are matched exactly, and any unlisted one stores 0 in C16.
                    switch (dataRow["C1"].ToString())
                    {
                        case "46条の2" :
                            whichP1 = 1;
                            break;
                        case "68条の33":
                            whichP1 = 2;
                            break;
                        case "旧46条の3":
                            whichP1 = 3;
                            break;
                        case "旧68条の33":
                            whichP1 = 4;
                            break;
                        default:
                            whichP1 = 0;
                            break;
                    }
                    dataRow["C16"] = whichP1;

                    int whichP2 = 0;
                    switch (dataRow["C2"].ToString())
                    {
                        // The building label contains full-width spaces, so it must match the
                        // selection text character for character.
                        case "建　　　　物":
                            whichP2 = 1;
                            break;
                        case "建物附属設備":
                            whichP2 = 2;
                            break;
                        case "車両及び運搬具":
                            whichP2 = 3;
                            break;
                        case "器具及び備品":
                            whichP2 = 4;
                            break;
                        default:
                            whichP2 = 0;
                            break;
                    }
                    dataRow["C17"] = whichP2;

                    int whichP3 = 0;
                    // The rate code compares the text, not the number, so "32" gives 5 but a text
                    // such as "32.0" gives 0, while the amount above still uses 32.
                    switch (dataRow["C19"].ToString())
                    {
                        case "12":
                            whichP3 = 1;
                            break;
                        case "15":
                            whichP3 = 2;
                            break;
                        case "18":
                            whichP3 = 3;
                            break;
                        case "24":
                            whichP3 = 4;
                            break;
                        case "32":
                            whichP3 = 5;
                            break;
                        default:
                            whichP3 = 0;
                            break;
                    }
                    dataRow["C23"] = whichP3;

                    dataRow["C18"] = (
                        (dataRow["C15"].ToString() == "償　却") ? 1
                        : ((dataRow["C15"].ToString() == "準備金") ? 2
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
