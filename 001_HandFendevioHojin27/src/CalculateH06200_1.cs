/*
 * Compares the amount carried over from T_1_4_6 against a counterpart amount from the H06260
 * fields, and marks exactly one side with "選択".
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using System.Windows;
using Hand.Common27;


namespace Hand.Fendevio.Hojin27
{
    public class CalculateH06200_1 :ICalculate
    {
        #region ICalculate メンバ

        public string FormName
        {
            get
            {
                return "H06200_1";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                D["H06200_T_5_1_2"].C = D["H06200_T_1_4_6"].C;   // 限界利益対象額
                if (D["K01000_T_2_1_21"].I == 1)   // 明細書Ⅱの１-３「車両償却」による通算では選択できない
                {
                    // Each branch uses 0 when its form is not selected, so the comparison below
                    // then depends only on T_5_1_2.
                    D["H06260_T_3_1_2"].C = MenuUtility.IsFormSelected(D, "H06261", "HOJIN") ? D["H06260_T_7_1_1"].C: 0;
                }
                else
                {
                    D["H06260_T_3_1_2"].C = MenuUtility.IsFormSelected(D, "H06260", "HOJIN") ? D["H06260_T_1_4_6"].C : 0;
                }
                D["H06200_T_5_1_1"].S = D["H06200_T_5_1_2"].C > D["H06260_T_3_1_2"].C ? "選択" : "";
                // The negation of the line above, so a tie marks the H06260 side.
                D["H06260_T_3_1_1"].S = D["H06200_T_5_1_1"].S == "選択" ? "" : "選択";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
