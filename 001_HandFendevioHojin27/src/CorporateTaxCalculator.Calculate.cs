/*
 * Computes the amounts in each row of table C060001 in one ordered pass per row, mixing
 * return-wide values taken from D with the row's own columns. Before the loop, the shared amounts,
 * the KIJUN and ZOUKEN flags, the class ZEIKB and the return kind SHINKBN are read once, so every
 * row sees the same inputs. Inside the loop, the row's C1 code (BB6) picks rates and step amounts.
 * The bases are built from C11 to C14, and the taxes and prorations follow. The results are then
 * spread across the three tax lines and the checked blocks at the end. Many later steps read
 * columns written earlier in the same row, so the statement order is part of the calculation.
 */
namespace Hand.Fendevio.Hojin27  {
using System ;
using System.Data ;
using Hand.Fendevio.Lambda ;

public partial class  CorporateTaxCalculator : ICalculate
{
	/// <summary>
	/// Runs over every row of table C060001 and fills the return fields in a fixed order, because
	/// later fields read values written earlier in the same row. Each field is written only when
	/// Utility.DataFieldInputCheck passes for it. A field that fails the check keeps its stored
	/// value, and every later step that reads it uses that stored value. A few fields (A_C721, C44,
	/// C86, C118–C120, C145, C168, C605–C620, C701–C703, C710–C713, C715–C720) are written without
	/// that check.
	/// </summary>
	public void Calculate(DataManager D,System.EventArgs eventArgs_)
	{
		try {
            #region データテーブルプロパティ
			DataRow _cdr;
            int _RowCnt = 0;

			// BB06_9 (CKYOTU_T_1_1_7) is used three ways. It is copied into C26. When KIJUN5 is
			// off, it becomes the whole split base C46 or C49 for a BB6 48 or 49 row with a
			// nonzero C11 or C12. As BB16_5, it is compared with BB13 to choose the higher C28,
			// C47 and C50 rates.
			decimal BB06_9 = D["CKYOTU_T_1_1_7"].C;
			// BB16_13 (CKYOTU_T_8_1_6) is the amount behind the C39 and C206 step tables, and it
			// is the size test for BB6 6 and 8 in C28. Example: BB16_13 = 150,000,000 falls in the
			// band above 100,000,000, so the default table gives 130,000 for both C39 and C206.
			decimal BB16_13 = D["CKYOTU_T_8_1_6"].C;
			// MRT4_2 (K01000_T_3_1_1) scales BB13R to the period and scales every KISOYEN ceiling.
			// It also divides C202, C221–C223 and C258, and each of these tests it for zero before
			// dividing. C702 reads the same field. With MRT4_2 at 0, every KISOYEN ceiling becomes
			// 0, so any positive KISOYEN passes it.
			decimal MRT4_2 = D["K01000_T_3_1_1"].C;
			decimal MRT5_5 = D["H05010_T_3_5_5"].C;//所得金額
			// MRT5_1 (H05010_T_3_5_1) is tested against the 100,000,000 to 300,000,000 ceilings in
			// C28, C47 and C50. It is also the field RD6 falls back to when no CKYOTU_T_7_1 date
			// applies.
			decimal MRT5_1 = D["H05010_T_3_5_1"].C;
			// KISO2 multiplies the row's C11 (for C27 and C46) or C12 (for C49), and only when
			// KIJUN5 holds.
			decimal KISO2 = D["CKKISO_T_2_1_2"].C;
			// KISO3 goes into C65 as it is. Its rounded form, KISOYEN, feeds every size test of
			// C93–C98, C150 and C704–C709.
			decimal KISO3 = D["CKKISO_T_3_1_1"].C;
			// KISOYEN is KISO3 rounded down at digit position 3. It is compared with thresholds
			// such as 40000000*MRT4_2/12. Example: with MRT4_2=6 that threshold is 20,000,000.
			decimal KISOYEN = Utility.RoundDown(KISO3,3);
			// Each flag is true only for the exact text shown, so an empty or different value
			// counts as not applying. KIJUN5 switches the C27, C46 and C49 bases to KISO2 shares.
			// KIJUN6, KIJUN7 and KIJUN9 choose the prorated branch for the C66–C90 bases.
			bool KIJUN5 = (D["CKKISO_T_1_1_4"].S=="該当");
			bool KIJUN6 = (D["CKKISO_T_1_1_5"].S=="該当");
			bool KIJUN7 = (D["CKKISO_T_1_1_6"].S=="該当");
			bool KIJUN9 = (D["CKKISO_T_1_1_8"].S=="不一致");
			// ZOUKEN10 is true only for 有, and it matters only for a BB6 49 row. For such a row it
			// zeroes C39 and C206, and it makes C40 and C207 take amounts from D instead of
			// prorating.
			bool ZOUKEN10 = (D["CKKISO_T_5_1_1"].S=="有");
			JigyozeiKubun ZEIKB = JigyozeiKubun.その他の法人;
			if (D["CKYOTU_T_6_1_1"].S!=string.Empty) {
				// Enum.Parse throws when the text is not an exact JigyozeiKubun member name. An
				// empty field keeps その他の法人.
				ZEIKB = (JigyozeiKubun)System.Enum.Parse(typeof(JigyozeiKubun), D["CKYOTU_T_6_1_1"].S);
			}
			// SHINKBN is decoded once from the return code. 予決 zeroes C44, C118–C120 and C168, and
			// 確定 enables C59 and C60. Other steps test the raw code instead: 2 for A_C721 and
			// C721, 1 for C146, and 3 for C147 and C149.
			ShinkokuKubunCD SHINKBN = LambdaMainProperty.ShinkokuKubun(D["X_SHINKOKUKBNkubunCD"].I);
			#endregion
			#region 計算
			#region データセットループ
            // The row count is taken once before the loop, so the loop visits exactly the rows
            // present at the start and reads each one by index.
            _RowCnt = D.T.Tables["C060001"].Rows.Count;
            for (int i=0;i<_RowCnt;i++) {
                _cdr = D.T.Tables["C060001"].Rows[i];
                // Each row is edited between BeginEdit and EndEdit, so its field changes are
                // applied together when EndEdit runs.
                _cdr.BeginEdit();
                #endregion

				//年度判定フラグ
				if ((D["X_JIGYONENDOFROMyy"].I==27 && D["X_JIGYONENDOFROMmm"].I>=4) || (D["X_JIGYONENDOFROMyy"].I==28 || (D["X_JIGYONENDOFROMyy"].I==29 && D["X_JIGYONENDOFROMmm"].I<4))) {
					// Within the window, A_C721 becomes CALC only if it is currently FIXED and the
					// return code is not 2. An attribute of any other kind is left unchanged.
					// Return code 2 always gets FIXED.
					if (D["X_SHINKOKUKBNkubunCD"].I!=2) {
						if ((FieldAttribute)_cdr["A_C721"]==FieldAttribute.FIXED) {
							_cdr["A_C721"] = FieldAttribute.CALC;
						}
					} else {
						_cdr["A_C721"] = FieldAttribute.FIXED;
					}
				} else {
					// Before year 27 month 4, or from year 29 month 4 onward, the attribute is
					// FIXED whatever the return code.
					_cdr["A_C721"] = FieldAttribute.FIXED;
				}
				// C26 holds the return-wide BB06_9 on every row whose check passes. When KIJUN5 is
				// off, both C29 and C613 read it.
				if (Utility.DataFieldInputCheck(_cdr,"C26")) {
					_cdr["C26"] = BB06_9;
				}
				// An empty C1 becomes 0, which the rate switches treat as the default case.
				// int.Parse throws on any other non-numeric text.
				int BB6 = int.Parse((_cdr["C1"].ToString()=="") ? "0" : _cdr["C1"].ToString());
				//法人税額の計算
				decimal BB13R = CalcHoujinzeiGaku(BB6,D);
				// BB13R is scaled by MRT4_2 twelfths; for example, MRT4_2=6 halves it. BB13 is
				// compared against BB16_5 to choose the higher rate pair.
				decimal BB13 = BB13R * MRT4_2 / 12;
				// BB16_5 is another name for BB06_9. The test BB16_5 > BB13 is the second trigger
				// for the higher rate pair. Example: BB13R = 8,000,000 with MRT4_2 = 12 leaves
				// BB13 at 8,000,000. So BB06_9 = 9,000,000 selects the higher pair even when the
				// size test on MRT5_1 fails.
				decimal BB16_5 = BB06_9;
				// C28 is replaced only when its check passes. C29 multiplies by whatever C28 then
				// holds, so a kept rate still drives the tax.
				if (Utility.DataFieldInputCheck(_cdr,"C28")) {
					// Each case compares a different amount with a different ceiling. Codes 6 and
					// 8 compare BB16_13 with 100,000,000, and the other codes compare MRT5_1 with
					// 100,000,000 to 300,000,000. Example: BB6 14 with MRT5_1 = 150,000,000, and
					// BB16_5 not above BB13, stays on the lower pair, 3.2 or 5.0.
					switch (BB6) {
						case 6 :
						case 8 :
							// Each rate pair is chosen by K01000_T_2_1_12. Value 1 selects the
							// first number of the pair; any other value selects the second.
							if (BB16_13 > 100000000 || BB16_5 > BB13) {
								// Example: K01000_T_2_1_12 = 1 gives 4.0, while 0 or 2 gives 5.8.
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 4.0M : 5.8M);
							} else {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 3.2M : 5.0M);
							}
							break;
						case 14 :
							if (MRT5_1 > 200000000 || BB16_5 > BB13) {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 4.0M : 5.8M);
							} else {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 3.2M : 5.0M);
							}
							break;
						// BB6 19 tests only MRT5_1, and the BB16_5 > BB13 comparison does not
						// apply.
						case 19 :
							if (MRT5_1 > 100000000) {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 4.0M : 5.8M);
							} else {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 3.2M : 5.0M);
							}
							break;
						// BB6 22 always gets the lower pair, whatever the amounts.
						case 22 :
							_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 3.2M : 5.0M);
							break;
						case 26 :
							if (MRT5_1 > 300000000 || BB16_5 > BB13) {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 4.0M : 5.8M);
							} else {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 3.2M : 5.0M);
							}
							break;
						// BB6 27 uses the default tests but a higher upper pair: 4.2 or 6.0
						// instead of 4.0 or 5.8.
						case 27 :
							if (MRT5_1 > 100000000 || BB16_5 > BB13) {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 4.2M : 6.0M);
							} else {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 3.2M : 5.0M);
							}
							break;
						case 34 :
							// For BB6 34 both conditions must hold, whereas the other cases need
							// only one.
							if (MRT5_1 > 20000000 && BB16_5 > BB13) {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 4.0M : 5.8M);
							} else {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 3.2M : 5.0M);
							}
							break;
						// BB6 48 and 49 get no C28 rate; they use the split rates C47 and C50
						// instead.
						case 48 :
						case 49 :
							_cdr["C28"] = 0;
							break;
						default :
							if (MRT5_1 > 100000000 || BB16_5 > BB13) {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 4.0M : 5.8M);
							} else {
								_cdr["C28"] = ((D["K01000_T_2_1_12"].I==1) ? 3.2M : 5.0M);
							}
							break;
					}
				}
				// C47 and C50 are split rates used only by BB6 48 and 49, and each uses the same
				// MRT5_1 and BB16_5 tests as the default C28 case. Every other code gets 0, so its
				// C48 and C51 products come out 0.
				if (Utility.DataFieldInputCheck(_cdr,"C47")) {
					switch (BB6) {
						case 48 :
						case 49 :
							if (MRT5_1 > 100000000 || BB16_5 > BB13) {
								_cdr["C47"] = ((D["K01000_T_2_1_12"].I==1) ? 16.3M : 20.7M);
							} else {
								_cdr["C47"] = ((D["K01000_T_2_1_12"].I==1) ? 12.9M : 17.3M);
							}
							break;
						default :
							_cdr["C47"] = 0.0M;
							break;
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C50")) {
					_cdr["C50"] = 0;
					switch (BB6) {
						case 48 :
						case 49 :
							if (MRT5_1 > 100000000 || BB16_5 > BB13) {
								_cdr["C50"] = ((D["K01000_T_2_1_12"].I==1) ? 4.2M : 6.0M);
							} else {
								_cdr["C50"] = ((D["K01000_T_2_1_12"].I==1) ? 3.2M : 5.0M);
							}
							break;
						default :
							_cdr["C50"] = 0.0M;
							break;
					}
				}
				// C46 pairs with C11, and C49 pairs with C12. Rows with any other code get 0 in
				// both.
				if (Utility.DataFieldInputCheck(_cdr,"C46")) {
					if (BB6==48 || BB6==49) {
						if (KIJUN5) {
							// With KIJUN5, the per-row amount is KISO2 times C11, rounded down at
							// digit position 3. Without it, the whole BB06_9 applies to any row
							// with a nonzero C11.
							_cdr["C46"] = Utility.RoundDown(KISO2 * (decimal)_cdr["C11"],3);
						} else {
							_cdr["C46"] = ((decimal)_cdr["C11"]!=0) ? BB06_9 : 0;
						}
					} else {
						_cdr["C46"] = 0;
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C48")) {
					// C48 = C46 × C47 / 100, rounded down to whole units. Example: C46 =
					// 10,000,000 at 16.3 gives 1,630,000.
					_cdr["C48"] = Utility.RoundDown((decimal)_cdr["C46"] * (decimal)_cdr["C47"] / 100,0);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C49")) {
					if (BB6==48 || BB6==49) {
						if (KIJUN5) {
							_cdr["C49"] = Utility.RoundDown(KISO2 * (decimal)_cdr["C12"],3);
						} else {
							_cdr["C49"] = ((decimal)_cdr["C12"]!=0) ? BB06_9 : 0;
						}
					} else {
						_cdr["C49"] = 0;
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C51")) {
					// C51 is the matching product for the C12 side, C49 × C50 / 100.
					_cdr["C51"] = Utility.RoundDown((decimal)_cdr["C49"] * (decimal)_cdr["C50"] / 100,0);
				}
				// C27 is nonzero only under KIJUN5. Without KIJUN5, C27 is 0 and C29 works from
				// C26 instead.
				if (Utility.DataFieldInputCheck(_cdr,"C27")) {
					if (KIJUN5) {
						if (BB6==48 || BB6==49) {
							// For BB6 48 and 49, C27 is the sum of the two split bases. This
							// relies on C46 and C49 being set above.
							_cdr["C27"] = (decimal)_cdr["C46"] + (decimal)_cdr["C49"];
						} else {
							// For codes other than 48 and 49 under KIJUN5, the base is KISO2 ×
							// C11, the same formula C46 uses for 48 and 49.
							_cdr["C27"] = Utility.RoundDown(KISO2 * (decimal)_cdr["C11"],3);
						}
					} else {
						_cdr["C27"] = 0;
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C29")) {
					if (BB6==48 || BB6==49) {
						// For BB6 48 and 49, C29 adds the two split taxes, which were already
						// rounded down to whole units. Other entities multiply the base by C28
						// without rounding.
						_cdr["C29"] = (decimal)_cdr["C48"] + (decimal)_cdr["C51"];
					} else {
						if (KIJUN5) {
							// No rounding is applied here, and C33 rounds after the credits are
							// taken off. Example: C27 = 5,000,000 at 5.8 gives 290,000.
							_cdr["C29"] = (decimal)_cdr["C27"] * (decimal)_cdr["C28"] / 100;
						} else {
							// A row whose C11 is 0 gets no tax here, even though its C26 holds the
							// full BB06_9.
							_cdr["C29"] = ((decimal)_cdr["C11"]!=0) ? (decimal)_cdr["C26"] * (decimal)_cdr["C28"] / 100 :0;
						}
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C52")) {
					// C52 is filled only when C3 is 1.
					_cdr["C52"] = ((int)_cdr["C3"]==1) ? D["C06440_T_1_3_5"].C :0;
				}
				if (Utility.DataFieldInputCheck(_cdr,"C53")) {
					// C53 is limited both by the tax left after C30 and C31 (floored at zero) and
					// by the available amount C52. C54 is the unused part of C52, and it feeds
					// C56, C60 and C146.
					_cdr["C53"] = Math.Min(Utility.NegativeToZero((decimal)_cdr["C29"] - (decimal)_cdr["C30"] - (decimal)_cdr["C31"]),(decimal)_cdr["C52"]);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C54")) {
					// When C53 was computed above, C54 cannot go negative, because C53 is at most
					// C52. A kept C53 larger than C52 would make C54 negative.
					_cdr["C54"] = (decimal)_cdr["C52"] - (decimal)_cdr["C53"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C56")) {
					// Example: C55 = 300 and C54 = 100 give 200. C36 then adds this back into C37.
					_cdr["C56"] = Utility.NegativeToZero((decimal)_cdr["C55"] - (decimal)_cdr["C54"]);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C32")) {
					// C32 mirrors C53, so a kept C53 flows into C32 and then into C33.
					_cdr["C32"] = (decimal)_cdr["C53"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C33")) {
					// C32 has just been set to C53, so C33 is net of it.
					_cdr["C33"] = Utility.RoundDown((decimal)_cdr["C29"] - (decimal)_cdr["C30"] - (decimal)_cdr["C31"] - (decimal)_cdr["C32"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C127")) {
					// C127 and C128 have no formula of their own. Passing the check clears them to
					// 0, so only a kept value reaches the C129 total and, through C34, reduces
					// C37.
					_cdr["C127"] = 0;
				} else {
					// When the check fails, the stored value is kept but rounded down at digit
					// position 2. The same pattern applies to C128, C34, C130, C131, C41 and
					// C133–C171.
					_cdr["C127"] = Utility.RoundDown((decimal)_cdr["C127"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C128")) {
					_cdr["C128"] = 0;
				} else {
					_cdr["C128"] = Utility.RoundDown((decimal)_cdr["C128"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C129")) {
					// C129 = C127 + C128, which C34 copies when its check passes.
					_cdr["C129"] = (decimal)_cdr["C127"] + (decimal)_cdr["C128"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C34")) {
					_cdr["C34"] = (decimal)_cdr["C129"];
				} else {
					_cdr["C34"] = Utility.RoundDown((decimal)_cdr["C34"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C36")) {
					// C36 takes the leftover C56, rounded down at digit position 2, and adds it
					// back into C37.
					_cdr["C36"] = Utility.RoundDown((decimal)_cdr["C56"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C37")) {
					// Example: C33 = 500,000, C34 = 0, C35 = 20,000 and C36 = 10,000 give a
					// workincome of 490,000 before rounding.
					decimal workincome = (decimal)_cdr["C33"] - (decimal)_cdr["C34"] - (decimal)_cdr["C35"] + (decimal)_cdr["C36"];
					// Only a positive amount is rounded. A negative C37 stays exact because C59
					// and the interim steps read its size.
					_cdr["C37"] = ((workincome>0) ? Utility.RoundDown(workincome,2) : workincome);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C38")) {
					// When C6 is 1, the month count comes straight from K01000_T_3_1_2 instead of
					// from the row dates.
					if ((int)_cdr["C6"]==1) {
						// This path also skips the C7 cap that applies to the counted months
						// below.
						_cdr["C38"] = D["K01000_T_3_1_2"].C;
					} else {
						// Counts whole months from start year/month (C15, C16) to end year/month
						// (C18, C19). Example: start 4 of year 27 and end 3 of year 28 gives
						// (28−27)*12+(3−4)=11.
						int gesu = ((int)_cdr["C18"] - (int)_cdr["C15"]) * 12 + ((int)_cdr["C19"] - (int)_cdr["C16"]);
						// When the start day C17 is 1 and the end date is the last day of its
						// month, the final month is counted. In the example above this raises 11
						// to 12.
						if ((int)_cdr["C17"]==1) {
							if (Utility.IsYMLastDay_Wareki((int)_cdr["C18"],(int)_cdr["C19"],(int)_cdr["C20"])) {
								gesu = gesu + 1;
							}
						}
						// When the start day is not 1, the end date is not a month end, and C17 is
						// more than one day past C20, one month is dropped.
						if ((int)_cdr["C17"]!=1) {
							// Example: a period from day 15 of month 4 in year 27 to day 10 of
							// month 3 in year 28 counts 11 months. The end is not a month end and
							// 15 > 10 + 1, so gesu becomes 10.
							if ((!Utility.IsYMLastDay_Wareki((int)_cdr["C18"],(int)_cdr["C19"],(int)_cdr["C20"])) && ((int)_cdr["C17"]>(int)_cdr["C20"]+1)) {
								gesu = gesu - 1;
							}
						}
						// A period shorter than a month counts as one month. A negative count from
						// reversed dates becomes zero.
						if (gesu==0) {
							gesu = 1;
						}
						if (gesu<0) {
							gesu = 0;
						}
						// The month count is used only while it does not exceed C7. Otherwise
						// the value entered in C7 is used.
						_cdr["C38"] = ((decimal)_cdr["C7"]>=gesu) ? (decimal)gesu :(decimal)_cdr["C7"];
					}
				}
				// DAISYU is BB16_13 under another name. The C206 table further down reads BB16_13
				// directly with the same bands.
				decimal DAISYU = BB16_13;
				// Every band test is a strict greater-than, so an amount exactly on a boundary
				// stays in the lower band. Example: DAISYU = 10,000,000 in the default case gives
				// 20,000, while 10,000,001 gives 50,000.
				if (Utility.DataFieldInputCheck(_cdr,"C39")) {
					switch (BB6) {
						case 27 :
							// The yearly amount steps on BB16_13 with thresholds above 10,000,000,
							// 100,000,000, 1,000,000,000 and 5,000,000,000. Each BB6 group uses
							// its own five amounts, BB6 16 adds a sixth step above 10,000,000,000,
							// and BB6 48 gets zero. C206 uses the same table.
							if (DAISYU > 5000000000) {
								// Example: BB6 27 with BB16_13 = 6,000,000,000 gives 1,600,000,
								// the highest step in any of these tables.
								_cdr["C39"] = (decimal)1600000;
							} else {
								if (DAISYU > 1000000000) {
									_cdr["C39"] = (decimal)1080000;
								} else {
									if (DAISYU > 100000000) {
										_cdr["C39"] = (decimal)260000;
									} else {
										if (DAISYU > 10000000) {
											_cdr["C39"] = (decimal)75000;
										} else {
											_cdr["C39"] = (decimal)20000;
										}
									}
								}
							}
							break;
						// BB6 39 gives 500 more than the default table at every step.
						case 39 :
							if (DAISYU > 5000000000) {
								_cdr["C39"] = (decimal)800500;
							} else {
								if (DAISYU > 1000000000) {
									_cdr["C39"] = (decimal)540500;
								} else {
									if (DAISYU > 100000000) {
										_cdr["C39"] = (decimal)130500;
									} else {
										if (DAISYU > 10000000) {
											_cdr["C39"] = (decimal)50500;
										} else {
											_cdr["C39"] = (decimal)20500;
										}
									}
								}
							}
							break;
						// These codes share one table, with steps from 21,000 up to 840,000.
						case 17 :
						case 19 :
						case 20 :
						case 22 :
						case 23 :
						case 29 :
						case 30 :
						case 31 :
						case 32 :
						case 33 :
						case 34 :
						case 35 :
						case 40 :
						case 41 :
						case 42 :
						case 43 :
						case 44 :
						case 45 :
						case 46 :
							if (DAISYU > 5000000000) {
								_cdr["C39"] = (decimal)840000;
							} else {
								if (DAISYU > 1000000000) {
									_cdr["C39"] = (decimal)567000;
								} else {
									if (DAISYU > 100000000) {
										_cdr["C39"] = (decimal)136500;
									} else {
										if (DAISYU > 10000000) {
											_cdr["C39"] = (decimal)52500;
										} else {
											_cdr["C39"] = (decimal)21000;
										}
									}
								}
							}
							break;
						case 48 :
							_cdr["C39"] = (decimal)0;
							break;
						case 3 :
						case 4 :
						case 6 :
						case 7 :
						case 8 :
						case 21 :
						case 24 :
						case 28 :
							if (DAISYU > 5000000000) {
								_cdr["C39"] = (decimal)880000;
							} else {
								if (DAISYU > 1000000000) {
									_cdr["C39"] = (decimal)594000;
								} else {
									if (DAISYU > 100000000) {
										_cdr["C39"] = (decimal)143000;
									} else {
										if (DAISYU > 10000000) {
											_cdr["C39"] = (decimal)55000;
										} else {
											_cdr["C39"] = (decimal)22000;
										}
									}
								}
							}
							break;
						case 25 :
							if (DAISYU > 5000000000) {
								_cdr["C39"] = (decimal)888000;
							} else {
								if (DAISYU > 1000000000) {
									_cdr["C39"] = (decimal)599400;
								} else {
									if (DAISYU > 100000000) {
										_cdr["C39"] = (decimal)144300;
									} else {
										if (DAISYU > 10000000) {
											_cdr["C39"] = (decimal)55500;
										} else {
											_cdr["C39"] = (decimal)22200;
										}
									}
								}
							}
							break;
						case 9 :
						case 10 :
						case 38 :
							if (DAISYU > 5000000000) {
								_cdr["C39"] = (decimal)856000;
							} else {
								if (DAISYU > 1000000000) {
									_cdr["C39"] = (decimal)577800;
								} else {
									if (DAISYU > 100000000) {
										_cdr["C39"] = (decimal)139100;
									} else {
										if (DAISYU > 10000000) {
											_cdr["C39"] = (decimal)53500;
										} else {
											_cdr["C39"] = (decimal)21400;
										}
									}
								}
							}
							break;
						case 5 :
							if (DAISYU > 5000000000) {
								_cdr["C39"] = (decimal)864000;
							} else {
								if (DAISYU > 1000000000) {
									_cdr["C39"] = (decimal)583200;
								} else {
									if (DAISYU > 100000000) {
										_cdr["C39"] = (decimal)140400;
									} else {
										if (DAISYU > 10000000) {
											_cdr["C39"] = (decimal)54000;
										} else {
											_cdr["C39"] = (decimal)21600;
										}
									}
								}
							}
							break;
						// BB6 16 is the only table with a step above 10,000,000,000. Below that
						// step it matches the 840,000 table, except that the band above
						// 5,000,000,000 is 860,000.
						case 16 :
							if (DAISYU > 10000000000) {
								_cdr["C39"] = (decimal)880000;
							} else {
								if (DAISYU > 5000000000) {
									_cdr["C39"] = (decimal)860000;
								} else {
									if (DAISYU > 1000000000) {
										_cdr["C39"] = (decimal)567000;
									} else {
										if (DAISYU > 100000000) {
											_cdr["C39"] = (decimal)136500;
										} else {
											if (DAISYU > 10000000) {
												_cdr["C39"] = (decimal)52500;
											} else {
												_cdr["C39"] = (decimal)21000;
											}
										}
									}
								}
							}
							break;
						default :
							// In the default case, BB6 49 with ZOUKEN10 gets zero.
							if (BB6==49 && ZOUKEN10) {
								_cdr["C39"] = (decimal)0;
							} else {
								if (DAISYU > 5000000000) {
									_cdr["C39"] = (decimal)800000;
								} else {
									if (DAISYU > 1000000000) {
										_cdr["C39"] = (decimal)540000;
									} else {
										if (DAISYU > 100000000) {
											_cdr["C39"] = (decimal)130000;
										} else {
											if (DAISYU > 10000000) {
												_cdr["C39"] = (decimal)50000;
											} else {
												_cdr["C39"] = (decimal)20000;
											}
										}
									}
								}
							}
							break;
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C40")) {
					if ((BB6!=48 && BB6!=49) || (BB6==49 && !ZOUKEN10)) {
						// Prorates the yearly amount C39 by the months in C38. Example: 130,000 ×
						// 6 / 12 = 65,000. BB6 48, and BB6 49 when ZOUKEN10 holds, take their
						// amount from C06430_T_5_8_6 instead.
						_cdr["C40"] = Utility.RoundDown((decimal)_cdr["C39"] * System.Convert.ToDecimal(_cdr["C38"])/12,2);
					} else {
						// The amount from C06430_T_5_8_6 is used as it is, with no proration by
						// C38.
						_cdr["C40"] = D["C06430_T_5_8_6"].C;
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C130")) {
					_cdr["C130"] = 0;
				} else {
					_cdr["C130"] = Utility.RoundDown((decimal)_cdr["C130"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C131")) {
					_cdr["C131"] = 0;
				} else {
					_cdr["C131"] = Utility.RoundDown((decimal)_cdr["C131"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C132")) {
					// C132 = C130 + C131. C41 copies it, and C42 takes it off C40.
					_cdr["C132"] = (decimal)_cdr["C130"] + (decimal)_cdr["C131"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C41")) {
					_cdr["C41"] = (decimal)_cdr["C132"];
				} else {
					_cdr["C41"] = Utility.RoundDown((decimal)_cdr["C41"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C42")) {
					// Example: C40 = 65,000 and C41 = 70,000 give −5,000, which stays as it is in
					// C42.
					decimal workincome = (decimal)_cdr["C40"] - (decimal)_cdr["C41"];
					// A positive balance is rounded; a negative one is kept exactly for C59.
					_cdr["C42"] = ((workincome>0) ? Utility.RoundDown(workincome,2) : workincome);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C43")) {
					// Only the positive parts of C37 and C42 are added into C43. Their negative
					// parts go to C59 instead.
					_cdr["C43"] = (((decimal)_cdr["C37"]>0) ? (decimal)_cdr["C37"] : 0) + (((decimal)_cdr["C42"]>0) ? (decimal)_cdr["C42"] : 0);
				}
				// For ShinkokuKubunCD.予決, C44 is zeroed whatever the check says, so C45 equals
				// C43.
				if (SHINKBN==ShinkokuKubunCD.予決) {
					_cdr["C44"] = 0;
				}
				if (Utility.DataFieldInputCheck(_cdr,"C45")) {
					_cdr["C45"] = (decimal)_cdr["C43"] - (decimal)_cdr["C44"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C65")) {
					// C65 carries KISO3 unrounded, while the size tests use KISOYEN instead.
					_cdr["C65"] = KISO3;
				}
				// The check for each of the six first-set bases is taken once here, before any
				// branch writes, and the branches below use these cached results.
				bool C661 = Utility.DataFieldInputCheck(_cdr,"C66");
				bool C701 = Utility.DataFieldInputCheck(_cdr,"C70");
				bool C741 = Utility.DataFieldInputCheck(_cdr,"C74");
				bool C791 = Utility.DataFieldInputCheck(_cdr,"C79");
				bool C841 = Utility.DataFieldInputCheck(_cdr,"C84");
				bool C891 = Utility.DataFieldInputCheck(_cdr,"C89");
				// When CKYOTU_T_3_1_2 is zero, the first six bases are prorated by C13 if KIJUN6,
				// KIJUN7 or KIJUN9 holds. Otherwise, any row with C13 or C14 nonzero receives the
				// full amounts. Otherwise, only KIJUN6 prorates, and a row with C13 nonzero gets
				// the full amounts.
				if (D["CKYOTU_T_3_1_2"].C == 0) {
					if (KIJUN6 || KIJUN7 || KIJUN9) {
						if (C661) {
							// Each base is a return-wide CKKISO_T_4_1 amount times the row's C13,
							// rounded down at digit position 3. Example: 10,000,000 × 0.25 gives
							// 2,500,000 before rounding. The six amounts are the odd-numbered
							// fields 1 to 11.
							_cdr["C66"] = Utility.RoundDown(D["CKKISO_T_4_1_1"].C * (decimal)_cdr["C13"],3);
						}
						if (C701) {
							_cdr["C70"] = Utility.RoundDown(D["CKKISO_T_4_1_3"].C * (decimal)_cdr["C13"],3);
						}
						if (C741) {
							_cdr["C74"] = Utility.RoundDown(D["CKKISO_T_4_1_5"].C * (decimal)_cdr["C13"],3);
						}
						if (C791) {
							_cdr["C79"] = Utility.RoundDown(D["CKKISO_T_4_1_7"].C * (decimal)_cdr["C13"],3);
						}
						if (C841) {
							_cdr["C84"] = Utility.RoundDown(D["CKKISO_T_4_1_9"].C * (decimal)_cdr["C13"],3);
						}
						if (C891) {
							_cdr["C89"] = Utility.RoundDown(D["CKKISO_T_4_1_11"].C * (decimal)_cdr["C13"],3);
						}
					} else {
						// A row takes part when either C13 or C14 is nonzero. It then receives the
						// whole CKKISO_T_3_1 amounts rather than a share.
						if ((decimal)_cdr["C13"]!=0 || (decimal)_cdr["C14"]!=0) {
							if (C661) {
								// This branch reads CKKISO_T_3_1_3 and CKKISO_T_3_1_5 to
								// CKKISO_T_3_1_9, not the CKKISO_T_4_1 fields of the prorated
								// branch.
								_cdr["C66"] = D["CKKISO_T_3_1_3"].C;
							}
							if (C701) {
								_cdr["C70"] = D["CKKISO_T_3_1_5"].C;
							}
							if (C741) {
								_cdr["C74"] = D["CKKISO_T_3_1_6"].C;
							}
							if (C791) {
								_cdr["C79"] = D["CKKISO_T_3_1_7"].C;
							}
							if (C841) {
								_cdr["C84"] = D["CKKISO_T_3_1_8"].C;
							}
							if (C891) {
								_cdr["C89"] = D["CKKISO_T_3_1_9"].C;
							}
						} else {
							// A row with both C13 and C14 at 0 gets 0 in every base whose check
							// passes.
							if (C661) {
								_cdr["C66"] = 0;
							}
							if (C701) {
								_cdr["C70"] = 0;
							}
							if (C741) {
								_cdr["C74"] = 0;
							}
							if (C791) {
								_cdr["C79"] = 0;
							}
							if (C841) {
								_cdr["C84"] = 0;
							}
							if (C891) {
								_cdr["C89"] = 0;
							}
						}
					}
				} else {
					if (KIJUN6) {
						if (C661) {
							_cdr["C66"] = Utility.RoundDown(D["CKKISO_T_4_1_1"].C * (decimal)_cdr["C13"],3);
						}
						if (C701) {
							_cdr["C70"] = Utility.RoundDown(D["CKKISO_T_4_1_3"].C * (decimal)_cdr["C13"],3);
						}
						if (C741) {
							_cdr["C74"] = Utility.RoundDown(D["CKKISO_T_4_1_5"].C * (decimal)_cdr["C13"],3);
						}
						if (C791) {
							_cdr["C79"] = Utility.RoundDown(D["CKKISO_T_4_1_7"].C * (decimal)_cdr["C13"],3);
						}
						if (C841) {
							_cdr["C84"] = Utility.RoundDown(D["CKKISO_T_4_1_9"].C * (decimal)_cdr["C13"],3);
						}
						if (C891) {
							_cdr["C89"] = Utility.RoundDown(D["CKKISO_T_4_1_11"].C * (decimal)_cdr["C13"],3);
						}
					} else {
						// Only C13 decides here, because in this branch the second set is always
						// written as 0.
						if ((decimal)_cdr["C13"]!=0) {
							if (C661) {
								_cdr["C66"] = D["CKKISO_T_3_1_3"].C;
							}
							if (C701) {
								_cdr["C70"] = D["CKKISO_T_3_1_5"].C;
							}
							if (C741) {
								_cdr["C74"] = D["CKKISO_T_3_1_6"].C;
							}
							if (C791) {
								_cdr["C79"] = D["CKKISO_T_3_1_7"].C;
							}
							if (C841) {
								_cdr["C84"] = D["CKKISO_T_3_1_8"].C;
							}
							if (C891) {
								_cdr["C89"] = D["CKKISO_T_3_1_9"].C;
							}
						} else {
							if (C661) {
								_cdr["C66"] = 0;
							}
							if (C701) {
								_cdr["C70"] = 0;
							}
							if (C741) {
								_cdr["C74"] = 0;
							}
							if (C791) {
								_cdr["C79"] = 0;
							}
							if (C841) {
								_cdr["C84"] = 0;
							}
							if (C891) {
								_cdr["C89"] = 0;
							}
						}
					}
				}
				// The second set's check results are cached the same way before its branches run.
				bool C671 = Utility.DataFieldInputCheck(_cdr,"C67");
				bool C711 = Utility.DataFieldInputCheck(_cdr,"C71");
				bool C751 = Utility.DataFieldInputCheck(_cdr,"C75");
				bool C801 = Utility.DataFieldInputCheck(_cdr,"C80");
				bool C851 = Utility.DataFieldInputCheck(_cdr,"C85");
				bool C901 = Utility.DataFieldInputCheck(_cdr,"C90");
				// The second set of bases is prorated by C14 only when CKYOTU_T_3_1_2 is zero and
				// one of KIJUN6, KIJUN7 or KIJUN9 holds. In every other case these fields are
				// zero.
				if (D["CKYOTU_T_3_1_2"].C==0) {
					if (KIJUN6 || KIJUN7 || KIJUN9) {
						if (C671) {
							// The second set uses the even-numbered CKKISO_T_4_1 fields (2 to 12)
							// and C14. The first set used the odd-numbered fields and C13.
							_cdr["C67"] = Utility.RoundDown(D["CKKISO_T_4_1_2"].C * (decimal)_cdr["C14"],3);
						}
						if (C711) {
							_cdr["C71"] = Utility.RoundDown(D["CKKISO_T_4_1_4"].C * (decimal)_cdr["C14"],3);
						}
						if (C751) {
							_cdr["C75"] = Utility.RoundDown(D["CKKISO_T_4_1_6"].C * (decimal)_cdr["C14"],3);
						}
						if (C801) {
							_cdr["C80"] = Utility.RoundDown(D["CKKISO_T_4_1_8"].C * (decimal)_cdr["C14"],3);
						}
						if (C851) {
							_cdr["C85"] = Utility.RoundDown(D["CKKISO_T_4_1_10"].C * (decimal)_cdr["C14"],3);
						}
						if (C901) {
							_cdr["C90"] = Utility.RoundDown(D["CKKISO_T_4_1_12"].C * (decimal)_cdr["C14"],3);
						}
					} else {
						// Without KIJUN6, KIJUN7 or KIJUN9, the second set is 0 even when C14 is
						// nonzero, because the first set above already received the full amounts.
						if (C671) {
							_cdr["C67"] = 0;
						}
						if (C711) {
							_cdr["C71"] = 0;
						}
						if (C751) {
							_cdr["C75"] = 0;
						}
						if (C801) {
							_cdr["C80"] = 0;
						}
						if (C851) {
							_cdr["C85"] = 0;
						}
						if (C901) {
							_cdr["C90"] = 0;
						}
					}
				} else {
					if (C671) {
						_cdr["C67"] = 0;
					}
					if (C711) {
						_cdr["C71"] = 0;
					}
					if (C751) {
						_cdr["C75"] = 0;
					}
					if (C801) {
						_cdr["C80"] = 0;
					}
					if (C851) {
						_cdr["C85"] = 0;
					}
					if (C901) {
						_cdr["C90"] = 0;
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C68")) {
					// The totals pair each first-set field with its second-set partner: C66 + C67,
					// C70 + C71, C74 + C75, C79 + C80, C84 + C85 and C89 + C90.
					_cdr["C68"] = (decimal)_cdr["C66"] + (decimal)_cdr["C67"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C69")) {
					// Subtracting the deduction C173 can make the base negative, so the result is
					// floored at zero. C68 keeps the unreduced total, which the C150 checks
					// compare against.
					_cdr["C69"] = Utility.NegativeToZero(Utility.RoundDown((decimal)_cdr["C68"] - (decimal)_cdr["C173"],3));
				}
				if (Utility.DataFieldInputCheck(_cdr,"C72")) {
					_cdr["C72"] = (decimal)_cdr["C70"] + (decimal)_cdr["C71"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C73")) {
					// C73 and C77 follow the C69 pattern, with deductions C174 and C175.
					_cdr["C73"] = Utility.NegativeToZero(Utility.RoundDown((decimal)_cdr["C72"] - (decimal)_cdr["C174"],3));
				}
				if (Utility.DataFieldInputCheck(_cdr,"C76")) {
					_cdr["C76"] = (decimal)_cdr["C74"] + (decimal)_cdr["C75"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C77")) {
					_cdr["C77"] = Utility.NegativeToZero(Utility.RoundDown((decimal)_cdr["C76"] - (decimal)_cdr["C175"],3));
				}
				if (Utility.DataFieldInputCheck(_cdr,"C179")) {
					// C179 adds the three unreduced totals, and C78 adds the three reduced bases.
					// When a deduction in C173–C175 makes these two differ, C150 is forced to 1
					// further down.
					_cdr["C179"] = (decimal)_cdr["C68"] + (decimal)_cdr["C72"] + (decimal)_cdr["C76"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C78")) {
					// Example: C69 = 3,000,000, C73 = 2,000,000 and C77 = 1,000,000 give C78 =
					// 6,000,000.
					_cdr["C78"] = (decimal)_cdr["C69"] + (decimal)_cdr["C73"] + (decimal)_cdr["C77"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C81")) {
					_cdr["C81"] = (decimal)_cdr["C79"] + (decimal)_cdr["C80"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C82")) {
					// C82 uses deduction C176, and C87 and C92 below use C177 and C178.
					_cdr["C82"] = Utility.NegativeToZero(Utility.RoundDown((decimal)_cdr["C81"] - (decimal)_cdr["C176"],3));
				}
				if (Utility.DataFieldInputCheck(_cdr,"C83")) {
					// C83 and C88 are filled only for 外形標準課税法人. All other classes get zero.
					_cdr["C83"] = (ZEIKB==JigyozeiKubun.外形標準課税法人) ? D["C06520_T_1_1_10"].C :0;
				}
				// C86 is always recomputed from C84 and C85, with no check.
				_cdr["C86"] = (decimal)_cdr["C84"] + (decimal)_cdr["C85"];
				if (Utility.DataFieldInputCheck(_cdr,"C87")) {
					// C87 is the base that C97 multiplies into C104 and C708 multiplies into C715.
					_cdr["C87"] = Utility.NegativeToZero(Utility.RoundDown((decimal)_cdr["C86"] - (decimal)_cdr["C177"],3));
				}
				if (Utility.DataFieldInputCheck(_cdr,"C88")) {
					_cdr["C88"] = (ZEIKB==JigyozeiKubun.外形標準課税法人) ? D["C06520_T_1_2_9"].C :0;
				}
				if (Utility.DataFieldInputCheck(_cdr,"C91")) {
					_cdr["C91"] = (decimal)_cdr["C89"] + (decimal)_cdr["C90"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C92")) {
					// C92 is the base that C98 multiplies into C105 and C709 multiplies into C716.
					_cdr["C92"] = Utility.NegativeToZero(Utility.RoundDown((decimal)_cdr["C91"] - (decimal)_cdr["C178"],3));
				}
				// C890 is the same sum that later feeds workKyouchukin7. The C150 switch yields 1
				// only where this base is positive.
				decimal C890 = (decimal)_cdr["C78"] + (decimal)_cdr["C82"];
				// C150 is cleared here and recomputed below, so the flag never carries over from
				// an earlier run when the check passes.
				if (Utility.DataFieldInputCheck(_cdr,"C150")) {
					_cdr["C150"] = 0;
				}
				int ukeiyyn = D["X_JIGYONENDOFROMyy"].I;
				string funy = ukeiyyn.ToString("D2");
				int ukeimm = D["X_JIGYONENDOFROMmm"].I;
				string funm = ukeimm.ToString("D2");
				int ukeidd = D["X_JIGYONENDOFROMdd"].I;
				string fund = ukeidd.ToString("D2");
				// Each date is built by joining two-digit year, month and day, so year 28, month
				// 4, day 1 becomes 280401. Comparing these numbers orders dates correctly only
				// when both use the same two-digit year scale. If every part is zero, the number
				// is 0.
				decimal RD5 = decimal.Parse(funy+funm+fund);
				// SHORD5 is built the same way, from CKYOTU_T_7_1_2 to CKYOTU_T_7_1_4.
				int shoyyn = D["CKYOTU_T_7_1_2"].I;
				string shoy = shoyyn.ToString("D2");
				int shomm = D["CKYOTU_T_7_1_3"].I;
				string shom = shomm.ToString("D2");
				int shodd = D["CKYOTU_T_7_1_4"].I;
				string shod = shodd.ToString("D2");
				decimal SHORD5 = decimal.Parse(shoy+shom+shod);
				// RD6 uses H05010_T_3_5_1 when no CKYOTU_T_7_1 date is given (SHORD5 is 0) or when
				// the period start is on or before that date. Otherwise it uses CKYOTU_T_7_1_5.
				decimal RD6 = ((SHORD5==0) || (RD5<=SHORD5)) ? D["H05010_T_3_5_1"].C : D["CKYOTU_T_7_1_5"].C;
				// C709 is the larger of two values, each rounded down at digit position 3. It is
				// read only by the BB6 26 threshold of C98 and the column C709.
				decimal C709 = Math.Max(Utility.RoundDown(D["C06520_T_2_4_2"].C + D["C06523_T_2_1_6"].C - D["C06523_T_2_1_4"].C,3),Utility.RoundDown(D["C06520_T_2_4_3"].C,3));
				// C93 to C98 and C150 are each chosen in the same order. First comes
				// K01000_T_2_1_12 (0 or not), then ZEIKB. For 外形標準課税法人, when the first field is
				// not 0, K01000_T_2_1_7 comes next. BB6 decides last.
				if (Utility.DataFieldInputCheck(_cdr,"C93")) {
					// K01000_T_2_1_12 at 0 selects the first rate family. Any other value, not
					// only 1, selects the second.
					if (D["K01000_T_2_1_12"].I==0) {
						// For その他の法人, each listed code has its own RD6 and KISOYEN ceilings, and
						// exceeding either one picks the higher rate. Example: BB6 4 with MRT4_2 =
						// 12 and KISOYEN = 45,000,000 exceeds 40,000,000, so C93 is 2.95 even when
						// RD6 is small.
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							switch (BB6) {
								case 4 :
									// The ceiling is computed in decimal because MRT4_2 is
									// decimal. So MRT4_2 = 5 gives 16,666,666.66… rather than a
									// truncated whole number.
									_cdr["C93"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 2.9500M : 2.7000M);
									break;
								case 14 :
									_cdr["C93"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 2.9430M : 2.7000M);
									break;
								case 22 :
									_cdr["C93"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 2.9500M : 2.7000M);
									break;
								case 23 :
									_cdr["C93"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 2.8500M : 2.7000M);
									break;
								case 26 :
									// BB6 26 has the highest RD6 ceiling, 300,000,000.
									_cdr["C93"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 2.9500M : 2.7000M);
									break;
								case 27 :
								case 28 :
									_cdr["C93"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 2.9500M : 2.7000M);
									break;
								case 48 :
								case 49 :
									_cdr["C93"] = ((RD6>100000000 || KISOYEN>25000000*MRT4_2 / 12) ? 2.9500M : 2.7000M);
									break;
								// Codes not listed get a flat 2.7 with no size test.
								default :
									_cdr["C93"] = 2.7000M;
									break;
							}
						} else {
							// 特別法人 and 特定の協同組合等 use the same numbers as その他の法人 for C93. The
							// exception is that codes 23, 27 and 48/49 test only KISOYEN and
							// ignore RD6.
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								switch (BB6) {
									case 4 :
										_cdr["C93"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 2.9500M : 2.7000M);
										break;
									case 14 :
										_cdr["C93"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 2.9430M : 2.7000M);
										break;
									case 22 :
										_cdr["C93"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 2.9500M : 2.7000M);
										break;
									case 23 :
										_cdr["C93"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 2.8500M : 2.7000M);
										break;
									case 26 :
										_cdr["C93"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 2.9500M : 2.7000M);
										break;
									case 27 :
										_cdr["C93"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 2.9500M : 2.7000M);
										break;
									case 28 :
										_cdr["C93"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 2.9500M : 2.7000M);
										break;
									case 48 :
									case 49 :
										_cdr["C93"] = ((KISOYEN>25000000*MRT4_2 / 12) ? 2.9500M : 2.7000M);
										break;
									default :
										_cdr["C93"] = 2.7000M;
										break;
								}
							} else {
								// For 外形標準課税法人, most codes get a flat rate, and only 14 and 26
								// keep a size test. If ZEIKB is none of the classes tested, C93 is
								// not written and keeps its stored value.
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									switch (BB6) {
										case 4 :
											_cdr["C93"] = 1.6900M;
											break;
										case 14 :
											_cdr["C93"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 1.6800M : 1.5000M);
											break;
										case 22 :
										case 27 :
										case 28 :
										case 48 :
										case 49 :
											_cdr["C93"] = 1.6900M;
											break;
										case 23 :
											_cdr["C93"] = 1.6140M;
											break;
										case 26 :
											_cdr["C93"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 1.6900M : 1.5000M);
											break;
										default :
											_cdr["C93"] = 1.5000M;
											break;
									}
								}
							}
						}
					} else {
						// The second family repeats the first with higher numbers. For example,
						// the default moves from 2.7 to 3.4.
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							switch (BB6) {
								case 4 :
									_cdr["C93"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.6500M : 3.4000M);
									break;
								case 14 :
									_cdr["C93"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.6380M : 3.4000M);
									break;
								case 22 :
									_cdr["C93"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 3.6500M : 3.4000M);
									break;
								case 23 :
									_cdr["C93"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 3.5500M : 3.4000M);
									break;
								case 26 :
									_cdr["C93"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.6500M : 3.4000M);
									break;
								case 27 :
								case 28 :
									_cdr["C93"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 3.6500M : 3.4000M);
									break;
								case 48 :
								case 49 :
									_cdr["C93"] = ((RD6>100000000 || KISOYEN>25000000*MRT4_2 / 12) ? 3.6500M : 3.4000M);
									break;
								default :
									_cdr["C93"] = 3.4000M;
									break;
							}
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								switch (BB6) {
									case 4 :
										_cdr["C93"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.6500M : 3.4000M);
										break;
									case 14 :
										_cdr["C93"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.6380M : 3.4000M);
										break;
									case 22 :
										_cdr["C93"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 3.6500M : 3.4000M);
										break;
									case 23 :
										_cdr["C93"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 3.5500M : 3.4000M);
										break;
									case 26 :
										_cdr["C93"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.6500M : 3.4000M);
										break;
									case 27 :
										_cdr["C93"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 3.6500M : 3.4000M);
										break;
									case 28 :
										_cdr["C93"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 3.6500M : 3.4000M);
										break;
									case 48 :
									case 49 :
										_cdr["C93"] = ((KISOYEN>25000000*MRT4_2 / 12) ? 3.6500M : 3.4000M);
										break;
									default :
										_cdr["C93"] = 3.4000M;
										break;
								}
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									// Here 外形標準課税法人 is split again. K01000_T_2_1_7 at 1 selects
									// the lower set (default 1.6), and any other value selects the
									// higher set (default 2.2).
									if (D["K01000_T_2_1_7"].I==1) {
										switch (BB6) {
											case 4 :
												_cdr["C93"] = 1.7550M;
												break;
											case 14 :
												_cdr["C93"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 1.7440M : 1.6000M);
												break;
											case 22 :
												// In the lower set, BB6 22 gets its own rate, 1.79,
												// instead of sharing 1.755 with codes 4, 27, 28, 48
												// and 49.
												_cdr["C93"] = 1.7900M;
												break;
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C93"] = 1.7550M;
												break;
											case 23 :
												_cdr["C93"] = 1.7140M;
												break;
											case 26 :
												_cdr["C93"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 1.7550M : 1.6000M);
												break;
											default :
												_cdr["C93"] = 1.6000M;
												break;
										}
									} else {
										switch (BB6) {
											case 4 :
												_cdr["C93"] = 2.3900M;
												break;
											case 14 :
												_cdr["C93"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 2.3760M : 2.2000M);
												break;
											case 22 :
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C93"] = 2.3900M;
												break;
											case 23 :
												_cdr["C93"] = 2.3140M;
												break;
											case 26 :
												_cdr["C93"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 2.3900M : 2.2000M);
												break;
											default :
												_cdr["C93"] = 2.2000M;
												break;
										}
									}
								}
							}
						}
					}
				}
				// C94 follows the C93 layout. Here, though, 特別法人 and 特定の協同組合等 have their own
				// numbers (3.6 and up) instead of sharing those of その他の法人 (4.0 and up).
				if (Utility.DataFieldInputCheck(_cdr,"C94")) {
					if (D["K01000_T_2_1_12"].I==0) {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							switch (BB6) {
								case 4 :
									_cdr["C94"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 4.3650M : 4.0000M);
									break;
								case 14 :
									_cdr["C94"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 4.3600M : 4.0000M);
									break;
								case 22 :
									_cdr["C94"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 4.3650M : 4.0000M);
									break;
								case 23 :
									_cdr["C94"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 4.2190M : 4.0000M);
									break;
								case 26 :
									_cdr["C94"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 4.3650M : 4.0000M);
									break;
								case 27 :
								case 28 :
									_cdr["C94"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 4.3650M : 4.0000M);
									break;
								case 48 :
								case 49 :
									_cdr["C94"] = ((RD6>100000000 || KISOYEN>25000000*MRT4_2 / 12) ? 4.3650M : 4.0000M);
									break;
								default :
									_cdr["C94"] = 4.0000M;
									break;
							}
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								switch (BB6) {
									case 4 :
										_cdr["C94"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									case 14 :
										_cdr["C94"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.9240M : 3.6000M);
										break;
									case 22 :
										_cdr["C94"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									case 23 :
										_cdr["C94"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 3.7980M : 3.6000M);
										break;
									case 26 :
										_cdr["C94"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									case 27 :
										_cdr["C94"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									case 28 :
										_cdr["C94"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									case 48 :
									case 49 :
										_cdr["C94"] = ((KISOYEN>25000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									default :
										_cdr["C94"] = 3.6000M;
										break;
								}
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									switch (BB6) {
										case 4 :
											_cdr["C94"] = 2.4750M;
											break;
										case 14 :
											_cdr["C94"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 2.4640M : 2.2000M);
											break;
										case 22 :
										case 27 :
										case 28 :
										case 48 :
										case 49 :
											_cdr["C94"] = 2.4750M;
											break;
										case 23 :
											_cdr["C94"] = 2.3650M;
											break;
										case 26 :
											_cdr["C94"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 2.4750M : 2.2000M);
											break;
										default :
											_cdr["C94"] = 2.2000M;
											break;
									}
								}
							}
						}
					} else {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							switch (BB6) {
								case 4 :
									_cdr["C94"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 5.4650M : 5.1000M);
									break;
								case 14 :
									_cdr["C94"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 5.4570M : 5.1000M);
									break;
								case 22 :
									_cdr["C94"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 5.4650M : 5.1000M);
									break;
								case 23 :
									_cdr["C94"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 5.3190M : 5.1000M);
									break;
								case 26 :
									_cdr["C94"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 5.4650M : 5.1000M);
									break;
								case 27 :
								case 28 :
									_cdr["C94"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 5.4650M : 5.1000M);
									break;
								case 48 :
								case 49 :
									_cdr["C94"] = ((RD6>100000000 || KISOYEN>25000000*MRT4_2 / 12) ? 5.4650M : 5.1000M);
									break;
								default :
									_cdr["C94"] = 5.1000M;
									break;
							}
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								switch (BB6) {
									case 4 :
										_cdr["C94"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									case 14 :
										_cdr["C94"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 4.9220M : 4.6000M);
										break;
									case 22 :
										_cdr["C94"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									case 23 :
										_cdr["C94"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 4.7980M : 4.6000M);
										break;
									case 26 :
										_cdr["C94"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									case 27 :
										_cdr["C94"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									case 28 :
										_cdr["C94"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									case 48 :
									case 49 :
										_cdr["C94"] = ((KISOYEN>25000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									default :
										_cdr["C94"] = 4.6000M;
										break;
								}
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									if (D["K01000_T_2_1_7"].I==1) {
										switch (BB6) {
											case 4 :
												_cdr["C94"] = 2.5300M;
												break;
											case 14 :
												_cdr["C94"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 2.5070M : 2.3000M);
												break;
											case 22 :
												_cdr["C94"] = 2.5750M;
												break;
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C94"] = 2.5300M;
												break;
											case 23 :
												_cdr["C94"] = 2.4650M;
												break;
											case 26 :
												_cdr["C94"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 2.5300M : 2.3000M);
												break;
											default :
												_cdr["C94"] = 2.3000M;
												break;
										}
									} else {
										switch (BB6) {
											case 4 :
												_cdr["C94"] = 3.4750M;
												break;
											case 14 :
												_cdr["C94"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.4560M : 3.2000M);
												break;
											case 22 :
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C94"] = 3.4750M;
												break;
											case 23 :
												_cdr["C94"] = 3.3650M;
												break;
											case 26 :
												_cdr["C94"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.4750M : 3.2000M);
												break;
											default :
												_cdr["C94"] = 3.2000M;
												break;
										}
									}
								}
							}
						}
					}
				}
				// C95 follows the same layout. The special-class branch is the one that differs,
				// with the fallbacks set up below.
				if (Utility.DataFieldInputCheck(_cdr,"C95")) {
					if (D["K01000_T_2_1_12"].I==0) {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							switch (BB6) {
								case 4 :
									_cdr["C95"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 5.7800M : 5.3000M);
									break;
								case 14 :
									_cdr["C95"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 5.7770M : 5.3000M);
									break;
								case 22 :
									_cdr["C95"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 5.7800M : 5.3000M);
									break;
								case 23 :
									_cdr["C95"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 5.5880M : 5.3000M);
									break;
								case 26 :
									_cdr["C95"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 5.7800M : 5.3000M);
									break;
								case 27 :
								case 28 :
									_cdr["C95"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 5.7800M : 5.3000M);
									break;
								case 48 :
								case 49 :
									_cdr["C95"] = ((RD6>100000000 || KISOYEN>25000000*MRT4_2 / 12) ? 5.7800M : 5.3000M);
									break;
								default :
									_cdr["C95"] = 5.3000M;
									break;
							}
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								// For 特別法人, C95 is always zero whatever the thresholds. 特定の協同組合等
								// falls back to kyuchukin8 below the threshold.
								decimal kyuchukin8 = ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :4.3000M;
								// Only the upper value depends on the code. Below each test, every
								// code, and the default too, falls back to kyuchukin8.
								switch (BB6) {
									case 4 :
										if (RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :4.6950M) );
										} else {
											_cdr["C95"] = kyuchukin8;
										}
										break;
									case 14 :
										if (RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :4.6870M) );
										} else {
											_cdr["C95"] = kyuchukin8;
										}
										break;
									case 22 :
										// For 特定の協同組合等, BB6 22 and 26 have an upper value of 4.3,
										// equal to kyuchukin8, so the result is 4.3 either way.
										if (RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :4.3000M) );
										} else {
											_cdr["C95"] = kyuchukin8;
										}
										break;
									case 23 :
										if (KISOYEN>50000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :4.5370M) );
										} else {
											_cdr["C95"] = kyuchukin8;
										}
										break;
									case 26 :
										if (RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :4.3000M) );
										} else {
											_cdr["C95"] = kyuchukin8;
										}
										break;
									case 27 :
										if (KISOYEN>50000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :4.6950M) );
										} else {
											_cdr["C95"] = kyuchukin8;
										}
										break;
									case 28 :
										if (RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :4.6950M) );
										} else {
											_cdr["C95"] = kyuchukin8;
										}
										break;
									case 48 :
									case 49 :
										if (KISOYEN>25000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :4.6950M) );
										} else {
											_cdr["C95"] = kyuchukin8;
										}
										break;
									default :
										_cdr["C95"] = kyuchukin8;
										break;
								}
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									switch (BB6) {
										case 4 :
											_cdr["C95"] = 3.2600M;
											break;
										case 14 :
											_cdr["C95"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.2480M : 2.9000M);
											break;
										case 22 :
										case 27 :
										case 28 :
										case 48 :
										case 49 :
											_cdr["C95"] = 3.2600M;
											break;
										case 23 :
											_cdr["C95"] = 3.1160M;
											break;
										case 26 :
											_cdr["C95"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.2600M : 2.9000M);
											break;
										default :
											_cdr["C95"] = 2.9000M;
											break;
									}
								}
							}
						}
					} else {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							switch (BB6) {
								case 4 :
									_cdr["C95"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 7.1800M : 6.7000M);
									break;
								case 14 :
									_cdr["C95"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 7.1690M : 6.7000M);
									break;
								case 22 :
									_cdr["C95"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 7.1800M : 6.7000M);
									break;
								case 23 :
									_cdr["C95"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 6.9880M : 6.7000M);
									break;
								case 26 :
									_cdr["C95"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 7.1800M : 6.7000M);
									break;
								case 27 :
								case 28 :
									_cdr["C95"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 7.1800M : 6.7000M);
									break;
								case 48 :
								case 49 :
									_cdr["C95"] = ((RD6>100000000 || KISOYEN>25000000*MRT4_2 / 12) ? 7.1800M : 6.7000M);
									break;
								default :
									_cdr["C95"] = 6.7000M;
									break;
							}
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								// kyuchukin9 plays the same part in the second family, with 5.5 in
								// place of 4.3. BB6 22 and 26 again match it.
								decimal kyuchukin9 = ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :5.5000M;
								switch (BB6) {
									case 4 :
										if (RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :5.8950M) );
										} else {
											_cdr["C95"] = kyuchukin9;
										}
										break;
									case 14 :
										if (RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :5.8850M) );
										} else {
											_cdr["C95"] = kyuchukin9;
										}
										break;
									case 22 :
										if (RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :5.5000M) );
										} else {
											_cdr["C95"] = kyuchukin9;
										}
										break;
									case 23 :
										if (KISOYEN>50000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :5.7370M) );
										} else {
											_cdr["C95"] = kyuchukin9;
										}
										break;
									case 26 :
										if (RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :5.5000M) );
										} else {
											_cdr["C95"] = kyuchukin9;
										}
										break;
									case 27 :
										if (KISOYEN>50000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :5.8950M) );
										} else {
											_cdr["C95"] = kyuchukin9;
										}
										break;
									case 28 :
										if (RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :5.8950M) );
										} else {
											_cdr["C95"] = kyuchukin9;
										}
										break;
									case 48 :
									case 49 :
										if (KISOYEN>25000000*MRT4_2 / 12) {
											_cdr["C95"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.00000M :5.8950M) );
										} else {
											_cdr["C95"] = kyuchukin9;
										}
										break;
									default :
										_cdr["C95"] = kyuchukin9;
										break;
								}
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									if (D["K01000_T_2_1_7"].I==1) {
										switch (BB6) {
											case 4 :
												_cdr["C95"] = 3.4000M;
												break;
											case 14 :
												_cdr["C95"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.3790M : 3.1000M);
												break;
											case 22 :
												_cdr["C95"] = 3.4600M;
												break;
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C95"] = 3.4000M;
												break;
											case 23 :
												_cdr["C95"] = 3.3160M;
												break;
											case 26 :
												_cdr["C95"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.4000M : 3.1000M);
												break;
											default :
												_cdr["C95"] = 3.1000M;
												break;
										}
									} else {
										switch (BB6) {
											case 4 :
												_cdr["C95"] = 4.6600M;
												break;
											case 14 :
												_cdr["C95"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 4.6440M : 4.3000M);
												break;
											case 22 :
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C95"] = 4.6600M;
												break;
											case 23 :
												_cdr["C95"] = 4.5160M;
												break;
											case 26 :
												_cdr["C95"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 4.6600M : 4.3000M);
												break;
											default :
												_cdr["C95"] = 4.3000M;
												break;
										}
									}
								}
							}
						}
					}
				}
				// C96 uses C95's numbers for その他の法人 and 外形標準課税法人. For the special classes it uses
				// C94's numbers, so 特別法人 does not get 0 here.
				if (Utility.DataFieldInputCheck(_cdr,"C96")) {
					if (D["K01000_T_2_1_12"].I==0) {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							switch (BB6) {
								case 4 :
									_cdr["C96"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 5.7800M : 5.3000M);
									break;
								case 14 :
									_cdr["C96"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 5.7770M : 5.3000M);
									break;
								case 22 :
									_cdr["C96"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 5.7800M : 5.3000M);
									break;
								case 23 :
									_cdr["C96"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 5.5880M : 5.3000M);
									break;
								case 26 :
									_cdr["C96"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 5.7800M : 5.3000M);
									break;
								case 27 :
								case 28 :
									_cdr["C96"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 5.7800M : 5.3000M);
									break;
								case 48 :
								case 49 :
									_cdr["C96"] = ((RD6>100000000 || KISOYEN>25000000*MRT4_2 / 12) ? 5.7800M : 5.3000M);
									break;
								default :
									_cdr["C96"] = 5.3000M;
									break;
							}
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								switch (BB6) {
									case 4 :
										_cdr["C96"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									case 14 :
										_cdr["C96"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.9240M : 3.6000M);
										break;
									case 22 :
										_cdr["C96"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									case 23 :
										_cdr["C96"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 3.7980M : 3.6000M);
										break;
									case 26 :
										_cdr["C96"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									case 27 :
										_cdr["C96"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									case 28 :
										_cdr["C96"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									case 48 :
									case 49 :
										_cdr["C96"] = ((KISOYEN>25000000*MRT4_2 / 12) ? 3.9300M : 3.6000M);
										break;
									default :
										_cdr["C96"] = 3.6000M;
										break;
								}
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									switch (BB6) {
										case 4 :
										case 22 :
										case 27 :
										case 28 :
										case 48 :
										case 49 :
											_cdr["C96"] = 3.2600M;
											break;
										case 14 :
											_cdr["C96"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.2480M : 2.9000M);
											break;
										case 23 :
											_cdr["C96"] = 3.1160M;
											break;
										case 26 :
											_cdr["C96"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.2600M : 2.9000M);
											break;
										default :
											_cdr["C96"] = 2.9000M;
											break;
									}
								}
							}
						}
					} else {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							switch (BB6) {
								case 4 :
									_cdr["C96"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 7.1800M : 6.7000M);
									break;
								case 14 :
									_cdr["C96"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 7.1690M : 6.7000M);
									break;
								case 22 :
									_cdr["C96"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 7.1800M : 6.7000M);
									break;
								case 23 :
									_cdr["C96"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 6.9880M : 6.7000M);
									break;
								case 26 :
									_cdr["C96"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 7.1800M : 6.7000M);
									break;
								case 27 :
								case 28 :
									_cdr["C96"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 7.1800M : 6.7000M);
									break;
								case 48 :
								case 49 :
									_cdr["C96"] = ((RD6>100000000 || KISOYEN>25000000*MRT4_2 / 12) ? 7.1800M : 6.7000M);
									break;
								default :
									_cdr["C96"] = 6.7000M;
									break;
							}
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								switch (BB6) {
									case 4 :
										_cdr["C96"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									case 14 :
										_cdr["C96"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 4.9220M : 4.6000M);
										break;
									case 22 :
										_cdr["C96"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									case 23 :
										_cdr["C96"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 4.7980M : 4.6000M);
										break;
									case 26 :
										_cdr["C96"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									case 27 :
										_cdr["C96"] = ((KISOYEN>50000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									case 28 :
										_cdr["C96"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									case 48 :
									case 49 :
										_cdr["C96"] = ((KISOYEN>25000000*MRT4_2 / 12) ? 4.9300M : 4.6000M);
										break;
									default :
										_cdr["C96"] = 4.6000M;
										break;
								}
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									if (D["K01000_T_2_1_7"].I==1) {
										switch (BB6) {
											case 4 :
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C96"] = 3.4000M;
												break;
											case 14 :
												_cdr["C96"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.3790M : 3.1000M);
												break;
											case 22 :
												_cdr["C96"] = 3.4600M;
												break;
											case 23 :
												_cdr["C96"] = 3.3160M;
												break;
											case 26 :
												_cdr["C96"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.4000M : 3.1000M);
												break;
											default :
												_cdr["C96"] = 3.1000M;
												break;
										}
									} else {
										switch (BB6) {
											case 4 :
											case 22 :
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C96"] = 4.6600M;
												break;
											case 14 :
												_cdr["C96"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 4.6440M : 4.3000M);
												break;
											case 23 :
												_cdr["C96"] = 4.5160M;
												break;
											case 26 :
												_cdr["C96"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 4.6600M : 4.3000M);
												break;
											default :
												_cdr["C96"] = 4.3000M;
												break;
										}
									}
								}
							}
						}
					}
				}
                // C97 and C98 are nonzero only for 外形標準課税法人. The other three classes get 0 in both
                // families.
                if (Utility.DataFieldInputCheck(_cdr,"C97")) {
					if (D["K01000_T_2_1_12"].I==0) {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							_cdr["C97"] = 0.0M;
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								_cdr["C97"] = 0.0M;
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									switch (BB6) {
										case 4 :
										case 22 :
										case 27 :
										case 28 :
										case 48 :
										case 49 :
											_cdr["C97"] = 0.5040M;
											break;
										case 14 :
											// For BB6 14, the size test moves C97 between 0.504
											// and 0.48.
											_cdr["C97"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 0.5040M : 0.4800M);
											break;
										case 23 :
											_cdr["C97"] = 0.4944M;
											break;
										case 26 :
											// For BB6 26, the C97 threshold compares
											// C06520_T_1_1_10, rounded down at digit position 3,
											// rather than KISOYEN.
											_cdr["C97"] = ((RD6>300000000 || Utility.RoundDown(D["C06520_T_1_1_10"].C,3)>140000000*MRT4_2 / 12) ? 0.5040M : 0.4800M);
											break;
										default :
											_cdr["C97"] = 0.4800M;
											break;
									}
								}
							}
						}
					} else {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							_cdr["C97"] = 0.0M;
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								_cdr["C97"] = 0.0M;
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									if (D["K01000_T_2_1_7"].I==1) {
										switch (BB6) {
											case 4 :
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C97"] = 0.7560M;
												break;
											case 22 :
												_cdr["C97"] = 0.7440M;
												break;
											case 14 :
												_cdr["C97"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 0.7560M : 0.7200M);
												break;
											case 23 :
												_cdr["C97"] = 0.7344M;
												break;
											case 26 :
												_cdr["C97"] = ((RD6>300000000 || Utility.RoundDown(D["C06520_T_1_1_10"].C,3)>140000000*MRT4_2 / 12) ? 0.7560M : 0.7200M);
												break;
											default :
												_cdr["C97"] = 0.7200M;
												break;
										}
									} else {
										switch (BB6) {
											case 4 :
											case 22 :
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C97"] = 0.5040M;
												break;
											case 14 :
												_cdr["C97"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 0.5040M : 0.4800M);
												break;
											case 23 :
												_cdr["C97"] = 0.4944M;
												break;
											case 26 :
												_cdr["C97"] = ((RD6>300000000 || Utility.RoundDown(D["C06520_T_1_1_10"].C,3)>140000000*MRT4_2 / 12) ? 0.5040M : 0.4800M);
												break;
											default :
												_cdr["C97"] = 0.4800M;
												break;
										}
									}
								}
							}
						}
					}
				}
				// C98's BB6 26 test compares the precomputed C709 maximum with 160,000,000, with
				// no MRT4_2 scaling.
				if (Utility.DataFieldInputCheck(_cdr,"C98")) {
					if (D["K01000_T_2_1_12"].I==0) {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							_cdr["C98"] = 0.0M;
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								_cdr["C98"] = 0.0M;
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									switch (BB6) {
										case 4 :
										case 22 :
										case 27 :
										case 28 :
										case 48 :
										case 49 :
											_cdr["C98"] = 0.2100M;
											break;
										case 14 :
											_cdr["C98"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 0.2100M : 0.2000M);
											break;
										case 23 :
											_cdr["C98"] = 0.2060M;
											break;
										case 26 :
											_cdr["C98"] = ((RD6>300000000 || C709>160000000) ? 0.2100M : 0.2000M);
											break;
										default :
											_cdr["C98"] = 0.2000M;
											break;
									}
								}
							}
						}
					} else {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							_cdr["C98"] = 0.0M;
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								_cdr["C98"] = 0.0M;
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									if (D["K01000_T_2_1_7"].I==1) {
										switch (BB6) {
											case 4 :
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C98"] = 0.3150M;
												break;
											case 22 :
												_cdr["C98"] = 0.3100M;
												break;
											case 14 :
												_cdr["C98"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 0.3150M : 0.3000M);
												break;
											case 23 :
												_cdr["C98"] = 0.3060M;
												break;
											case 26 :
												_cdr["C98"] = ((RD6>300000000 || C709>160000000) ? 0.3150M : 0.3000M);
												break;
											default :
												_cdr["C98"] = 0.3000M;
												break;
										}
									} else {
										switch (BB6) {
											case 4 :
											case 22 :
											case 27 :
											case 28 :
											case 48 :
											case 49 :
												_cdr["C98"] = 0.2100M;
												break;
											case 14 :
												_cdr["C98"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 0.2100M : 0.2000M);
												break;
											case 23 :
												_cdr["C98"] = 0.2060M;
												break;
											case 26 :
												// This branch repeats the C709 sum inline without
												// the Math.Max against C06520_T_2_4_3.
												_cdr["C98"] = ((RD6>300000000 || Utility.RoundDown(D["C06520_T_2_4_2"].C + D["C06523_T_2_1_6"].C - D["C06523_T_2_1_4"].C,3)>160000000) ? 0.2100M : 0.2000M);
												break;
											default :
												_cdr["C98"] = 0.2000M;
												break;
										}
									}
								}
							}
						}
					}
				}
				// The checked C150 is 1 only when the class's size test passes and C890 is
				// positive, and a failed size test or a zero base writes 0. Unlisted codes always
				// get 0 here, though the blocks below can still raise the flag.
				if (Utility.DataFieldInputCheck(_cdr,"C150")) {
					if (D["K01000_T_2_1_12"].I==0) {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							switch (BB6) {
								case 4 :
									// The nested conditional reads: size test passes ? (C890 > 0 ?
									// 1 : 0) : 0.
									_cdr["C150"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 14 :
									_cdr["C150"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 22 :
									_cdr["C150"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 23 :
									_cdr["C150"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 26 :
									_cdr["C150"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 27 :
								case 28 :
									_cdr["C150"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 48 :
								case 49 :
									_cdr["C150"] = ((RD6>100000000 || KISOYEN>25000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								default :
									_cdr["C150"] = 0;
									break;
							}
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								switch (BB6) {
									case 4 :
										_cdr["C150"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 14 :
										_cdr["C150"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 22 :
										_cdr["C150"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 23 :
										_cdr["C150"] = ((KISOYEN>50000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 26 :
										_cdr["C150"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 27 :
										_cdr["C150"] = ((KISOYEN>50000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 28 :
										_cdr["C150"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 48 :
									case 49 :
										_cdr["C150"] = ((KISOYEN>25000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									default :
										_cdr["C150"] = 0;
										break;
								}
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									switch (BB6) {
										case 4 :
										case 22 :
										case 27 :
										case 28 :
										case 48 :
										case 49 :
											// These 外形標準課税法人 codes have no size test, so a
											// positive C890 alone sets 1.
											_cdr["C150"] = ((C890>0) ? 1 : 0);
											break;
										case 14 :
											_cdr["C150"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
											break;
										case 23 :
											_cdr["C150"] = ((C890>0) ? 1 : 0);
											break;
										case 26 :
											_cdr["C150"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
											break;
										default :
											_cdr["C150"] = 0;
											break;
									}
								}
							}
						}
					} else {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							switch (BB6) {
								case 4 :
									_cdr["C150"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 14 :
									_cdr["C150"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 22 :
									_cdr["C150"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 23 :
									_cdr["C150"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 26 :
									_cdr["C150"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 27 :
								case 28 :
									_cdr["C150"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								case 48 :
								case 49 :
									_cdr["C150"] = ((RD6>100000000 || KISOYEN>25000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
									break;
								default :
									_cdr["C150"] = 0;
									break;
							}
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								switch (BB6) {
									case 4 :
										_cdr["C150"] = ((RD6>100000000 || KISOYEN>40000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 14 :
										_cdr["C150"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 22 :
										_cdr["C150"] = ((RD6>100000000 || KISOYEN>30000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 23 :
										_cdr["C150"] = ((KISOYEN>50000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 26 :
										_cdr["C150"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 27 :
										_cdr["C150"] = ((KISOYEN>50000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 28 :
										_cdr["C150"] = ((RD6>100000000 || KISOYEN>50000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									case 48 :
									case 49 :
										_cdr["C150"] = ((KISOYEN>25000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
										break;
									default :
										_cdr["C150"] = 0;
										break;
								}
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									switch (BB6) {
										case 4 :
										case 22 :
										case 27 :
										case 28 :
										case 48 :
										case 49 :
											_cdr["C150"] = ((C890>0) ? 1 : 0);
											break;
										case 14 :
											_cdr["C150"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
											break;
										case 23 :
											_cdr["C150"] = ((C890>0) ? 1 : 0);
											break;
										case 26 :
											_cdr["C150"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? (C890>0) ? 1 : 0 : 0);
											break;
										default :
											_cdr["C150"] = 0;
											break;
									}
								}
							}
						}
					}
				}
				// After the rate fields are filled, C150 is forced to 1 when C78+C82 is positive
				// and the rate in use differs from the standard rate for this class and period.
				// C93 is checked when CKYOTU_T_3_1_1 is 1, otherwise C96. This block compares the
				// raw text of CKYOTU_T_6_1_1, not ZEIKB. It must run after C93 and C96 are set and
				// after the checked C150 switch, because it can only raise C150 to 1.
				decimal workKyouchukin7 = (decimal)_cdr["C78"] + (decimal)_cdr["C82"];
				// workKyouchukin7 equals C890, since nothing in between writes C78 or C82.
				if (workKyouchukin7>0) {
					if (D["K01000_T_2_1_12"].I==0) {
						// Because the class text is compared directly, an empty CKYOTU_T_6_1_1
						// matches none of the branches and this rate check is skipped, even though
						// ZEIKB treats it as その他の法人.
						if (D["CKYOTU_T_6_1_1"].S=="その他の法人") {
							// CKYOTU_T_3_1_1 at 1 selects C93 for the comparison, and any other
							// value selects C96. Example: その他の法人 with C93 = 2.95 and a positive
							// base sets C150 to 1.
							if (D["CKYOTU_T_3_1_1"].I==1) {
								if ((decimal)_cdr["C93"] != 2.7000M) {
									_cdr["C150"] = 1;
								}
							} else {
								if ((decimal)_cdr["C96"] != 5.3000M) {
									_cdr["C150"] = 1;
								}
							}
						} else {
							if (D["CKYOTU_T_6_1_1"].S == "特別法人" || D["CKYOTU_T_6_1_1"].S == "特定の協同組合等") {
								if (D["CKYOTU_T_3_1_1"].I==1) {
									if ((decimal)_cdr["C93"] != 2.7000M) {
										_cdr["C150"] = 1;
									}
								} else {
									// For the special classes, C96 is compared with 3.6, not 5.3.
									if ((decimal)_cdr["C96"] != 3.6000M) {
										_cdr["C150"] = 1;
									}
								}
							} else {
								if (D["CKYOTU_T_6_1_1"].S=="外形標準課税法人") {
									if (D["CKYOTU_T_3_1_1"].I==1) {
										if ((decimal)_cdr["C93"] != 1.5000M) {
											_cdr["C150"] = 1;
										}
									} else {
										if ((decimal)_cdr["C96"] != 2.9000M) {
											_cdr["C150"] = 1;
										}
									}
								}
							}
						}
					} else {
						if (D["CKYOTU_T_6_1_1"].S=="その他の法人") {
							if (D["CKYOTU_T_3_1_1"].I==1) {
								if ((decimal)_cdr["C93"] != 3.4000M) {
									_cdr["C150"] = 1;
								}
							} else {
								if ((decimal)_cdr["C96"] != 6.7000M) {
									_cdr["C150"] = 1;
								}
							}
						} else {
							if (D["CKYOTU_T_6_1_1"].S == "特別法人" || D["CKYOTU_T_6_1_1"].S == "特定の協同組合等") {
								if (D["CKYOTU_T_3_1_1"].I==1) {
									if ((decimal)_cdr["C93"] != 3.4000M) {
										_cdr["C150"] = 1;
									}
								} else {
									if ((decimal)_cdr["C96"] != 4.6000M) {
										_cdr["C150"] = 1;
									}
								}
							} else {
								if (D["CKYOTU_T_6_1_1"].S=="外形標準課税法人") {
									// In the second family, 外形標準課税法人 is compared with the defaults
									// of whichever set K01000_T_2_1_7 selects: 1.6 or 3.1 when it
									// is 1, otherwise 2.2 or 4.3.
									if (D["K01000_T_2_1_7"].I==1) {
										if (D["CKYOTU_T_3_1_1"].I==1) {
											if ((decimal)_cdr["C93"] != 1.6000M) {
												_cdr["C150"] = 1;
											}
										} else {
											if ((decimal)_cdr["C96"] != 3.1000M) {
												_cdr["C150"] = 1;
											}
										}
									} else {
										if (D["CKYOTU_T_3_1_1"].I==1) {
											if ((decimal)_cdr["C93"] != 2.2000M) {
												_cdr["C150"] = 1;
											}
										} else {
											if ((decimal)_cdr["C96"] != 4.3000M) {
												_cdr["C150"] = 1;
											}
										}
									}
								}
							}
						}
					}
				}
				// C150 is also forced to 1 when a total differs from its reduced counterpart (C179
				// vs C78, or C81 vs C82). A nonzero deduction in C173–C176 can cause this.
				if ((decimal)_cdr["C179"] != (decimal)_cdr["C78"]) {
					_cdr["C150"] = 1;
				}
				// These last two checks run after every other C150 assignment, so they can
				// override a 0 written by the checked switch.
				if ((decimal)_cdr["C81"] != (decimal)_cdr["C82"]) {
					_cdr["C150"] = 1;
				}
				if (Utility.DataFieldInputCheck(_cdr,"C99")) {
					// Example: C69 = 3,000,000 at 2.95 gives 88,500 before rounding.
					_cdr["C99"] = Utility.RoundDown((decimal)_cdr["C69"] * (decimal)_cdr["C93"] / 100,2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C100")) {
					// C100 and C101 apply C94 and C95 to C73 and C77 in the same way.
					_cdr["C100"] = Utility.RoundDown((decimal)_cdr["C73"] * (decimal)_cdr["C94"] / 100,2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C101")) {
					_cdr["C101"] = Utility.RoundDown((decimal)_cdr["C77"] * (decimal)_cdr["C95"] / 100,2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C102")) {
					// C102 adds the three first-set taxes, and C106 adds C103, C104 and C105 to
					// it.
					_cdr["C102"] = (decimal)_cdr["C99"] + (decimal)_cdr["C100"] + (decimal)_cdr["C101"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C103")) {
					// C103 applies C96 to C82. C104 and C105 below apply C97 and C98 to C87 and
					// C92.
					_cdr["C103"] = Utility.RoundDown((decimal)_cdr["C82"] * (decimal)_cdr["C96"] / 100,2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C104")) {
					_cdr["C104"] = Utility.RoundDown((decimal)_cdr["C87"] * (decimal)_cdr["C97"] / 100,2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C105")) {
					_cdr["C105"] = Utility.RoundDown((decimal)_cdr["C92"] * (decimal)_cdr["C98"] / 100,2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C106")) {
					_cdr["C106"] = (decimal)_cdr["C102"] + (decimal)_cdr["C103"] + (decimal)_cdr["C104"] + (decimal)_cdr["C105"];
				}
				// C701 carries the amount from C06520_T_1_1_10 only inside the same start-date
				// window that sets A_C721 at the top of the row. Outside it C701 is zero, and
				// C702, C703, C719 and C720 all come out zero.
				if ((D["X_JIGYONENDOFROMyy"].I==27 && D["X_JIGYONENDOFROMmm"].I>=4) || (D["X_JIGYONENDOFROMyy"].I==28 || (D["X_JIGYONENDOFROMyy"].I==29 && D["X_JIGYONENDOFROMmm"].I<4))) {
					_cdr["C701"] = D["C06520_T_1_1_10"].C;
				} else {
					_cdr["C701"] = 0;
				}
				// C702 takes the month count only when there is an amount in C701.
				_cdr["C702"] = ((decimal)_cdr["C701"] != 0) ? D["K01000_T_3_1_1"].I :0;
				// Scales C701 to twelve months using the month count in C702. Example:
				// C701=60,000,000 and C702=6 give 120,000,000. The zero check on C702 prevents a
				// division by zero. C702 is itself zero whenever C701 is zero.
				_cdr["C703"] = ((int)_cdr["C702"] != 0) ? Utility.RoundDown((decimal)_cdr["C701"] * 12 / (int)_cdr["C702"],0) :0;
				if (Utility.DataFieldInputCheck(_cdr,"C704")) {
					// This window ends before year 28 month 4, unlike the one at the top of the
					// row. From year 28 month 4 onward the second rate set applies. Earlier dates
					// get zero.
					if ((D["X_JIGYONENDOFROMyy"].I==27 && D["X_JIGYONENDOFROMmm"].I>=4) || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I<4)) {
						// Only 外形標準課税法人 gets nonzero C704–C709, and every other class gets 0 in
						// both windows.
						if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
							switch (BB6) {
								case 4 :
								case 22 :
								case 27 :
								case 28 :
								case 48 :
								case 49 :
									// In the first window the rates match C93's higher 外形標準課税法人
									// set (default 2.2).
									_cdr["C704"] = 2.3900M;
									break;
								case 14 :
									_cdr["C704"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 2.3760M : 2.2000M);
									break;
								case 23 :
									_cdr["C704"] = 2.3140M;
									break;
								case 26 :
									_cdr["C704"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 2.3900M : 2.2000M);
									break;
								default :
									_cdr["C704"] = 2.2000M;
									break;
							}
						} else {
							_cdr["C704"] = 0.0000M;
						}
					} else {
						// The else branch needs its own date test, because start dates before year
						// 27 month 4 also land here and get 0.
						if (D["X_JIGYONENDOFROMyy"].I>28 || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I>=4)) {
							if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
								switch (BB6) {
									case 4 :
									case 27 :
									case 28 :
									case 48 :
									case 49 :
										// From year 28 month 4 the rates match C93's lower
										// 外形標準課税法人 set (default 1.6).
										_cdr["C704"] = 1.7550M;
										break;
									case 22 :
										_cdr["C704"] = 1.7900M;
										break;
									case 14 :
										_cdr["C704"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 1.7440M : 1.6000M);
										break;
									case 23 :
										_cdr["C704"] = 1.7140M;
										break;
									case 26 :
										_cdr["C704"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 1.7550M : 1.6000M);
										break;
									default :
										_cdr["C704"] = 1.6000M;
										break;
								}
							} else {
								_cdr["C704"] = 0.0000M;
							}
						} else {
							_cdr["C704"] = 0.0000M;
						}
					}
				}
				// C705 to C709 repeat C704's two windows, each with rate tables for its own base
				// line.
				if (Utility.DataFieldInputCheck(_cdr,"C705")) {
					if ((D["X_JIGYONENDOFROMyy"].I==27 && D["X_JIGYONENDOFROMmm"].I>=4) || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I<4)) {
						if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
							switch (BB6) {
								case 4 :
								case 22 :
								case 27 :
								case 28 :
								case 48 :
								case 49 :
									_cdr["C705"] = 3.4750M;
									break;
								case 14 :
									_cdr["C705"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.4560M : 3.2000M);
									break;
								case 23 :
									_cdr["C705"] = 3.3650M;
									break;
								case 26 :
									_cdr["C705"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.4750M : 3.2000M);
									break;
								default :
									_cdr["C705"] = 3.2000M;
									break;
							}
						} else {
							_cdr["C705"] = 0.0000M;
						}
					} else {
						if (D["X_JIGYONENDOFROMyy"].I>28 || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I>=4)) {
							if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
								switch (BB6) {
									case 4 :
									case 27 :
									case 28 :
									case 48 :
									case 49 :
										_cdr["C705"] = 2.5300M;
										break;
									case 22 :
										_cdr["C705"] = 2.5750M;
										break;
									case 14 :
										_cdr["C705"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 2.5070M : 2.3000M);
										break;
									case 23 :
										_cdr["C705"] = 2.4650M;
										break;
									case 26 :
										_cdr["C705"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 2.5300M : 2.3000M);
										break;
									default :
										_cdr["C705"] = 2.3000M;
										break;
								}
							} else {
								_cdr["C705"] = 0.0000M;
							}
						} else {
							_cdr["C705"] = 0.0000M;
						}
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C706")) {
					if ((D["X_JIGYONENDOFROMyy"].I==27 && D["X_JIGYONENDOFROMmm"].I>=4) || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I<4)) {
						if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
							switch (BB6) {
								case 4 :
								case 22 :
								case 27 :
								case 28 :
								case 48 :
								case 49 :
									_cdr["C706"] = 4.6600M;
									break;
								case 14 :
									_cdr["C706"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 4.6440M : 4.3000M);
									break;
								case 23 :
									_cdr["C706"] = 4.5160M;
									break;
								case 26 :
									_cdr["C706"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 4.6600M : 4.3000M);
									break;
								default :
									_cdr["C706"] = 4.3000M;
									break;
							}
						} else {
							_cdr["C706"] = 0.0000M;
						}
					} else {
						if (D["X_JIGYONENDOFROMyy"].I>28 || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I>=4)) {
							if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
								switch (BB6) {
									case 4 :
									case 27 :
									case 28 :
									case 48 :
									case 49 :
										_cdr["C706"] = 3.4000M;
										break;
									case 22 :
										_cdr["C706"] = 3.4600M;
										break;
									case 14 :
										_cdr["C706"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.3790M : 3.1000M);
										break;
									case 23 :
										_cdr["C706"] = 3.3160M;
										break;
									case 26 :
										_cdr["C706"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.4000M : 3.1000M);
										break;
									default :
										_cdr["C706"] = 3.1000M;
										break;
								}
							} else {
								_cdr["C706"] = 0.0000M;
							}
						} else {
							_cdr["C706"] = 0.0000M;
						}
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C707")) {
					if ((D["X_JIGYONENDOFROMyy"].I==27 && D["X_JIGYONENDOFROMmm"].I>=4) || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I<4)) {
						if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
							switch (BB6) {
								case 4 :
								case 22 :
								case 27 :
								case 28 :
								case 48 :
								case 49 :
									_cdr["C707"] = 4.6600M;
									break;
								case 14 :
									_cdr["C707"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 4.6440M : 4.3000M);
									break;
								case 23 :
									_cdr["C707"] = 4.5160M;
									break;
								case 26 :
									_cdr["C707"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 4.6600M : 4.3000M);
									break;
								default :
									_cdr["C707"] = 4.3000M;
									break;
							}
						} else {
							_cdr["C707"] = 0.0000M;
						}
					} else {
						if (D["X_JIGYONENDOFROMyy"].I>28 || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I>=4)) {
							if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
								switch (BB6) {
									case 4 :
									case 27 :
									case 28 :
									case 48 :
									case 49 :
										_cdr["C707"] = 3.4000M;
										break;
									case 22 :
										_cdr["C707"] = 3.4600M;
										break;
									case 14 :
										_cdr["C707"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 3.3790M : 3.1000M);
										break;
									case 23 :
										_cdr["C707"] = 3.3160M;
										break;
									case 26 :
										_cdr["C707"] = ((RD6>300000000 || KISOYEN>40000000*MRT4_2 / 12) ? 3.4000M : 3.1000M);
										break;
									default :
										_cdr["C707"] = 3.1000M;
										break;
								}
							} else {
								_cdr["C707"] = 0.0000M;
							}
						} else {
							_cdr["C707"] = 0.0000M;
						}
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C708")) {
					if ((D["X_JIGYONENDOFROMyy"].I==27 && D["X_JIGYONENDOFROMmm"].I>=4) || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I<4)) {
						if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
							switch (BB6) {
								case 4 :
								case 22 :
								case 27 :
								case 28 :
								case 48 :
								case 49 :
									_cdr["C708"] = 0.5040M;
									break;
								case 14 :
									_cdr["C708"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 0.5040M : 0.4800M);
									break;
								case 23 :
									_cdr["C708"] = 0.4944M;
									break;
								case 26 :
									_cdr["C708"] = ((RD6>300000000 || Utility.RoundDown(D["C06520_T_1_1_10"].C,3)>140000000*MRT4_2 / 12) ? 0.5040M : 0.4800M);
									break;
								default :
									_cdr["C708"] = 0.4800M;
									break;
							}
						} else {
							_cdr["C708"] = 0.0000M;
						}
					} else {
						if (D["X_JIGYONENDOFROMyy"].I>28 || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I>=4)) {
							if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
								switch (BB6) {
									case 4 :
									case 27 :
									case 28 :
									case 48 :
									case 49 :
										_cdr["C708"] = 0.7560M;
										break;
									case 22 :
										_cdr["C708"] = 0.7440M;
										break;
									case 14 :
										_cdr["C708"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 0.7560M : 0.7200M);
										break;
									case 23 :
										_cdr["C708"] = 0.7344M;
										break;
									case 26 :
										_cdr["C708"] = ((RD6>300000000 || Utility.RoundDown(D["C06520_T_1_1_10"].C,3)>140000000*MRT4_2 / 12) ? 0.7560M : 0.7200M);
										break;
									default :
										_cdr["C708"] = 0.7200M;
										break;
								}
							} else {
								_cdr["C708"] = 0.0000M;
							}
						} else {
							_cdr["C708"] = 0.0000M;
						}
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C709")) {
					if ((D["X_JIGYONENDOFROMyy"].I==27 && D["X_JIGYONENDOFROMmm"].I>=4) || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I<4)) {
						if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
							switch (BB6) {
								case 4 :
								case 22 :
								case 27 :
								case 28 :
								case 48 :
								case 49 :
									_cdr["C709"] = 0.2100M;
									break;
								case 14 :
									_cdr["C709"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 0.2100M : 0.2000M);
									break;
								case 23 :
									_cdr["C709"] = 0.2060M;
									break;
								case 26 :
									// The C709 on the right of this test is the local decimal
									// computed before the rate switches, not the row column being
									// written.
									_cdr["C709"] = ((RD6>300000000 || C709>160000000) ? 0.2100M : 0.2000M);
									break;
								default :
									_cdr["C709"] = 0.2000M;
									break;
							}
						} else {
							_cdr["C709"] = 0.0000M;
						}
					} else {
						if (D["X_JIGYONENDOFROMyy"].I>28 || (D["X_JIGYONENDOFROMyy"].I==28 && D["X_JIGYONENDOFROMmm"].I>=4)) {
							if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
								switch (BB6) {
									case 4 :
									case 27 :
									case 28 :
									case 48 :
									case 49 :
										_cdr["C709"] = 0.3150M;
										break;
									case 22 :
										_cdr["C709"] = 0.3100M;
										break;
									case 14 :
										_cdr["C709"] = ((RD6>200000000 || KISOYEN>150000000*MRT4_2 / 12) ? 0.3150M : 0.3000M);
										break;
									case 23 :
										_cdr["C709"] = 0.3060M;
										break;
									case 26 :
										_cdr["C709"] = ((RD6>300000000 || C709>160000000) ? 0.3150M : 0.3000M);
										break;
									default :
										_cdr["C709"] = 0.3000M;
										break;
								}
							} else {
								_cdr["C709"] = 0.0000M;
							}
						} else {
							_cdr["C709"] = 0.0000M;
						}
					}
				}
				// C710–C713 and C715–C717 are always recomputed, with no check. C714 alone honours
				// one.
				_cdr["C710"] = Utility.RoundDown((decimal)_cdr["C69"] * (decimal)_cdr["C704"] / 100,2);
				// Each product pairs a base with its C70x rate: C69 × C704, C73 × C705, C77 ×
				// C706, C82 × C707, C87 × C708 and C92 × C709.
				_cdr["C711"] = Utility.RoundDown((decimal)_cdr["C73"] * (decimal)_cdr["C705"] / 100,2);
				_cdr["C712"] = Utility.RoundDown((decimal)_cdr["C77"] * (decimal)_cdr["C706"] / 100,2);
				// C713 totals the first three, as C102 does for C99–C101.
				_cdr["C713"] = (decimal)_cdr["C710"] + (decimal)_cdr["C711"] + (decimal)_cdr["C712"];
				if (Utility.DataFieldInputCheck(_cdr,"C714")) {
					_cdr["C714"] = Utility.RoundDown((decimal)_cdr["C82"] * (decimal)_cdr["C707"] / 100,2);
				}
				_cdr["C715"] = Utility.RoundDown((decimal)_cdr["C87"] * (decimal)_cdr["C708"] / 100,2);
				_cdr["C716"] = Utility.RoundDown((decimal)_cdr["C92"] * (decimal)_cdr["C709"] / 100,2);
				// C717 mirrors C106, but at the C704–C709 rates.
				_cdr["C717"] = (decimal)_cdr["C713"] + (decimal)_cdr["C714"] + (decimal)_cdr["C715"] + (decimal)_cdr["C716"];
				// The class is tested by its text here, as in the C150 block, not by ZEIKB.
				if (D["CKYOTU_T_6_1_1"].S=="外形標準課税法人") {
					// C718 is the gap between the current tax C106 and the tax at the C704–C709
					// rates. It is filled only for 外形標準課税法人 inside the year 27 month 4 to year 29
					// month 3 window.
					if (D["X_JIGYONENDOFROMyy"].I==27 && D["X_JIGYONENDOFROMmm"].I>=4 || (D["X_JIGYONENDOFROMyy"].I==28 || D["X_JIGYONENDOFROMyy"].I==29 && D["X_JIGYONENDOFROMmm"].I<4)) {
						// && binds tighter than ||, so this unbracketed test reads the same as the
						// window at the top of the row: year 27 from month 4, all of year 28, and
						// year 29 before month 4.
						_cdr["C718"] = (decimal)_cdr["C106"] - (decimal)_cdr["C717"];
					} else {
						_cdr["C718"] = 0;
					}
				} else {
					_cdr["C718"] = 0;
				}
				// C719 is half of C718, rounded up at digit position 2. It applies only when C718
				// is positive and the annualised amount C703 is at most 3,000,000,000.
				_cdr["C719"] = ((decimal)_cdr["C718"]>0 && (decimal)_cdr["C703"]<=3000000000) ? Utility.RoundUp((decimal)_cdr["C718"] / 2,2) :0;
				// Between 3,000,000,000 and 4,000,000,000 the share tapers linearly. Example:
				// C703=3,500,000,000 gives (4,000,000,000−3,500,000,000)/2,000,000,000 = 0.25, so
				// C718=1,000 yields 250. At or above 4,000,000,000 both C719 and C720 are zero.
				_cdr["C720"] = ((decimal)_cdr["C718"]>0 && 3000000000<(decimal)_cdr["C703"] && (decimal)_cdr["C703"]<4000000000) ? Utility.RoundUp((decimal)_cdr["C718"] * ((decimal)4000000000-(decimal)_cdr["C703"]) / (decimal)2000000000,2) :0;
				// At most one of C719 and C720 is nonzero, because their C703 ranges do not
				// overlap.
				if (Utility.DataFieldInputCheck(_cdr,"C721")) {
					// For X_SHINKOKUKBNkubunCD 2, C721 is set to zero; this matches the FIXED
					// attribute set at the top of the row.
					_cdr["C721"] = (D["X_SHINKOKUKBNkubunCD"].I != 2) ? (decimal)_cdr["C719"] + (decimal)_cdr["C720"] :0;
				}
				if (Utility.DataFieldInputCheck(_cdr,"C133")) {
					// C133 and C134 follow the clear-or-keep pattern of C127, and C135 totals
					// them. C136–C141 and C170–C172 repeat the same pattern.
					_cdr["C133"] = 0;
				} else {
					_cdr["C133"] = Utility.RoundDown((decimal)_cdr["C133"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C134")) {
					_cdr["C134"] = 0;
				} else {
					_cdr["C134"] = Utility.RoundDown((decimal)_cdr["C134"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C135")) {
					_cdr["C135"] = (decimal)_cdr["C133"] + (decimal)_cdr["C134"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C136")) {
					_cdr["C136"] = 0;
				} else {
					_cdr["C136"] = Utility.RoundDown((decimal)_cdr["C136"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C137")) {
					_cdr["C137"] = 0;
				} else {
					_cdr["C137"] = Utility.RoundDown((decimal)_cdr["C137"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C138")) {
					_cdr["C138"] = (decimal)_cdr["C136"] + (decimal)_cdr["C137"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C139")) {
					_cdr["C139"] = 0;
				} else {
					_cdr["C139"] = Utility.RoundDown((decimal)_cdr["C139"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C140")) {
					_cdr["C140"] = 0;
				} else {
					_cdr["C140"] = Utility.RoundDown((decimal)_cdr["C140"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C141")) {
					_cdr["C141"] = (decimal)_cdr["C139"] + (decimal)_cdr["C140"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C170")) {
					_cdr["C170"] = 0;
				} else {
					_cdr["C170"] = Utility.RoundDown((decimal)_cdr["C170"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C171")) {
					_cdr["C171"] = 0;
				} else {
					_cdr["C171"] = Utility.RoundDown((decimal)_cdr["C171"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C172")) {
					_cdr["C172"] = (decimal)_cdr["C170"] + (decimal)_cdr["C171"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C142")) {
					// C142 sums the first column of each pair and C143 the second, and C144 totals
					// the pair sums. So C144 equals C142 + C143 when all three are computed.
					_cdr["C142"] = (decimal)_cdr["C133"] + (decimal)_cdr["C136"] + (decimal)_cdr["C139"] + (decimal)_cdr["C170"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C143")) {
					_cdr["C143"] = (decimal)_cdr["C134"] + (decimal)_cdr["C137"] + (decimal)_cdr["C140"] + (decimal)_cdr["C171"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C144")) {
					_cdr["C144"] = (decimal)_cdr["C135"] + (decimal)_cdr["C138"] + (decimal)_cdr["C141"] + (decimal)_cdr["C172"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C109")) {
					// C109 to C111 take the pair totals C135, C138 and C141 unless kept. C108 adds
					// them and is subtracted in the W06 test.
					_cdr["C109"] = (decimal)_cdr["C135"];
				} else {
					_cdr["C109"] = Utility.RoundDown((decimal)_cdr["C109"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C110")) {
					_cdr["C110"] = (decimal)_cdr["C138"];
				} else {
					_cdr["C110"] = Utility.RoundDown((decimal)_cdr["C110"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C111")) {
					_cdr["C111"] = (decimal)_cdr["C141"];
				} else {
					_cdr["C111"] = Utility.RoundDown((decimal)_cdr["C111"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C108")) {
					_cdr["C108"] = (decimal)_cdr["C109"] + (decimal)_cdr["C110"] + (decimal)_cdr["C111"];
				}
				// Applies C721 to C104 first and then to C105. W01 takes as much of C721 as C104
				// can absorb, and W02 takes what is left of C721, limited by C105. KEKKON is the
				// part of C104+C105 that C721 does not cover. Example: C104=100, C105=50, C721=120
				// gives W01=100, W02=20 and KEKKON=30. Reordering these lines changes which tax
				// line absorbs the amount.
				decimal W01 = Math.Min((decimal)_cdr["C104"],(decimal)_cdr["C721"]);
				decimal W02 = Math.Min((decimal)_cdr["C105"],(decimal)_cdr["C721"] - W01);
				// Example: C104 = 100, C105 = 50 and C721 = 200 give W01 = 100 and W02 = min(50,
				// 100) = 50, and KEKKON is floored at 0.
				decimal KEKKON = Utility.NegativeToZero((decimal)_cdr["C104"] + (decimal)_cdr["C105"] - (decimal)_cdr["C721"]);
				// Applies C107 in a fixed order: first to C102+C103 (W03), then to the rest of
				// C104 (W04), then to the rest of C105 (W05). Each later step uses only what the
				// earlier steps left of C107. W04 and W05 depend on W01 and W02, so those must be
				// computed first.
				decimal W03 = Math.Min((decimal)_cdr["C102"] + (decimal)_cdr["C103"],(decimal)_cdr["C107"]);
				decimal W04 = Math.Min((decimal)_cdr["C104"] - W01,(decimal)_cdr["C107"] - W03);
				// Example: C102 + C103 = 400 and C107 = 450 give W03 = 400. With C104 = 100 and
				// W01 = 0, W04 = min(100, 50) = 50, which leaves 0 for W05 when C105 − W02 is not
				// negative.
				decimal W05 = Math.Min((decimal)_cdr["C105"] - W02,(decimal)_cdr["C107"] - W03 - W04);
				decimal W06 = 0;
				decimal W07 = 0;
				decimal W08 = 0;
				decimal W09 = 0;
				// W06 to W09 stay zero unless the amount still due after C107 and C108 is
				// positive. W06 is capped by C112. It is then spread over the three lines in the
				// same order as above, and each share is limited by that line's remaining balance
				// (floored at zero).
				if ((decimal)_cdr["C102"] + (decimal)_cdr["C103"] + KEKKON - (decimal)_cdr["C107"] - (decimal)_cdr["C108"] > 0) {
					W06 = Math.Min((decimal)_cdr["C102"] + (decimal)_cdr["C103"] + KEKKON - (decimal)_cdr["C107"] - (decimal)_cdr["C108"],(decimal)_cdr["C112"]);
					// Example: C102 + C103 = 400, W03 = 0, C109 = 100 and W06 = 250 give W07 =
					// min(300, 250) = 250, which leaves nothing for W08 and W09.
					W07 = Math.Min(Utility.NegativeToZero((decimal)_cdr["C102"] + (decimal)_cdr["C103"] - W03 - (decimal)_cdr["C109"]),W06);
					W08 = Math.Min(Utility.NegativeToZero((decimal)_cdr["C104"] - W01 - W04 - (decimal)_cdr["C110"]),W06 - W07);
					W09 = Math.Min(Utility.NegativeToZero((decimal)_cdr["C105"] - W02 - W05 - (decimal)_cdr["C111"]),W06 - W07 - W08);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C114")) {
					// C114 to C116 are each line's balance after C721, the C107 shares, the
					// C109–C111 amounts and the W07–W09 shares. A negative balance is kept
					// unrounded.
					decimal workincome = (decimal)_cdr["C102"] + (decimal)_cdr["C103"] - W03 - (decimal)_cdr["C109"] - W07;
					_cdr["C114"] = ((workincome>0) ? Utility.RoundDown(workincome,2) : workincome);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C115")) {
					decimal workincome = (decimal)_cdr["C104"] - W01 - W04 - (decimal)_cdr["C110"] - W08;
					_cdr["C115"] = ((workincome>0) ? Utility.RoundDown(workincome,2) : workincome);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C116")) {
					decimal workincome = (decimal)_cdr["C105"] - W02 - W05 - (decimal)_cdr["C111"] - W09;
					_cdr["C116"] = ((workincome>0) ? Utility.RoundDown(workincome,2) : workincome);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C113")) {
					// C113 totals the three balances, and C59, C121 and C149 read it.
					_cdr["C113"] = (decimal)_cdr["C114"] + (decimal)_cdr["C115"] + (decimal)_cdr["C116"];
				}
				// For ShinkokuKubunCD.予決, C118–C120 and C168 are zeroed whatever the check says.
				if (SHINKBN==ShinkokuKubunCD.予決) {//【23年度改正対応】
					_cdr["C118"] = 0;
				}
				if (SHINKBN==ShinkokuKubunCD.予決) {//【23年度改正対応】
					_cdr["C119"] = 0;
				}
				if (SHINKBN==ShinkokuKubunCD.予決) {//【23年度改正対応】
					_cdr["C120"] = 0;
				}
				if (Utility.DataFieldInputCheck(_cdr,"C117")) {
					_cdr["C117"] = (decimal)_cdr["C118"] + (decimal)_cdr["C119"] + (decimal)_cdr["C120"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C121")) {
					// C121 to C124 subtract C117 to C120 line by line.
					_cdr["C121"] = (decimal)_cdr["C113"] - (decimal)_cdr["C117"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C122")) {
					_cdr["C122"] = (decimal)_cdr["C114"] - (decimal)_cdr["C118"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C123")) {
					_cdr["C123"] = (decimal)_cdr["C115"] - (decimal)_cdr["C119"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C124")) {
					_cdr["C124"] = (decimal)_cdr["C116"] - (decimal)_cdr["C120"];
				}
				// When C150 is 1, C151–C154 get the standard rates for the entity class, and
				// C155–C159 recompute the tax on the unreduced totals C68, C72, C76 and C81. When
				// C150 is 0, these rates are zero.
				if ((int)_cdr["C150"]==1) {
					// The standard rates here equal the defaults the C150 block compared against.
					// So C155–C159 show the tax at those rates on the unreduced totals.
					if (D["K01000_T_2_1_12"].I==0) {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							if (Utility.DataFieldInputCheck(_cdr,"C151")) {
								_cdr["C151"] = 2.7000M;
							}
							if (Utility.DataFieldInputCheck(_cdr,"C152")) {
								_cdr["C152"] = 4.0000M;
							}
							if (Utility.DataFieldInputCheck(_cdr,"C153")) {
								_cdr["C153"] = 5.3000M;
							}
							if (Utility.DataFieldInputCheck(_cdr,"C154")) {
								_cdr["C154"] = 5.3000M;
							}
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								if (Utility.DataFieldInputCheck(_cdr,"C151")) {
									_cdr["C151"] = 2.7000M;
								}
								if (Utility.DataFieldInputCheck(_cdr,"C152")) {
									_cdr["C152"] = 3.6000M;
								}
								if (Utility.DataFieldInputCheck(_cdr,"C153")) {
									// 特別法人 gets 0 for C153, as it did for C95.
									_cdr["C153"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.0000M :4.3000M) );
								}
								if (Utility.DataFieldInputCheck(_cdr,"C154")) {
									_cdr["C154"] = 3.6000M;
								}
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									if (Utility.DataFieldInputCheck(_cdr,"C151")) {
										_cdr["C151"] = 1.5000M;
									}
									if (Utility.DataFieldInputCheck(_cdr,"C152")) {
										_cdr["C152"] = 2.2000M;
									}
									if (Utility.DataFieldInputCheck(_cdr,"C153")) {
										_cdr["C153"] = 2.9000M;
									}
									if (Utility.DataFieldInputCheck(_cdr,"C154")) {
										_cdr["C154"] = 2.9000M;
									}
								}
							}
						}
					} else {
						if (ZEIKB == JigyozeiKubun.その他の法人) {
							if (Utility.DataFieldInputCheck(_cdr,"C151")) {
								_cdr["C151"] = 3.4000M;
							}
							if (Utility.DataFieldInputCheck(_cdr,"C152")) {
								_cdr["C152"] = 5.1000M;
							}
							if (Utility.DataFieldInputCheck(_cdr,"C153")) {
								_cdr["C153"] = 6.7000M;
							}
							if (Utility.DataFieldInputCheck(_cdr,"C154")) {
								_cdr["C154"] = 6.7000M;
							}
						} else {
							if (ZEIKB == JigyozeiKubun.特別法人 || ZEIKB == JigyozeiKubun.特定の協同組合等) {
								if (Utility.DataFieldInputCheck(_cdr,"C151")) {
									_cdr["C151"] = 3.4000M;
								}
								if (Utility.DataFieldInputCheck(_cdr,"C152")) {
									_cdr["C152"] = 4.6000M;
								}
								if (Utility.DataFieldInputCheck(_cdr,"C153")) {
									_cdr["C153"] = ((ZEIKB == JigyozeiKubun.特別法人 ? 0.0000M :5.5000M) );
								}
								if (Utility.DataFieldInputCheck(_cdr,"C154")) {
									_cdr["C154"] = 4.6000M;
								}
							} else {
								if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
									if (D["K01000_T_2_1_7"].I==1) {
										if (Utility.DataFieldInputCheck(_cdr,"C151")) {
											_cdr["C151"] = 1.6000M;
										}
										if (Utility.DataFieldInputCheck(_cdr,"C152")) {
											_cdr["C152"] = 2.3000M;
										}
										if (Utility.DataFieldInputCheck(_cdr,"C153")) {
											_cdr["C153"] = 3.1000M;
										}
										if (Utility.DataFieldInputCheck(_cdr,"C154")) {
											_cdr["C154"] = 3.1000M;
										}
									} else {
										if (Utility.DataFieldInputCheck(_cdr,"C151")) {
											_cdr["C151"] = 2.2000M;
										}
										if (Utility.DataFieldInputCheck(_cdr,"C152")) {
											_cdr["C152"] = 3.2000M;
										}
										if (Utility.DataFieldInputCheck(_cdr,"C153")) {
											_cdr["C153"] = 4.3000M;
										}
										if (Utility.DataFieldInputCheck(_cdr,"C154")) {
											_cdr["C154"] = 4.3000M;
										}
									}
								}
							}
						}
					}
				} else {
					// With C150 at 0, each rate whose check passes is 0, so C155–C159 come out 0
					// unless a rate was kept.
					if (Utility.DataFieldInputCheck(_cdr,"C151")) {
						_cdr["C151"] = 0.0000M;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C152")) {
						_cdr["C152"] = 0.0000M;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C153")) {
						_cdr["C153"] = 0.0000M;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C154")) {
						_cdr["C154"] = 0.0000M;
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C155")) {
					// Example: C68 = 3,000,000 at 2.7 gives 81,000 before rounding.
					_cdr["C155"] = Utility.RoundDown((decimal)_cdr["C68"] * (decimal)_cdr["C151"] / 100,2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C156")) {
					_cdr["C156"] = Utility.RoundDown((decimal)_cdr["C72"] * (decimal)_cdr["C152"] / 100,2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C157")) {
					_cdr["C157"] = Utility.RoundDown((decimal)_cdr["C76"] * (decimal)_cdr["C153"] / 100,2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C158")) {
					_cdr["C158"] = (decimal)_cdr["C155"] + (decimal)_cdr["C156"] + (decimal)_cdr["C157"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C159")) {
					_cdr["C159"] = Utility.RoundDown((decimal)_cdr["C81"] * (decimal)_cdr["C154"] / 100,2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C160")) {
					// C160 is the base for C162. With C150 at 0 it is the tax actually computed
					// (C102+C103). With C150 at 1 it is the tax at the standard rates.
					if ((int)_cdr["C150"]==0) {
						_cdr["C160"] = (decimal)_cdr["C102"] + (decimal)_cdr["C103"];
					} else {
						_cdr["C160"] = (decimal)_cdr["C158"] + (decimal)_cdr["C159"];
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C161")) {
					if (D["K01000_T_2_1_12"].I==0) {
						// The percentage applied to C160 depends on K01000_T_2_1_12, ZEIKB and
						// K01000_T_2_1_7. Example: C160=1,000,000 at 81.0 gives C162=810,000.
						_cdr["C161"] = ((ZEIKB == JigyozeiKubun.外形標準課税法人) ? 148.0M :81.0M);
					} else {
						if (ZEIKB == JigyozeiKubun.外形標準課税法人) {
							// In the second family the percentage is 93.5 or 67.4 for 外形標準課税法人,
							// split by K01000_T_2_1_7, and 43.2 for every other class.
							_cdr["C161"] = ((D["K01000_T_2_1_7"].I==1) ? 93.5M :67.4M);
						} else {
							_cdr["C161"] = 43.2M;
						}
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C162")) {
					_cdr["C162"] = Utility.RoundDown((decimal)_cdr["C160"] * (decimal)_cdr["C161"] / 100,2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C163")) {
					// C163 copies C162, and C167 takes C164, C165 and the W012 share off it.
					_cdr["C163"] = (decimal)_cdr["C162"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C165")) {
					_cdr["C165"] = (decimal)_cdr["C172"];
				} else {
					_cdr["C165"] = Utility.RoundDown((decimal)_cdr["C165"],2);
				}
				if (Utility.DataFieldInputCheck(_cdr,"C167")) {
					// W012 applies C166 only to the part of C163 still positive after C164 and
					// C165.
					decimal W012 = Math.Min(Utility.NegativeToZero((decimal)_cdr["C163"] - (decimal)_cdr["C164"] - (decimal)_cdr["C165"]),(decimal)_cdr["C166"]);
					// Example: C163 = 1,000, C164 = 200, C165 = 300 and C166 = 600 give W012 =
					// min(500, 600) = 500, and workincome becomes 0.
					decimal workincome = (decimal)_cdr["C163"] - (decimal)_cdr["C164"] - (decimal)_cdr["C165"] - W012;
					// A positive result is rounded down at digit position 2. A negative result is
					// kept exactly so that C59 can report its absolute value.
					_cdr["C167"] = ((workincome>0) ? Utility.RoundDown(workincome,2) : workincome);
				}
				if (SHINKBN==ShinkokuKubunCD.予決) {//【23年度改正対応】
					_cdr["C168"] = 0;
				}
				if (Utility.DataFieldInputCheck(_cdr,"C169")) {
					// C169 = C167 − C168, and C149 adds it to C113.
					_cdr["C169"] = (decimal)_cdr["C167"] - (decimal)_cdr["C168"];
				}
				if (Utility.DataFieldInputCheck(_cdr,"C59")) {
					// C59 is cleared first, so any return other than 確定 ends with 0.
					_cdr["C59"] = 0;
					if (SHINKBN==ShinkokuKubunCD.確定) {
						// Only for ShinkokuKubunCD.確定 does C59 collect every negative part as a
						// positive amount: C37, C42, and C113+C167 together. Example: C37=−500 and
						// C42=200 give 500.
						_cdr["C59"] = ((decimal)_cdr["C37"]<0 ? Math.Abs((decimal)_cdr["C37"]) : 0);
						_cdr["C59"] = (decimal)_cdr["C59"] + (((decimal)_cdr["C42"]<0 ? Math.Abs((decimal)_cdr["C42"]) : 0));
						// Continuing the example above, C113 + C167 = −300 adds 300, for 800 in
						// total.
						_cdr["C59"] = (decimal)_cdr["C59"] + ((((decimal)_cdr["C113"]+(decimal)_cdr["C167"])<0 ? Math.Abs((decimal)_cdr["C113"]+(decimal)_cdr["C167"]) : 0));
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C60")) {
					// Example with C57 at 1: C54 = 300 and C42 = 100 give 200, and C42 = 400 would
					// give 0.
					_cdr["C60"] = 0;
					if (SHINKBN==ShinkokuKubunCD.確定) {//【23年度改正対応】
						// C57 is read as a byte. A value other than 0 or 1 leaves C60 at zero.
						if ((byte)_cdr["C57"]==1) {//【23年度改正対応】
							_cdr["C60"] = (((decimal)_cdr["C54"]-(decimal)_cdr["C42"]<0) ? 0 : (decimal)_cdr["C54"] - (decimal)_cdr["C42"]);
						} else if ((byte)_cdr["C57"]==0) {
							// With C57 at 0, the whole C54 is used and is not reduced by C42.
							_cdr["C60"] = (decimal)_cdr["C54"];
						}
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C61")) {
					// The first account block (H01010) is used when K01000_T_1_1_19 is zero or
					// either of K01000_T_1_1_42 or K01000_T_1_1_43 is 1. Otherwise the second
					// block (H01020) is used. C62, C63 and C64 make the same choice.
					if (D["K01000_T_1_1_19"].C==0 || D["K01000_T_1_1_42"].I==1 || D["K01000_T_1_1_43"].I==1) {
						// The two parts are joined with no separator.
						if (D["H01010_T_4_2_6"].C==0) {
							_cdr["C61"] = D["H01010_T_4_2_7"].S + D["H01010_T_4_2_14"].S;
						} else {
							// When the amount field is nonzero, the name comes from the alternate
							// field with 郵便局 appended. An empty name stays empty.
							_cdr["C61"] = (D["H01010_T_4_2_11"].S != "") ? D["H01010_T_4_2_11"].S + "郵便局":"";
						}
					} else {
						if (D["H01020_T_3_2_6"].C==0) {
							_cdr["C61"] = D["H01020_T_3_2_7"].S + D["H01020_T_3_2_14"].S;
						} else {
							_cdr["C61"] = (D["H01020_T_3_2_11"].S != "") ? D["H01020_T_3_2_11"].S + "郵便局":"";
						}
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C62")) {
					if (D["K01000_T_1_1_19"].C==0 || D["K01000_T_1_1_42"].I==1 || D["K01000_T_1_1_43"].I==1) {
						// The suffix is appended unless it reads 上記以外.
						_cdr["C62"] = (D["H01010_T_4_2_16"].S != "上記以外") ? D["H01010_T_4_2_8"].S + D["H01010_T_4_2_16"].S :D["H01010_T_4_2_8"].S;
					} else {
						_cdr["C62"] = (D["H01020_T_3_2_16"].S != "上記以外") ? D["H01020_T_3_2_8"].S + D["H01020_T_3_2_16"].S :D["H01020_T_3_2_8"].S;
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C63")) {
					// C63 holds text, and the switch below maps it to the code in C145.
					_cdr["C63"] = ((D["K01000_T_1_1_19"].C==0 || D["K01000_T_1_1_42"].I==1 || D["K01000_T_1_1_43"].I==1) ? D["H01010_T_4_2_9"].S :D["H01020_T_3_2_9"].S);
				}
				// Spaces are removed before matching, so 普 通 matches 普通. Empty text maps to 0 and
				// any unlisted account type maps to 9.
				switch (_cdr["C63"].ToString().Replace(" ","")) {
					case "" :
						_cdr["C145"] = 0;
						break;
					case "普通" :
						_cdr["C145"] = 1;
						break;
					case "当座" :
						_cdr["C145"] = 2;
						break;
					case "納税準備" :
						_cdr["C145"] = 3;
						break;
					case "貯蓄" :
						_cdr["C145"] = 4;
						break;
					default :
						_cdr["C145"] = 9;
						break;
				}
				if (Utility.DataFieldInputCheck(_cdr,"C64")) {
					if (D["K01000_T_1_1_19"].C==0 || D["K01000_T_1_1_42"].I==1 || D["K01000_T_1_1_43"].I==1) {
						// A nonzero H01010_T_4_2_6 joins fields 12 and 13, and a zero one uses
						// field 10 alone. The H01020 branch does the same with its own fields.
						_cdr["C64"] = (D["H01010_T_4_2_6"].C==0) ? D["H01010_T_4_2_10"].S :D["H01010_T_4_2_12"].S + D["H01010_T_4_2_13"].S;
					} else {
						_cdr["C64"] = (D["H01020_T_3_2_6"].C==0) ? D["H01020_T_3_2_10"].S :D["H01020_T_3_2_12"].S + D["H01020_T_3_2_13"].S;
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C125")) {
					// C125 becomes 要 for a row with C8 equal to 1 when either CKYOTU_T_6_1_2 or
					// CKYOTU_T_6_1_3 is 要. Otherwise it copies CKYOTU_T_6_1_3 as text.
					if (D["CKYOTU_T_6_1_2"].S=="要" && (int)_cdr["C8"]==1) {
						_cdr["C125"] = "要";
					} else {
						// When only CKYOTU_T_6_1_3 is 要, rows whose C8 is not 1 get 否.
						if (D["CKYOTU_T_6_1_3"].S=="要") {
							if ((int)_cdr["C8"]==1) {
								_cdr["C125"] = "要";
							} else {
								_cdr["C125"] = "否";
							}
						} else {
							// Otherwise the text is copied unchanged, so C125 holds whatever
							// CKYOTU_T_6_1_3 holds.
							_cdr["C125"] = D["CKYOTU_T_6_1_3"].S;
						}
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C146")) {
					// C146 tests the raw code 1 rather than SHINKBN.
					if (D["X_SHINKOKUKBNkubunCD"].I==1) {
						if ((byte)_cdr["C57"]==1) {//【23年度改正対応】
							// C146 is the smaller of C54 and C42, floored at zero, and only for
							// X_SHINKOKUKBNkubunCD 1 with C57 equal to 1.
							_cdr["C146"] = Utility.NegativeToZero(Math.Min((decimal)_cdr["C54"],(decimal)_cdr["C42"]));
						} else {
							_cdr["C146"] = 0;
						}
					} else {
						_cdr["C146"] = 0;
					}
				}
				if (Utility.DataFieldInputCheck(_cdr,"C147")) {
					if (D["X_SHINKOKUKBNkubunCD"].I==3) {//【23年度改正対応（中間申告）】
						// For X_SHINKOKUKBNkubunCD 3 the amount is built in order. W011 is what
						// C37 covers of C55 less C148. W010 is what remains of C37, limited by the
						// negated C128. KOJYO4 is C42 limited by the negated C131. Each part is
						// floored at zero, so a positive C128 or C131 contributes nothing.
						decimal W011 = Utility.NegativeToZero(Math.Min((decimal)_cdr["C37"],(decimal)_cdr["C55"] - (decimal)_cdr["C148"]));//【23年度改正対応（中間申告）】
						// Example: C37 = 500, C55 = 300 and C148 = 0 give W011 = 300. With C128 =
						// −100, W010 = min(200, 100) = 100.
						decimal W010 = Utility.NegativeToZero(Math.Min((decimal)_cdr["C37"] - W011 - (decimal)_cdr["C148"],(decimal)_cdr["C128"] * (-1)));//【23年度改正対応】
						decimal KOJYO4 = Utility.NegativeToZero(Math.Min((decimal)_cdr["C42"],(decimal)_cdr["C131"] * (-1)));//【23年度改正対応】
						_cdr["C147"] = W011 + W010 + KOJYO4;//【23年度改正対応（中間申告）】
					} else {
						_cdr["C147"] = 0;
					}
				}
				// C148 is zeroed after C147 has already read it, so C147 uses the value C148 held
				// when the row was entered.
				if (Utility.DataFieldInputCheck(_cdr,"C148")) {
					_cdr["C148"] = 0;
				}
				if (Utility.DataFieldInputCheck(_cdr,"C149")) {
					if (D["X_SHINKOKUKBNkubunCD"].I==3) {//【23年度改正対応（中間申告）】
						// Limited by the negated C143. A positive C143 makes C149 zero.
						_cdr["C149"] = Utility.NegativeToZero(Math.Min((decimal)_cdr["C113"] + (decimal)_cdr["C169"],(decimal)_cdr["C143"] * (-1)));//【23年度改正対応（中間申告）】
					} else {
						_cdr["C149"] = 0;
					}
				}
				_cdr["C605"] = (decimal)_cdr["C13"];
				// These fields divide by 1,000 without rounding, so 12,345 becomes 12.345.
				_cdr["C606"] = (decimal)_cdr["C66"] / 1000;
				_cdr["C607"] = (decimal)_cdr["C70"] / 1000;
				// C608 and C617 each combine two bases before scaling: C74 + C79 and C75 + C80.
				_cdr["C608"] = ((decimal)_cdr["C74"]+(decimal)_cdr["C79"]) / 1000;
				_cdr["C609"] = (decimal)_cdr["C606"] + (decimal)_cdr["C607"] + (decimal)_cdr["C608"];
				_cdr["C610"] = (decimal)_cdr["C84"] / 1000;
				_cdr["C611"] = (decimal)_cdr["C89"] / 1000;
				// C612 = C11 + C12. Without KIJUN5, it decides whether C613 carries C26.
				_cdr["C612"] = (decimal)_cdr["C11"] + (decimal)_cdr["C12"];
				if (KIJUN5) {
					_cdr["C613"] = (decimal)_cdr["C27"] / 1000;
				} else {
					// Without KIJUN5, C613 carries C26/1000 only for a row with a nonzero C11+C12.
					_cdr["C613"] = ((decimal)_cdr["C612"]!=0) ? (decimal)_cdr["C26"] / 1000 :0;
				}
				// C614 copies C14 only when CKYOTU_T_3_1_2 is zero.
				_cdr["C614"] = (D["CKYOTU_T_3_1_2"].C==0) ? (decimal)_cdr["C14"] :0;
				_cdr["C615"] = (decimal)_cdr["C67"] / 1000;
				_cdr["C616"] = (decimal)_cdr["C71"] / 1000;
				_cdr["C617"] = ((decimal)_cdr["C75"]+(decimal)_cdr["C80"]) / 1000;
				_cdr["C618"] = (decimal)_cdr["C615"] + (decimal)_cdr["C616"] + (decimal)_cdr["C617"];
				_cdr["C619"] = (decimal)_cdr["C85"] / 1000;
				_cdr["C620"] = (decimal)_cdr["C90"] / 1000;
				// This block is computed only when the row's C125 and CKYOTU_T_6_1_3 are both 要.
				// Otherwise every field in it is zeroed. The cast to string throws if C125 holds
				// DBNull.
				if ((string)_cdr["C125"]=="要" && D["CKYOTU_T_6_1_3"].S=="要") {
					if (Utility.DataFieldInputCheck(_cdr,"C209")) {
						// C209 and C210 are copied from CKYOTU_T_1_1_1 and CKYOTU_T_1_1_2, and
						// together they form the ratio in C217.
						_cdr["C209"] = D["CKYOTU_T_1_1_1"].C;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C210")) {
						_cdr["C210"] = D["CKYOTU_T_1_1_2"].C;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C211")) {
						// C211 restates the row's C29.
						_cdr["C211"] = (decimal)_cdr["C29"];
					}
					if (Utility.DataFieldInputCheck(_cdr,"C216")) {
						// Example: C211 = 1,000, C30 = 100, C31 = 0, C32 = 200 and C35 = 50 give
						// 650 before rounding.
						decimal workincome = (decimal)_cdr["C211"] - (decimal)_cdr["C30"] - (decimal)_cdr["C31"] - (decimal)_cdr["C32"] - (decimal)_cdr["C35"];
						_cdr["C216"] = ((workincome>0) ? Utility.RoundDown(workincome,2) : workincome);
					}
					if (Utility.DataFieldInputCheck(_cdr,"C217")) {
						if ((decimal)_cdr["C210"]!=0) {
							// Prorates C211 by C209/C210, rounded down to whole units and never
							// above C211. Example: C211=1,000, C209=1 and C210=4 give 250. A zero
							// C210 takes the full C211.
							_cdr["C217"] = Math.Min(Utility.RoundDown((decimal)_cdr["C211"] * (decimal)_cdr["C209"] / (decimal)_cdr["C210"],0),(decimal)_cdr["C211"]);
						} else {
							_cdr["C217"] = (decimal)_cdr["C211"];
						}
					}
					if (Utility.DataFieldInputCheck(_cdr,"C218")) {
						// C218 is C216 less the prorated C217 and may be negative, and C201 floors
						// it at zero.
						_cdr["C218"] = (decimal)_cdr["C216"] - (decimal)_cdr["C217"];
					}
					if (Utility.DataFieldInputCheck(_cdr,"C201")) {
						_cdr["C201"] = Utility.NegativeToZero(Utility.RoundDown((decimal)_cdr["C218"],2));
					}
					if (Utility.DataFieldInputCheck(_cdr,"C202")) {
						// Example: C201 = 1,200 with MRT4_2 = 12 gives 1,200 × 6 / 12 = 600 before
						// rounding, or 380 with the 3.8 multiplier.
						if (MRT4_2!=0) {
							// Multiplies by 3.8 when K01000_T_2_1_12 is 0 and K01000_T_2_1_14 is
							// 1, otherwise by 6, then divides by MRT4_2. A zero MRT4_2 gives 0.
							_cdr["C202"] = Utility.RoundDown((decimal)_cdr["C201"] * ((D["K01000_T_2_1_12"].I==0 && D["K01000_T_2_1_14"].I==1) ? 3.8M : 6) / MRT4_2,2);
						} else {
							_cdr["C202"] = 0;
						}
					}
					if (Utility.DataFieldInputCheck(_cdr,"C204")) {
						_cdr["C204"] = (decimal)_cdr["C202"];
					}
					if (Utility.DataFieldInputCheck(_cdr,"C205")) {
						// C205 is fixed at 6 whenever it is computed, and C207 reads it as an int.
						_cdr["C205"] = 6;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C206")) {
						// C206 repeats the C39 table on BB16_13, including 0 for BB6 48 and for 49
						// with ZOUKEN10.
						switch (BB6) {
							case 27 :
								if (BB16_13 > 5000000000) {
									_cdr["C206"] = (decimal)1600000;
								} else {
									if (BB16_13 > 1000000000) {
										_cdr["C206"] = (decimal)1080000;
									} else {
										if (BB16_13 > 100000000) {
											_cdr["C206"] = (decimal)260000;
										} else {
											if (BB16_13 > 10000000) {
												_cdr["C206"] = (decimal)75000;
											} else {
												_cdr["C206"] = (decimal)20000;
											}
										}
									}
								}
								break;
							case 39 :
								if (BB16_13 > 5000000000) {
									_cdr["C206"] = (decimal)800500;
								} else {
									if (BB16_13 > 1000000000) {
										_cdr["C206"] = (decimal)540500;
									} else {
										if (BB16_13 > 100000000) {
											_cdr["C206"] = (decimal)130500;
										} else {
											if (BB16_13 > 10000000) {
												_cdr["C206"] = (decimal)50500;
											} else {
												_cdr["C206"] = (decimal)20500;
											}
										}
									}
								}
								break;
							case 17 :
							case 19 :
							case 20 :
							case 22 :
							case 23 :
							case 29 :
							case 30 :
							case 31 :
							case 32 :
							case 33 :
							case 34 :
							case 35 :
							case 40 :
							case 41 :
							case 42 :
							case 43 :
							case 44 :
							case 45 :
							case 46 :
								if (BB16_13 > 5000000000) {
									_cdr["C206"] = (decimal)840000;
								} else {
									if (BB16_13 > 1000000000) {
										_cdr["C206"] = (decimal)567000;
									} else {
										if (BB16_13 > 100000000) {
											_cdr["C206"] = (decimal)136500;
										} else {
											if (BB16_13 > 10000000) {
												_cdr["C206"] = (decimal)52500;
											} else {
												_cdr["C206"] = (decimal)21000;
											}
										}
									}
								}
								break;
							case 48 :
								_cdr["C206"] = (decimal)0;
								break;
							case 3 :
							case 4 :
							case 6 :
							case 7 :
							case 8 :
							case 21 :
							case 24 :
							case 28 :
								if (BB16_13 > 5000000000) {
									_cdr["C206"] = (decimal)880000;
								} else {
									if (BB16_13 > 1000000000) {
										_cdr["C206"] = (decimal)594000;
									} else {
										if (BB16_13 > 100000000) {
											_cdr["C206"] = (decimal)143000;
										} else {
											if (BB16_13 > 10000000) {
												_cdr["C206"] = (decimal)55000;
											} else {
												_cdr["C206"] = (decimal)22000;
											}
										}
									}
								}
								break;
							case 25 :
								if (BB16_13 > 5000000000) {
									_cdr["C206"] = (decimal)888000;
								} else {
									if (BB16_13 > 1000000000) {
										_cdr["C206"] = (decimal)599400;
									} else {
										if (BB16_13 > 100000000) {
											_cdr["C206"] = (decimal)144300;
										} else {
											if (BB16_13 > 10000000) {
												_cdr["C206"] = (decimal)55500;
											} else {
												_cdr["C206"] = (decimal)22200;
											}
										}
									}
								}
								break;
							case 9 :
							case 10 :
							case 38 :
								if (BB16_13 > 5000000000) {
									_cdr["C206"] = (decimal)856000;
								} else {
									if (BB16_13 > 1000000000) {
										_cdr["C206"] = (decimal)577800;
									} else {
										if (BB16_13 > 100000000) {
											_cdr["C206"] = (decimal)139100;
										} else {
											if (BB16_13 > 10000000) {
												_cdr["C206"] = (decimal)53500;
											} else {
												_cdr["C206"] = (decimal)21400;
											}
										}
									}
								}
								break;
							case 5 :
								if (BB16_13 > 5000000000) {
									_cdr["C206"] = (decimal)864000;
								} else {
									if (BB16_13 > 1000000000) {
										_cdr["C206"] = (decimal)583200;
									} else {
										if (BB16_13 > 100000000) {
											_cdr["C206"] = (decimal)140400;
										} else {
											if (BB16_13 > 10000000) {
												_cdr["C206"] = (decimal)54000;
											} else {
												_cdr["C206"] = (decimal)21600;
											}
										}
									}
								}
								break;
							case 16 :
								if (BB16_13 > 10000000000) {
									_cdr["C206"] = (decimal)880000;
								} else {
									if (BB16_13 > 5000000000) {
										_cdr["C206"] = (decimal)860000;
									} else {
										if (BB16_13 > 1000000000) {
											_cdr["C206"] = (decimal)567000;
										} else {
											if (BB16_13 > 100000000) {
												_cdr["C206"] = (decimal)136500;
											} else {
												if (BB16_13 > 10000000) {
													_cdr["C206"] = (decimal)52500;
												} else {
													_cdr["C206"] = (decimal)21000;
												}
											}
										}
									}
								}
								break;
							default :
								if (BB6==49 && ZOUKEN10) {
									_cdr["C206"] = (decimal)0;
								} else {
									if (BB16_13 > 5000000000) {
										_cdr["C206"] = (decimal)800000;
									} else {
										if (BB16_13 > 1000000000) {
											_cdr["C206"] = (decimal)540000;
										} else {
											if (BB16_13 > 100000000) {
												_cdr["C206"] = (decimal)130000;
											} else {
												if (BB16_13 > 10000000) {
													_cdr["C206"] = (decimal)50000;
												} else {
													_cdr["C206"] = (decimal)20000;
												}
											}
										}
									}
								}
								break;
						}
					}
					if (Utility.DataFieldInputCheck(_cdr,"C207")) {
						// BB6 48, and 49 with ZOUKEN10, take C07 from C06430_T_5_10_1 instead.
						if (BB6==48 || (BB6==49 && ZOUKEN10)) {
							_cdr["C207"] = D["C06430_T_5_10_1"].C;
						} else {
							// C207 prorates C206 by the months in C205, which is 6 when computed.
							// Example: 130,000 × 6 / 12 = 65,000.
							_cdr["C207"] = Utility.RoundDown((decimal)_cdr["C206"] * (int)_cdr["C205"] / 12,2);
						}
					}
					if (Utility.DataFieldInputCheck(_cdr,"C208")) {
						_cdr["C208"] = (decimal)_cdr["C204"] + (decimal)_cdr["C207"];
					}
				} else {
					// Each field is zeroed here only if its check passes, so a kept value remains.
					if (Utility.DataFieldInputCheck(_cdr,"C209")) {
						_cdr["C209"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C210")) {
						_cdr["C210"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C211")) {
						_cdr["C211"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C216")) {
						_cdr["C216"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C217")) {
						_cdr["C217"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C218")) {
						_cdr["C218"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C201")) {
						_cdr["C201"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C202")) {
						_cdr["C202"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C204")) {
						_cdr["C204"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C205")) {
						_cdr["C205"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C206")) {
						_cdr["C206"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C207")) {
						_cdr["C207"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C208")) {
						_cdr["C208"] = 0;
					}
				}
				// This block runs only when C125 and CKYOTU_T_6_1_2 are both 要. Otherwise its
				// fields are zeroed.
				if ((string)_cdr["C125"]=="要" && D["CKYOTU_T_6_1_2"].S=="要") {
					if (Utility.DataFieldInputCheck(_cdr,"C254")) {
						// C254 to C256 add each line's entered amount to its balance: C109 + C114,
						// C110 + C115 and C111 + C116.
						_cdr["C254"] = (decimal)_cdr["C109"] + (decimal)_cdr["C114"];
					}
					if (Utility.DataFieldInputCheck(_cdr,"C255")) {
						_cdr["C255"] = (decimal)_cdr["C110"] + (decimal)_cdr["C115"];
					}
					if (Utility.DataFieldInputCheck(_cdr,"C256")) {
						_cdr["C256"] = (decimal)_cdr["C111"] + (decimal)_cdr["C116"];
					}
					if (Utility.DataFieldInputCheck(_cdr,"C253")) {
						_cdr["C253"] = (decimal)_cdr["C254"] + (decimal)_cdr["C255"] + (decimal)_cdr["C256"];
					}
					if (Utility.DataFieldInputCheck(_cdr,"C267")) {
						// C267 adds C165 and C167, and C257 copies it.
						_cdr["C267"] = (decimal)_cdr["C165"] + (decimal)_cdr["C167"];
					}
					if (Utility.DataFieldInputCheck(_cdr,"C220")) {
						_cdr["C220"] = Utility.NegativeToZero(Utility.RoundDown((decimal)_cdr["C253"],2));
					}
					if (Utility.DataFieldInputCheck(_cdr,"C221")) {
						// These checks compare the text of K01000_T_2_1_12 and K01000_T_2_1_14,
						// while C202 compares them as integers.
						if (D["K01000_T_2_1_12"].S=="0" && D["K01000_T_2_1_14"].S=="1") {
							// Divides by MRT4_2 and rounds down to whole units before multiplying.
							// Example: C254=1,000 and MRT4_2=12 give 83, and 83 × 7.5 = 622.5,
							// rounded down at digit position 2. A zero MRT4_2 gives 0.
							_cdr["C221"] = (MRT4_2!=0) ? Utility.RoundDown(Utility.RoundDown((decimal)_cdr["C254"] / MRT4_2,0) * 7.5M,2) :0;
						} else {
							// Example: C254 = 1,200 and MRT4_2 = 12 give 100, and 100 × 6 = 600
							// before rounding.
							_cdr["C221"] = (MRT4_2!=0) ? Utility.RoundDown(Utility.RoundDown((decimal)_cdr["C254"] / MRT4_2,0)*6,2) :0;
						}
					}
					if (Utility.DataFieldInputCheck(_cdr,"C222")) {
						if (D["K01000_T_2_1_12"].S=="0" && D["K01000_T_2_1_14"].S=="1") {
							_cdr["C222"] = (MRT4_2!=0) ? Utility.RoundDown(Utility.RoundDown((decimal)_cdr["C255"] / MRT4_2,0) * 7.5M,2) :0;
						} else {
							_cdr["C222"] = (MRT4_2!=0) ? Utility.RoundDown(Utility.RoundDown((decimal)_cdr["C255"] / MRT4_2,0)*6,2) :0;
						}
					}
					if (Utility.DataFieldInputCheck(_cdr,"C223")) {
						if (D["K01000_T_2_1_12"].S=="0" && D["K01000_T_2_1_14"].S=="1") {
							_cdr["C223"] = (MRT4_2!=0) ? Utility.RoundDown(Utility.RoundDown((decimal)_cdr["C256"] / MRT4_2,0) * 7.5M,2) :0;
						} else {
							_cdr["C223"] = (MRT4_2!=0) ? Utility.RoundDown(Utility.RoundDown((decimal)_cdr["C256"] / MRT4_2,0)*6,2) :0;
						}
					}
					if (Utility.DataFieldInputCheck(_cdr,"C257")) {
						_cdr["C257"] = (decimal)_cdr["C267"];
					}
					// Example: C257 = 1,200 and MRT4_2 = 12 give 100. That is times 4 under the
					// condition below or times 6 otherwise, so 400 or 600 before rounding.
					if (Utility.DataFieldInputCheck(_cdr,"C258")) {
						if (D["K01000_T_2_1_12"].S=="0" && D["K01000_T_2_1_14"].S=="1") {
							// The multiplier is 4 for the condition above and 6 otherwise.
							_cdr["C258"] = (MRT4_2!=0) ? Utility.RoundDown(Utility.RoundDown((decimal)_cdr["C257"] / MRT4_2,0) * 4,2) :0;
						} else {
							_cdr["C258"] = (MRT4_2!=0) ? Utility.RoundDown(Utility.RoundDown((decimal)_cdr["C257"] / MRT4_2,0)*6,2) :0;
						}
					}
					if (Utility.DataFieldInputCheck(_cdr,"C224")) {
						// C224 adds the three line results and C258, and C226 copies it.
						_cdr["C224"] = (decimal)_cdr["C221"] + (decimal)_cdr["C222"] + (decimal)_cdr["C223"] + (decimal)_cdr["C258"];
					}
					if (Utility.DataFieldInputCheck(_cdr,"C226")) {
						_cdr["C226"] = (decimal)_cdr["C224"];
					}
				} else {
					if (Utility.DataFieldInputCheck(_cdr,"C254")) {
						_cdr["C254"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C255")) {
						_cdr["C255"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C256")) {
						_cdr["C256"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C253")) {
						_cdr["C253"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C267")) {
						_cdr["C267"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C220")) {
						_cdr["C220"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C221")) {
						_cdr["C221"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C222")) {
						_cdr["C222"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C223")) {
						_cdr["C223"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C257")) {
						_cdr["C257"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C258")) {
						_cdr["C258"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C224")) {
						_cdr["C224"] = 0;
					}
					if (Utility.DataFieldInputCheck(_cdr,"C226")) {
						_cdr["C226"] = 0;
					}
				}
				#region データセットループ
				_cdr.EndEdit();
            }
            #endregion
			#endregion
		} catch(System.Exception e) {
			// Any failure stops the whole loop and propagates. Rows already finished keep their
			// edits, and the failing row stays in edit mode.
			throw e;
		}
	}



}

}
