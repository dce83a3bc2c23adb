/*
 * Computes one form's fields in a DataManager in a single pass, from values already held under
 * other prefixes (H05010, H07010, H04000, K01000). It first derives summary amounts and a cap,
 * each zeroed or chosen by the H07030_T_1_1_1 flag and by whether the three-part sum is nonzero.
 * It then clears a nine-row table and refills it by packing the nonzero rows of an H07010 table.
 * The chosen amount is spread greedily over those rows, and each row's unallocated rest is written
 * beside it. Later steps read fields written earlier in the same call, so the order of the
 * statements matters.
 */
using System;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

    namespace Hand.Fendevio.Hojin27
    {
        public class CalculateH07030 : Hand.Fendevio.Lambda.ICalculate
        {
            public string FormName { get { return "H07030"; } }

            public void Calculate(DataManager D, EventArgs eventArgs_)
            {
                try
                {
                    // The sum feeds the target test below and is one of the three candidates in
                    // the minimum.
                    D["H07030_T_1_2_4"].C = D["H07030_T_1_2_1"].C + D["H07030_T_1_2_2"].C + D["H07030_T_1_2_3"].C;
                    // Every value keyed on isTarget is zeroed when the flag is not 1 and the sum
                    // is 0.
                    bool isTarget = D["H07030_T_1_1_1"].I == 1 || D["H07030_T_1_2_4"].C != 0;

                    if (isTarget)
                    {
                        // Takes the negated H05010 amount, floored at zero, when it is at least
                        // the H07010 amount, and the H07010 amount otherwise; for example, a
                        // source of -500 against 300 gives 500, and a source of -200 against 300
                        // gives 300.
                        D["H07030_T_1_2_5"].C = -D["H05010_T_2_2_10"].C >= D["H07010_T_1_2_19"].C ? Utility.NegativeToZero(-D["H05010_T_2_2_10"].C) : D["H07010_T_1_2_19"].C;
                    }
                    else
                    {
                        D["H07030_T_1_2_5"].C = 0;
                    }
                    D["H07030_T_1_2_6"].C = D["H07030_T_1_1_1"].I == 1 ? Utility.NegativeToZero(-D["H05010_T_3_5_5"].C) : 0;
                    D["H07030_T_1_2_7"].C = isTarget ? D["H07010_T_1_3_19"].C : 0;
                    // Floored at zero: T_1_2_5 of 1,000, T_1_2_6 of 0 and T_1_2_7 of 1,500 give 0,
                    // not -500.
                    D["H07030_T_1_2_8"].C = Utility.NegativeToZero(D["H07030_T_1_2_5"].C + D["H07030_T_1_2_6"].C - D["H07030_T_1_2_7"].C);

                    // When this check fails, the existing H07030_T_1_3_1 value is left as it is
                    // and still feeds the minimum below.
                    if (Utility.DataFieldInputCheck(D, "H07030_T_1_3_1"))
                    {
                        DataItem limitItem = D["H07030_T_1_3_1"];
                        decimal limit;
                        bool isSmallCorporation = D["K01000_T_1_1_19"].I != 0 || D["H05010_T_3_5_1"].C <= 100000000m || D["K01000_T_1_1_21"].I != 0;
                        // The first branch applies only when one of the three conditions holds and
                        // K01000_T_1_1_48 is not 1; every other case falls through to the checks
                        // below.
                        if (isSmallCorporation && D["K01000_T_1_1_48"].I != 1)
                        {
                            limit = isTarget ? Utility.NegativeToZero(D["H04000_T_9_1_1"].C - D["H07030_T_1_2_7"].C) : 0;
                        }
                        else if (!isTarget)
                        {
                            limit = 0;
                        }
                        else
                        {
                            // The reduction applies only when the flag is 0, the sum is below the
                            // H04000 amount and K01000_T_2_1_7 is 0; for example, 1,000,000 and
                            // 400,000 give 600,000 × 0.2 = 120,000, rounded down to whole units.
                            decimal reduction = D["H07030_T_1_1_1"].I == 0 && D["H07030_T_1_2_4"].C < D["H04000_T_9_1_1"].C && D["K01000_T_2_1_7"].I == 0
                                ? Utility.RoundDown((D["H04000_T_9_1_1"].C - D["H07030_T_1_2_4"].C) * 0.2m, 0)
                                : 0;
                            limit = Utility.NegativeToZero(D["H04000_T_9_1_1"].C - D["H07030_T_1_2_7"].C - reduction);
                        }
                        limitItem.C = limit;
                    }

                    // With the flag at 1, the three-part sum is left out of the minimum.
                    D["H07030_T_1_3_2"].C = D["H07030_T_1_1_1"].I == 1
                        ? Math.Min(D["H07030_T_1_2_8"].C, D["H07030_T_1_3_1"].C)
                        : Utility.Smallest(new decimal[] { D["H07030_T_1_2_4"].C, D["H07030_T_1_2_8"].C, D["H07030_T_1_3_1"].C });

                    // Each table row spans eight field numbers, and these six offsets are cleared
                    // for each row; offsets 1 and 5 are filled later from offsets 2 and 6.
                    int[] dateColumns = { 2, 3, 4, 6, 7, 8 };
                    for (int row = 0; row < 9; row++)
                    {
                        foreach (int column in dateColumns)
                        {
                            D["H07030_T_2_1_" + Convert.ToString(column + 8 * row)].I = 0;
                        }
                        D["H07030_T_2_2_" + Convert.ToString(1 + row)].I = 0;
                    }

                    if (D["K01000_T_2_1_7"].I == 0 || D["H07030_T_5_1_1"].I == 0)
                    {
                        int destRow = 0;
                        if (D["H07030_T_1_1_1"].C != 0 || D["H07030_T_1_2_4"].C != 0)
                        {
                            // Source rows whose H07010_T_1_9 amount (odd numbers 1 to 17) is zero
                            // are skipped and the rest are packed upward, so nonzero source rows 0
                            // and 2 land in rows 0 and 1.
                            for (int srcRow = 0; srcRow < 9; srcRow++)
                            {
                                if (D["H07010_T_1_9_" + Convert.ToString(1 + 2 * srcRow)].C != 0)
                                {
                                    foreach (int column in dateColumns)
                                    {
                                        D["H07030_T_2_1_" + Convert.ToString(column + 8 * destRow)].C = D["H07010_T_1_1_" + Convert.ToString(column + 8 * srcRow)].C;
                                    }
                                    D["H07030_T_2_2_" + Convert.ToString(1 + destRow)].C = D["H07010_T_1_9_" + Convert.ToString(1 + 2 * srcRow)].C;
                                    destRow++;
                                }
                            }
                        }
                    }

                    // Steps of four cover field numbers 1 to 69, setting each row's offsets 1 and
                    // 5 from offsets 2 and 6 through Utility.DefaultGengoSet.
                    for (int i = 0; i < 18; i++)
                    {
                        D["H07030_T_2_1_" + Convert.ToString(1 + 4 * i)].I = Utility.DefaultGengoSet(D["H07030_T_2_1_" + Convert.ToString(2 + 4 * i)].I);
                    }

                    decimal total = 0;
                    for (int i = 0; i < 9; i++)
                    {
                        total += D["H07030_T_2_2_" + Convert.ToString(1 + i)].C;
                    }
                    D["H07030_T_2_2_10"].C = total;
                    D["H07030_T_1_3_3"].C = D["H07030_T_2_2_10"].C;
                    D["H07030_T_1_3_4"].C = Math.Min(D["H07030_T_1_3_2"].C, D["H07030_T_1_3_3"].C);

                    // Allocates in row order: 500 remaining over rows of 300, 400 and 200 gives
                    // 300, 200 and 0; a negative row gets 0 and leaves the remaining amount
                    // unchanged.
                    decimal remaining = D["H07030_T_1_3_4"].C;
                    decimal amount = 0;
                    total = 0;
                    for (int i = 0; i < 9; i++)
                    {
                        amount = Utility.NegativeToZero(Math.Min(D["H07030_T_2_2_" + Convert.ToString(1 + i)].C, remaining));
                        D["H07030_T_2_3_" + Convert.ToString(1 + i)].C = amount;
                        remaining -= amount;
                        total += amount;
                    }
                    D["H07030_T_2_3_10"].C = total;

                    // Holds the unallocated rest of each row, so 400 minus 200 gives 200; the
                    // totals of the allocated and unallocated columns add up to the T_2_2_10
                    // total.
                    total = 0;
                    for (int i = 0; i < 9; i++)
                    {
                        amount = D["H07030_T_2_2_" + Convert.ToString(1 + i)].C - D["H07030_T_2_3_" + Convert.ToString(1 + i)].C;
                        D["H07030_T_2_4_" + Convert.ToString(1 + i)].C = amount;
                        total += amount;
                    }
                    D["H07030_T_2_4_10"].C = total;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }
    }
