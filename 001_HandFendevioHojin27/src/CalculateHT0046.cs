/*
 * Fills flags, an amount, rate and method codes, and a group code with split copies of the C2/C3
 * pair for each HT00461 row. Rows are independent and each is edited between BeginEdit and
 * EndEdit. Exceptions reach the caller through the catch.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    internal class CalculateHT0046 : Lambda.ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "HT0046"; }
        }

        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                DataRow R;
                for (int i = 0; i < D.T.Tables["HT00461"].Rows.Count; i++)
                {
                    R = D.T.Tables["HT00461"].Rows[i];

                    R.BeginEdit();
                    R["C8"] = (int)R["C9"] != 0 ? 4 : 0;
                    R["C12"] = (int)R["C13"] != 0 ? 4 : 0;
                    // A non-zero C18 takes precedence: C20 becomes C17 minus C18 and C19 is
                    // ignored. Otherwise C19 is a percentage, so C17 = 800 and C19 = "25" pass 200
                    // to RoundDown, and an empty C19 gives 0.
                    if ((decimal)R["C18"] != 0)
                    {
                        R["C20"] = (decimal)R["C17"] - (decimal)R["C18"];
                    }
                    else
                    {
                        R["C20"] = R["C19"].ToString() == "" ? 0 : Lambda.Utility.RoundDown((decimal)R["C17"] * (decimal)Convert.ToInt32(R["C19"].ToString()) / 100, 0);
                    }
                    R["C22"] = (int)R["C23"] != 0 ? 4 : 0;

                    // Only "25" and "50" are coded. Other rates give 0 here even if they produced
                    // C20 above.
                    switch (R["C19"].ToString())
                    {
                        case "25": R["C33"] = 1; break;
                        case "50": R["C33"] = 2; break;
                        default: R["C33"] = 0; break;
                    }
                    switch (R["C21"].ToString())
                    {
                        case "償　却": R["C34"] = 1; break;
                        case "準備金": R["C34"] = 2; break;
                        default: R["C34"] = 0; break;
                    }

                    // The unprefixed forms map to 1 and 2, the 旧 forms map to 3 and 4, and other
                    // text gives 0.
                    switch (R["C1"].ToString())
                    {
                        case "42条の10第1項": R["C28"] = 1; break;
                        case "68条の14第1項": R["C28"] = 2; break;
                        case "旧42条の10第1項": R["C28"] = 3; break;
                        case "旧68条の14第1項": R["C28"] = 4; break;
                        default: R["C28"] = 0; break;
                    }
                    // The C2/C3 pair goes into at most one of four column pairs, chosen by C28 as
                    // read back within the same edit. The other pairs are emptied, and code 0
                    // empties all of them.
                    R["C29"] = (int)R["C28"] == 1 ? R["C2"].ToString() : "";
                    R["C30"] = (int)R["C28"] == 1 ? R["C3"].ToString() : "";
                    R["C31"] = (int)R["C28"] == 2 ? R["C2"].ToString() : "";
                    R["C32"] = (int)R["C28"] == 2 ? R["C3"].ToString() : "";
                    R["C35"] = (int)R["C28"] == 3 ? R["C2"].ToString() : "";
                    R["C36"] = (int)R["C28"] == 3 ? R["C3"].ToString() : "";
                    R["C37"] = (int)R["C28"] == 4 ? R["C2"].ToString() : "";
                    R["C38"] = (int)R["C28"] == 4 ? R["C3"].ToString() : "";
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
