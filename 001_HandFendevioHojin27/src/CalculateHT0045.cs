/*
 * Computes per-row amounts and codes for HT00451, then summary values from the keyed HT0045 items.
 * The C21 text drives both the C22 amount and the C35 code. C1 drives the group code in C32, the
 * year fragments and where the C2 text is placed. The summary block reads no rows.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    internal class CalculateHT0045 : Lambda.ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get { return "HT0045"; }
        }

        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                DataRow R;
                for (int i = 0; i < D.T.Tables["HT00451"].Rows.Count; i++)
                {
                    R = D.T.Tables["HT00451"].Rows[i];

                    R.BeginEdit();
                    R["C10"] = (int)R["C11"] != 0 ? 4 : 0;
                    R["C14"] = (int)R["C15"] != 0 ? 4 : 0;
                    string W_UMU = R["C21"].ToString();
                    // Convert.ToInt32 accepts whole-number text only. C21 = "32" with C20 = 5000
                    // passes 1600 to RoundDown, while "32.5" throws and an empty C21 gives 0.
                    R["C22"] = W_UMU != "" ? Lambda.Utility.RoundDown((decimal)R["C20"] * Convert.ToInt32(W_UMU) / 100, 0) : 0;
                    R["C26"] = (int)R["C27"] != 0 ? 4 : 0;

                    string W_T39 = R["C1"].ToString();
                    // The unprefixed forms map to 1 and 2, each year-prefixed 45条 variant maps to
                    // 3, each 68条の27 variant maps to 4, and other text gives 0.
                    switch (W_T39)
                    {
                        case "45条第2項": R["C32"] = 1; break;
                        case "68条の27第2項": R["C32"] = 2; break;
                        case "平(27)旧45条第2項": R["C32"] = 3; break;
                        case "平(26)旧45条第2項": R["C32"] = 3; break;
                        case "平(27)旧68条の27第2項": R["C32"] = 4; break;
                        case "平(26)旧68条の27第2項": R["C32"] = 4; break;
                        default: R["C32"] = 0; break;
                    }
                    // C2 goes into at most one of C33, C34, C39 or C40, chosen by the code, and
                    // code 0 empties all four.
                    R["C33"] = (int)R["C32"] == 1 ? R["C2"].ToString() : "";
                    R["C34"] = (int)R["C32"] == 2 ? R["C2"].ToString() : "";

                    // Year fragments go to C41 for group 3 and to C42 for group 4; otherwise each
                    // is empty.
                    switch (R["C1"].ToString())
                    {
                        case "平(27)旧45条第2項": R["C41"] = "27"; break;
                        case "平(26)旧45条第2項": R["C41"] = "26"; break;
                        default: R["C41"] = ""; break;
                    }

                    switch (R["C1"].ToString())
                    {
                        case "平(27)旧68条の27第2項": R["C42"] = "27"; break;
                        case "平(26)旧68条の27第2項": R["C42"] = "26"; break;
                        default: R["C42"] = ""; break;
                    }

                    R["C39"] = (int)R["C32"] == 3 ? R["C2"].ToString() : "";
                    R["C40"] = (int)R["C32"] == 4 ? R["C2"].ToString() : "";

                    // Only the four listed rates are coded. Other text gives 0 here even if it
                    // produced C22 above.
                    switch (W_UMU)
                    {
                        case "24": R["C35"] = 1; break;
                        case "32": R["C35"] = 2; break;
                        case "36": R["C35"] = 3; break;
                        case "48": R["C35"] = 4; break;
                        default: R["C35"] = 0; break;
                    }

                    string W_T43 = R["C23"].ToString();
                    R["C36"] = W_T43 == "償　却" ? 1 : W_T43 == "準備金" ? 2 : 0;
                    string W_T44 = R["C24"].ToString();
                    R["C37"] = W_T44 == "中小規模法人" ? 1 : W_T44 == "その他の法人" ? 2 : 0;
                    string W_SHINZO = R["C25"].ToString();
                    R["C38"] = W_SHINZO == "新増設" ? 1 : W_SHINZO == "その他" ? 2 : 0;
                    R.EndEdit();
                }

                D["HT0045_T_1_1_4"].C = D["HT0045_T_1_4_1"].C;
                // The division is guarded by the zero check. For example, 250 over 1000 passes 25
                // to RoundDown with -3.
                D["HT0045_T_1_1_6"].C = D["HT0045_T_1_1_1"].C != 0 ? Lambda.Utility.RoundDown(D["HT0045_T_1_1_4"].C / D["HT0045_T_1_1_1"].C * 100, -3) : 0;
                // This must run before the copy into T_1_1_7 and the division for T_1_1_9.
                D["HT0045_T_1_4_5"].C = D["HT0045_T_1_4_1"].C + D["HT0045_T_1_4_2"].C + D["HT0045_T_1_4_3"].C + D["HT0045_T_1_4_4"].C;
                D["HT0045_T_1_1_7"].C = D["HT0045_T_1_4_5"].C;
                D["HT0045_T_1_1_9"].C = D["HT0045_T_1_1_1"].C != 0 ? Lambda.Utility.RoundDown(D["HT0045_T_1_1_7"].C / D["HT0045_T_1_1_1"].C * 100, -3) : 0;
            }
            catch (Exception ex_)
            {
                throw ex_;
            }
        }
        #endregion
    }
}
