/*
 * Implements ICalculate for the H01010 form by recomputing its fields in D in one pass, since
 * later steps read values that earlier steps store (H01010 fields are named below by suffix, e.g.
 * 2_1_2). It first sets a flag and display attributes from X_SHINKOKUKBNkubunCD, the MainMenu
 * table and 4_2_6. It then derives amounts from other forms' fields through a capped split,
 * percentage rates and sums, and ends by mapping strings to numeric codes and setting 5_2_2 and
 * 7_1_1. Code 2 zeroes or blanks several fields, and only code 3 fills 1_2_13, 1_2_14, 10_1_7 and
 * 8_2_3 to 8_2_6.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	public class CalculateH01010 : ICalculate
	{
		#region ICalculate メンバ

		public string FormName
		{
			get { return "H01010"; }
		}

		public void Calculate(
			DataManager D,
			EventArgs eventArgs_)
		{
			try
			{
				// Worked out, the flag is 1 when the code is 2 and K01000_T_2_1_13 is 1, or when
				// the code is not 2 and K01000_T_2_1_12 is 1; for example, code 1 with T_2_1_12 =
				// 1 gives 1. The 8_1_1, 8_1_2 and 8_1_9 steps read this flag later.
				D["H01010_T_11_1_1"].I = (D["X_SHINKOKUKBNkubunCD"].I == 2
					  || D["K01000_T_2_1_12"].I != 1)
					  && (D["X_SHINKOKUKBNkubunCD"].I != 2
					  || D["K01000_T_2_1_13"].I != 1)
					  ? 0
					  : 1;

				// When the MainMenu row for H06020 exists and VISIBLE is true, 4_1_2 and 8_1_7
				// lose only a light-blue attribute and keep any other one. Otherwise both are
				// forced light blue, but their values are still copied from H06020 further down.
				DataRow[] row = D.T.Tables["MainMenu"].Select("ID = 'H06020' AND KUBUN = 'HOJIN'");
				if (row.Length > 0 && (bool)row[0]["VISIBLE"])
				{
					if (D["H01010_T_4_1_2"].A == FieldAttribute.表示色属性_水色)
					{
						D["H01010_T_4_1_2"].A = FieldAttribute.表示色属性_黒;
					}
					if (D["H01010_T_8_1_7"].A == FieldAttribute.表示色属性_水色)
					{
						D["H01010_T_8_1_7"].A = FieldAttribute.表示色属性_黒;
					}
				}
				else
				{
					D["H01010_T_4_1_2"].A = FieldAttribute.表示色属性_水色;
					D["H01010_T_8_1_7"].A = FieldAttribute.表示色属性_水色;
				}

				// 1_2_3 turns light blue when MenuUtility.IsFormSelected is false for HKANPU/HOJIN
				// or the code is 3; otherwise only a light-blue attribute is reset to black.
				if (!MenuUtility.IsFormSelected(D, "HKANPU", "HOJIN")
					|| D["X_SHINKOKUKBNkubunCD"].I == 3)
				{
					D["H01010_T_1_2_3"].A = FieldAttribute.表示色属性_水色;
				}
				else if (D["H01010_T_1_2_3"].A == FieldAttribute.表示色属性_水色)
				{
					D["H01010_T_1_2_3"].A = FieldAttribute.表示色属性_黒;
				}

				// Unlike 1_2_3, this field gets 金額表示色属性_黒 whenever the code is not 3, overwriting
				// whatever attribute it had.
				D["H01010_T_1_2_4"].A = D["X_SHINKOKUKBNkubunCD"].I == 3
					? FieldAttribute.表示色属性_水色
					: FieldAttribute.金額表示色属性_黒;

				if (D["X_SHINKOKUKBNkubunCD"].I == 3)
				{
					D["H01010_T_8_2_1"].A = FieldAttribute.表示色属性_水色;
				}
				else if (D["H01010_T_8_2_1"].A == FieldAttribute.表示色属性_水色)
				{
					D["H01010_T_8_2_1"].A = FieldAttribute.表示色属性_黒;
				}

				// A zero 4_2_6 makes fields 7, 8, 9, 10, 14 and 16 light blue and sets 11 to 13 to
				// amount black, while a nonzero one swaps the groups. This must run before the
				// clearing loop below, which empties whichever fields end up light blue.
				if (D["H01010_T_4_2_6"].C == 0)
				{
					D["H01010_T_4_2_7"].A = FieldAttribute.表示色属性_水色;
					D["H01010_T_4_2_14"].A = FieldAttribute.表示色属性_水色;
					D["H01010_T_4_2_8"].A = FieldAttribute.表示色属性_水色;
					D["H01010_T_4_2_16"].A = FieldAttribute.表示色属性_水色;
					D["H01010_T_4_2_9"].A = FieldAttribute.表示色属性_水色;
					D["H01010_T_4_2_10"].A = FieldAttribute.表示色属性_水色;
					D["H01010_T_4_2_11"].A = FieldAttribute.金額表示色属性_黒;
					D["H01010_T_4_2_12"].A = FieldAttribute.金額表示色属性_黒;
					D["H01010_T_4_2_13"].A = FieldAttribute.金額表示色属性_黒;
				}
				else
				{
					D["H01010_T_4_2_7"].A = FieldAttribute.金額表示色属性_黒;
					D["H01010_T_4_2_14"].A = FieldAttribute.金額表示色属性_黒;
					D["H01010_T_4_2_8"].A = FieldAttribute.金額表示色属性_黒;
					D["H01010_T_4_2_16"].A = FieldAttribute.金額表示色属性_黒;
					D["H01010_T_4_2_9"].A = FieldAttribute.金額表示色属性_黒;
					D["H01010_T_4_2_10"].A = FieldAttribute.金額表示色属性_黒;
					D["H01010_T_4_2_11"].A = FieldAttribute.表示色属性_水色;
					D["H01010_T_4_2_12"].A = FieldAttribute.表示色属性_水色;
					D["H01010_T_4_2_13"].A = FieldAttribute.表示色属性_水色;
				}

				D["H01010_T_1_1_1"].C = D["H04000_T_13_1_1"].C;
				D["H01010_T_2_1_1"].C = D["K01000_T_3_1_1"].C;
				// t is the cap, 800 × 10000 scaled by K01000_T_3_1_1 twelfths: a value of 12 gives
				// 8,000,000 and 6 gives 4,000,000 before RoundDown with 0.
				decimal t = 0;
				// The same three-part test is repeated for 2_1_3 and 1_1_2 and reversed for 2_1_5.
				// The reversed form is its exact opposite only while K01000_T_1_1_21 and T_1_1_48
				// hold 0 or 1.
				if (D["H05010_T_3_5_1"].C <= 100000000
					&& D["K01000_T_1_1_21"].C == 0
					&& D["K01000_T_1_1_48"].I == 0)
				{
					t = Utility.RoundDown(800 * 10000 * D["K01000_T_3_1_1"].C / 12,
						0);
					// With a cap of 8,000,000, a 1_1_1 of 5,000,000 stays 5,000,000 and one of
					// 10,000,000 becomes 8,000,000.
					D["H01010_T_2_1_2"].C = Math.Min(D["H01010_T_1_1_1"].C, t);
					// The over-cap test uses the unrounded product rather than t. Only in that
					// case is RoundUp or RoundDown chosen by comparing the Remainder of 1_1_1 and
					// of t with argument 3.
					if (D["H01010_T_1_1_1"].C > 800 * 10000 * D["K01000_T_3_1_1"].C / 12)
					{
						if (Utility.Remainder(D["H01010_T_1_1_1"].C, 3) < Utility.Remainder(t, 3))
						{
							D["H01010_T_2_1_2"].C = Utility.RoundUp(D["H01010_T_2_1_2"].C, 3);
						}
						else
						{
							D["H01010_T_2_1_2"].C = Utility.RoundDown(D["H01010_T_2_1_2"].C, 3);
						}
					}
					else
					{
						D["H01010_T_2_1_2"].C = Utility.RoundDown(D["H01010_T_2_1_2"].C, 3);
					}
					D["H01010_T_2_1_2"].C = Utility.NegativeToZero(D["H01010_T_2_1_2"].C);
				}
				else
				{
					D["H01010_T_2_1_2"].C = 0;
				}

				if (D["H05010_T_3_5_1"].C <= 100000000
					&& D["K01000_T_1_1_21"].C == 0
					&& D["K01000_T_1_1_48"].I == 0)
				{
					// 2_1_3 takes what 1_1_1 has above 2_1_2: 10,000,000 against 8,000,000 leaves
					// 2,000,000 before RoundDown and NegativeToZero.
					D["H01010_T_2_1_3"].C = Utility.NegativeToZero(Utility.RoundDown(
						D["H01010_T_1_1_1"].C - D["H01010_T_2_1_2"].C,
						3));
				}
				else
				{
					D["H01010_T_2_1_3"].C = 0;
				}

				D["H01010_T_2_1_4"].C = D["H01010_T_2_1_2"].C + D["H01010_T_2_1_3"].C;

				if (D["H05010_T_3_5_1"].C > 100000000
					|| D["K01000_T_1_1_21"].C == 1
					|| D["K01000_T_1_1_48"].I == 1)
				{
					// When the test fails, the whole of 1_1_1 goes to 2_1_5 instead of being
					// split.
					D["H01010_T_2_1_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["H01010_T_1_1_1"].C,
						3));
				}
				else
				{
					D["H01010_T_2_1_5"].C = 0;
				}

				// Rates are percentages divided by 100: 2_1_2 = 8,000,000 at 15 gives 1,200,000,
				// and 2_1_3 = 2,000,000 at 23.9 gives 478,000. A K01000_T_2_1_7 of 1 picks 23.9,
				// and any other value picks 25.5.
				D["H01010_T_2_2_1"].C = 15;
				D["H01010_T_2_2_2"].C = D["K01000_T_2_1_7"].I == 1 ? 23.9m : 25.5m;
				D["H01010_T_2_2_3"].C = D["K01000_T_2_1_7"].I == 1 ? 23.9m : 25.5m;
				D["H01010_T_2_2_4"].C = Utility.RoundDown(
					D["H01010_T_2_1_2"].C * D["H01010_T_2_2_1"].C / 100,
					0);
				D["H01010_T_2_2_5"].C = Utility.RoundDown(
					D["H01010_T_2_1_3"].C * D["H01010_T_2_2_2"].C / 100,
					0);
				D["H01010_T_2_2_6"].C = D["H01010_T_2_2_4"].C + D["H01010_T_2_2_5"].C;
				D["H01010_T_2_2_7"].C = Utility.RoundDown(
					D["H01010_T_2_1_5"].C * D["H01010_T_2_2_3"].C / 100,
					0);
				// 1_1_2 takes the split total 2_2_6 when the three-part test holds and the
				// single-amount result 2_2_7 otherwise.
				D["H01010_T_1_1_2"].C =
					D["H05010_T_3_5_1"].C <= 100000000
					&& D["K01000_T_1_1_21"].C == 0
					&& D["K01000_T_1_1_48"].I == 0
					? D["H01010_T_2_2_6"].C
					: D["H01010_T_2_2_7"].C;

				// It is reset first because the following steps add to it. If both H06310 and
				// H06320 show 選択, the H06320 value replaces the H06310 one. H06260 and H06200 are
				// added on top, and the last six fields are always added.
				D["H01010_T_1_1_3"].C = 0;
				if (D["H06310_T_5_1_1"].S == "選択")
				{
					D["H01010_T_1_1_3"].C = D["H06310_T_1_1_17"].C;
				}
				if (D["H06320_T_4_1_1"].S == "選択")
				{
					D["H01010_T_1_1_3"].C = D["H06320_T_1_1_9"].C;
				}
				if (D["H06260_T_3_1_1"].S == "選択")
				{
					// A K01000_T_2_1_21 of 1 picks H06260_T_7_1_1, and any other value picks
					// H06260_T_1_4_6.
					D["H01010_T_1_1_3"].C +=
						D["K01000_T_2_1_21"].I == 1
						? D["H06260_T_7_1_1"].C
						: D["H06260_T_1_4_6"].C;
				}
				if (D["H06200_T_5_1_1"].S == "選択")
				{
					D["H01010_T_1_1_3"].C += D["H06200_T_1_4_6"].C;
				}
				D["H01010_T_1_1_3"].C +=
					D["H06510_T_1_2_5"].C
					+ D["H06330_T_2_2_9"].C
					+ D["H06090_T_1_1_15"].C
					+ D["H06480_T_3_1_7"].C
					+ D["H06490_T_1_1_13"].C
					+ D["H06500_T_1_1_12"].C;
				D["H01010_T_1_1_4"].C = Utility.NegativeToZero(
					D["H01010_T_1_1_2"].C - D["H01010_T_1_1_3"].C);

				// Each SS here is the string of RoundDown of the same field's own C, while the
				// 1_1_7 sum that follows reads the C values of the 3_1 fields.
				D["H01010_T_1_1_6"].SS = Convert.ToString(
					Utility.RoundDown(D["H01010_T_1_1_6"].C, 3));
				D["H01010_T_3_1_1"].SS = Convert.ToString(
					Utility.RoundDown(D["H01010_T_3_1_1"].C, 1));
				D["H01010_T_3_1_2"].SS = Convert.ToString(
					Utility.RoundDown(D["H01010_T_3_1_2"].C, 1));
				D["H01010_T_3_1_3"].SS = Convert.ToString(
					Utility.RoundDown(D["H01010_T_3_1_3"].C, 2));
				D["H01010_T_1_1_7"].C = D["H01010_T_3_1_1"].C
					+ D["H01010_T_3_1_2"].C
					+ D["H01010_T_3_1_3"].C;
				D["H01010_T_1_1_8"].C = D["H03010_T_1_2_17"].C;
				D["H01010_T_1_1_9"].C = D["H03010_T_2_2_4"].C;
				D["H01010_T_1_1_10"].SS = Convert.ToString(
					Utility.RoundDown(D["H01010_T_1_1_10"].C, 2));
				// 1_1_5 is not set in this method, so whatever value D already holds is added.
				D["H01010_T_1_1_11"].C = D["H01010_T_1_1_4"].C
					+ D["H01010_T_1_1_5"].C
					+ D["H01010_T_1_1_7"].C
					+ D["H01010_T_1_1_9"].C;
				// With code 2, the SS of 1_1_12 and 8_1_8 becomes "0"; their C values are read
				// later for 1_1_13, 1_1_14 and 8_1_9.
				if (D["X_SHINKOKUKBNkubunCD"].I == 2)
				{
					D["H01010_T_1_1_12"].SS = "0";
				}
				if (D["X_SHINKOKUKBNkubunCD"].I == 2)
				{
					D["H01010_T_8_1_8"].SS = "0";
				}
				D["H01010_T_4_1_1"].C = D["H06010_T_1_3_7"].C + D["H06010_T_1_3_13"].C;
				D["H01010_T_4_1_2"].C = D["H06020_T_1_1_23"].C;
				D["H01010_T_4_1_3"].C = D["H01010_T_4_1_1"].C + D["H01010_T_4_1_2"].C;
				// 4_1_3 caps 1_1_13, and 4_1_5 keeps what the cap leaves. With 10 + 11 − 12 = 300,
				// a 4_1_3 of 500 gives 300 and 200, while one of 200 gives 200 and 0.
				D["H01010_T_1_1_13"].C = Math.Min(
					D["H01010_T_1_1_10"].C + D["H01010_T_1_1_11"].C - D["H01010_T_1_1_12"].C,
					D["H01010_T_4_1_3"].C);
				D["H01010_T_4_1_4"].C = D["H01010_T_1_1_13"].C;
				D["H01010_T_4_1_5"].C = D["H01010_T_4_1_3"].C - D["H01010_T_4_1_4"].C;
				// 1_1_14 is the part the 4_1_3 cap did not absorb; in the 300-against-200 case it
				// is 100.
				D["H01010_T_1_1_14"].C = D["H01010_T_1_1_10"].C
					+ D["H01010_T_1_1_11"].C
					- D["H01010_T_1_1_12"].C
					- D["H01010_T_1_1_13"].C;
				D["H01010_T_1_1_14"].C = Utility.RoundDown(
					Utility.NegativeToZero(D["H01010_T_1_1_14"].C),
					2);

				D["H01010_T_1_1_15"].C = D["X_SHINKOKUKBNkubunCD"].I != 2
					? D["H05020_T_1_3_1"].C
					: 0;
				// 1_1_16 and 1_2_2 take the two directions of the difference between 1_1_14 and
				// 1_1_15, each through NegativeToZero.
				D["H01010_T_1_1_16"].C = Utility.NegativeToZero(
					D["H01010_T_1_1_14"].C - D["H01010_T_1_1_15"].C);
				D["H01010_T_1_2_1"].C = D["X_SHINKOKUKBNkubunCD"].I != 2
					? D["H01010_T_4_1_5"].C
					: 0;
				D["H01010_T_1_2_2"].C = Utility.NegativeToZero(
					D["H01010_T_1_1_15"].C - D["H01010_T_1_1_14"].C);
				// Only code 1 takes the HKANPU amount, and 1_2_5 then copies it.
				D["H01010_T_1_2_3"].C = D["X_SHINKOKUKBNkubunCD"].I == 1
					? D["HKANPU_T_2_1_15"].C
					: 0;
				D["H01010_T_1_2_4"].C = 0;
				D["H01010_T_1_2_5"].C = D["H01010_T_1_2_3"].C;
				D["H01010_T_1_2_6"].C = D["H01010_T_1_2_1"].C
					+ D["H01010_T_1_2_2"].C
					+ D["H01010_T_1_2_4"].C;
				D["H01010_T_1_2_7"].C = 0;
				D["H01010_T_1_2_8"].C = 0;
				D["H01010_T_1_2_9"].C = 0;
				D["H01010_T_1_2_10"].C = 0;
				D["H01010_T_1_2_11"].C = 0;
				D["H01010_T_1_2_12"].C = 0;
				// With code 3, 1_2_11 has just been set to 0, and 1_2_5 is 0 because only code 1
				// fills 1_2_3, so this difference comes out 0.
				D["H01010_T_1_2_13"].C = D["X_SHINKOKUKBNkubunCD"].I == 3
					? D["H01010_T_1_2_11"].C - D["H01010_T_1_2_5"].C
					: 0;
				// For code 3, a nonzero 1_1_16 gives RoundDown of 1_1_16 adjusted by two zeroed
				// fields; otherwise it gives RoundDown of 0 minus 1_2_6. Other codes give 0.
				D["H01010_T_1_2_14"].C = D["X_SHINKOKUKBNkubunCD"].I == 3
					? D["H01010_T_1_1_16"].C != 0
					? Utility.RoundDown(
						D["H01010_T_1_1_16"].C - D["H01010_T_1_2_10"].C + D["H01010_T_1_2_12"].C, 2)
					: Utility.RoundDown(D["H01010_T_1_2_12"].C - D["H01010_T_1_2_6"].C, 2)
					: 0;
				D["H01010_T_1_2_19"].C = D["H01010_T_1_2_7"].C;
				D["H01010_T_1_2_20"].C = D["H01010_T_1_2_13"].C;
				D["H01010_T_1_2_21"].C = D["H01010_T_1_2_14"].C;
				D["H01010_T_1_2_15"].C = D["H07010_T_1_3_19"].C
					+ D["H07020_T_1_2_6"].C
					+ D["H07020_T_2_2_5"].C
					+ D["H07030_T_1_3_2"].C;
				D["H01010_T_1_2_16"].C = D["X_SHINKOKUKBNkubunCD"].I != 2
					? D["H07010_T_2_3_3"].C
					: 0;
				D["H01010_T_1_2_17"].C = 0;
				D["H01010_T_1_2_18"].C = 0;
				// 8_1_1 and 8_1_2 are filled only when the opening flag is 1. 8_1_1 adds 1_1_10
				// where 1_1_11 added 1_1_9.
				D["H01010_T_8_1_1"].C = D["H01010_T_11_1_1"].I == 1
					? D["H01010_T_1_1_4"].C + D["H01010_T_1_1_5"].C + D["H01010_T_1_1_7"].C + D["H01010_T_1_1_10"].C
					: 0;
				D["H01010_T_8_1_2"].C = D["H01010_T_11_1_1"].I == 1
					? D["H01010_T_1_1_9"].C
					: 0;
				D["H01010_T_9_1_1"].C = Utility.RoundDown(D["H01010_T_8_1_1"].C, 3);
				D["H01010_T_9_1_2"].C = Utility.RoundDown(D["H01010_T_8_1_2"].C, 3);
				D["H01010_T_8_1_3"].C = D["H01010_T_9_1_1"].C + D["H01010_T_9_1_2"].C;
				// Both rates are 4.4 percent, so a 9_1_1 of 1,000,000 gives 44,000 in 9_3_1.
				D["H01010_T_9_2_1"].C = 4.4m;
				D["H01010_T_9_2_2"].C = 4.4m;
				D["H01010_T_9_3_1"].C = Utility.RoundDown(D["H01010_T_9_1_1"].C * D["H01010_T_9_2_1"].C / 100, 0);
				D["H01010_T_9_3_2"].C = Utility.RoundDown(D["H01010_T_9_1_2"].C * D["H01010_T_9_2_2"].C / 100, 0);
				D["H01010_T_8_1_4"].C = D["H01010_T_9_3_1"].C;
				D["H01010_T_8_1_5"].C = D["H01010_T_9_3_2"].C;
				D["H01010_T_8_1_6"].C = D["H01010_T_8_1_4"].C + D["H01010_T_8_1_5"].C;
				D["H01010_T_8_1_7"].C = D["H06020_T_5_2_4"].C;
				D["H01010_T_8_1_9"].C = D["H01010_T_11_1_1"].I == 1
					? Utility.RoundDown(D["H01010_T_8_1_6"].C - D["H01010_T_8_1_7"].C - D["H01010_T_8_1_8"].C, 2)
					: 0;
				// The nested condition yields H05020_T_1_3_5 only when the code is not 2 and
				// K01000_T_2_1_12 is 1, and 0 in every other case.
				D["H01010_T_8_1_10"].C = D["X_SHINKOKUKBNkubunCD"].I != 2
					? D["K01000_T_2_1_12"].I == 1
					? D["H05020_T_1_3_5"].C
					: 0
					: 0;
				D["H01010_T_8_1_11"].C = Utility.NegativeToZero(D["H01010_T_8_1_9"].C - D["H01010_T_8_1_10"].C);
				// && binds tighter than ||, so the test reads: HKANPU_T_1_1_14 at least 27, or
				// equal to 26 with T_1_1_15 at least 10. So 26 with 9 gives 0, while 26 with 10
				// gives RoundDown(1_2_3 × 0.044, 0).
				D["H01010_T_8_2_1"].C = D["HKANPU_T_1_1_14"].I >= 27
					|| D["HKANPU_T_1_1_14"].I == 26 && D["HKANPU_T_1_1_15"].I >= 10
					? Utility.RoundDown(D["H01010_T_1_2_3"].C * 0.044m, 0)
					: 0;
				// 8_2_2 takes the opposite direction of the 8_1_9 minus 8_1_10 difference used for
				// 8_1_11.
				D["H01010_T_8_2_2"].C = D["X_SHINKOKUKBNkubunCD"].I != 2
					? Utility.NegativeToZero(D["H01010_T_8_1_10"].C - D["H01010_T_8_1_9"].C)
					: 0;
				D["H01010_T_10_1_1"].C = 0;
				D["H01010_T_10_1_2"].C = 0;
				D["H01010_T_10_1_3"].C = Utility.RoundDown(D["H01010_T_10_1_1"].C + D["H01010_T_10_1_2"].C, 3);
				D["H01010_T_10_1_4"].C = 0;
				D["H01010_T_10_1_5"].C = 0;
				D["H01010_T_10_1_6"].C = 0;
				// With the 10_1 inputs just zeroed, code 3 makes 10_1_7 RoundDown of 8_1_11 when
				// that is nonzero, and otherwise of minus 8_2_2 minus 8_2_1. The 8_2 fields then
				// mirror the 10_1 fields, and other codes zero them all.
				if (D["X_SHINKOKUKBNkubunCD"].I == 3)
				{
					D["H01010_T_10_1_7"].C = Utility.RoundDown(
						D["H01010_T_8_1_11"].C != 0
						? D["H01010_T_8_1_11"].C - D["H01010_T_10_1_4"].C + D["H01010_T_10_1_5"].C + D["H01010_T_10_1_6"].C
						: D["H01010_T_10_1_5"].C - D["H01010_T_8_2_2"].C + D["H01010_T_10_1_6"].C - D["H01010_T_8_2_1"].C,
						2);
					D["H01010_T_8_2_3"].C = D["H01010_T_10_1_1"].C;
					D["H01010_T_8_2_4"].C = D["H01010_T_10_1_2"].C;
					D["H01010_T_8_2_5"].C = D["H01010_T_10_1_3"].C;
					D["H01010_T_8_2_6"].C = D["H01010_T_10_1_7"].C;
				}
				else
				{
					D["H01010_T_10_1_7"].C = 0;
					D["H01010_T_8_2_3"].C = 0;
					D["H01010_T_8_2_4"].C = 0;
					D["H01010_T_8_2_5"].C = 0;
					D["H01010_T_8_2_6"].C = 0;
				}
				D["H01010_T_4_2_1"].C = D["H04000_T_1_3_1"].C;
				// Each flag is 4 when its neighbouring field is nonzero and 0 otherwise, like the
				// DSOUFU date flag.
				D["H01010_T_4_2_2"].C = D["H01010_T_4_2_3"].C == 0 ? 0 : 4;
				D["H01010_T_4_2_19"].C = D["H01010_T_4_2_20"].C == 0 ? 0 : 4;
				// Fields 7 to 16 of the bank block that are shown light blue are emptied, except
				// 15, which holds a code written just below. The switches then test the fields as
				// they stand, so an emptied one resolves to its "" case.
				for (int loop = 7; loop <= 16; loop++)
				{
					if (loop != 15
						&& D["H01010_T_4_2_" + Convert.ToString(loop)].A == FieldAttribute.表示色属性_水色)
					{
						D["H01010_T_4_2_" + Convert.ToString(loop)].S = "";
					}
				}
				// A string matching no case leaves 4_2_15 at its stored value because the switch
				// has no default. The same holds for 4_2_17 and 4_2_18 below.
				switch (D["H01010_T_4_2_14"].S)
				{
					case "":
						{
							D["H01010_T_4_2_15"].C = 0;
							break;
						}
					case "銀行":
						{
							D["H01010_T_4_2_15"].C = 1;
							break;
						}
					case "金庫":
						{
							D["H01010_T_4_2_15"].C = 2;
							break;
						}
					case "組合":
						{
							D["H01010_T_4_2_15"].C = 3;
							break;
						}
					case "農協":
						{
							D["H01010_T_4_2_15"].C = 4;
							break;
						}
					case "漁協":
						{
							D["H01010_T_4_2_15"].C = 5;
							break;
						}
				}
				// 上記以外 takes 9 rather than following on at 6.
				switch (D["H01010_T_4_2_16"].S)
				{
					case "":
						{
							D["H01010_T_4_2_17"].C = 0;
							break;
						}
					case "本店":
						{
							D["H01010_T_4_2_17"].C = 1;
							break;
						}
					case "支店":
						{
							D["H01010_T_4_2_17"].C = 2;
							break;
						}
					case "本所":
						{
							D["H01010_T_4_2_17"].C = 3;
							break;
						}
					case "支所":
						{
							D["H01010_T_4_2_17"].C = 4;
							break;
						}
					case "出張所":
						{
							D["H01010_T_4_2_17"].C = 5;
							break;
						}
					case "上記以外":
						{
							D["H01010_T_4_2_17"].C = 9;
							break;
						}
				}
				// This switch maps 4_2_9 into 4_2_18, and その他 takes 9 after 貯蓄 at 6.
				switch (D["H01010_T_4_2_9"].S)
				{
					case "":
						{
							D["H01010_T_4_2_18"].C = 0;
							break;
						}
					case "普通":
						{
							D["H01010_T_4_2_18"].C = 1;
							break;
						}
					case "当座":
						{
							D["H01010_T_4_2_18"].C = 2;
							break;
						}
					case "納税準備":
						{
							D["H01010_T_4_2_18"].C = 3;
							break;
						}
					case "通知":
						{
							D["H01010_T_4_2_18"].C = 4;
							break;
						}
					case "別段":
						{
							D["H01010_T_4_2_18"].C = 5;
							break;
						}
					case "貯蓄":
						{
							D["H01010_T_4_2_18"].C = 6;
							break;
						}
					case "その他":
						{
							D["H01010_T_4_2_18"].C = 9;
							break;
						}
				}

				// Code 2 blanks 5_2_2. Otherwise it is 有 when any HTEKIY1 row passes the filter C7
				// <> 0, and 無 when none does, including when the table is empty.
				if (D["X_SHINKOKUKBNkubunCD"].I == 2)
				{
					D["H01010_T_5_2_2"].S = "";
				}
				else if (D.T.Tables["HTEKIY1"].Select("C7 <> 0").Length > 0)
					D["H01010_T_5_2_2"].S = "有";
				else
					D["H01010_T_5_2_2"].S = "無";

				// K01000_T_1_1_19 decides which flag is checked: 1 needs T_1_1_43 = 1 to give 1,
				// and 0 needs T_1_1_41 = 1 to give 2. For example, 19 = 1 with 43 = 0 gives 0 even
				// when 41 is 1.
				if (D["K01000_T_1_1_19"].I == 1 && D["K01000_T_1_1_43"].I == 1)
				{
					D["H01010_T_7_1_1"].I = 1;
				}
				else if (D["K01000_T_1_1_19"].I == 0 && D["K01000_T_1_1_41"].I == 1)
				{
					D["H01010_T_7_1_1"].I = 2;
				}
				else
				{
					D["H01010_T_7_1_1"].I = 0;
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		#endregion
	}
}
