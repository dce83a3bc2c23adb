/*
 * Fills the C06520 form from the shared DataManager. It reads the MainMenu table for four
 * visibility flags and derives a mode in C06520_T_3_1_1 (0, 1 or 2) from an override flag and a
 * date comparison. It then computes a share-and-split block (T_1_1), an adjustment block (T_2) and
 * a tiered block (T_1_2). Mode 2 zeroes the source figures of T_1_1, and every mode other than 0
 * zeroes T_2 and the inputs of T_1_2. Several results also require CKYOTU_T_6_1_1 to match a
 * JigyozeiKubun member. The code reads C06500 results, so those reflect CalculateC06500 only if it
 * has run first.
 */
using System;
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// C06520
    /// </summary>
    public class CalculateC06520 : ICalculate
    {
        public string FormName
        {
            get
            {
                return "C06520";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                Boolean IsC06522Visible = false;
                Boolean IsC06500Visible = false;
                Boolean IsC06523Visible = false;
                Boolean IsC06524Visible = false;

                // Each flag is true only when a MainMenu row matches the ID with KUBUN TIHOU and
                // the first match has VISIBLE true; no matching row leaves the flag false.
                DataRow[] searchRow = D.T.Tables["MainMenu"].Select("ID = 'C06522' AND KUBUN = 'TIHOU'");
                if (searchRow.Count() > 0 && (bool)searchRow[0]["VISIBLE"] == true)
                {
                    IsC06522Visible = true;
                }
                searchRow = D.T.Tables["MainMenu"].Select("ID = 'C06500' AND KUBUN = 'TIHOU'");
                if (searchRow.Count() > 0 && (bool)searchRow[0]["VISIBLE"] == true)
                {
                    IsC06500Visible = true;
                }
                searchRow = D.T.Tables["MainMenu"].Select("ID = 'C06523' AND KUBUN = 'TIHOU'");
                if (searchRow.Count() > 0 && (bool)searchRow[0]["VISIBLE"] == true)
                {
                    IsC06523Visible = true;
                }
                searchRow = D.T.Tables["MainMenu"].Select("ID = 'C06524' AND KUBUN = 'TIHOU'");
                if (searchRow.Count() > 0 && (bool)searchRow[0]["VISIBLE"] == true)
                {
                    IsC06524Visible = true;
                }

                // Builds a yymmdd number from three two-digit parts so that dates compare
                // numerically: yy 27, mm 4, dd 1 gives "270401", that is 270401. gensen is built
                // the same way from CKYOTU_T_7_1_2 to _4.
                decimal jigyo = decimal.Parse(D["X_JIGYONENDOFROMyy"].I.ToString("D2") + D["X_JIGYONENDOFROMmm"].I.ToString("D2") + D["X_JIGYONENDOFROMdd"].I.ToString("D2"));
                decimal gensen = decimal.Parse(D["CKYOTU_T_7_1_2"].I.ToString("D2") + D["CKYOTU_T_7_1_3"].I.ToString("D2")  + D["CKYOTU_T_7_1_4"].I.ToString("D2"));
                
                // CKYOTU_T_7_1_10 equal to 1 wins with mode 2. Otherwise a nonzero gensen earlier
                // than jigyo gives mode 1, as with 270401 against 270331. Equal dates or a zero
                // gensen give mode 0. Every later block reads this mode, so it must be set first.
                if (D["CKYOTU_T_7_1_10"].I == 1)
                {
                    D["C06520_T_3_1_1"].C = 2;
                }
                else if (gensen != 0)
                {
                    if (jigyo > gensen)
                        D["C06520_T_3_1_1"].C = 1;
                    else
                        D["C06520_T_3_1_1"].C = 0;
                }
                else
                    D["C06520_T_3_1_1"].C = 0;
                
                // The window covers yy 27 from month 4, all of yy 28 and 29, and yy 30 before
                // month 4. Inside it an UNINPUT field becomes UNENABLED and other attributes stay;
                // outside it the field is reset to UNINPUT. Its value is still written further
                // down.
                if (((D["X_JIGYONENDOFROMyy"].I == 27) && (D["X_JIGYONENDOFROMmm"].I >= 4)) ||
                    ((28 <= D["X_JIGYONENDOFROMyy"].I && D["X_JIGYONENDOFROMyy"].I <= 29)) ||
                    ((D["X_JIGYONENDOFROMyy"].I == 30) && (D["X_JIGYONENDOFROMmm"].I < 4)))
                {
                    if (D["C06520_T_1_1_11"].A == FieldAttribute.UNINPUT)
                        D["C06520_T_1_1_11"].A = FieldAttribute.UNENABLED;
                }
                else
                    D["C06520_T_1_1_11"].A = FieldAttribute.UNINPUT;

                // Items 1 to 3 come from C06522 when that form is visible, else from C06530,
                // C06540 and C06550; mode 2 zeroes them.
                if (D["C06520_T_3_1_1"].C != 2)
                {
                    if (IsC06522Visible == true)
                    {
                        D["C06520_T_1_1_1"].C = D["C06522_T_4_1_1"].C;
                        D["C06520_T_1_1_2"].C = D["C06522_T_4_1_2"].C;
                        D["C06520_T_1_1_3"].C = D["C06522_T_4_2_1"].C;
                    }
                    else
                    {
                        D["C06520_T_1_1_1"].C = D["C06530_T_3_1_3"].C;
                        D["C06520_T_1_1_2"].C = D["C06540_T_2_1_2"].C;
                        D["C06520_T_1_1_3"].C = D["C06550_T_2_1_2"].C;
                    }
                }
                else
                {
                    D["C06520_T_1_1_1"].C = 0;
                    D["C06520_T_1_1_2"].C = 0;
                    D["C06520_T_1_1_3"].C = 0;
                }

                D["C06520_T_1_1_4"].C = (D["C06520_T_1_1_1"].C) + (D["C06520_T_1_1_2"].C) + (D["C06520_T_1_1_3"].C);

                if (D["C06520_T_3_1_1"].C != 2)
                {
                    // The visibility choice is wrapped in parentheses, so the four subtractions
                    // after it apply to both branches. The C06500 branch starts from its item 24
                    // and drops the same six copies that C06500 subtracts, but not its items 25
                    // and 26.
                    if (D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString())
                    {
                        D["C06520_T_1_1_5"].C =
                            ((IsC06500Visible == true) ? 
                                D["C06500_T_1_1_24"].C
                                    - D["C06500_T_1_1_28"].C
                                    - D["C06500_T_1_1_29"].C
                                    - D["C06500_T_1_1_30"].C
                                    - D["C06500_T_1_1_31"].C
                                    - D["C06500_T_1_1_32"].C
                                    - D["C06500_T_1_1_34"].C :
                                    D["CKYOTU_T_2_1_6"].C + D["CKYOTU_T_2_1_7"].C )
                                    - D["C06110_T_1_2_4"].C
                                    - D["C06110_T_2_2_5"].C
                                    - D["C06110_T_3_3_8"].C
                                    - D["H04000_T_6_3_8"].C;
                    }
                    else
                    {
                        D["C06520_T_1_1_5"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_1_1_5"].C = 0;
                }

                D["C06520_T_1_1_6"].C = (D["C06520_T_1_1_4"].C) + (D["C06520_T_1_1_5"].C);
                // Items 7 and 8 are reset first so that they read 0 whenever the guard below
                // fails.
                D["C06520_T_1_1_7"].C = 0;
                D["C06520_T_1_1_8"].C = 0;
                // A nonzero item 4 guards the division. For example, items 1, 2 and 3 of 800, 100
                // and 100 give item 4 = 1000 and a ratio of 0.8. Item 7 is then 80, and since 0.8
                // exceeds 0.7, item 8 = 700. A ratio of exactly 0.7 leaves item 8 at 0.
                if ((D["C06520_T_1_1_4"].C) != 0 && (D["C06520_T_1_1_6"].C) > 0)
                {
                    D["C06520_T_1_1_7"].C = Utility.RoundUp((decimal.Divide(D["C06520_T_1_1_1"].C, D["C06520_T_1_1_4"].C)) * 100, 0);
                    D["C06520_T_1_1_8"].C = ((decimal.Divide(D["C06520_T_1_1_1"].C, D["C06520_T_1_1_4"].C) > 0.7m) ? Utility.RoundDown((D["C06520_T_1_1_4"].C) * (0.7m), 0) : 0);
                }

                // Continuing the example with item 6 positive, item 9 = 800 - 700 = 100; when item
                // 8 is 0, so is item 9.
                if ((D["C06520_T_1_1_6"].C) > 0)
                    D["C06520_T_1_1_9"].C = ((D["C06520_T_1_1_8"].C) != 0 ) ? (D["C06520_T_1_1_1"].C) - (D["C06520_T_1_1_8"].C) : 0;
                else
                    D["C06520_T_1_1_9"].C = 0;

                D["C06520_T_1_1_11"].C = ((D["C06520_T_1_1_6"].C) > 0) ? (D["C06560_T_8_1_1"].C) : 0;
                if (D["C06520_T_3_1_1"].C != 2)
                {
                    if (D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString())
                    {
                        // Continuing the example with item 5 at 0 and C06560_T_8_1_1 at 0, item 10
                        // = 1000 - 100 - 0 = 900.
                        D["C06520_T_1_1_10"].C = (D["C06520_T_1_1_6"].C) - (D["C06520_T_1_1_9"].C) - (D["C06520_T_1_1_11"].C);
                    }
                    else
                    {
                        D["C06520_T_1_1_10"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_1_1_10"].C = 0;
                }

                // The T_2_2 and T_2_3 values are copied from H05010 only in mode 0 for the
                // matching JigyozeiKubun member; the third value of each adds two H05010 fields.
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    if (D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString())
                    {
                        D["C06520_T_2_2_1"].C = D["H05010_T_3_3_1"].C;
                        D["C06520_T_2_2_2"].C = D["H05010_T_3_3_5"].C;
                        D["C06520_T_2_2_3"].C = D["H05010_T_3_3_1"].C + D["H05010_T_3_3_2"].C;
                        D["C06520_T_2_3_1"].C = D["H05010_T_3_4_1"].C;
                        D["C06520_T_2_3_2"].C = D["H05010_T_3_4_5"].C;
                        D["C06520_T_2_3_3"].C = D["H05010_T_3_4_1"].C + D["H05010_T_3_4_2"].C;
                    }
                    else
                    {
                        D["C06520_T_2_2_1"].C = 0;
                        D["C06520_T_2_2_2"].C = 0;
                        D["C06520_T_2_2_3"].C = 0;
                        D["C06520_T_2_3_1"].C = 0;
                        D["C06520_T_2_3_2"].C = 0;
                        D["C06520_T_2_3_3"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_2_2_1"].C = 0;
                    D["C06520_T_2_2_2"].C = 0;
                    D["C06520_T_2_2_3"].C = 0;
                    D["C06520_T_2_3_1"].C = 0;
                    D["C06520_T_2_3_2"].C = 0;
                    D["C06520_T_2_3_3"].C = 0;
                }

                // Each T_2_4 value is the entered T_2_1 value less the T_2_2 value plus the T_2_3
                // value with the same last index; the three statements do not depend on one
                // another.
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    D["C06520_T_2_4_1"].C = (D["C06520_T_2_1_1"].C) - (D["C06520_T_2_2_1"].C) + (D["C06520_T_2_3_1"].C);
                    D["C06520_T_2_4_3"].C = (D["C06520_T_2_1_3"].C) - (D["C06520_T_2_2_3"].C) + (D["C06520_T_2_3_3"].C);
                    D["C06520_T_2_4_2"].C = (D["C06520_T_2_1_2"].C) - (D["C06520_T_2_2_2"].C) + (D["C06520_T_2_3_2"].C);
                }
                else
                {
                    D["C06520_T_2_4_1"].C = 0;
                    D["C06520_T_2_4_3"].C = 0;
                    D["C06520_T_2_4_2"].C = 0;
                }

                // This sets the base for the tiers. When C06523 is visible but holds no figure for
                // the K01000_T_2_1_7 case (2_1_2 zero, and 2_1_10 or 2_1_5 zero), the base falls
                // back to the T_2_4 results, as when C06523 is hidden. Otherwise it is C06523
                // 2_1_2 plus 2_1_10 if either is positive, else 0. A K01000_T_2_1_7 other than 0
                // or 1 also takes the C06523 sum.
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    if (IsC06523Visible == true)
                    {
                        if (D["C06523_T_2_1_2"].C == 0 &&
                            ((D["K01000_T_2_1_7"].I == 1 && D["C06523_T_2_1_10"].C == 0) ||
                            (D["K01000_T_2_1_7"].I == 0 && D["C06523_T_2_1_5"].C == 0)))
                        {
                            // With K01000_T_2_1_7 equal to 1, the larger of T_2_4_3 and T_2_4_2 is
                            // used if either is positive, so -50 and 300 give 300; otherwise only
                            // a positive T_2_4_2 counts.
                            if (D["K01000_T_2_1_7"].I == 1)
                                D["C06520_T_1_2_1"].C =
                                    ((D["C06520_T_2_4_2"].C > 0 || D["C06520_T_2_4_3"].C > 0)) ?
                                        Math.Max(D["C06520_T_2_4_3"].C, D["C06520_T_2_4_2"].C) : 0;
                            else
                                D["C06520_T_1_2_1"].C =
                                    ((D["C06520_T_2_4_2"].C > 0)) ? (D["C06520_T_2_4_2"].C) : 0;
                        }
                        else
                            D["C06520_T_1_2_1"].C =
                                ((D["C06523_T_2_1_10"].C > 0 || (D["C06523_T_2_1_2"].C > 0))) ?
                                    (D["C06523_T_2_1_2"].C + D["C06523_T_2_1_10"].C) : 0;
                    }
                    else
                    {
                        if (D["K01000_T_2_1_7"].I == 1)
                            D["C06520_T_1_2_1"].C =
                                ((D["C06520_T_2_4_2"].C > 0 || D["C06520_T_2_4_3"].C > 0)) ?
                                    Math.Max(D["C06520_T_2_4_3"].C, D["C06520_T_2_4_2"].C) : 0;
                        else
                            D["C06520_T_1_2_1"].C =
                                ((D["C06520_T_2_4_2"].C > 0)) ? (D["C06520_T_2_4_2"].C) : 0;
                    }
                }
                else
                    D["C06520_T_1_2_1"].C = 0;

                if (D["C06520_T_3_1_1"].C == 0)
                {
                    // This positivity test is shared with 1_2_9 below; the C06523 values are read
                    // even when that form is hidden.
                    if (D["C06520_T_2_4_2"].C > 0 ||
                        (D["K01000_T_2_1_7"].I == 1 && D["C06520_T_2_4_3"].C > 0) ||
                        D["C06523_T_2_1_10"].C > 0 || D["C06523_T_2_1_2"].C > 0)
                    {
                        D["C06520_T_1_2_2"].C = D["K01000_T_3_1_2"].C;
                    }
                    else
                    {
                        D["C06520_T_1_2_2"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_1_2_2"].C = 0;
                }

                // Scales the base by 1_2_2 twelfths: a base of 1200 with 1_2_2 = 6 gives 600.
                D["C06520_T_1_2_3"].C = Utility.RoundDown((D["C06520_T_1_2_1"].C) * (D["C06520_T_1_2_2"].C) / 12, 0);

                // The amount subtracted from 1_2_3 is the five-field C06523 sum when that form is
                // visible, else C06524_T_1_2_14 when that form is visible, else 0.
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    if (IsC06523Visible == true)
                    {
                        D["C06520_T_1_2_4"].C =
                            (
                                D["C06523_T_1_1_2"].C +
                                D["C06523_T_1_1_4"].C +
                                D["C06523_T_1_1_6"].C +
                                D["C06523_T_2_2_6"].C +
                                D["C06523_T_3_1_5"].C
                            );
                    }
                    else
                    {
                        if (IsC06524Visible == true)
                        {
                            D["C06520_T_1_2_4"].C =
                                (
                                    D["C06524_T_1_2_14"].C
                                );
                        }
                        else
                        {
                            D["C06520_T_1_2_4"].C = 0;
                        }
                    }
                }
                else
                {
                    D["C06520_T_1_2_4"].C = 0;
                }

                D["C06520_T_1_2_5"].C = (D["C06520_T_1_2_3"].C) - (D["C06520_T_1_2_4"].C);
                // Three thresholds each scale a constant by K01000_T_3_1_2 twelfths; with 12 they
                // are 100000000000, 500000000000 (tk31) and 1000000000000 (t31). Item 6 is the
                // part of item 5 up to the first threshold. Item 7 takes half of the part between
                // the first threshold and tk31, and item 8 takes a quarter of the part between
                // tk31 and t31.
                D["C06520_T_1_2_6"].C = Math.Min(D["C06520_T_1_2_5"].C, Utility.RoundDown(100000000000.0M * D["K01000_T_3_1_2"].C / 12, 0));
                decimal tk31 = Utility.RoundDown(500000000000.0M * D["K01000_T_3_1_2"].C / 12, 0);

                // Example with K01000_T_3_1_2 = 12 and item 5 = 600000000000: item 6 =
                // 100000000000. Item 5 exceeds tk31, so item 7 = (500000000000 - 100000000000) *
                // 0.5 = 200000000000, and item 8 = (600000000000 - 500000000000) * 0.25 =
                // 25000000000.
                if (tk31 >= D["C06520_T_1_2_5"].C)
                {
                    D["C06520_T_1_2_7"].C = Utility.RoundDown(((D["C06520_T_1_2_5"].C) - (D["C06520_T_1_2_6"].C)) * (0.5m), 0);
                }
                else
                {
                    D["C06520_T_1_2_7"].C = Utility.RoundDown((tk31 - (D["C06520_T_1_2_6"].C)) * (0.5m), 0);
                }

                decimal t31 = Utility.RoundDown(1000000000000.0M * D["K01000_T_3_1_2"].C / 12, 0);
                if (t31 >= D["C06520_T_1_2_5"].C)
                {
                    // An item 5 below tk31 makes this difference negative before NegativeToZero is
                    // applied. Above t31, the band is capped at its full width.
                    D["C06520_T_1_2_8"].C = Utility.NegativeToZero(Utility.RoundDown((D["C06520_T_1_2_5"].C - tk31) * 0.25M, 0));
                }
                else
                {
                    D["C06520_T_1_2_8"].C = Utility.RoundDown((t31 - tk31) * 0.25M, 0);
                }


                // The final figure is nonzero only in mode 0 for the matching JigyozeiKubun
                // member. When the test used for 1_2_2 passes, it is the tier sum 6 + 7 + 8. The
                // exception is a negative C06523 figure for the K01000_T_2_1_7 case, which is
                // carried instead, so a zengo of -40 gives -40.
                if (D["C06520_T_3_1_1"].C == 0)
                {
                    if (D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString())
                    {
                        if (D["C06520_T_2_4_2"].C > 0 ||
                         (D["K01000_T_2_1_7"].I == 1 && D["C06520_T_2_4_3"].C > 0) ||
                            D["C06523_T_2_1_10"].C > 0 || D["C06523_T_2_1_2"].C > 0)
                        {
                            if (IsC06523Visible == true)
                            {
                                decimal zengo = (D["K01000_T_2_1_7"].I == 1 ? D["C06523_T_2_1_10"].C : D["C06523_T_2_1_5"].C);
                                D["C06520_T_1_2_9"].C = (zengo < 0 ? zengo : ((D["C06520_T_1_2_6"].C) + (D["C06520_T_1_2_7"].C) + (D["C06520_T_1_2_8"].C)));
                            }
                            else
                            {
                                D["C06520_T_1_2_9"].C = (D["C06520_T_1_2_6"].C) + (D["C06520_T_1_2_7"].C) + (D["C06520_T_1_2_8"].C);
                            }
                        }
                        else
                        {
                            // When that test fails, the figure is carried without the 0 floor used
                            // for 1_2_1, so negative values pass through. It uses the T_2_4 values
                            // when C06523 is hidden or empty for the case, else C06523_T_2_1_10 or
                            // _2_1_5 according to K01000_T_2_1_7.
                            if (IsC06523Visible == true)
                            {
                                if (D["C06523_T_2_1_2"].C == 0 &&
                                    ((D["K01000_T_2_1_7"].I == 1 && D["C06523_T_2_1_10"].C == 0) ||
                                    (D["K01000_T_2_1_7"].I == 0 && D["C06523_T_2_1_5"].C == 0)))
                                {
                                    D["C06520_T_1_2_9"].C = (D["K01000_T_2_1_7"].I == 1 ? Math.Max(D["C06520_T_2_4_3"].C, D["C06520_T_2_4_2"].C) : D["C06520_T_2_4_2"].C);
                                }
                                else
                                {
                                    D["C06520_T_1_2_9"].C = (D["K01000_T_2_1_7"].I == 1 ? D["C06523_T_2_1_10"].C : D["C06523_T_2_1_5"].C);
                                }
                            }
                            else
                            {
                                D["C06520_T_1_2_9"].C = (D["K01000_T_2_1_7"].I == 1 ? Math.Max(D["C06520_T_2_4_3"].C, D["C06520_T_2_4_2"].C) : D["C06520_T_2_4_2"].C);
                            }
                        }
                    }
                    else
                    {
                        D["C06520_T_1_2_9"].C = 0;
                    }
                }
                else
                {
                    D["C06520_T_1_2_9"].C = 0;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
