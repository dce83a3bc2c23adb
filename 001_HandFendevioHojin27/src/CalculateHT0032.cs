/*
 * Recomputes derived columns for every row of the HT00321 table: flag columns, a percentage
 * amount, and numeric codes plus split text columns derived from the selection strings in C1, C18,
 * C20 and C33. Each row is edited between BeginEdit and EndEdit so its changes are committed
 * together, and rows do not depend on one another. Any exception, including a cast failure on a
 * DBNull or differently typed cell, leaves through the catch and reaches the caller.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    public class CalculateHT0032 : Lambda.ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "HT0032"; }
        }

        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                this.ClearFields(D);
                DataRow R;
                for (int i = 0; i < D.T.Tables["HT00321"].Rows.Count; i++)
                {
                    R = D.T.Tables["HT00321"].Rows[i];

                    R.BeginEdit();
                    // Any non-zero C8 gives 4 in C7 and zero gives 0. The int cast throws if the
                    // cell is DBNull or not a boxed int; the same holds for the other flag lines.
                    R["C7"] = (int)R["C8"] != 0 ? 4 : 0;
                    R["C11"] = (int)R["C12"] != 0 ? 4 : 0;
                    // The rate is the text of C18. For example, C17 = 500000 and C18 = "30" pass
                    // 150000 to RoundDown with 0 digits. An empty C18 yields 0, and non-numeric
                    // text makes Convert.ToDecimal throw.
                    R["C19"] = R["C18"].ToString() != string.Empty ? Lambda.Utility.RoundDown((decimal)R["C17"] * Convert.ToDecimal(R["C18"]) / 100, 0) : 0;
                    R["C26"] = (int)R["C27"] != 0 ? 4 : 0;
                    R["C49"] = (int)R["C50"] != 0 ? 4 : 0;

                    string W_T39_1 = R["C1"].ToString();
                    string W_T39_2 = R["C2"].ToString();
                    int W_T39_3 = 0;

                    // Collapses the C1 selection into a group code. The two unprefixed forms give
                    // 1 and 2, the five year-prefixed 47条 variants give 3, the five 68条 variants
                    // give 4, and any other text gives 0. Matching is exact, so any character
                    // difference falls to 0.
                    switch (W_T39_1)
                    {
                        case "47条の2第3項": W_T39_3 = 1; break;
                        case "68条の35第3項": W_T39_3 = 2; break;
                        case "平(27)旧47条の2第3項": W_T39_3 = 3; break;
                        case "平(26)旧47条の2第3項": W_T39_3 = 3; break;
                        case "平(25)旧47条の2第3項": W_T39_3 = 3; break;
                        case "平(24)旧47条の2第3項": W_T39_3 = 3; break;
                        case "平(23)旧47条の2第3項": W_T39_3 = 3; break;
                        case "平(27)旧68条の35第3項": W_T39_3 = 4; break;
                        case "平(26)旧68条の35第3項": W_T39_3 = 4; break;
                        case "平(25)旧68条の35第3項": W_T39_3 = 4; break;
                        case "平(24)旧68条の35第3項": W_T39_3 = 4; break;
                        case "平(23)旧68条の35第3項": W_T39_3 = 4; break;
                        default: W_T39_3 = 0; break;
                    }
                    R["C39"] = W_T39_3;
                    // The C2 text goes into at most one of C40, C41, C43 or C45, chosen by the
                    // group code, and the others receive empty strings. Code 0 empties all four.
                    R["C40"] = W_T39_3 == 1 ? W_T39_2 : string.Empty;
                    R["C41"] = W_T39_3 == 2 ? W_T39_2 : string.Empty;
                    
                    string W_T39_4 = string.Empty;
                    // Extracts the year fragment for group 3 into C42, and every other selection
                    // clears it. The next switch does the same for group 4 into C44.
                    switch (W_T39_1)
                    {
                        case "平(27)旧47条の2第3項": W_T39_4 = "27"; break;
                        case "平(26)旧47条の2第3項": W_T39_4 = "26"; break;
                        case "平(25)旧47条の2第3項": W_T39_4 = "25"; break;
                        case "平(24)旧47条の2第3項": W_T39_4 = "24"; break;
                        case "平(23)旧47条の2第3項": W_T39_4 = "23"; break;
                        default: W_T39_4 = string.Empty; break;
                    }
                    R["C42"] = W_T39_4;
                    R["C43"] = W_T39_3 == 3 ? W_T39_2 : string.Empty;
                    
                    string W_T39_5 = string.Empty;
                    switch (W_T39_1)
                    {
                        case "平(27)旧68条の35第3項": W_T39_5 = "27"; break;
                        case "平(26)旧68条の35第3項": W_T39_5 = "26"; break;
                        case "平(25)旧68条の35第3項": W_T39_5 = "25"; break;
                        case "平(24)旧68条の35第3項": W_T39_5 = "24"; break;
                        case "平(23)旧68条の35第3項": W_T39_5 = "23"; break;
                        default: W_T39_5 = string.Empty; break;
                    }
                    R["C44"] = W_T39_5;
                    R["C45"] = W_T39_3 == 4 ? W_T39_2 : string.Empty;
                    
                    int W_T39_6 = 0;
                    string W_T39_7 = R["C18"].ToString();
                    // Only the rates "10", "30", "40" and "50" are coded. Any other C18 text gives
                    // 0 here, even if it produced a C19 amount above.
                    switch (W_T39_7)
                    {
                        case "10": W_T39_6 = 1; break;
                        case "30": W_T39_6 = 2; break;
                        case "40": W_T39_6 = 3; break;
                        case "50": W_T39_6 = 4; break;
                        default: W_T39_6 = 0; break;
                    }
                    R["C46"] = W_T39_6;
                    R["C47"] = R["C20"].ToString() == "償　却" ? 1 : R["C20"].ToString() == "準備金" ? 2 : 0;
                    R["C48"] = R["C33"].ToString() == "特定都市河川流域" ? 1 : R["C33"].ToString() == "その他" ? 2 : 0;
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
