/*
 * Fills the HUKKO3 fields from H06020 and HUKKO1 values when a flag is set, and zeroes the copied
 * inputs otherwise. The flag is on when the year and month read from X_JIGYONENDOFROMyy and
 * X_JIGYONENDOFROMmm fall inside a fixed date window, or when HUKKO1_T_2_1_1 is nonzero. The
 * copies then pass through a ratio, a tenth and a proportional share, and the final amount is the
 * smaller of two capped results.
 */
using System;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

    namespace Hand.Fendevio.Hojin27
    {
        public class CalculateHUKKO3 : Hand.Fendevio.Lambda.ICalculate
        {
            public string FormName { get { return "HUKKO3"; } }

            public void Calculate(DataManager D, EventArgs eventArgs_)
            {
                try
                {
                    DateTime fromDate = DateTime.MinValue;
                    DateTime fukko30startDate = Utility.WarekiToDateTime(4, 24, 4, 1);
                    DateTime fukko30endDate = Utility.WarekiToDateTime(4, 26, 3, 31);
                    // If the conversion throws, fromDate stays at MinValue, which lies before the
                    // window, so only HUKKO1_T_2_1_1 can turn the flag on.
                    try
                    {
                        fromDate = Utility.WarekiToDateTime(4, D["X_JIGYONENDOFROMyy"].I, D["X_JIGYONENDOFROMmm"].I, 1);
                    }
                    catch
                    {
                    }
                    bool isFukko30 = (fukko30startDate <= fromDate && fromDate <= fukko30endDate) || D["HUKKO1_T_2_1_1"].C != 0;
                    D["HUKKO3_T_2_1_1"].I = isFukko30 ? 1 : 0;
                    D["HUKKO3_T_1_2_1"].C = isFukko30 ? D["H06020_T_1_1_3"].C : 0;
                    D["HUKKO3_T_1_2_2"].C = isFukko30 ? D["H06020_T_1_1_19"].C : 0;
                    D["HUKKO3_T_1_2_3"].C = Utility.NegativeToZero(D["HUKKO3_T_1_2_1"].C - D["HUKKO3_T_1_2_2"].C);
                    D["HUKKO3_T_1_2_4"].C = isFukko30 ? D["HUKKO1_T_2_2_1"].C : 0;
                    D["HUKKO3_T_1_2_5"].C = isFukko30 ? D["HUKKO1_T_2_2_2"].C : 0;
                    D["HUKKO3_T_1_1_1"].I = isFukko30 ? D["HUKKO1_T_2_1_1"].I : 0;
                    D["HUKKO3_T_1_1_2"].I = isFukko30 ? D["HUKKO1_T_2_1_2"].I : 0;

                    // A zero HUKKO3_T_1_1_2 means a ratio of 1; otherwise a difference of 1,000
                    // with a ratio of 1 over 3 gives 333.333 after rounding down to three places.
                    D["HUKKO3_T_1_2_6"].C = Utility.RoundDown((D["HUKKO3_T_1_2_4"].C - D["HUKKO3_T_1_2_5"].C) * (D["HUKKO3_T_1_1_2"].I != 0 ? (decimal)D["HUKKO3_T_1_1_1"].I / D["HUKKO3_T_1_1_2"].C : 1), 3);
                    D["HUKKO3_T_1_2_7"].C = D["HUKKO3_T_1_2_6"].C * 0.1m;

                    D["HUKKO3_T_1_3_1"].C = isFukko30 ? D["H06020_T_1_1_10"].C : 0;
                    D["HUKKO3_T_1_3_2"].C = isFukko30 ? D["H06020_T_1_1_18"].C : 0;
                    // Takes the share of T_1_2_7 given by T_1_3_2 over T_1_3_1, in whole units and
                    // capped at T_1_2_7; for example, 1,000 × 30 / 100 gives 300.
                    D["HUKKO3_T_1_3_3"].C = Math.Min(Utility.RoundDown(Utility.CalcDivision((D["HUKKO3_T_1_2_7"].C * D["HUKKO3_T_1_3_2"].C), D["HUKKO3_T_1_3_1"].C), 0), D["HUKKO3_T_1_2_7"].C);
                    D["HUKKO3_T_1_3_4"].C = Math.Min(D["HUKKO3_T_1_2_3"].C, D["HUKKO3_T_1_3_3"].C);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }
    }
