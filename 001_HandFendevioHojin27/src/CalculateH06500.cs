/*
 * Recomputes the H06500 form. One pass over table H065001 sets each row's flag and difference
 * columns and splits the differences into four totals by row codes. Those totals feed two
 * truncated percentage sums. Their combined sum is capped by 20 percent of a base taken from
 * another form, then reduced by _1_1_11.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Hojin27
{
    class CalculateH06500 : ICalculate
    {
        public string FormName { get { return "H06500"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                decimal C1_15_T = 0;
                decimal M1_15_T = 0;
                decimal S1_15_T = 0;
                decimal SM1_15_T = 0;

                // The casts expect C6, C10, C11 and C12 as int, C13 and C14 as decimal, and C16 as
                // byte; any other stored type throws on unboxing.
                for (int i = 0; i < D.T.Tables["H065001"].Rows.Count; i++)
                {
                    DataRow R = D.T.Tables["H065001"].Rows[i];
                    R.BeginEdit();

                    R["C5"] = (int)R["C6"] != 0 ? 4 : 0;
                    R["C9"] = (int)R["C10"] != 0 ? 4 : 0;
                    R["C15"] = (decimal)R["C13"] - (decimal)R["C14"];

                    C1_15_T += (decimal)R["C15"];
                    // M adds rows whose C16 is 1, S adds rows whose C10, C11 and C12 match the
                    // listed ranges, and SM adds rows meeting both conditions, so SM is contained
                    // in both M and S.
                    M1_15_T += (byte)R["C16"] == 1 ? (decimal)R["C15"] : 0;
                    // && binds tighter than ||, so each line is one alternative. For example, C10
                    // = 26, C11 = 1, C12 = 19 fails while C12 = 20 passes, and C10 = 28 passes
                    // only with C11 below 4.
                    S1_15_T +=
                        (int)R["C10"] == 26 && (int)R["C11"] > 1 ||
                        (int)R["C10"] == 26 && (int)R["C11"] == 1 && (int)R["C12"] >= 20 ||
                        (int)R["C10"] == 27 ||
                        (int)R["C10"] == 28 && (int)R["C11"] < 4
                        ? (decimal)R["C15"] : 0;
                    SM1_15_T += 
                        (
                        (int)R["C10"] == 26 && (int)R["C11"] > 1 ||
                            (int)R["C10"] == 26 && (int)R["C11"] == 1 && (int)R["C12"] >= 20 ||
                            (int)R["C10"] == 27 ||
                            (int)R["C10"] == 28 && (int)R["C11"] < 4
                        ) && (byte)R["C16"] == 1 ? (decimal)R["C15"] : 0;

                    R.EndEdit();
                }

                D["H06500_T_1_1_1"].C = C1_15_T;
                D["H06500_T_1_1_2"].C = M1_15_T;
                D["H06500_T_1_1_3"].C = S1_15_T;
                D["H06500_T_1_1_4"].C = SM1_15_T;
                // The totals form four disjoint groups: neither at 4 percent, M-only at 2, S-only
                // at 5 and both at 3. Example: total 1,000, M 200, S 300, SM 100 give 600 × 4% +
                // 100 × 2% = 26 here and 200 × 5% + 100 × 3% = 13 below.
                D["H06500_T_1_1_5"].C =
                    Utility.RoundDown(
                        ((D["H06500_T_1_1_1"].C - D["H06500_T_1_1_2"].C) - (D["H06500_T_1_1_3"].C - D["H06500_T_1_1_4"].C)) * 4 / 100 +
                        (D["H06500_T_1_1_2"].C - D["H06500_T_1_1_4"].C) * 2 / 100, 0);
                D["H06500_T_1_1_6"].C =
                    Utility.RoundDown(
                        (D["H06500_T_1_1_3"].C - D["H06500_T_1_1_4"].C) * 5 / 100 +
                        D["H06500_T_1_1_4"].C * 3 / 100, 0);
                D["H06500_T_1_1_7"].C = D["H06500_T_1_1_5"].C + D["H06500_T_1_1_6"].C;

                // The base is read only when the row total is non-zero, and it is chosen by the
                // same K01000 flags as in CalculateH06490.
                if (D["H06500_T_1_1_1"].C != 0)
                {
                    if (D["K01000_T_1_1_19"].I == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1)
                    {
                        D["H06500_T_1_1_8"].C = D["H01010_T_1_1_2"].C;
                    }
                    else
                    {
                        D["H06500_T_1_1_8"].C = D["H01020_T_1_1_7"].C;
                    }
                }
                else
                {
                    D["H06500_T_1_1_8"].C = 0;
                }

                D["H06500_T_1_1_9"].C = Utility.RoundDown(D["H06500_T_1_1_8"].C * 20 / 100, 0);
                // This is the smaller of the percentage sum and 20 percent of the base, but 0
                // whenever K01000_T_1_1_1 is non-zero.
                D["H06500_T_1_1_10"].C = D["K01000_T_1_1_1"].I == 0 ?
                    Math.Min(D["H06500_T_1_1_7"].C, D["H06500_T_1_1_9"].C) : 0;
                D["H06500_T_1_1_12"].C = Utility.NegativeToZero(D["H06500_T_1_1_10"].C - D["H06500_T_1_1_11"].C);
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
