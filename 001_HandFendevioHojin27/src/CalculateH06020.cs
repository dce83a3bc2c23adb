/*
 * Computes the H06020 form entirely from named D entries, many taken as they stand from other
 * forms such as H06022, H01010, H04000, H07010 and H06030. It first sets an applicability flag,
 * then builds the base amounts, two column balances, and a chain of capped and prorated amounts.
 * It finishes by filling two sections gated by that flag. Each statement reads values set above
 * it, so the order is required; there are no row tables or loops.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// H06020計算書。
    /// </summary>
    public class CalculateH06020 : ICalculate
    {
        /// <summary>
        /// 帳票ID。
        /// </summary>
        public string FormName
        {
            get { return "H06020"; }
        }

        #region 計算
        /// <summary>
        /// 計算。
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // 適用有無トラップ
                D["H06020_T_6_1_1"].I = (D["X_SHINKOKUKBNkubunCD"].I == 2 ? D["K01000_T_2_1_13"].I == 1 : D["K01000_T_2_1_12"].I == 1) ? 1 : 0;

                D["H06020_T_1_1_3"].C = D["H06022_T_2_2_14"].C;
                D["H06020_T_1_1_4"].C = D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1 ? D["H01010_T_1_1_4"].C : D["H01020_T_1_1_9"].C;
                D["H06020_T_1_1_5"].C = D["H04000_T_13_1_1"].C;
                D["H06020_T_1_1_6"].C = D["H07010_T_1_3_19"].C;
                // Computes items 5 + 6 + 7 − 8 + 9, floored at 0; for example, 100 + 50 + 0 − 200
                // + 0 gives 0 rather than −50.
                D["H06020_T_1_1_10"].C = Utility.NegativeToZero(D["H06020_T_1_1_5"].C + D["H06020_T_1_1_6"].C + D["H06020_T_1_1_7"].C - D["H06020_T_1_1_8"].C + D["H06020_T_1_1_9"].C);

                D["H06020_T_2_2_2"].C = D["H06022_T_1_1_10"].C;
                D["H06020_T_2_2_13"].C = D["H06020_T_2_2_2"].C + D["H06020_T_2_2_3"].C + D["H06020_T_2_2_4"].C + D["H06020_T_2_2_5"].C + D["H06020_T_2_2_6"].C + D["H06020_T_2_2_7"].C + D["H06020_T_2_2_8"].C + D["H06020_T_2_2_9"].C + D["H06020_T_2_2_10"].C + D["H06020_T_2_2_11"].C + D["H06020_T_2_2_12"].C;
                D["H06020_T_2_3_13"].C = D["H06020_T_2_3_2"].C + D["H06020_T_2_3_3"].C + D["H06020_T_2_3_4"].C + D["H06020_T_2_3_5"].C + D["H06020_T_2_3_6"].C + D["H06020_T_2_3_7"].C + D["H06020_T_2_3_8"].C + D["H06020_T_2_3_9"].C + D["H06020_T_2_3_10"].C + D["H06020_T_2_3_11"].C + D["H06020_T_2_3_12"].C;
                D["H06020_T_3_2_11"].C = D["H06020_T_3_2_1"].C + D["H06020_T_3_2_2"].C + D["H06020_T_3_2_3"].C + D["H06020_T_3_2_4"].C + D["H06020_T_3_2_5"].C + D["H06020_T_3_2_6"].C + D["H06020_T_3_2_7"].C + D["H06020_T_3_2_8"].C;
                D["H06020_T_3_3_11"].C = D["H06020_T_3_3_1"].C + D["H06020_T_3_3_2"].C + D["H06020_T_3_3_3"].C + D["H06020_T_3_3_4"].C + D["H06020_T_3_3_5"].C + D["H06020_T_3_3_6"].C + D["H06020_T_3_3_7"].C + D["H06020_T_3_3_8"].C;
                // Each balance is the column's opening value plus its additions total minus its
                // deductions total. H06020_T_4_1_1 uses column 2 and H06020_T_4_2_1 uses column 3.
                D["H06020_T_4_1_1"].C = D["H06020_T_2_2_1"].C + D["H06020_T_2_2_13"].C - D["H06020_T_3_2_11"].C;
                D["H06020_T_4_2_1"].C = D["H06020_T_2_3_1"].C + D["H06020_T_2_3_13"].C - D["H06020_T_3_3_11"].C;
                // These three entries are reset on every run.
                D["H06020_T_4_3_1"].S = "";
                D["H06020_T_4_3_2"].I = 0;
                D["H06020_T_4_3_3"].I = 0;

                // The column 3 balance, floored at 0, is taken from the column 2 balance, and the
                // result floored at 0 becomes H06020_T_1_1_11. For example, 800 and 300 give 500;
                // 300 and 800 give 0.
                D["H06020_T_4_1_2"].C = Utility.NegativeToZero(Utility.RoundDown(D["H06020_T_4_2_1"].C, 0));
                D["H06020_T_4_1_3"].C = D["H06020_T_4_1_1"].C - D["H06020_T_4_1_2"].C;
                D["H06020_T_1_1_11"].C = Utility.NegativeToZero(D["H06020_T_4_1_3"].C);

                // 書付専用
                D["H06020_T_1_1_12"].C = Utility.RoundDown(D["H06020_T_1_1_10"].C * (decimal)0.9, 0);
                // H06020_T_1_1_18 is the smaller of H06020_T_1_1_11 and H06020_T_1_1_12, which is
                // 0.9 times H06020_T_1_1_10 via RoundDown. For example, a value of 1,000 gives a
                // limit of 900, and 500 against 900 gives 500.
                D["H06020_T_1_1_18"].C = Utility.NegativeToZero(Math.Min(D["H06020_T_1_1_11"].C, D["H06020_T_1_1_12"].C));
                // Prorates H06020_T_1_1_4 by H06020_T_1_1_18 / H06020_T_1_1_10, capped at
                // H06020_T_1_1_4 and 0 when the divisor is 0; for example, 600 × 500 / 1,000 =
                // 300.
                D["H06020_T_1_1_19"].C = D["H06020_T_1_1_10"].C != 0 ? Math.Min(Utility.RoundDown(D["H06020_T_1_1_4"].C * D["H06020_T_1_1_18"].C / D["H06020_T_1_1_10"].C, 0), D["H06020_T_1_1_4"].C) : 0;
                // Further limited by H06020_T_1_1_3. H06020_T_1_1_23 then adds the two H06030
                // amounts to this figure.
                D["H06020_T_1_1_20"].C = Math.Min(D["H06020_T_1_1_3"].C, D["H06020_T_1_1_19"].C);
                D["H06020_T_1_1_21"].C = D["H06030_T_2_3_19"].C;
                D["H06020_T_1_1_22"].C = D["H06030_T_2_3_23"].C;
                D["H06020_T_1_1_23"].C = D["H06020_T_1_1_20"].C + D["H06020_T_1_1_21"].C + D["H06020_T_1_1_22"].C;

                // 別表6(3)
                if (D["H06020_T_6_1_1"].I == 1)
                {
                    // Section 5 row 1 takes values only when the flag is 1; otherwise it is
                    // zeroed.
                    D["H06020_T_5_1_1"].C = D["H06020_T_1_1_3"].C;
                    D["H06020_T_5_1_2"].C = D["HUKKO3_T_1_3_3"].C;
                    D["H06020_T_5_1_3"].C = D["H06020_T_1_1_19"].C;
                }
                else
                {
                    D["H06020_T_5_1_1"].C = 0;
                    D["H06020_T_5_1_2"].C = 0;
                    D["H06020_T_5_1_3"].C = 0;
                }
                // The remainder 1 − 2 − 3, floored at 0.
                D["H06020_T_5_1_4"].C = Utility.NegativeToZero(D["H06020_T_5_1_1"].C - D["H06020_T_5_1_2"].C - D["H06020_T_5_1_3"].C);

                // 別表6(4)
                D["H06020_T_5_2_1"].C = D["H06020_T_6_1_1"].I == 1 ? Utility.RoundDown(D["H06020_T_1_1_4"].C, 3) : 0;
                // H06020_T_5_2_1 is H06020_T_1_1_4 via RoundDown with 3 when the flag is 1, else
                // 0, and here it is multiplied by 0.044 (1,000 gives 44). The next line prorates
                // it with the same ratio, cap and zero-divisor guard as H06020_T_1_1_19.
                D["H06020_T_5_2_2"].C = D["H06020_T_5_2_1"].C * (decimal)0.044;
                D["H06020_T_5_2_3"].C = D["H06020_T_1_1_10"].C != 0 ? Math.Min(Utility.RoundDown(D["H06020_T_5_2_2"].C * D["H06020_T_1_1_18"].C / D["H06020_T_1_1_10"].C, 0), D["H06020_T_5_2_2"].C) : 0;
                // Takes the smaller of the section 5 remainder and the prorated amount.
                D["H06020_T_5_2_4"].C = Math.Min(D["H06020_T_5_1_4"].C, D["H06020_T_5_2_3"].C);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
