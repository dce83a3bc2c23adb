/*
 * Computes the fields keyed "H01020_…" from values on other forms and then sets how several of
 * them may be edited. It runs as one pass from top to bottom, and later steps read fields written
 * earlier in the same run, so the order of the blocks matters. First it sets field attributes from
 * the MainMenu table, the filing category code and the refund switch. It then splits the amount in
 * H01020_T_1_1_1 into bands, applies the rates and subtracts the selected schedules. From that
 * result it derives the remaining tax and second-table lines, a 4.4 percent levy, the refund
 * account codes and a 有/無 flag read from the HTEKIY1 table.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	public class CalculateH01020 : ICalculate
	{
		/// <summary>
		/// Every field key this class writes starts with this same prefix.
		/// </summary>
		public string FormName {get{return "H01020";}}

		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			// Reused for two different quantities: first the capped band amount, then, from the
			// second threshold onward, a separate threshold used for the middle and top bands.
			decimal tan;

			try
			{
                // 個人番号基本データ事業主情報フラグ
                D["H01020_T_10_1_1"].I = D["K01000_T_2_1_12"].I == 1 ? 1 : 0;

                // マイポータル連携
                System.Data.DataRow[] dr = D.T.Tables["MainMenu"].Select("ID = 'H06020' AND KUBUN = 'HOJIN'");
                // Only the first matching MainMenu row is checked. When no row matches, the entry
                // counts as not visible and both fields are locked.
                if (dr.Length > 0 && (bool)dr[0]["VISIBLE"])
                {
                    // Only a ReadOnly attribute is promoted to Text, so a field that already has
                    // another attribute keeps it.
                    if (D["H01020_T_3_1_3"].A == FieldAttribute.ReadOnly)
                    {
                        D["H01020_T_3_1_3"].A = FieldAttribute.Text;
                    }
                    if (D["H01020_T_7_1_3"].A == FieldAttribute.ReadOnly)
                    {
                        D["H01020_T_7_1_3"].A = FieldAttribute.Text;
                    }
                }
                else
                {
                    D["H01020_T_3_1_3"].A = FieldAttribute.ReadOnly;
                    D["H01020_T_7_1_3"].A = FieldAttribute.ReadOnly;
                }

                // 申告書区分によって修正区分活性/非活性切り替え
                if (!MenuUtility.IsFormSelected(D, "HKANPU", "HOJIN") || D["X_SHINKOKUKBNkubunCD"].I == 3) {
                    // Locked when the HKANPU form is not selected or the category code is 3. In
                    // every other case it is unlocked, but only if it is currently read-only.
                    D["H01020_T_1_2_2"].A = FieldAttribute.ReadOnly;
                } else if (D["H01020_T_1_2_2"].A == FieldAttribute.ReadOnly) {
                    D["H01020_T_1_2_2"].A = FieldAttribute.Text;
                }

                // 確定修正区分
                if (D["X_SHINKOKUKBNkubunCD"].I == 3)
                {
                    // Category code 3 locks this field, as it does the field above.
                    D["H01020_T_7_2_1"].A = FieldAttribute.ReadOnly;
                }
                else if (D["H01020_T_7_2_1"].A == FieldAttribute.ReadOnly)
                {
                    D["H01020_T_7_2_1"].A = FieldAttribute.Text;
                }

                // 還付請求額の0/1切り替え
                if (D["H01020_T_3_2_6"].C == 0)
                {
                    // The refund switch flips two groups: with 0, fields 7–10, 14 and 16 become
                    // read-only and fields 11–13 become Tenji, and any other value swaps them. The
                    // clearing loop further down then blanks whichever group is read-only in this
                    // same run.
                    D["H01020_T_3_2_7"].A = FieldAttribute.ReadOnly;
                    D["H01020_T_3_2_14"].A = FieldAttribute.ReadOnly;
                    D["H01020_T_3_2_8"].A = FieldAttribute.ReadOnly;
                    D["H01020_T_3_2_16"].A = FieldAttribute.ReadOnly;
                    D["H01020_T_3_2_9"].A = FieldAttribute.ReadOnly;
                    D["H01020_T_3_2_10"].A = FieldAttribute.ReadOnly;
                    D["H01020_T_3_2_11"].A = FieldAttribute.Tenji;
                    D["H01020_T_3_2_12"].A = FieldAttribute.Tenji;
                    D["H01020_T_3_2_13"].A = FieldAttribute.Tenji;
                }
                else
                {
                    D["H01020_T_3_2_7"].A = FieldAttribute.Tenji;
                    D["H01020_T_3_2_14"].A = FieldAttribute.Tenji;
                    D["H01020_T_3_2_8"].A = FieldAttribute.Tenji;
                    D["H01020_T_3_2_16"].A = FieldAttribute.Tenji;
                    D["H01020_T_3_2_9"].A = FieldAttribute.Tenji;
                    D["H01020_T_3_2_10"].A = FieldAttribute.Tenji;
                    D["H01020_T_3_2_11"].A = FieldAttribute.ReadOnly;
                    D["H01020_T_3_2_12"].A = FieldAttribute.ReadOnly;
                    D["H01020_T_3_2_13"].A = FieldAttribute.ReadOnly;
                }

                // 所得金額計算表
                D["H01020_T_1_1_1"].C = D["H04000_T_13_1_1"].C;

                // The factor in K01000_T_3_1_1 goes either to the three fields used by the
                // three-band path or to the single field used by the two-band path, and the others
                // are set to 0.
                if (D["K01000_T_1_1_19"].C == 2 && D["K01000_T_1_1_22"].C == 1)
                {
                    D["H01020_T_6_1_1"].C = D["K01000_T_3_1_1"].C;
                    D["H01020_T_6_1_2"].C = D["K01000_T_3_1_1"].C;
                    D["H01020_T_6_1_3"].C = D["K01000_T_3_1_1"].C;
                    D["H01020_T_6_1_4"].C = 0;
                }
                else
                {
                    D["H01020_T_6_1_1"].C = 0;
                    D["H01020_T_6_1_2"].C = 0;
                    D["H01020_T_6_1_3"].C = 0;
                    D["H01020_T_6_1_4"].C = D["K01000_T_3_1_1"].C;
                }

                // The bands below multiply by the .C value of these fields and divide by 100.
                D["H01020_T_6_3_1"].S = "15.0";
                D["H01020_T_6_3_2"].S = "19.0";
                D["H01020_T_6_3_3"].S = "22.0";
                D["H01020_T_6_3_4"].S = "15.0";
                D["H01020_T_6_3_5"].S = "19.0";

                // This is the same condition as above, so exactly one branch fills its band fields
                // and the other branch's fields end as 0.
                if (D["K01000_T_1_1_19"].C == 2 && D["K01000_T_1_1_22"].C == 1)
                {
                    // Cap example: a factor of 12 gives 8000000 * 12 / 12 = 8,000,000, and a
                    // factor of 6 gives 4,000,000. Min keeps the smaller of the cap and the
                    // amount.
                    tan = Utility.RoundDown(8000000 * D["K01000_T_3_1_1"].C / 12, 0);
                    tan = System.Math.Min(D["H01020_T_1_1_1"].C, tan);
                    // Rounding direction: when the amount exceeds the cap, their last three digits
                    // are compared. With a factor of 5 the cap is 3,333,333, and an amount of
                    // 5,000,100 gives 100 < 333, so the cap is passed to RoundUp instead of
                    // RoundDown.
                    if (D["H01020_T_1_1_1"].C > tan)
                    {
                        if (D["H01020_T_1_1_1"].C % 1000 < tan % 1000)
                        {
                            tan = Utility.RoundUp(tan, 3);
                        }
                        else
                        {
                            tan = Utility.RoundDown(tan, 3);
                        }
                    }
                    else
                    {
                        tan = Utility.RoundDown(tan, 3);
                    }
                    // When the amount is negative, Min picks it, and this clamp turns the band
                    // into 0.
                    D["H01020_T_6_2_1"].C = Utility.NegativeToZero(tan);

                    // Second threshold: a factor of 12 gives 1,000,000,000. A positive amount at
                    // or below it puts the rest of the amount in the middle band. An amount above
                    // it puts the threshold minus the first band in the middle band. Zero or a
                    // negative amount leaves the middle band at 0.
                    tan = Utility.RoundDown(1000000000 * D["K01000_T_3_1_1"].C / 12, 3);
                    if (tan >= D["H01020_T_1_1_1"].C && D["H01020_T_1_1_1"].C > 0)
                    {
                        D["H01020_T_6_2_2"].C = Utility.RoundDown(D["H01020_T_1_1_1"].C - D["H01020_T_6_2_1"].C, 3);
                    }
                    else if (tan < D["H01020_T_1_1_1"].C)
                    {
                        D["H01020_T_6_2_2"].C = tan - D["H01020_T_6_2_1"].C;
                    }
                    else
                    {
                        D["H01020_T_6_2_2"].C = 0;
                    }

                    // The top band holds whatever exceeds the second threshold. An amount exactly
                    // at the threshold yields RoundDown(0) = 0.
                    if (tan <= D["H01020_T_1_1_1"].C)
                    {
                        D["H01020_T_6_2_3"].C = Utility.RoundDown(D["H01020_T_1_1_1"].C - tan, 3);
                    }
                    else
                    {
                        D["H01020_T_6_2_3"].C = 0;
                    }

                    D["H01020_T_6_2_5"].C = 0;
                    D["H01020_T_6_2_6"].C = 0;
                }
                else
                {
                    D["H01020_T_6_2_1"].C = 0;
                    D["H01020_T_6_2_2"].C = 0;
                    D["H01020_T_6_2_3"].C = 0;

                    // This uses the same cap and rounding rule as the three-band path, but the
                    // result goes into sho, so tan keeps the unrounded cap for the comparisons
                    // that follow.
                    tan = Utility.RoundDown(8000000 * D["K01000_T_3_1_1"].C / 12, 0);
                    decimal sho = System.Math.Min(D["H01020_T_1_1_1"].C, tan);
                    if (D["H01020_T_1_1_1"].C > tan)
                    {
                        if (D["H01020_T_1_1_1"].C % 1000 < tan % 1000)
                        {
                            sho = Utility.RoundUp(sho, 3);
                        }
                        else
                        {
                            sho = Utility.RoundDown(sho, 3);
                        }
                    }
                    else
                    {
                        sho = Utility.RoundDown(sho, 3);
                    }

                    D["H01020_T_6_2_5"].C = Utility.NegativeToZero(sho);
                    // The second band is the rest of the amount above the first band, clamped so
                    // it is never below 0.
                    D["H01020_T_6_2_6"].C = Utility.NegativeToZero(Utility.RoundDown(D["H01020_T_1_1_1"].C - D["H01020_T_6_2_5"].C, 3));
                }

                // Because the other path's fields were zeroed, at most one of these two totals is
                // nonzero.
                D["H01020_T_6_2_4"].C = D["H01020_T_6_2_1"].C + D["H01020_T_6_2_2"].C + D["H01020_T_6_2_3"].C;
                D["H01020_T_6_2_7"].C = D["H01020_T_6_2_5"].C + D["H01020_T_6_2_6"].C;

                // Each band is multiplied by its rate and divided by 100, then rounded down.
                // Example: 8,000,000 * 15.0 / 100 = 1,200,000.
                D["H01020_T_6_4_1"].C = Utility.RoundDown(D["H01020_T_6_2_1"].C * D["H01020_T_6_3_1"].C / 100, 0);
                D["H01020_T_6_4_2"].C = Utility.RoundDown(D["H01020_T_6_2_2"].C * D["H01020_T_6_3_2"].C / 100, 0);
                D["H01020_T_6_4_3"].C = Utility.RoundDown(D["H01020_T_6_2_3"].C * D["H01020_T_6_3_3"].C / 100, 0);
                D["H01020_T_6_4_4"].C = D["H01020_T_6_4_1"].C + D["H01020_T_6_4_2"].C + D["H01020_T_6_4_3"].C;

                D["H01020_T_6_4_5"].C = Utility.RoundDown(D["H01020_T_6_2_5"].C * D["H01020_T_6_3_4"].C / 100, 0);
                D["H01020_T_6_4_6"].C = Utility.RoundDown(D["H01020_T_6_2_6"].C * D["H01020_T_6_3_5"].C / 100, 0);
                D["H01020_T_6_4_7"].C = D["H01020_T_6_4_5"].C + D["H01020_T_6_4_6"].C;

                // Summing both totals is correct for either path, since the unused path
                // contributes 0.
                D["H01020_T_1_1_7"].C = D["H01020_T_6_4_4"].C + D["H01020_T_6_4_7"].C;

                // Each selected schedule below overwrites the value set before it. If none is
                // selected, the += additions that follow start from zero.
                D["H01020_T_1_1_8"].C = 0;
                // The checks compare against the literal "選択"; any other text means the schedule
                // is skipped.
                if (D["H06310_T_5_1_1"].S == "選択")
                {
                    D["H01020_T_1_1_8"].C = D["H06310_T_1_1_17"].C;
                }

                if (D["H06320_T_4_1_1"].S == "選択")
                {
                    D["H01020_T_1_1_8"].C = D["H06320_T_1_1_9"].C;
                }

                if (D["H06260_T_3_1_1"].S == "選択")
                {
                    // K01000_T_2_1_21 equal to 1 chooses which of the two H06260 fields is added.
                    D["H01020_T_1_1_8"].C += (D["K01000_T_2_1_21"].I == 1) ? D["H06260_T_7_1_1"].C : D["H06260_T_1_4_6"].C;
                }

                if (D["H06200_T_5_1_1"].S == "選択")
                {
                    D["H01020_T_1_1_8"].C += D["H06200_T_1_4_6"].C;
                }

                // These six fields are added whether or not any schedule above is selected.
                D["H01020_T_1_1_8"].C += D["H06510_T_1_2_5"].C + D["H06330_T_2_2_9"].C +
                    D["H06090_T_1_1_15"].C + D["H06480_T_3_1_7"].C + D["H06490_T_1_1_13"].C +
                    D["H06500_T_1_1_12"].C;

                // When the deductions exceed the computed amount, the result is clamped to 0.
                D["H01020_T_1_1_9"].C = Utility.NegativeToZero(D["H01020_T_1_1_7"].C - D["H01020_T_1_1_8"].C);

                // Each of these lines reads a field's own .C, passes it through RoundDown, and
                // writes the result back to that same field's .SS.
                D["H01020_T_1_1_11"].SS = System.Convert.ToString(Utility.RoundDown(D["H01020_T_1_1_11"].C, 3));

                D["H01020_T_2_1_1"].SS = System.Convert.ToString(Utility.RoundDown(D["H01020_T_2_1_1"].C, 1));
                D["H01020_T_2_1_2"].SS = System.Convert.ToString(Utility.RoundDown(D["H01020_T_2_1_2"].C, 1));
                D["H01020_T_2_2_1"].SS = System.Convert.ToString(Utility.RoundDown(D["H01020_T_2_2_1"].C, 2));
                // This sum runs after the three .SS writes above.
                D["H01020_T_1_1_12"].C = D["H01020_T_2_1_1"].C + D["H01020_T_2_1_2"].C + D["H01020_T_2_2_1"].C;

                D["H01020_T_1_1_13"].SS = System.Convert.ToString(Utility.RoundDown(D["H01020_T_1_1_13"].C, 2));

                D["H01020_T_1_1_14"].C = D["H01020_T_1_1_9"].C + D["H01020_T_1_1_10"].C + D["H01020_T_1_1_12"].C;

                // These fields are collected from the H06010 and H06020 forms.
                D["H01020_T_3_1_1"].C = D["H06010_T_1_3_7"].C + D["H06010_T_1_3_13"].C;
                D["H01020_T_3_1_3"].C = D["H06020_T_1_1_23"].C;
                D["H01020_T_3_1_4"].C = D["H01020_T_3_1_1"].C + D["H01020_T_3_1_3"].C;

                // Example: if 13 + 14 − 15 = 500 and T_3_1_4 = 800, this gives 500 and T_1_1_17
                // gives 0. If T_3_1_4 = 300, this gives 300 and T_1_1_17 gives 200.
                D["H01020_T_1_1_16"].C = Utility.NegativeToZero(
                    System.Math.Min(D["H01020_T_1_1_13"].C + D["H01020_T_1_1_14"].C - D["H01020_T_1_1_15"].C, D["H01020_T_3_1_4"].C));

                D["H01020_T_1_1_17"].C = D["H01020_T_1_1_13"].C + D["H01020_T_1_1_14"].C - D["H01020_T_1_1_15"].C - D["H01020_T_1_1_16"].C;
                // マスター再会時小数第2位切り捨て
                D["H01020_T_1_1_17"].C = Utility.RoundDown(Utility.NegativeToZero(D["H01020_T_1_1_17"].C), 2);

                // Continuing the example with 500 used out of 800, T_3_1_6 is 300, and that value
                // flows into T_1_2_1.
                D["H01020_T_3_1_5"].C = D["H01020_T_1_1_16"].C;
                D["H01020_T_3_1_6"].C = D["H01020_T_3_1_4"].C - D["H01020_T_3_1_5"].C;

                D["H01020_T_1_2_1"].C = D["H01020_T_3_1_6"].C;

                // 還付税額の計算方法
                D["H01020_T_1_2_2"].C = D["HKANPU_T_2_1_15"].C;

                // 第二表26
                D["H01020_T_1_2_3"].C = 0;

                // 第二表30
                D["H01020_T_1_2_4"].C = D["H01020_T_1_2_2"].C;

                // 第二表31
                D["H01020_T_1_2_5"].C = D["H01020_T_1_2_1"].C + D["H01020_T_1_2_3"].C;

                // 第二表32
                D["H01020_T_1_2_6"].C = 0;

                // 第二表33
                D["H01020_T_1_2_7"].C = 0;

                // 第二表P24
                D["H01020_T_1_2_8"].C = 0;

                // 第二表P25
                D["H01020_T_1_2_9"].C = 0;

                // 第二表P34
                D["H01020_T_1_2_10"].C = 0;

                // 第二表P35
                D["H01020_T_1_2_11"].C = D["X_SHINKOKUKBNkubunCD"].I == 3 ? D["H01020_T_1_2_9"].C - D["H01020_T_1_2_4"].C : 0;

                // 第二表36
                // マスター再計算時小数第2位切り捨て
                if (D["X_SHINKOKUKBNkubunCD"].I == 3)
                {
                    // The fields T_1_2_8 and T_1_2_10 were just set to 0. So this gives T_1_1_17
                    // when that is nonzero, and otherwise the negative of T_1_2_5.
                    if (D["H01020_T_1_1_17"].C != 0)
                    {
                        D["H01020_T_1_2_12"].C = Utility.RoundDown(
                            D["H01020_T_1_1_17"].C - D["H01020_T_1_2_8"].C + D["H01020_T_1_2_10"].C
                            , 2);
                    }
                    else
                    {
                        D["H01020_T_1_2_12"].C = Utility.RoundDown(
                            D["H01020_T_1_2_10"].C - D["H01020_T_1_2_5"].C
                            , 2);
                    }
                }
                else
                {
                    // Any category other than 3 leaves this line at 0.
                    D["H01020_T_1_2_12"].C = 0;
                }

                // 第二表41
                D["H01020_T_1_2_17"].C = D["H01020_T_1_2_6"].C;

                // 第二表46
                D["H01020_T_1_2_18"].C = D["H01020_T_1_2_11"].C;

                // 第二表47
                D["H01020_T_1_2_19"].C = D["H01020_T_1_2_12"].C;

                // 中間29 + 中間30 + 中間43
                D["H01020_T_1_2_13"].C = D["H07010_T_1_3_19"].C + D["H07020_T_1_2_6"].C
                    + D["H07020_T_2_2_5"].C + D["H07030_T_1_3_2"].C;

                // 中間34
                D["H01020_T_1_2_14"].C = D["H07010_T_2_3_3"].C;

                // 中間44
                D["H01020_T_1_2_15"].C = 0;

                // 中間45
                D["H01020_T_1_2_16"].C = 0;

                // 個人番号
                D["H01020_T_7_1_1"].C =
                    D["H01020_T_10_1_1"].I == 1 ? Utility.RoundDown((D["H01020_T_1_1_14"].C + D["H01020_T_1_1_13"].C), 3) : 0;
                // T_7_1_1 is nonzero only when the flag set at the top of the method from
                // K01000_T_2_1_12 is 1.
                D["H01020_T_8_1_1"].C = Utility.RoundDown(D["H01020_T_7_1_1"].C, 3);
                // Example: 1,000,000 * 4.4 / 100 = 44,000.
                D["H01020_T_8_2_1"].C = 4.4M;
                D["H01020_T_8_3_1"].C = Utility.RoundDown(D["H01020_T_8_1_1"].C * D["H01020_T_8_2_1"].C / 100, 0);
                D["H01020_T_7_1_2"].C = D["H01020_T_8_3_1"].C;
                D["H01020_T_7_1_3"].C = D["H06020_T_5_2_4"].C;
                // This equals T_7_1_2 − T_7_1_3 − T_7_1_4 clamped at 0 and passed to RoundDown at
                // 2, but only when the flag is 1; otherwise it is 0.
                D["H01020_T_7_1_5"].C = D["H01020_T_10_1_1"].I == 1 ? Utility.RoundDown((Utility.NegativeToZero(D["H01020_T_7_1_2"].C - D["H01020_T_7_1_3"].C - D["H01020_T_7_1_4"].C)),2) : 0;


                // An editable field has its entered value reformatted through RoundDown at 3, and
                // a read-only field is forced to 0.
                if (D["H01020_T_9_1_1"].A != FieldAttribute.ReadOnly)
                {
                    D["H01020_T_9_1_1"].SS = Utility.RoundDown(D["H01020_T_9_1_1"].C, 3).ToString();
                }
                else
                {
                    D["H01020_T_9_1_1"].C = 0;
                }

                D["H01020_T_9_1_2"].C = 0;
                D["H01020_T_9_1_3"].C = 0;

                // Example: values 26 and 9 give 0, while 26 and 10, or any first value of 27 or
                // more, compute the amount. With T_1_2_2 at 100,000 that amount is 4,400.
                if (D["HKANPU_T_1_1_14"].I >= 27 || (D["HKANPU_T_1_1_14"].I == 26 && D["HKANPU_T_1_1_15"].I >= 10))
                {
                    D["H01020_T_7_2_1"].C = Utility.RoundDown(D["H01020_T_1_2_2"].C * 0.044M, 0);
                }
                else
                {
                    D["H01020_T_7_2_1"].C = 0;
                }

                if (D["X_SHINKOKUKBNkubunCD"].I == 3)
                {
                    // The fields T_9_1_2 and T_9_1_3 are 0 here. So the result is T_7_1_5 when
                    // that is nonzero, and otherwise the negative of T_7_2_1.
                    D["H01020_T_9_1_4"].C = Utility.RoundDown(D["H01020_T_7_1_5"].C != 0 ?
                        D["H01020_T_7_1_5"].C - D["H01020_T_9_1_2"].C + D["H01020_T_9_1_3"].C :
                        D["H01020_T_9_1_3"].C - D["H01020_T_7_2_1"].C, 2);
                }
                else
                {
                    D["H01020_T_9_1_4"].C = 0;
                }

                if (D["X_SHINKOKUKBNkubunCD"].I == 3)
                {
                    // Category code 3 copies the two values, and any other category writes 0 to
                    // both.
                    D["H01020_T_7_2_3"].C = D["H01020_T_9_1_1"].C;
                    D["H01020_T_7_2_4"].C = D["H01020_T_9_1_4"].C;
                }
                else
                {
                    D["H01020_T_7_2_3"].C = 0;
                    D["H01020_T_7_2_4"].C = 0;
                }

                D["H01020_T_3_2_1"].C = D["H04000_T_1_3_1"].C;
                // Both this line and the next write the code 4 only when the neighbouring field is
                // nonzero.
                D["H01020_T_3_2_2"].C = (D["H01020_T_3_2_3"].C != 0) ? 4 : 0;

                // 確定増減額 = 取消し
                D["H01020_T_3_2_19"].C = (D["H01020_T_3_2_20"].C != 0) ? 4 : 0;

                // The refund account text fields from 7 to 16 that are not in use (read-only) are
                // cleared on each run, except 15, which holds a code rather than text. The
                // switches below then see "" for a cleared field and set its code to 0.
                for (int i = 7; i <= 16; i++)
                {
                    // The key is built as "H01020_T_3_2_" plus i, so the loop visits the fields 7
                    // to 16 that the refund switch near the top of the method toggles.
                    if (i != 15 && D["H01020_T_3_2_" + System.Convert.ToString(i)].A == FieldAttribute.ReadOnly)
                    {
                        D["H01020_T_3_2_" + System.Convert.ToString(i)].S = "";
                    }
                }

                // Text that matches no case leaves T_3_2_15 at whatever value it already held. The
                // same rule applies to the two switches below.
                switch (D["H01020_T_3_2_14"].S)
                {
                    case "":
                        D["H01020_T_3_2_15"].C = 0;
                        break;
                    case "銀行":
                        D["H01020_T_3_2_15"].C = 1;
                        break;
                    case "金庫":
                        D["H01020_T_3_2_15"].C = 2;
                        break;
                    case "組合":
                        D["H01020_T_3_2_15"].C = 3;
                        break;
                    case "農協":
                        D["H01020_T_3_2_15"].C = 4;
                        break;
                    case "漁協":
                        D["H01020_T_3_2_15"].C = 5;
                        break;
                }

                // The code 9 is assigned to "上記以外", which skips the numbers 6 to 8.
                switch (D["H01020_T_3_2_16"].S)
                {
                    case "":
                        D["H01020_T_3_2_17"].C = 0;
                        break;
                    case "本店":
                        D["H01020_T_3_2_17"].C = 1;
                        break;
                    case "支店":
                        D["H01020_T_3_2_17"].C = 2;
                        break;
                    case "本所":
                        D["H01020_T_3_2_17"].C = 3;
                        break;
                    case "支所":
                        D["H01020_T_3_2_17"].C = 4;
                        break;
                    case "出張所":
                        D["H01020_T_3_2_17"].C = 5;
                        break;
                    case "上記以外":
                        D["H01020_T_3_2_17"].C = 9;
                        break;
                }

                // The code 9 is assigned to "その他", which skips the numbers 7 and 8.
                switch (D["H01020_T_3_2_9"].S)
                {
                    case "":
                        D["H01020_T_3_2_18"].C = 0;
                        break;
                    case "普通":
                        D["H01020_T_3_2_18"].C = 1;
                        break;
                    case "当座":
                        D["H01020_T_3_2_18"].C = 2;
                        break;
                    case "納税準備":
                        D["H01020_T_3_2_18"].C = 3;
                        break;
                    case "通知":
                        D["H01020_T_3_2_18"].C = 4;
                        break;
                    case "別段":
                        D["H01020_T_3_2_18"].C = 5;
                        break;
                    case "貯蓄":
                        D["H01020_T_3_2_18"].C = 6;
                        break;
                    case "その他":
                        D["H01020_T_3_2_18"].C = 9;
                        break;
                }


                // 仮受金
                if (D["X_SHINKOKUKBNkubunCD"].I == 2)
                {
                    // 修正の場合空白
                    D["H01020_T_4_2_4"].S = "";
                }
                else
                {
                    // A single HTEKIY1 row with a nonzero C7 is enough to set "有". An empty table,
                    // or one where every row has C7 equal to 0, sets "無".
                    if (D.T.Tables["HTEKIY1"].Select("C7 <> 0").Length > 0)
                    {
                        D["H01020_T_4_2_4"].S = "有";
                    }
                    else
                    {
                        D["H01020_T_4_2_4"].S = "無";
                    }
                }

            }
            catch (System.Exception e)
            {
                throw e;
            }
		}
	}
}
