/*
 * Recomputes per-row amounts and codes for HT00341, then derives summary values from the keyed
 * HT0034 items. Within a row, C24 must be settled before C26 reads it. The summary block runs
 * after the loop and reads no rows.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    public class CalculateHT0034 : Lambda.ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "HT0034"; }
        }

        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                this.ClearFields(D);
                DataRow R;
                for (int i = 0; i < D.T.Tables["HT00341"].Rows.Count; i++)
                {
                    R = D.T.Tables["HT00341"].Rows[i];

                    R.BeginEdit();
                    R["C13"] = (int)R["C14"] != 0 ? 4 : 0;
                    R["C17"] = (int)R["C18"] != 0 ? 4 : 0;
                    // C24 is recalculated only when A_C24 holds Protect; otherwise the existing
                    // C24 is kept and feeds C26. For example, C22 = 1000 and C23 = 30 give
                    // RoundDown(300, 0).
                    if ((Lambda.FieldAttribute)R["A_C24"] == Lambda.FieldAttribute.Protect)
                    {
                        R["C24"] = Lambda.Utility.RoundDown((decimal)R["C22"] * (decimal)Convert.ToInt32(R["C23"]) / 100, 0);
                    }
                    // A non-zero C25 applies that rate to C24. With zero, C26 is the remainder, so
                    // C22 = 1000 and C24 = 300 give 700.
                    if (Convert.ToInt32(R["C25"]) != 0)
                    {
                        R["C26"] = Lambda.Utility.RoundDown((decimal)R["C24"] * (decimal)Convert.ToInt32(R["C25"]) / 100, 0);
                    }
                    else
                    {
                        R["C26"] = (decimal)R["C22"] - (decimal)R["C24"];
                    }

                    // 0 maps to 0, exactly 100 maps to 2, and every other value, including
                    // negatives, maps to 1. This cast needs C23 boxed as an int.
                    if ((int)R["C23"] == 0)
                    {
                        R["C34"] = 0;
                    }
                    else if ((int)R["C23"] == 100)
                    {
                        R["C34"] = 2;
                    }
                    else
                    {
                        R["C34"] = 1;
                    }

                    if ((string)R["C27"] == "償　却")
                    {
                        R["C35"] = 1;
                    }
                    else if ((string)R["C27"] == "準備金")
                    {
                        R["C35"] = 2;
                    }
                    else
                    {
                        R["C35"] = 0;
                    }
                    R.EndEdit();
                }

                D["HT0034_T_1_1_4"].C = D["HT0034_T_1_4_1"].C;
                // A zero T_1_1_1 gives 0 instead of dividing. For example, T_1_1_4 = 250 over 1000
                // passes 25 to RoundDown with -3.
                D["HT0034_T_1_1_6"].C = D["HT0034_T_1_1_1"].C != 0 ? Lambda.Utility.RoundDown(D["HT0034_T_1_1_4"].C / D["HT0034_T_1_1_1"].C * 100, -3) : 0;

                // The total is built before T_1_1_7 copies it and T_1_1_9 divides it, so these
                // lines must stay in this order.
                D["HT0034_T_1_4_5"].C = D["HT0034_T_1_4_1"].C + D["HT0034_T_1_4_2"].C + D["HT0034_T_1_4_3"].C + D["HT0034_T_1_4_4"].C;
                D["HT0034_T_1_1_7"].C = D["HT0034_T_1_4_5"].C;
                D["HT0034_T_1_1_9"].C = D["HT0034_T_1_1_1"].C != 0 ? Lambda.Utility.RoundDown(D["HT0034_T_1_1_7"].C / D["HT0034_T_1_1_1"].C * 100, -3) : 0;
            }
            catch (Exception ex_)
            {
                throw ex_;
            }
        }
        
        private void ClearFields(Lambda.DataManager D_)
        {
        }
        #endregion
    }
}
