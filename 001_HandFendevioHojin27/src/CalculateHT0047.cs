/*
 * Fills derived cells of form HT0047 held in the DataManager passed to Calculate. Each row of
 * table HT00471 gets flag cells, a computed amount and numeric codes translated from its text
 * cells. After every row is done, a set of D entries with keys beginning HT0047_T_1 gets a copied
 * amount, a four-part sum and two ratios. Each row is edited inside its own BeginEdit/EndEdit
 * pair, in table order. Any exception is rethrown to the caller.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    class CalculateHT0047 : Lambda.ICalculate
    {
        /// <summary>
        /// 別表6(1)
        /// </summary>
        public string FormName
        {
            get { return "HT0047"; }
        }

        /// <summary>
        /// 別表6(1)
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // The row count is re-read on every pass, but the loop only edits cells and never
                // adds or removes rows, so the count stays fixed.
                for (int i = 0; i < D.T.Tables["HT00471"].Rows.Count; ++i)
                {
                    //計算
                    DataRow dr = D.T.Tables["HT00471"].Rows[i];

                    // BeginEdit holds back the row's change events and constraint checks until
                    // EndEdit, so the many writes below count as one edit.
                    dr.BeginEdit();

                    // Each flag follows its neighbouring cell: 0 stays 0 and any other value gives
                    // 4. The cast needs the cell to hold a boxed int, so DBNull or a decimal would
                    // throw InvalidCastException.
                    dr["C8"] = (int)dr["C9"] == 0 ? 0 : 4;
                    dr["C12"] = (int)dr["C13"] == 0 ? 0 : 4;

                    // When C19 is zero, C21 is derived from C17 and the rate text in C20;
                    // otherwise it is the plain difference C17 minus C19.
                    if ((decimal)dr["C19"] == 0)
                    {
                        // Empty C20 yields 0; otherwise C20 is parsed as an int, and non-numeric
                        // text throws FormatException. Example: C17 = 1000 and C20 = "25" give
                        // 1000 * 25 / 100 = 250, which goes to RoundDown with 0 digits.
                        dr["C21"] = dr["C20"].ToString() == "" ? 0 : Lambda.Utility.RoundDown((decimal)dr["C17"] * Convert.ToInt32(dr["C20"].ToString()) / 100, 0);
                    }
                    else
                    {
                        // Example: C17 = 1000 and C19 = 300 give C21 = 700; no rate is used on
                        // this path.
                        dr["C21"] = (decimal)dr["C17"] - (decimal)dr["C19"];
                    }

                    // Same flag rule as above, applied to C28.
                    dr["C27"] = (int)dr["C28"] == 0 ? 0 : 4;

                    //様式指定NOの設定（36～40）
                    switch (dr["C1"].ToString())
                    {
                        // C33 gets a code from 1 to 4 by exact match on C1's text; both paragraph
                        // variants of the last two provisions share one code, and any other text,
                        // including empty, gives 0.
                        case "42条の6第2項":
                            dr["C33"] = 1;
                            break;
                        case "68条の11第2項":
                            dr["C33"] = 2;
                            break;
                        case "42条の12の5第1項":
                        case "42条の12の5第2項":
                            dr["C33"] = 3;
                            break;
                        case "68条の15の6第1項":
                        case "68条の15の6第2項":
                            dr["C33"] = 4;
                            break;
                        default:
                            dr["C33"] = 0;
                            break;
                    }

                    // C36 and C37 split the same C1 text further: each is "1" or "2" only for its
                    // own provision's two paragraphs and an empty string otherwise, and both are
                    // stored as text, unlike C33.
                    switch (dr["C1"].ToString())
                    {
                        case "42条の12の5第1項":
                            dr["C36"] = "1";
                            break;
                        case "42条の12の5第2項":
                            dr["C36"] = "2";
                            break;
                        default:
                            dr["C36"] = "";
                            break;
                    }

                    switch (dr["C1"].ToString())
                    {
                        case "68条の15の6第1項":
                            dr["C37"] = "1";
                            break;
                        case "68条の15の6第2項":
                            dr["C37"] = "2";
                            break;
                        default:
                            dr["C37"] = "";
                            break;
                    }

                    // Only rate text exactly "25" or "50" maps to 1 or 2; any other value, such as
                    // "25.0", gives 0 even though C21 above still used it.
                    switch (dr["C20"].ToString())
                    {
                        case "25":
                            dr["C38"] = 1;
                            break;
                        case "50":
                            dr["C38"] = 2;
                            break;
                        default:
                            dr["C38"] = 0;
                            break;
                    }

                    switch (dr["C22"].ToString())
                    {
                        case "償　却":
                            dr["C39"] = 1;
                            break;
                        case "準備金":
                            dr["C39"] = 2;
                            break;
                        default:
                            dr["C39"] = 0;
                            break;
                    }

                    // 有 maps to 1, 無 maps to 2, and anything else, including empty, maps to 0.
                    switch (dr["C23"].ToString())
                    {
                        case "有":
                            dr["C40"] = 1;
                            break;
                        case "無":
                            dr["C40"] = 2;
                            break;
                        default:
                            dr["C40"] = 0;
                            break;
                    }

                    dr.EndEdit();
                }

                //法人本店－合計
                D["HT0047_T_1_1_4"].C = D["HT0047_T_1_4_1"].C;
                // Must run after the line above, because the ratio reads the freshly copied
                // HT0047_T_1_1_4. A zero HT0047_T_1_1_1 yields 0 instead of dividing, and the
                // ratio is multiplied by 100 before RoundDown with digit argument -3.
                D["HT0047_T_1_1_6"].C = D["HT0047_T_1_1_1"].C != 0 ? Lambda.Utility.RoundDown(D["HT0047_T_1_1_4"].C / D["HT0047_T_1_1_1"].C * 100, -3) : 0;

                //地方税合計
                D["HT0047_T_1_4_5"].C = D["HT0047_T_1_4_1"].C + D["HT0047_T_1_4_2"].C + D["HT0047_T_1_4_3"].C + D["HT0047_T_1_4_4"].C;
                // The sum has to be computed before this copy. Example: parts 10, 20, 30 and 40
                // give HT0047_T_1_4_5 = 100, which is copied here.
                D["HT0047_T_1_1_7"].C = D["HT0047_T_1_4_5"].C;
                // This is the same zero-guarded ratio as above, but it uses the four-part sum
                // rather than the first part alone.
                D["HT0047_T_1_1_9"].C = D["HT0047_T_1_1_1"].C != 0 ? Lambda.Utility.RoundDown(D["HT0047_T_1_1_7"].C / D["HT0047_T_1_1_1"].C * 100, -3) : 0;
            }
            catch (Exception E)
            {
                // Rethrows to the caller; rows whose EndEdit already ran keep their edits.
                throw E;
            }
        }
    }
}
