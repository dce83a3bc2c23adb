/*
 * Fills form HT0026 in two stages. First, each HT00261 row gets two flags, C19 as 20% of C17, a
 * clause code in C21 and a copy of C2 in C23 or C25 chosen by the clause. Then named items get a
 * flag and four percentage ratios. Each ratio divides item 1_3_n by item 1_2_n, for n from 1 to 4,
 * and writes item 1_1_(n+4). For example, 250 over 1,000 gives 25 before Utility.RoundDown with
 * -3, and a zero denominator gives 0.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    public class CalculateHT0026 : ICalculate
    {
        public string FormName
        {
            get
            {
                return "HT0026";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                ClearFields(D);

                for (int i = 0; i < D.T.Tables["HT00261"].Rows.Count; i++)
                {
                    System.Data.DataRow dr = D.T.Tables["HT00261"].Rows[i];
                    dr.BeginEdit();

                    // The clause text is read once into in1 and drives both C21 and which of C23
                    // or C25 gets C2. The other column, and both columns for an unknown clause,
                    // get an empty string.
                    string in1 = dr["C1"].ToString();

                    dr["C8"] = ((int)dr["C9"] != 0) ? 4 : 0;
                    dr["C12"] = ((int)dr["C13"] != 0) ? 4 : 0;
                    // For example, a C17 of 3,000,000 gives 600,000 before Utility.RoundDown; C17
                    // must hold a boxed decimal.
                    dr["C19"] = Utility.RoundDown((decimal)dr["C17"] * 20 / 100, 0);
                    dr["C21"] = (in1 == "旧46条の3第1項") ? 1 : ((in1 == "旧68条の32第1項") ? 2 : 0);

                    //水産加工用
                    string KZS1Pt1 =
                        (in1 == "旧46条の3第1項")
                            ? dr["C2"].ToString()
                            : "";
                    dr["C23"] = KZS1Pt1;

                    //内航海運業用
                    string KZS2P1 =
                        (in1 == "旧68条の32第1項")
                            ? dr["C2"].ToString()
                            : "";
                    dr["C25"] = KZS2P1;

                    // Only the exact strings, including the full-width space, are matched; any
                    // other text gives 0.
                    dr["C27"] = (dr["C20"].ToString() == "償　却") ? 1
                        : ((dr["C20"].ToString() == "準備金") ? 2 : 0);

                    dr.EndEdit();
                }

                // HT0026_T_1_1_1水産加工用-010C
                D["HT0026_T_1_1_1"].C = (D["HT0026_T_1_1_2"].C != 0) ? 4 : 0;

                // HT0026_T_1_1_5水産加工用-010E
                D["HT0026_T_1_1_5"].C = (D["HT0026_T_1_2_1"].C != 0)
                                            ? Utility.RoundDown(D["HT0026_T_1_3_1"].C / D["HT0026_T_1_2_1"].C * 100, -3)
                                            : 0;

                // HT0026_T_1_1_6内航海運業用-010E
                D["HT0026_T_1_1_6"].C = (D["HT0026_T_1_2_2"].C != 0)
                                            ? Utility.RoundDown(D["HT0026_T_1_3_2"].C / D["HT0026_T_1_2_2"].C * 100, -3)
                                            : 0;

                // HT0026_T_1_1_7特別修繕用-010E
                D["HT0026_T_1_1_7"].C = (D["HT0026_T_1_2_3"].C != 0)
                                            ? Utility.RoundDown(D["HT0026_T_1_3_3"].C / D["HT0026_T_1_2_3"].C * 100, -3)
                                            : 0;

                // HT0026_T_1_1_8海外投資用-010E
                D["HT0026_T_1_1_8"].C = (D["HT0026_T_1_2_4"].C != 0)
                                            ? Utility.RoundDown(D["HT0026_T_1_3_4"].C / D["HT0026_T_1_2_4"].C * 100, -3)
                                            : 0;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        private void ClearFields(DataManager D_)
        {
        }
    }
}
