/*
 * Fills flags, a rate amount and codes for each HT00441 row, and routes C23 into one of four
 * columns by the code derived from C1. Rows are independent and each is edited between BeginEdit
 * and EndEdit. Exceptions reach the caller through the catch.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    internal class CalculateHT0044 : Lambda.ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "HT0044"; }
        }

        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                DataRow R;
                for (int i = 0; i < D.T.Tables["HT00441"].Rows.Count; i++)
                {
                    R = D.T.Tables["HT00441"].Rows[i];

                    R.BeginEdit();
                    R["C7"] = (int)R["C8"] != 0 ? 4 : 0;
                    R["C11"] = (int)R["C12"] != 0 ? 4 : 0;
                    // The rate is the text of C30. For example, C16 = 2000 and C30 = "15" pass 300
                    // to RoundDown, and an empty C30 gives 0.
                    R["C17"] = R["C30"].ToString() != "" ? Lambda.Utility.RoundDown((decimal)R["C16"] * Convert.ToDecimal(R["C30"]) / 100, 0) : 0;
                    R["C24"] = (int)R["C25"] != 0 ? 4 : 0;

                    switch (R["C1"].ToString())
                    {
                        case "44条の5": R["C20"] = 1; break;
                        case "68条の26": R["C20"] = 2; break;
                        case "旧44条の5": R["C20"] = 3; break;
                        case "旧68条の26": R["C20"] = 4; break;
                        default: R["C20"] = 0; break;
                    }

                    // Reads back the C20 code that the switch above set within the same edit. C23
                    // lands in at most one column, and the others are emptied.
                    R["C28"] = (int)R["C20"] == 1 ? R["C23"].ToString() : "";
                    R["C29"] = (int)R["C20"] == 2 ? R["C23"].ToString() : "";
                    R["C31"] = (int)R["C20"] == 3 ? R["C23"].ToString() : "";
                    R["C32"] = (int)R["C20"] == 4 ? R["C23"].ToString() : "";
                    R["C21"] = R["C18"].ToString() == "償　却" ? 1 : R["C18"].ToString() == "準備金" ? 2 : 0;
                    R["C22"] = R["C19"].ToString() == "有" ? 1 : R["C19"].ToString() == "無" ? 2 : 0;
                    // Only "10" and "15" are coded. Another rate still yields a C17 amount above
                    // but gets code 0 here.
                    R["C33"] = R["C30"].ToString() == "10" ? 1 : R["C30"].ToString() == "15" ? 2 : 0;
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
