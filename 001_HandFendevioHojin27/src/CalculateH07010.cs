/*
 * Recomputes form H07010 from values held in a shared DataManager, reading fields of other forms
 * (K01000, H04000, H05010, H07020, H07030, HKANPU) and the X_ period fields, and writing results
 * back into H07010 fields. Calculate first sets field colors from the K01000_T_1_1_1 flag, then
 * totals the rows and applies a percentage limit that splits each row's amount into a used part
 * and a remainder. It then derives the section-2 and section-3 figures. Finally it numbers the
 * rows that still have an amount and copies their dates and amounts into the 1_6 and 1_7 layout
 * fields, adding the current period in the next free slot. Later steps read fields written by
 * earlier ones, so the statement order matters.
 */
using System;

using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// No fields: all input and output goes through the DataManager passed to Calculate, so each
	/// call recomputes from the current values.
	/// </summary>
	public class CalculateH07010 : ICalculate
	{
		/// <summary>
		/// Returns the same H07010 key that prefixes every field this class writes.
		/// </summary>
		public string FormName
		{
			get
			{
				return "H07010";
			}
		}

		/// <summary>
		/// eventArgs_ is not read; the result depends only on the values in D.
		/// </summary>
		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			try
			{
                decimal wk_decimal = 0;

                // When K01000_T_1_1_1 is 0, the section-3 entry fields are opened (WHITE) and
                // 2-1-3 and 2-2-1 are highlighted; any other value does the reverse, greying
                // section 3 and setting 2-1-3 and 2-2-1 to WHITE.
                if (D["K01000_T_1_1_1"].C == 0)
                {
                    D["H07010_T_3_1_1"].A = FieldAttribute.WHITE;   //  3-1-1 
                    D["H07010_T_3_3_2"].A = FieldAttribute.WHITE;   //  3-3-2
                    D["H07010_T_3_3_3"].A = FieldAttribute.WHITE;   //  3-3-3
                    D["H07010_T_3_3_4"].A = FieldAttribute.WHITE;   //  3-3-4
                    D["H07010_T_3_1_2"].A = FieldAttribute.WHITE;   //  3-1-2
                    D["H07010_T_3_1_3"].A = FieldAttribute.WHITE;   //  3-1-3
                    D["H07010_T_3_1_5"].A = FieldAttribute.WHITE;   //  3-1-5
                    D["H07010_T_3_1_12"].A = FieldAttribute.WHITE;   //  3-1-12 
                    D["H07010_T_3_2_1"].A = FieldAttribute.WHITE;   //  3-2-1
                    D["H07010_T_3_2_2"].A = FieldAttribute.WHITE;   //  3-2-2
                    D["H07010_T_3_2_4"].A = FieldAttribute.WHITE;   //  3-2-4
                    D["H07010_T_3_2_11"].A = FieldAttribute.WHITE;   //  3-2-11
                    // Only a WHITE field turns YELLOW, so any other state it already has is kept.
                    if (D["H07010_T_2_1_3"].A == FieldAttribute.WHITE)
                    {
                        D["H07010_T_2_1_3"].A = FieldAttribute.YELLOW;   //  2-1-3
                    }
                    // 2-2-1 is highlighted only when form HKANPU is selected, and a SHOW state is
                    // not overwritten; without HKANPU it is greyed.
                    if (Hand.Fendevio.Lambda.MenuUtility.IsFormSelected(D, "HKANPU", "HOJIN"))
                    {
                        if (D["H07010_T_2_2_1"].A != FieldAttribute.SHOW)
                        {
                            D["H07010_T_2_2_1"].A = FieldAttribute.YELLOW;    //  2-2-1
                        }
                    }
                    else
                    {
                        D["H07010_T_2_2_1"].A = FieldAttribute.GRAY;    //  2-2-1
                    }
                }
                else    // 上記以外
                {
                    D["H07010_T_2_1_3"].A = FieldAttribute.WHITE;   //  2-1-3
                    D["H07010_T_2_2_1"].A = FieldAttribute.WHITE;   //  2-2-1
                    D["H07010_T_3_1_1"].A = FieldAttribute.GRAY;   //  3-1-1
                    D["H07010_T_3_3_2"].A = FieldAttribute.GRAY;   //  3-3-2
                    D["H07010_T_3_3_3"].A = FieldAttribute.GRAY;   //  3-3-3
                    D["H07010_T_3_3_4"].A = FieldAttribute.GRAY;   //  3-3-4
                    D["H07010_T_3_1_2"].A = FieldAttribute.GRAY;   //  3-1-2
                    D["H07010_T_3_1_3"].A = FieldAttribute.GRAY;   //  3-1-3
                    D["H07010_T_3_1_5"].A = FieldAttribute.GRAY;   //  3-1-5
                    D["H07010_T_3_1_12"].A = FieldAttribute.GRAY;   //  3-1-12 
                    D["H07010_T_3_2_1"].A = FieldAttribute.GRAY;   //  3-2-1
                    D["H07010_T_3_2_2"].A = FieldAttribute.GRAY;   //  3-2-2
                    D["H07010_T_3_2_4"].A = FieldAttribute.GRAY;   //  3-2-4
                    D["H07010_T_3_2_11"].A = FieldAttribute.GRAY;   //  3-2-11
                }

                Hand.Fendevio.Lambda.MenuUtility.IsFormSelected(D, "H07020", "HOJIN");

                //  日付和暦初期表示
                for (int i = 0; i < 18; i++)
                {
                    // Eighteen pairs: field 1+4i gets DefaultGengoSet of field 2+4i, so 1_1_1
                    // comes from 1_1_2, 1_1_5 from 1_1_6, up to 1_1_69 from 1_1_70.
                    D["H07010_T_1_1_" + Convert.ToString(1 + i * 4)].I = Hand.Fendevio.Lambda.Utility.DefaultGengoSet(D["H07010_T_1_1_" + Convert.ToString(2 + i * 4)].I);
                }

                wk_decimal = 0;
                // Sums the nine odd fields 1_2_1, 1_2_3 … 1_2_17 into 1_2_19; e.g. 300 and 200
                // with the rest 0 gives 500.
                for (int i = 0; i < 9; i++)
                {
                    wk_decimal += D["H07010_T_1_2_" + Convert.ToString(1 + 2 * i)].C;
                }
                D["H07010_T_1_2_19"].C = wk_decimal; // 合計

                // Base for the limit: H04000_T_9_1_1 less the two H07020 amounts, passed through
                // NegativeToZero.
                D["H07010_T_1_8_1"].C = Utility.NegativeToZero(D["H04000_T_9_1_1"].C - D["H07020_T_1_2_6"].C - D["H07020_T_2_2_5"].C);
                int wk_val = 0;
                // Rate from the period start (yy, mm): yy above 29, or yy 29 from month 4, gives
                // 50; yy 28, yy 27 from month 4, or yy 29 before month 4 gives 65; anything
                // earlier gives 80. Because && binds tighter than ||, yy 27 mm 3 falls to 80 and
                // yy 29 mm 3 to 65.
                if (D["X_JIGYONENDOFROMyy"].I > 29 || (D["X_JIGYONENDOFROMyy"].I == 29 && D["X_JIGYONENDOFROMmm"].I >= 4))
                {
                    wk_val = 50;
                }
                else if (D["X_JIGYONENDOFROMyy"].I == 28 || (D["X_JIGYONENDOFROMyy"].I == 27 && D["X_JIGYONENDOFROMmm"].I >= 4 || D["X_JIGYONENDOFROMyy"].I == 29 && D["X_JIGYONENDOFROMmm"].I < 4))
                {
                    wk_val = 65;
                }
                else
                {
                    wk_val = 80;
                }
                // The rate is 100 whenever H07010_T_6_1_1 is non-zero, or when K01000_T_1_1_48 is
                // not 1 and at least one holds: K01000_T_1_1_19 non-zero, K01000_T_1_1_21
                // non-zero, or H05010_T_3_5_1 at most 100000000; otherwise the period rate above.
                D["H07010_T_1_8_2"].I = D["H07010_T_6_1_1"].I != 0
                    ? 100
                    : (D["K01000_T_1_1_19"].I != 0 || D["H05010_T_3_5_1"].C <= 100000000m || D["K01000_T_1_1_21"].I != 0) && D["K01000_T_1_1_48"].I != 1
                    ? 100
                    : wk_val;
                // Limit = base × rate / 100 through RoundDown with 0 digits; e.g. base 1000001 at
                // rate 50 gives 500000.5, stored as 500000.
                D["H07010_T_1_8_3"].C = Utility.RoundDown(D["H07010_T_1_8_1"].C * D["H07010_T_1_8_2"].C / 100, 0);

                // Working copies of the two budgets, consumed row by row in the loop below; the
                // fields in D keep their values.
                decimal wk_h07010_t_1_8_3 = D["H07010_T_1_8_3"].C;
                decimal wk_h07030_t_1_3_4 = D["H07030_T_1_3_4"].C;
                decimal wk_9_3 = 0;
                decimal wk_10_3 = 0;
                decimal wk_9_4 = 0;
                decimal wk_10_3_total = 0;
                decimal wk_9_4_total = 0;
                string aaa = "";
                // For each odd row 1 to 17 in order, 1_3 takes as much of the row's 1_2 amount as
                // the remaining limit allows and 1_9 keeps the rest; e.g. rows of 300 and 200 with
                // limit 400 give 1_3_1 = 300, 1_3_3 = 100 and 1_9_3 = 100. 1_10 then takes from
                // 1_9 against the H07030_T_1_3_4 budget the same way.
                for (int i = 0; i <= 8; i++)
                {
                    aaa = Convert.ToString(1 + 2 * i);

                    // 9-3
                    wk_9_3 = Utility.NegativeToZero(Math.Min(D["H07010_T_1_2_" + aaa].C, wk_h07010_t_1_8_3));
                    D["H07010_T_1_3_" + aaa].C = wk_9_3;
                    wk_h07010_t_1_8_3 -= wk_9_3;
                    wk_10_3_total += wk_9_3;
                    // 9-4
                    D["H07010_T_1_9_" + aaa].C = D["H07010_T_1_2_" + aaa].C - wk_9_3;
                    // 10-3
                    wk_10_3 = Utility.NegativeToZero(Math.Min(D["H07010_T_1_9_" + aaa].C, wk_h07030_t_1_3_4));
                    D["H07010_T_1_10_" + aaa].C = wk_10_3;
                    wk_h07030_t_1_3_4 -= wk_10_3;
                    // 10-4
                    if (i != 0)
                    {
                        // From the second row on, the remainder after 1_10 is stored one row
                        // lower: row 3 goes to 1_4_1 and row 17 to 1_4_15. The first row's
                        // remainder is neither stored in 1_4 nor counted in the 1_4_17 total.
                        wk_9_4 = D["H07010_T_1_9_" + aaa].C - wk_10_3;
                        D["H07010_T_1_4_" + Convert.ToString(1 + 2 * i - 2)].C = wk_9_4;
                        wk_9_4_total += wk_9_4;
                    }
                }
                // wk_10_3_total holds the sum of the 1_3 parts, so 1_3_19 is the total of the
                // limit used.
                D["H07010_T_1_3_19"].C = wk_10_3_total; //　合計
                D["H07010_T_1_4_17"].C = wk_9_4_total;



                // Adds the seven H04000_T_12_1 amounts, the two H07020 amounts and the used total
                // 1_3_19, subtracts H04000_T_9_1_1 and passes the result through NegativeToZero.
                D["H07010_T_2_1_1"].C = Utility.NegativeToZero(D["H04000_T_12_1_1"].C + D["H04000_T_12_1_2"].C + D["H04000_T_12_1_3"].C
                    + D["H04000_T_12_1_4"].C + D["H04000_T_12_1_5"].C + D["H04000_T_12_1_6"].C + D["H04000_T_12_1_7"].C
                    + D["H07020_T_1_2_6"].C + D["H07020_T_2_2_5"].C + D["H07010_T_1_3_19"].C - D["H04000_T_9_1_1"].C);

                // 3_3_1 is 4 when 3_3_2 is non-zero and 0 otherwise; it is read before 3_3_2 is
                // reset on the lines below.
                D["H07010_T_3_3_1"].C = (D["H07010_T_3_3_2"].C != 0) ? 4 : 0;
                // The section-3 inputs are reset to empty or zero on each call, and the totals
                // that follow are built from these values.
                D["H07010_T_3_1_1"].S = "";
                D["H07010_T_3_3_2"].I = 0;
                D["H07010_T_3_3_3"].I = 0;
                D["H07010_T_3_3_4"].I = 0;
                D["H07010_T_3_1_2"].C = 0;
                D["H07010_T_3_1_3"].C = 0;
                D["H07010_T_3_1_12"].C = 0;

                D["H07010_T_3_1_4"].C = D["H07010_T_3_1_2"].C + D["H07010_T_3_1_3"].C + D["H07010_T_3_1_12"].C;

                D["H07010_T_3_1_5"].C = 0;
                D["H07010_T_3_1_6"].C = Utility.NegativeToZero(D["H07010_T_3_1_4"].C - D["H07010_T_3_1_5"].C);

                D["H07010_T_3_2_1"].C = 0;
                D["H07010_T_3_2_2"].C = 0;
                D["H07010_T_3_2_11"].C = 0;
                D["H07010_T_3_2_3"].C = D["H07010_T_3_2_1"].C + D["H07010_T_3_2_2"].C + D["H07010_T_3_2_11"].C;

                D["H07010_T_3_2_4"].C = 0;
                D["H07010_T_3_2_5"].C = Utility.NegativeToZero(D["H07010_T_3_2_3"].C - D["H07010_T_3_2_4"].C);

                D["H07010_T_3_3_6"].C = D["H07010_T_3_1_2"].C + D["H07010_T_3_2_1"].C;
                D["H07010_T_3_3_7"].C = D["H07010_T_3_1_3"].C + D["H07010_T_3_2_2"].C;
                D["H07010_T_3_3_18"].C = D["H07010_T_3_1_12"].C + D["H07010_T_3_2_11"].C;
                D["H07010_T_3_3_8"].C = D["H07010_T_3_1_4"].C + D["H07010_T_3_2_3"].C;
                D["H07010_T_3_3_9"].C = D["H07010_T_3_1_5"].C + D["H07010_T_3_2_4"].C;
                D["H07010_T_3_3_10"].C = D["H07010_T_3_1_6"].C + D["H07010_T_3_2_5"].C;
                if (D["K01000_T_1_1_1"].C == 0)
                {
                    D["H07010_T_3_3_5"].C = 0;
                }
                else
                {
                    // With a non-zero flag, 3_3_5 carries 2_1_1 only when the 3_3_8 total is
                    // non-zero.
                    D["H07010_T_3_3_5"].C = D["H07010_T_3_3_8"].C != 0 ? D["H07010_T_2_1_1"].C : 0;
                }

                // 3_3_11 is the smaller of 3_3_5 and the 3_3_10 total.
                D["H07010_T_3_3_11"].C = Math.Min(D["H07010_T_3_3_5"].C, D["H07010_T_3_3_10"].C);

                // 2_1_2 needs the flag to be exactly 1, while 2_1_3 and 2_2_1 need exactly 0, so
                // any other flag value leaves all three at 0.
                D["H07010_T_2_1_2"].C = D["K01000_T_1_1_1"].C == 1 ? D["H07010_T_3_3_11"].C : 0;

                D["H07010_T_2_1_3"].C = D["K01000_T_1_1_1"].C == 0 ? D["H07010_T_2_1_1"].C : 0;
                D["H07010_T_2_2_1"].C = D["K01000_T_1_1_1"].C == 0 ? D["HKANPU_T_2_1_2"].C : 0;
                // An X_SHINKOKUKBNkubunCD of 2 zeroes both 2_3_1 and 2_3_2; 2_3_3 then adds them
                // to the 1_4_17 total.
                D["H07010_T_2_3_1"].C = D["X_SHINKOKUKBNkubunCD"].I != 2 ? D["H07010_T_2_1_2"].C : 0;
                D["H07010_T_2_3_2"].C = D["X_SHINKOKUKBNkubunCD"].I != 2 ? Utility.NegativeToZero(D["H07010_T_2_1_3"].C - D["H07010_T_2_2_1"].C) : 0;
                D["H07010_T_2_3_3"].C = D["H07010_T_1_4_17"].C + D["H07010_T_2_3_1"].C + D["H07010_T_2_3_2"].C;
                //  データ配置
                wk_h07030_t_1_3_4 = 2;
                // The two budget variables are reused from here on: wk_h07030_t_1_3_4 is now the
                // next slot number, starting at 2, and wk_h07010_t_1_8_3 is each row's year limit.
                decimal wk_dec = 0;
                decimal wk_dec2 = 0;
                decimal wk_dec3 = 0;

                // Rows 1_4_1 … 1_4_15 are paired with date groups in 1_1: row i reads 1_1 fields
                // 10+8i, 11+8i, 12+8i, 14+8i and 15+8i, so row 0 reads 10 to 15 and row 7 reads 66
                // to 71.
                for (int i = 0; i <= 7; i++)
                {
                    wk_dec = D["H07010_T_1_1_" + Convert.ToString(14 + 8 * i)].C;
                    wk_dec2 = D["H07010_T_1_1_" + Convert.ToString(15 + 8 * i)].C;
                    wk_dec3 = D["H07010_T_1_1_" + Convert.ToString(12 + 8 * i)].C;
                    if (D["H07010_T_1_4_" + Convert.ToString(1 + 2 * i)].C != 0)
                    {
                        // The limit is 6 when field 14+8i is below 20, or equals 20 with field
                        // 15+8i below 4, and 8 otherwise.
                        wk_h07010_t_1_8_3 = (wk_dec < 20 || (wk_dec == 20 && wk_dec2 < 4)) ? 6 : 8;
                        // A row gets code 1 when K01000_T_2_1_1 exceeds field 10+8i by more than
                        // the limit, or by exactly the limit with a later month and day.
                        // Month×31+day orders dates: month 4 day 1 gives 125, against 108 for
                        // month 3 day 15.
                        if (D["K01000_T_2_1_1"].C - D["H07010_T_1_1_" + Convert.ToString(10 + 8 * i)].C > wk_h07010_t_1_8_3 || (D["K01000_T_2_1_1"].C - D["H07010_T_1_1_" + Convert.ToString(10 + 8 * i)].C == wk_h07010_t_1_8_3 && D["K01000_T_2_1_2"].C * 31 + D["K01000_T_2_1_3"].C > D["H07010_T_1_1_" + Convert.ToString(11 + 8 * i)].C * 31 + wk_dec3))
                        {
                            D["H07010_T_1_5_" + Convert.ToString(1 + i)].C = 1;
                        }
                        else
                        {
                            // Other rows with an amount get consecutive slot numbers from 2; after
                            // 9 the counter wraps to 0, and a row given 0 is skipped below like a
                            // row with no amount.
                            D["H07010_T_1_5_" + Convert.ToString(1 + i)].C = wk_h07030_t_1_3_4;

                            wk_h07030_t_1_3_4++;
                            if (wk_h07030_t_1_3_4 > 9)
                            {
                                wk_h07030_t_1_3_4 = 0;
                            }
                        }
                    }
                    else
                    {
                        D["H07010_T_1_5_" + Convert.ToString(1 + i)].C = 0;
                    }
                }

                // The current period takes the next unused slot number, but only when 2_3_1 or
                // 2_3_2 is non-zero.
                D["H07010_T_1_5_9"].C = D["H07010_T_2_3_1"].C != 0 || D["H07010_T_2_3_2"].C != 0 ? wk_h07030_t_1_3_4 : 0;

                // Clears the layout fields before the rows are placed: 1_6 offsets 2–4 and 6–8 in
                // each block of eight, and the odd 1_7 fields 1 to 17.
                for (int i = 0; i < 9; i++)
                {
                    D["H07010_T_1_6_" + Convert.ToString(2 + 8 * i)].C = 0;
                    D["H07010_T_1_6_" + Convert.ToString(3 + 8 * i)].C = 0;
                    D["H07010_T_1_6_" + Convert.ToString(4 + 8 * i)].C = 0;
                    D["H07010_T_1_6_" + Convert.ToString(6 + 8 * i)].C = 0;
                    D["H07010_T_1_6_" + Convert.ToString(7 + 8 * i)].C = 0;
                    D["H07010_T_1_6_" + Convert.ToString(8 + 8 * i)].C = 0;
                    D["H07010_T_1_7_" + Convert.ToString(1 + 2 * i)].C = 0;
                }
                wk_9_3 = 0;
                wk_10_3 = 0;
                decimal wk_10_5 = 0;
                // wk_9_3 now marks that the first code-1 row has been copied, and wk_10_3 sums the
                // amounts of all code-1 rows.
                for (int i = 0; i <= 7; i++)
                {
                    if (D["H07010_T_1_5_" + Convert.ToString(1 + i)].C != 0)
                    {
                        if (D["H07010_T_1_5_" + Convert.ToString(1 + i)].C == 1)
                        {
                            // Only the first code-1 row's six date fields are copied, into 1_6_2 …
                            // 1_6_8, while the amount of every code-1 row goes into the 1_7_1
                            // total.
                            if (wk_9_3 == 0)
                            {
                                D["H07010_T_1_6_2"].C = D["H07010_T_1_1_" + Convert.ToString(10 + 8 * i)].C;
                                D["H07010_T_1_6_3"].C = D["H07010_T_1_1_" + Convert.ToString(11 + 8 * i)].C;
                                D["H07010_T_1_6_4"].C = D["H07010_T_1_1_" + Convert.ToString(12 + 8 * i)].C;
                                D["H07010_T_1_6_6"].C = D["H07010_T_1_1_" + Convert.ToString(14 + 8 * i)].C;
                                D["H07010_T_1_6_7"].C = D["H07010_T_1_1_" + Convert.ToString(15 + 8 * i)].C;
                                D["H07010_T_1_6_8"].C = D["H07010_T_1_1_" + Convert.ToString(16 + 8 * i)].C;
                                wk_9_3++;
                            }
                            wk_10_3 += D["H07010_T_1_4_" + Convert.ToString(1 + 2 * i)].C;
                        }
                        else
                        {
                            // Slot = code − 2, so code 2 writes 1_6_10 … 1_6_16 and 1_7_3, and
                            // code 9 writes 1_6_66 … 1_6_72 and 1_7_17.
                            wk_10_5 = D["H07010_T_1_5_" + Convert.ToString(1 + i)].C - 2;
                            D["H07010_T_1_6_" + Convert.ToString(10 + 8 * wk_10_5)].C = D["H07010_T_1_1_" + Convert.ToString(10 + 8 * i)].C;
                            D["H07010_T_1_6_" + Convert.ToString(11 + 8 * wk_10_5)].C = D["H07010_T_1_1_" + Convert.ToString(11 + 8 * i)].C;
                            D["H07010_T_1_6_" + Convert.ToString(12 + 8 * wk_10_5)].C = D["H07010_T_1_1_" + Convert.ToString(12 + 8 * i)].C;
                            D["H07010_T_1_6_" + Convert.ToString(14 + 8 * wk_10_5)].C = D["H07010_T_1_1_" + Convert.ToString(14 + 8 * i)].C;
                            D["H07010_T_1_6_" + Convert.ToString(15 + 8 * wk_10_5)].C = D["H07010_T_1_1_" + Convert.ToString(15 + 8 * i)].C;
                            D["H07010_T_1_6_" + Convert.ToString(16 + 8 * wk_10_5)].C = D["H07010_T_1_1_" + Convert.ToString(16 + 8 * i)].C;
                            D["H07010_T_1_7_" + Convert.ToString(3 + 2 * wk_10_5)].C = D["H07010_T_1_4_" + Convert.ToString(1 + 2 * i)].C;
                        }
                    }
                }
                D["H07010_T_1_7_1"].C = wk_10_3; // 合計

                if (D["H07010_T_1_5_9"].C != 0)
                {
                    // The current period's from and to dates and the sum of 2_3_1 and 2_3_2 go
                    // into its slot at the same offsets, and the next 1_7 field is set to 0.
                    wk_10_5 = D["H07010_T_1_5_9"].C - 2;
                    D["H07010_T_1_6_" + Convert.ToString(10 + 8 * wk_10_5)].C = D["X_JIGYONENDOFROMyy"].C;
                    D["H07010_T_1_6_" + Convert.ToString(11 + 8 * wk_10_5)].C = D["X_JIGYONENDOFROMmm"].C;
                    D["H07010_T_1_6_" + Convert.ToString(12 + 8 * wk_10_5)].C = D["X_JIGYONENDOFROMdd"].C;
                    D["H07010_T_1_6_" + Convert.ToString(14 + 8 * wk_10_5)].C = D["X_JIGYONENDOTOyy"].C;
                    D["H07010_T_1_6_" + Convert.ToString(15 + 8 * wk_10_5)].C = D["X_JIGYONENDOTOmm"].C;
                    D["H07010_T_1_6_" + Convert.ToString(16 + 8 * wk_10_5)].C = D["X_JIGYONENDOTOdd"].C;
                    D["H07010_T_1_7_" + Convert.ToString(3 + 2 * wk_10_5)].C = D["H07010_T_2_3_1"].C + D["H07010_T_2_3_2"].C;
                    D["H07010_T_1_7_" + Convert.ToString(4 + 2 * wk_10_5)].C = 0;
                }
            }
			catch (System.Exception e)
			{
				throw e;
			}
		}
	}
}
