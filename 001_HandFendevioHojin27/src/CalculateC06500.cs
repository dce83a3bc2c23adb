/*
 * Fills the computed fields of the C06500 form on the shared DataManager. It first sets the input
 * attribute of fields 21 and 26 from which forms MenuUtility reports as selected. It then copies
 * figures from the H04000, H06010, HUKKO1/HUKKO2, CIRYOU, C06900 and C06110 fields and folds them
 * with entered C06500 fields into running totals. Each total is written before a later statement
 * reads it, so the order of the statements matters.
 */
using Hand.Fendevio.Lambda;
using System;

namespace Hand.Fendevio.Hojin27
{
    public class CalculateC06500 : ICalculate
    {
        public string FormName
        {
            get { return "C06500"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // When CIRYOU is reported selected, an INPUTED field is demoted to UNENABLED and
                // any other attribute is kept; otherwise the field is forced back to INPUTED. Its
                // value is still overwritten further down in both cases.
                if (MenuUtility.IsFormSelected(D, "CIRYOU", "TIHOU"))
                {
                    if (D["C06500_T_1_1_21"].A == FieldAttribute.INPUTED)
                        D["C06500_T_1_1_21"].A = FieldAttribute.UNENABLED;
                }
                else
                    D["C06500_T_1_1_21"].A = FieldAttribute.INPUTED;

                // The same attribute rule applies to C06500_T_1_1_26, keyed on either C06100 or
                // C06110; its value is also recomputed below.
                if (MenuUtility.IsFormSelected(D, "C06100", "TIHOU") || MenuUtility.IsFormSelected(D, "C06110", "TIHOU"))
                {
                    if (D["C06500_T_1_1_26"].A == FieldAttribute.INPUTED)
                        D["C06500_T_1_1_26"].A = FieldAttribute.UNENABLED;
                }
                else
                    D["C06500_T_1_1_26"].A = FieldAttribute.INPUTED;


                D["C06500_T_1_1_1"].C = D["H04000_T_7_1_1"].C;
                // The HUKKO2 less HUKKO1 difference is added only when HUKKO1_T_4_1_2 equals 1;
                // any other value adds 0.
                D["C06500_T_1_1_2"].C = D["H06010_T_1_2_7"].C - D["H06010_T_1_3_7"].C
                    + (D["HUKKO1_T_4_1_2"].I == 1 ? (D["HUKKO2_T_1_2_6"].C - D["HUKKO1_T_2_3_2"].C) : 0)
                    + D["H06010_T_1_2_13"].C - D["H06010_T_1_3_13"].C;

                D["C06500_T_1_1_6"].C = Utility.NegativeToZero(D["H04000_T_8_1_3"].C);
                // Items 3 and 4 are not computed here; their entered values are summed as they
                // stand.
                D["C06500_T_1_1_7"].C = D["C06500_T_1_1_2"].C + D["C06500_T_1_1_3"].C + D["C06500_T_1_1_4"].C + D["C06500_T_1_1_6"].C;

                D["C06500_T_1_1_9"].C = D["H04000_T_6_1_4"].C;
                D["C06500_T_1_1_12"].C = D["H04000_T_8_1_2"].C;
                // This takes the magnitude of H04000_T_8_1_3 only when it is negative, so -300
                // gives 300. Item 6 above takes the NegativeToZero form of the same figure.
                D["C06500_T_1_1_14"].C = (D["H04000_T_8_1_3"].C < 0 ? -D["H04000_T_8_1_3"].C : 0);
                // Items 8, 10 and 13 likewise come in as entered.
                D["C06500_T_1_1_15"].C = D["C06500_T_1_1_8"].C + D["C06500_T_1_1_9"].C + D["C06500_T_1_1_10"].C
                    + D["C06500_T_1_1_12"].C + D["C06500_T_1_1_13"].C + D["C06500_T_1_1_14"].C;

                D["C06500_T_1_1_16"].C = D["C06500_T_1_1_1"].C + D["C06500_T_1_1_7"].C - D["C06500_T_1_1_15"].C;

                // The guard avoids dividing by zero. Multiplying before dividing keeps the
                // fraction until RoundDown: items 16 = 1000 and 9 = 200, with 1_2_1 = 3 and 1_2_2
                // = 10, give 1200 * 3 / 10 = 360.
                if (D["C06500_T_1_2_2"].C != 0)
                    D["C06500_T_1_2_3"].C = Utility.RoundDown((D["C06500_T_1_1_16"].C + D["C06500_T_1_1_9"].C) * D["C06500_T_1_2_1"].C / D["C06500_T_1_2_2"].C, 0);
                else
                    D["C06500_T_1_2_3"].C = 0;
                D["C06500_T_1_1_17"].C = D["C06500_T_1_2_3"].C;
                D["C06500_T_1_1_18"].C = D["C06500_T_1_1_16"].C - D["C06500_T_1_1_17"].C;

                D["C06500_T_1_2_7"].C = (D["C06500_T_1_2_5"].C != 0 ) ? Utility.RoundDown(D["C06500_T_1_2_4"].C * D["C06500_T_1_2_6"].C / D["C06500_T_1_2_5"].C, 0) : 0;

                D["C06500_T_1_1_20"].C = D["C06500_T_1_2_7"].C;
                D["C06500_T_1_1_21"].C = D["CIRYOU_T_1_1_7"].C;
                D["C06500_T_1_1_23"].C = D["C06500_T_1_1_19"].C + D["C06500_T_1_1_20"].C + D["C06500_T_1_1_21"].C + D["C06500_T_1_1_22"].C;
                D["C06500_T_1_1_24"].C = D["C06500_T_1_1_18"].C - D["C06500_T_1_1_23"].C;
                D["C06500_T_1_1_25"].C = D["C06900_T_1_3_11"].C;
                D["C06500_T_1_1_26"].C = D["C06110_T_1_2_4"].C + D["C06110_T_2_2_5"].C + D["C06110_T_3_3_7"].C;
                D["C06500_T_1_1_27"].C = D["C06500_T_1_1_24"].C - D["C06500_T_1_1_25"].C - D["C06500_T_1_1_26"].C;

                D["C06500_T_1_1_28"].C = D["H04000_T_12_1_1"].C;
                D["C06500_T_1_1_29"].C = D["H04000_T_12_1_2"].C;
                D["C06500_T_1_1_30"].C = D["H04000_T_12_1_3"].C;
                D["C06500_T_1_1_31"].C = D["H04000_T_12_1_4"].C;
                D["C06500_T_1_1_34"].C = D["H04000_T_12_1_7"].C;
                D["C06500_T_1_1_32"].C = D["H04000_T_12_1_5"].C;
                // The final remainder is item 27 less the six H04000 copies above, so items 28 to
                // 32 and 34 must be set first.
                D["C06500_T_1_1_33"].C = D["C06500_T_1_1_27"].C - D["C06500_T_1_1_28"].C - D["C06500_T_1_1_29"].C - D["C06500_T_1_1_30"].C - D["C06500_T_1_1_31"].C - D["C06500_T_1_1_32"].C - D["C06500_T_1_1_34"].C;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
