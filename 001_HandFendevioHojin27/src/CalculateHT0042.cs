/*
 * Computes HT0042 header values, one of them taken from K01000_T_3_1_1, and then sets per-row
 * amounts and codes in HT00421 using two of those results. For that reason the header lines must
 * run before the loop.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    class CalculateHT0042 : Lambda.ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "HT0042"; }
        }

        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                D["HT0042_T_1_3_2"].C = D["HT0042_T_1_3_3"].C != 0 ? D["K01000_T_3_1_1"].C : 0;
                // Adds the first two values and subtracts the difference of the next two. For
                // example, 100 + 50 - (80 - 20) gives 90.
                D["HT0042_T_1_2_5"].C = Lambda.Utility.NegativeToZero(D["HT0042_T_1_2_1"].C + D["HT0042_T_1_2_2"].C - (D["HT0042_T_1_2_3"].C - D["HT0042_T_1_2_4"].C));
                // T_1_3_2 is set just above; a zero T_1_3_3 yields 0 for both lines.
                D["HT0042_T_1_3_4"].C = D["HT0042_T_1_3_3"].C != 0 ? Lambda.Utility.RoundDown(D["HT0042_T_1_3_1"].C * D["HT0042_T_1_3_2"].C / D["HT0042_T_1_3_3"].C, 0) : 0;
                D["HT0042_T_1_3_5"].C = Lambda.Utility.RoundDown(D["HT0042_T_1_3_4"].C * 110 / 100, 0);
              
                DataRow R;
                for (int i = 0; i < D.T.Tables["HT00421"].Rows.Count; i++)
                {
                    R = D.T.Tables["HT00421"].Rows[i];

                    R.BeginEdit();
                    R["C7"] = (int)R["C8"] != 0 ? 4 : 0;
                    R["C11"] = (int)R["C12"] != 0 ? 4 : 0;
                    // Takes 30 percent of C16 only when T_1_1_1 strictly exceeds both header
                    // values, so a tie gives 0. For example, C16 = 1001 passes 300.3.
                    R["C17"] = (D["HT0042_T_1_1_1"].C > D["HT0042_T_1_2_5"].C && D["HT0042_T_1_1_1"].C > D["HT0042_T_1_3_5"].C) ? Lambda.Utility.RoundDown((decimal)R["C16"] * 0.3M, 0) : 0;

                    string W_UMU = R["C18"].ToString();
                    R["C19"] = W_UMU == "償　却" ? 1 : W_UMU == "準備金" ? 2 : 0;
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
