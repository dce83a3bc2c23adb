/*
 * Fills derived cells of form HT0049. Each row of table HT00491, reached through D.T, gets flag
 * cells, an amount from a rate, and numeric codes from its text cells. Then D entries keyed
 * HT0049_T_1 get a copied amount, a four-part sum and two ratios guarded against a zero divisor.
 * The row loop and the total block follow the same order as the HT0047 calculation.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// FormName and Calculate are implemented explicitly, so they can be reached only through a
    /// Lambda.ICalculate reference, not through a CalculateHT0049 variable.
    /// </summary>
    class CalculateHT0049 : Lambda.ICalculate
    {
        /// <summary>
        /// 別表6(3)
        /// </summary>
        string Lambda.ICalculate.FormName
        {
            get { return "HT0049"; }
        }

        /// <summary>
        /// 別表6(3)
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        void Lambda.ICalculate.Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                for (int i = 0; i < D.T.Tables["HT00491"].Rows.Count; ++i)
                {
                    //計算
                    DataRow dr = D.T.Tables["HT00491"].Rows[i];

                    dr.BeginEdit();

                    // Each flag is 0 when its neighbouring int cell is 0 and 4 otherwise; a
                    // non-int value makes the cast throw.
                    dr["C5"] = (int)dr["C6"] == 0 ? 0 : 4;
                    dr["C9"] = (int)dr["C10"] == 0 ? 0 : 4;
                    dr["C18"] = (int)dr["C19"] == 0 ? 0 : 4;
                    dr["C22"] = (int)dr["C23"] == 0 ? 0 : 4;
                    // Here the rate in C15 goes through Convert.ToDecimal, so text with a decimal
                    // part is accepted; empty text gives 0. Example: C14 = 1000 and C15 = "15"
                    // give 150 before RoundDown with 0 digits.
                    dr["C16"] = dr["C15"].ToString() != string.Empty ? Lambda.Utility.RoundDown((decimal)dr["C14"] * Convert.ToDecimal(dr["C15"]) / 100, 0) : 0;

                    //様式指定NOの設定（33～37）
                    switch (dr["C1"].ToString())
                    {
                        case "42条の12第1項":
                            dr["C30"] = 1;
                            break;
                        case "68条の15の2第1項":
                            dr["C30"] = 2;
                            break;
                        default:
                            dr["C30"] = 0;
                            break;
                    }

                    // This tests the same C15 text by exact match, so "15" and "25" give 1 and 2,
                    // but "15.0" gives 0 even though C16 used it.
                    switch (dr["C15"].ToString())
                    {
                        case "15":
                            dr["C31"] = 1;
                            break;
                        case "25":
                            dr["C31"] = 2;
                            break;
                        default:
                            dr["C31"] = 0;
                            break;
                    }

                    switch (dr["C17"].ToString())
                    {
                        case "償　却":
                            dr["C32"] = 1;
                            break;
                        case "準備金":
                            dr["C32"] = 2;
                            break;
                        default:
                            dr["C32"] = 0;
                            break;
                    }

                    switch (dr["C26"].ToString())
                    {
                        // The two type names in C26 map to 1 and 2, and any other text maps to 0.
                        case "移転型":
                            dr["C33"] = 1;
                            break;
                        case "拡充型":
                            dr["C33"] = 2;
                            break;
                        default:
                            dr["C33"] = 0;
                            break;
                    }

                    dr.EndEdit();
                }

                //法人本店－合計
                D["HT0049_T_1_1_4"].C = D["HT0049_T_1_4_1"].C;
                // Must follow the copy above; a zero HT0049_T_1_1_1 gives 0 instead of dividing.
                D["HT0049_T_1_1_6"].C = D["HT0049_T_1_1_1"].C != 0 ? Lambda.Utility.RoundDown(D["HT0049_T_1_1_4"].C / D["HT0049_T_1_1_1"].C * 100, -3) : 0;

                //地方税合計
                D["HT0049_T_1_4_5"].C = D["HT0049_T_1_4_1"].C + D["HT0049_T_1_4_2"].C + D["HT0049_T_1_4_3"].C + D["HT0049_T_1_4_4"].C;
                // Copies the sum computed just above; for example, parts 10, 20, 30 and 40 give
                // 100.
                D["HT0049_T_1_1_7"].C = D["HT0049_T_1_4_5"].C;
                // The same zero-guarded ratio as above, taken over the four-part sum.
                D["HT0049_T_1_1_9"].C = D["HT0049_T_1_1_1"].C != 0 ? Lambda.Utility.RoundDown(D["HT0049_T_1_1_7"].C / D["HT0049_T_1_1_1"].C * 100, -3) : 0;
            }
            catch (Exception E)
            {
                // Rethrows to the caller; rows that already reached EndEdit keep their edits.
                throw E;
            }
        }
    }
}
