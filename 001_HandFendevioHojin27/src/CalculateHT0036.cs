/*
 * Normalizes each row of table HT00361 in D.T, then computes the form's summary cells. Per row,
 * texts in C1 and C19 become numeric codes in C2 and C20. Columns C8, C12 and C21 are derived from
 * C9, C13 and C22, and C18 gets 30 percent of C17. C28 and C29 keep which of two listed
 * prior-article texts was chosen. The summary cells then hold two percentages of totals over
 * HT0036_T_1_1_1, each 0 when that base is 0.
 */
using System;
using System.Data;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    //　様式４の３の３　特別償却に関する付表（八）
    public class CalculateHT0036 : ICalculate
    {
        public string FormName
        {
            get { return "HT0036"; }
        }


        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {

                // Rows are edited in place between BeginEdit and EndEdit.
                for (int i = 0; i < D.T.Tables["HT00361"].Rows.Count; i++)
                {
                    DataRow dr = D.T.Tables["HT00361"].Rows[i];

                    // 文字列から数字へ変換
                    dr.BeginEdit();
                    switch (dr["C1"].ToString())
                    {
                        case "44条の4第1項":
                            dr["C2"] = 1;
                            break;
                        case "68条の25第1項":
                            dr["C2"] = 2;
                            break;
                        case "旧44条の4第(1)項":
                        case "旧44条の4第(2)項":
                            // Both texts share code 3 here; C28 below keeps which one was chosen.
                            dr["C2"] = 3;
                            break;
                        case "旧68条の25第(1)項":
                        case "旧68条の25第(2)項":
                            dr["C2"] = 4;
                            break;
                        default:
                            dr["C2"] = 0;
                            break;
                    }

                    // The (int) and (decimal) unboxing casts need the column to hold exactly that
                    // type; a DBNull value throws.
                    dr["C8"] = Utility.HeiseiSet((int)dr["C9"]);
                    dr["C12"] = Utility.HeiseiSet((int)dr["C13"]);
                    // Rounded down to a whole number; e.g. 1000 gives 300.
                    dr["C18"] = Utility.RoundDown((decimal)dr["C17"] * 0.3M, 0);
                    dr["C20"] = dr["C19"].ToString() == "償　却" ? 1 : dr["C19"].ToString() == "準備金" ? 2 : 0;
                    dr["C21"] = Utility.HeiseiSet((int)dr["C22"]);

                    // Gives "1" or "2" for the two old-article texts; any other C1 gives an empty
                    // string.
                    dr["C28"] = dr["C1"].ToString() == "旧44条の4第(1)項" ? "1" : dr["C1"].ToString() == "旧44条の4第(2)項" ? "2" : "";
                    dr["C29"] = dr["C1"].ToString() == "旧68条の25第(1)項" ? "1" : dr["C1"].ToString() == "旧68条の25第(2)項" ? "2" : "";

                    dr.EndEdit();
                }

                // Copied before the ratio below reads it.
                D["HT0036_T_1_1_4"].C = D["HT0036_T_1_4_1"].C;
                // _1_1_4 as a percentage of _1_1_1, e.g. 250 over 1000 gives 25 before rounding.
                D["HT0036_T_1_1_6"].C = D["HT0036_T_1_1_1"].C != 0 ? Utility.RoundDown((D["HT0036_T_1_1_4"].C / D["HT0036_T_1_1_1"].C) * 100, -3) : 0;
                D["HT0036_T_1_4_5"].C = D["HT0036_T_1_4_1"].C + D["HT0036_T_1_4_2"].C + D["HT0036_T_1_4_3"].C + D["HT0036_T_1_4_4"].C;
                // The four-cell total is copied so the second percentage uses the same base as the
                // first.
                D["HT0036_T_1_1_7"].C = D["HT0036_T_1_4_5"].C;
                D["HT0036_T_1_1_9"].C = D["HT0036_T_1_1_1"].C != 0 ? Utility.RoundDown((D["HT0036_T_1_1_7"].C / D["HT0036_T_1_1_1"].C) * 100, -3) : 0;

            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
