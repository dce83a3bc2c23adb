/*
 * Derives summary values from the keyed HT0043 items, then sets flags, a 30 percent amount and two
 * codes for each HT00431 row. The summary block reads no rows, so running it before the loop does
 * not change the results.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    internal class CalculateHT0043 : Lambda.ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "HT0043"; }
        }

        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                D["HT0043_T_1_1_4"].C = D["HT0043_T_1_4_1"].C;
                // A zero T_1_1_1 gives 0 instead of dividing. For example, T_1_1_4 = 250 over 1000
                // passes 25 to RoundDown with -3.
                D["HT0043_T_1_1_6"].C = D["HT0043_T_1_1_1"].C != 0 ? Lambda.Utility.RoundDown(D["HT0043_T_1_1_4"].C / D["HT0043_T_1_1_1"].C * 100, -3) : 0;
                // This total must be computed before T_1_1_7 copies it and T_1_1_9 divides it.
                D["HT0043_T_1_4_5"].C = D["HT0043_T_1_4_1"].C + D["HT0043_T_1_4_2"].C + D["HT0043_T_1_4_3"].C + D["HT0043_T_1_4_4"].C;
                D["HT0043_T_1_1_7"].C = D["HT0043_T_1_4_5"].C;
                D["HT0043_T_1_1_9"].C = D["HT0043_T_1_1_1"].C != 0 ? Lambda.Utility.RoundDown(D["HT0043_T_1_1_7"].C / D["HT0043_T_1_1_1"].C * 100, -3) : 0;

                DataRow R;
                for (int i = 0; i < D.T.Tables["HT00431"].Rows.Count; i++)
                {
                    R = D.T.Tables["HT00431"].Rows[i];

                    R.BeginEdit();
                    R["C5"] = (int)R["C6"] != 0 ? 4 : 0;
                    R["C9"] = (int)R["C10"] != 0 ? 4 : 0;
                    R["C18"] = (int)R["C19"] != 0 ? 4 : 0;
                    // Applies 30 percent with no condition. For example, C14 = 1001 passes 300.3
                    // to RoundDown with 0.
                    R["C15"] = Lambda.Utility.RoundDown((decimal)R["C14"] * 0.3M, 0);

                    string W_T39 = R["C2"].ToString();
                    // These are exact text matches, and any other asset text gives 0.
                    R["C23"] = W_T39 == "器具備品" ? 1 : W_T39 == "建物附属設備" ? 2 : 0;

                    string W_T40 = R["C16"].ToString();
                    R["C24"] = W_T40 == "償　却" ? 1 : W_T40 == "準備金" ? 2 : 0;
                    R.EndEdit();
                }
            }
            catch (Exception ex_)
            {
                throw ex_;
            }
        }
        #endregion
    }
}
