/*
 * Recomputes derived columns for every row of HT00331: flags, a 10 percent amount, and a group
 * code with split copies of the C44/C45 pair driven by the C1 selection. Each row is handled on
 * its own between BeginEdit and EndEdit, and exceptions reach the caller through the catch.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    public class CalculateHT0033 : Lambda.ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "HT0033"; }
        }

        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                this.ClearFields(D);
                DataRow R;
                for (int i = 0; i < D.T.Tables["HT00331"].Rows.Count; i++)
                {
                    R = D.T.Tables["HT00331"].Rows[i];

                    R.BeginEdit();
                    // A non-zero source flag gives 4 and zero gives 0. The int cast throws on
                    // DBNull or any other boxed type.
                    R["C5"] = (int)R["C6"] != 0 ? 4 : 0;
                    R["C14"] = (int)R["C15"] != 0 ? 4 : 0;
                    R["C18"] = (int)R["C19"] != 0 ? 4 : 0;
                    // Takes a fixed 10 percent of C23. For example, C23 = 12345 passes 1234.5 to
                    // RoundDown with 0 digits.
                    R["C25"] = Lambda.Utility.RoundDown((decimal)R["C23"] * 10 / 100, 0);

                    string W_T39_1 = R["C1"].ToString();
                    string W_T39_2 = R["C44"].ToString();
                    string W_T39_3 = R["C45"].ToString();

                    int W_T39_4 = 0;
                    // The unprefixed forms map to 1 and 2, the three year-prefixed 48 variants to
                    // 3, the three 68の36 variants to 4, and other text to 0. The ･ character must
                    // match exactly.
                    switch (W_T39_1)
                    {
                        case "48条･措令": W_T39_4 = 1; break;
                        case "68条の36･措令": W_T39_4 = 2; break;
                        case "平(27)旧48･措令": W_T39_4 = 3; break;
                        case "平(25)旧48･措令": W_T39_4 = 3; break;
                        case "平(23.6)旧48･措令": W_T39_4 = 3; break;
                        case "平(27)旧68の36･措令": W_T39_4 = 4; break;
                        case "平(25)旧68の36･措令": W_T39_4 = 4; break;
                        case "平(23.6)旧68の36･措令": W_T39_4 = 4; break;
                        default: W_T39_4 = 0; break;
                    }
                    R["C31"] = W_T39_4;
                    // These lines test C1 directly instead of the code, which selects the same
                    // rows as codes 1 and 2. Non-matching columns are set to empty strings.
                    R["C32"] = W_T39_1 == "48条･措令" ? W_T39_2 : string.Empty;
                    R["C33"] = W_T39_1 == "48条･措令" ? W_T39_3 : string.Empty;
                    R["C34"] = W_T39_1 == "68条の36･措令" ? W_T39_2 : string.Empty;
                    R["C35"] = W_T39_1 == "68条の36･措令" ? W_T39_3 : string.Empty;

                    switch (W_T39_1)
                    {
                        // The year fragment, which can be the non-integer "23.6", is stored as
                        // text. Other selections clear C46, and C49 is set the same way for group
                        // 4.
                        case "平(27)旧48･措令": R["C46"] = "27"; break;
                        case "平(25)旧48･措令": R["C46"] = "25"; break;
                        case "平(23.6)旧48･措令": R["C46"] = "23.6"; break;
                        default: R["C46"] = ""; break;
                    }

                    R["C47"] = (W_T39_4 == 3) ? W_T39_2 : string.Empty;
                    R["C48"] = (W_T39_4 == 3) ? W_T39_3 : string.Empty;
                    
                    switch (W_T39_1)
                    {
                        case "平(27)旧68の36･措令": R["C49"] = "27"; break;
                        case "平(25)旧68の36･措令": R["C49"] = "25"; break;
                        case "平(23.6)旧68の36･措令": R["C49"] = "23.6"; break;
                        default: R["C49"] = ""; break;
                    }

                    R["C50"] = (W_T39_4 == 4) ? W_T39_2 : string.Empty;
                    R["C51"] = (W_T39_4 == 4) ? W_T39_3 : string.Empty;

                    // This is an exact match that includes the full-width space, and any other
                    // text gives 0.
                    R["C43"] = R["C26"].ToString() == "償　却" ? 1 : R["C26"].ToString() == "準備金" ? 2 : 0;
                    R.EndEdit();
                }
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
