/*
 * Recomputes the H06510 form from five entry lines and values held by other forms. It first sets
 * the access attribute of _1_1_2 by whether form H06350 or H06370 is selected. It then totals the
 * lines, sums those carrying the first label string and writes a code per line. The total, less an
 * amount copied from H06310 or H06320, is split across two rates and capped by 5 percent of a base
 * chosen by K01000 flags.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Hojin27
{
    class CalculateH06510 : ICalculate
    {
        string ICalculate.FormName { get { return "H06510"; } }

        void ICalculate.Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // With neither form selected, _1_1_2 is made ProHibited; once either is selected,
                // only a ProHibited attribute is reset to NonAssignment, and any other attribute
                // is kept.
                if (!MenuUtility.IsFormSelected(D, "H06350", "HOJIN") && !MenuUtility.IsFormSelected(D, "H06370", "HOJIN"))
                {
                    D["H06510_T_1_1_2"].A = FieldAttribute.ProHibited;
                }
                else if (D["H06510_T_1_1_2"].A == FieldAttribute.ProHibited)
                {
                    D["H06510_T_1_1_2"].A = FieldAttribute.NonAssignment;
                }
                D["H06510_T_2_3_6"].C = D["H06510_T_2_3_1"].C + D["H06510_T_2_3_2"].C + D["H06510_T_2_3_3"].C + D["H06510_T_2_3_4"].C + D["H06510_T_2_3_5"].C;
                decimal yoboku_shisho = 0;
                for (int i = 0; i <= 4; i++)
                {
                    // For each line i = 0..4, label _2_1_{1+i} decides two things: whether amount
                    // _2_3_{1+i} joins the separate sum, and whether code _2_4_{1+i} becomes "1",
                    // "2" or empty.
                    if (D[string.Format("H06510_T_2_1_{0}", 1 + i)].S == "第　1　号")
                    {
                        yoboku_shisho += D[string.Format("H06510_T_2_3_{0}", 1 + i)].C;
                    }
                    switch (D[string.Format("H06510_T_2_1_{0}", 1 + i)].S)
                    {
                        case "第　1　号":
                            D[string.Format("H06510_T_2_4_{0}", 1 + i)].S = "1";
                            break;
                        case "第　2　号":
                            D[string.Format("H06510_T_2_4_{0}", 1 + i)].S = "2";
                            break;
                        default:
                            D[string.Format("H06510_T_2_4_{0}", 1 + i)].S = "";
                            break;
                    }
                }
                D["H06510_T_2_3_7"].C = yoboku_shisho;
                // The line total counts only when K01000_T_2_1_7 is 1.
                D["H06510_T_1_1_1"].C = D["K01000_T_2_1_7"].I == 1 ? D["H06510_T_2_3_6"].C : 0;
                // If neither H06310 nor H06320 holds the marker string, _1_1_2 keeps whatever
                // value it already had.
                if (D["H06510_T_1_1_1"].C != 0)
                {
                    if (D["H06310_T_5_1_1"].S == "選択")
                    {
                        D["H06510_T_1_1_2"].C = D["H06310_T_1_1_29"].C;
                    }
                    else if (D["H06320_T_4_1_1"].S == "選択")
                    {
                        D["H06510_T_1_1_2"].C = D["H06320_T_1_1_19"].C;
                    }
                }
                else
                {
                    D["H06510_T_1_1_2"].C = 0;
                }
                D["H06510_T_1_1_3"].C = Utility.NegativeToZero(D["H06510_T_1_1_1"].C - D["H06510_T_1_1_2"].C);
                // The part up to the labelled sum is taken at 30 percent and the rest at 20
                // percent; for example, 1,000 with a labelled sum of 400 gives 400 × 30% + 600 ×
                // 20% = 240.
                D["H06510_T_1_1_4"].C = Math.Min(D["H06510_T_1_1_3"].C, D["H06510_T_2_3_7"].C);
                D["H06510_T_1_1_5"].C = Utility.RoundDown(D["H06510_T_1_1_4"].C * 30 / 100 + (D["H06510_T_1_1_3"].C - D["H06510_T_1_1_4"].C) * 20 / 100, 0);
                // Unlike _1_1_2, this base is read even when _1_1_1 is 0.
                D["H06510_T_1_2_1"].C = D["K01000_T_1_1_19"].I == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1 ?
                    D["H01010_T_1_1_2"].C : D["H01020_T_1_1_7"].C;
                D["H06510_T_1_2_2"].C = Utility.RoundDown(D["H06510_T_1_2_1"].C * 5 / 100, 0);
                D["H06510_T_1_2_3"].C = Math.Min(D["H06510_T_1_1_5"].C, D["H06510_T_1_2_2"].C);
                // The result is 0 when K01000_T_1_1_1 is non-zero; otherwise it is the capped
                // amount less _1_2_4, passed through NegativeToZero.
                D["H06510_T_1_2_5"].C = D["K01000_T_1_1_1"].I == 0 ?
                    Utility.NegativeToZero(D["H06510_T_1_2_3"].C - D["H06510_T_1_2_4"].C) : 0;
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
