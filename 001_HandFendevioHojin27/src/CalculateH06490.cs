/*
 * Recomputes the H06490 form's derived fields and writes them back into the same DataManager. A
 * first pass over table H064901 fills each row's flag and difference columns and totals the
 * differences. That total seeds a chain of single-value fields in which each line reads fields set
 * by earlier lines, so statement order matters. Some inputs come from other forms' fields, chosen
 * by flags on K01000, and any exception is rethrown to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Hojin27
{
    class CalculateH06490 : ICalculate
    {
        public string FormName { get { return "H06490"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                decimal C01_15_T = 0;

                // Rows are edited in place between BeginEdit and EndEdit; the casts expect C6 and
                // C10 to hold int and C13 and C14 to hold decimal, so a DBNull or other stored
                // type throws on unboxing.
                for (int i = 0; i < D.T.Tables["H064901"].Rows.Count; i++)
                {
                    DataRow R = D.T.Tables["H064901"].Rows[i];
                    R.BeginEdit();

                    R["C5"] = (int)R["C6"] != 0 ? 4 : 0;
                    R["C9"] = (int)R["C10"] != 0 ? 4 : 0;
                    // Example: C13 = 1,000 and C14 = 250 give C15 = 750, which is added to the
                    // running total.
                    R["C15"] = (decimal)R["C13"] - (decimal)R["C14"];

                    C01_15_T += (decimal)R["C15"];
                    R.EndEdit();
                }

                // Applies the same 4-or-0 rule to four field pairs: i = 0..3 reads _2, _6, _10,
                // _14 and writes _1, _5, _9, _13.
                for (int i = 0; i <= 3; i++)
                {
                    D[string.Format("H06490_T_2_1_{0}", 1 + 4 * i)].I = D[string.Format("H06490_T_2_1_{0}", 2 + 4 * i)].I != 0 ? 4 : 0;
                }

                D["H06490_T_1_1_1"].C = C01_15_T;
                // The seven-percent figure goes to RoundDown with 0 digits; for example, a total
                // of 12,345 gives 864.15 before rounding.
                D["H06490_T_1_1_2"].C = Utility.RoundDown(D["H06490_T_1_1_1"].C * 7 / 100, 0);
                D["H06490_T_2_2_3"].C = D["H06490_T_2_2_1"].C + D["H06490_T_2_2_2"].C;
                // The base is read from another form only when there is a row total or a non-zero
                // _2_2_3 sum. It comes from H01010 if K01000 _19 is 0 or _42 or _43 is 1, and from
                // H01020 otherwise.
                if (D["H06490_T_1_1_1"].C != 0 || D["H06490_T_2_2_3"].C != 0)
                {
                    D["H06490_T_1_1_3"].C =
                        (D["K01000_T_1_1_19"].I == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1) ?
                        D["H01010_T_1_1_2"].C : D["H01020_T_1_1_7"].C;
                }
                else
                {
                    D["H06490_T_1_1_3"].C = 0;
                }

                D["H06490_T_1_1_4"].C = Utility.RoundDown(D["H06490_T_1_1_3"].C * 20 / 100, 0);
                D["H06490_T_1_1_5"].C = Math.Min(D["H06490_T_1_1_2"].C, D["H06490_T_1_1_4"].C);
                // _1_1_7 and _1_1_12 are filled only when K01000_T_1_1_1 is 0 and are forced to 0
                // otherwise.
                D["H06490_T_1_1_7"].C =
                    D["K01000_T_1_1_1"].I == 0 ?
                    Utility.NegativeToZero(D["H06490_T_1_1_5"].C - D["H06490_T_1_1_6"].C) : 0;
                D["H06490_T_1_1_9"].C = D["H06490_T_2_2_3"].C;
                // _1_1_8 is the room left under the twenty-percent figure after _1_1_5, and only
                // when _1_1_9 is non-zero. _1_1_10 limits it further by _1_1_9 less _2_3_2.
                D["H06490_T_1_1_8"].C = D["H06490_T_1_1_9"].C != 0 ? D["H06490_T_1_1_4"].C - D["H06490_T_1_1_5"].C : 0;
                D["H06490_T_1_1_10"].C = Math.Min(D["H06490_T_1_1_8"].C, Utility.NegativeToZero(D["H06490_T_1_1_9"].C - D["H06490_T_2_3_2"].C));
                D["H06490_T_1_1_12"].C =
                    D["K01000_T_1_1_1"].I == 0 ?
                    Utility.NegativeToZero(D["H06490_T_1_1_10"].C - D["H06490_T_1_1_11"].C) : 0;
                D["H06490_T_1_1_13"].C = D["H06490_T_1_1_7"].C + D["H06490_T_1_1_12"].C;
                // _1_1_10 is split first against _2_2_1 into _2_3_1, then against _2_2_2 less
                // _2_3_2 into _2_3_3. _2_4_1 is what remains of _2_2_2 after both.
                D["H06490_T_2_3_1"].C = Math.Min(D["H06490_T_1_1_10"].C, D["H06490_T_2_2_1"].C);
                D["H06490_T_2_3_3"].C = Math.Min(Utility.NegativeToZero(D["H06490_T_2_2_2"].C - D["H06490_T_2_3_2"].C),
                    D["H06490_T_1_1_10"].C - D["H06490_T_2_3_1"].C);
                D["H06490_T_2_4_1"].C = D["H06490_T_2_2_2"].C - D["H06490_T_2_3_2"].C - D["H06490_T_2_3_3"].C;
                D["H06490_T_2_3_4"].C = D["H06490_T_2_3_1"].C + D["H06490_T_2_3_3"].C;
                D["H06490_T_2_4_2"].C = D["H06490_T_2_4_5"].C + D["H06490_T_2_4_1"].C;
                // These copies run after their sources are final, so the closing sums use this
                // run's values.
                D["H06490_T_2_2_4"].C = D["H06490_T_1_1_2"].C;
                D["H06490_T_2_3_5"].C = D["H06490_T_1_1_5"].C;
                D["H06490_T_2_4_6"].C = D["H06490_T_1_1_6"].C;
                D["H06490_T_2_4_3"].C = D["H06490_T_2_2_4"].C - D["H06490_T_2_3_5"].C;
                D["H06490_T_2_4_4"].C = D["H06490_T_2_4_2"].C + D["H06490_T_2_4_6"].C + D["H06490_T_2_4_3"].C;
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
