/*
 * Fills the HTEKIY1 grid of a form from the fields of other forms held in the shared DataManager.
 * Calculate first turns an industry name into a two-digit code through GetGyousyuBangou, then
 * fills rows 0–35, taken in VIEWIDX order, with number parts in C1–C4, a five-digit code in C6, an
 * amount in C7, a text in C8 and sometimes a label in C9. It also sets a FieldAttribute in each
 * A_Cn column, marking that column ReadOnly, Calc, Input or Disabled. Finally it cuts C6 on every
 * row down to its digits and pads it to five. SetDefaultValue seeds the same rows only while the
 * table holds fewer than 45 rows, and Calculate rewrites most of those values. A C7 or C3 already
 * marked Input keeps that mark, and its value is rewritten only when Utility.DataFieldInputCheck
 * allows it.
 */
using System;
using Hand.Fendevio.Lambda;


namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// Implements Lambda.ICalculate through FormName and Calculate. SetDefaultValue is static, so
	/// it can seed the table without an instance, and GetGyousyuBangou is a private helper used
	/// only by Calculate.
	/// </summary>
	public class CalculateHTEKIY : Lambda.ICalculate
	{
		#region ICalculate メンバー

		/// <summary>
		/// The key "HTEKIY" matches the prefix of the HTEKIY_T_… fields and the HTEKIY1 table this
		/// class writes to.
		/// </summary>
		public string FormName { get { return "HTEKIY"; } }

		/// <summary>
		/// Works in three steps on state shared through D: it writes the industry code field,
		/// rebuilds the values and attributes of rows 0–35 of HTEKIY1, and then normalises C6 on
		/// every row. eventArgs_ is never read. The later steps rely on the rows that
		/// CreateInitDBRows provides, so the order of the steps matters.
		/// </summary>
		public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
		{
			// An exception in the row pass is thrown again to the caller. Rows already ended with
			// EndEdit keep their new values, so a failure partway through leaves the grid partly
			// recalculated.
			try
			{
				//T-1-1-2:業種番号 
                D["HTEKIY_T_1_1_2"].SS = GetGyousyuBangou(D);

				// CreateInitDBRows runs before any indexing. The loop below reads drs[0] to
				// drs[35] directly, so the table must hold at least 36 rows by then, or drs[i]
				// throws IndexOutOfRangeException.
				D.CreateInitDBRows("HTEKIY1", 45);
				// The empty filter selects every row, and sorting by VIEWIDX makes drs[i] the i-th
				// row in display order, which ties each case to a fixed grid line. Select returns
				// a new array, but the rows in it are the table's own rows, so every edit lands in
				// the table.
				System.Data.DataRow[] drs = D.T.Tables["HTEKIY1"].Select("", "VIEWIDX");

				// Only rows 0–35 are set up here. Rows 36–44 keep whatever they hold and are
				// touched only by the C6 pass further down.
				for (int i = 0; i < 36; i++)
				{
					// The cases are string literals compared with i.ToString(), so i = 7 selects
					// case "7". Each case sets that row's values first and its A_Cn attributes
					// second.
					switch (i.ToString())
					{
						case "0":
							// BeginEdit and EndEdit wrap each row's writes, so the DataRow raises
							// its change events and checks its constraints once, at EndEdit, not
							// after every column.
							drs[i].BeginEdit();
                            // This row clears C9. Other rows put the fixed label "平成27年旧措置法"
                            // there, and some of them do so only under a flag.
                            drs[i]["C9"] = "";
							drs[i]["C1"] = "42";
							drs[i]["C2"] = "の3の2";
                            drs[i]["C5"] = "";

                            drs[i]["C8"] = "中小企業者等の法人税率の特例";

                            // One of four settings is chosen from the K01000 flags, and the first
                            // match wins. Flag 19 = 0 gives C3 "1", C4 "1", code 00380 and C7 from
                            // H01010_T_2_1_2. Flag 19 = 1 with 42 = 0, 43 = 0 and 22 = 1 matches
                            // no branch, and neither does 19 = 2 with 42 = 1 and 22 = 0. In those
                            // cases C3, C4, C6 and C7 keep their previous values.
                            if (D["K01000_T_1_1_19"].C == 0)
                            {
                                drs[i]["C3"] = "1";
                                drs[i]["C4"] = "1";
                                drs[i]["C6"] = "00380";
                                drs[i]["C7"] = D["H01010_T_2_1_2"].C;
                            }
                            else if (D["K01000_T_1_1_19"].C == 1 && (D["K01000_T_1_1_42"].C == 1 || D["K01000_T_1_1_43"].C == 1))
                            {
                                // Flag 19 = 1 with 42 or 43 set reaches this branch before the
                                // third one can test them. C7 reads the same H01010 field as the
                                // first branch; only C4 and the code differ.
                                drs[i]["C3"] = "1";
                                drs[i]["C4"] = "2";
                                drs[i]["C6"] = "00381";
                                drs[i]["C7"] = D["H01010_T_2_1_2"].C;
                            }
                            else if ((D["K01000_T_1_1_19"].C == 1 || D["K01000_T_1_1_19"].C == 2)
                                && D["K01000_T_1_1_42"].C == 0 && D["K01000_T_1_1_43"].C == 0 && D["K01000_T_1_1_22"].C == 0)
                            {
                                // This branch is reached when flag 19 is 1 or 2 and flags 42, 43
                                // and 22 are all 0. C7 switches to H01020_T_6_2_5. E.g. 19 = 2
                                // with the other three at 0 gives C3 "1", C4 "3", code 00382.
                                drs[i]["C3"] = "1";
                                drs[i]["C4"] = "3";
                                drs[i]["C6"] = "00382";
                                drs[i]["C7"] = D["H01020_T_6_2_5"].C;
                            }
                            else if (D["K01000_T_1_1_19"].C == 2 && D["K01000_T_1_1_22"].C == 1)
                            {
                                // Flag 19 = 2 with 22 = 1 lands here. C3 becomes "2", C4 is
                                // cleared, and C7 reads H01020_T_6_2_1 instead of the _6_2_5 field
                                // of the previous branch.
                                drs[i]["C3"] = "2";
                                drs[i]["C4"] = "";
                                drs[i]["C6"] = "00384";
                                drs[i]["C7"] = D["H01020_T_6_2_1"].C;
                            }
							// Every column of row 0 is ReadOnly, so its values come only from the
							// branches above and never from user input.
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "1":
							drs[i].BeginEdit();
                            // The K01000_T_2_1_7 flag chooses the code. The value 1 gives 00563
                            // with an empty C9, and any other value gives 00426 with the label.
                            // Row 4 reads the same flag.
                            if (D["K01000_T_2_1_7"].I == 1)
                            {
                                drs[i]["C9"] = "";
                                drs[i]["C6"] = "00563";
                            }
                            else
                            {
                                drs[i]["C9"] = "平成27年旧措置法";
                                drs[i]["C6"] = "00426";
                            }
                            drs[i]["C1"] = "42";
							drs[i]["C2"] = "の4";
                            drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
                            drs[i]["C5"] = "";
                            // C7 is recalculated only when Utility.DataFieldInputCheck returns
                            // true for it; otherwise the value already in C7 stays. When it is
                            // recalculated, the H06310 selection field must equal "選択" exactly to
                            // copy H06310_T_1_1_8. Any other text, including empty, writes 0.
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                if (D["H06310_T_5_1_1"].S == "選択")
                                {
                                    drs[i]["C7"] = D["H06310_T_1_1_8"].C;
                                }
                                else
                                {
                                    drs[i]["C7"] = 0;
                                }
                            }

                            drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（六）「14」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							// An A_C7 already set to Input stays as it is. Any other mark,
							// including Calc written by SetDefaultValue, becomes Calc. The cast
							// needs A_C7 to hold a FieldAttribute already; a DBNull there would
							// make the unboxing throw.
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "2":
                            // This row follows row 1, with a fixed C3 of "2" and C7 from
                            // H06310_T_1_1_13. It writes the C9 label every time, with no flag.
                            drs[i].BeginEdit();
                            drs[i]["C9"] = "平成27年旧措置法";

                            drs[i]["C1"] = "42";
                            drs[i]["C2"] = "の4";
                            drs[i]["C3"] = "2";                  
                            drs[i]["C4"] = "";
                            drs[i]["C5"] = "";
                            drs[i]["C6"] = "00427";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                if (D["H06310_T_5_1_1"].S == "選択")
                                {
                                    drs[i]["C7"] = D["H06310_T_1_1_13"].C;
                                }
                                else
                                {
                                    drs[i]["C7"] = 0;
                                }
                            }
                            drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（六）「21」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
                            drs[i].EndEdit();
                            break;
						case "3":
							// This is the third row under the same H06310 selection gate: C3 is
							// "3" and C7 comes from H06310_T_1_1_16. Rows 1–3 all write 0 when the
							// selection field is not "選択".
							drs[i].BeginEdit();
                            drs[i]["C9"] = "平成27年旧措置法";

							drs[i]["C1"] = "42";
							drs[i]["C2"] = "の4";
							drs[i]["C3"] = "3";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00428";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                if (D["H06310_T_5_1_1"].S == "選択")
                                {
                                    drs[i]["C7"] = D["H06310_T_1_1_16"].C;
                                }
                                else
                                {
                                    drs[i]["C7"] = 0;
                                }
                            }
                            drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（六）「26」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
                        case "4":
                            drs[i].BeginEdit();
                            // This row reads the same K01000_T_2_1_7 flag as row 1 but also
                            // changes C3. The value 1 gives C3 "2" and code 00564. Any other value
                            // gives C3 "6", code 00429 and the C9 label.
                            if (D["K01000_T_2_1_7"].I == 1)
                            {
                                drs[i]["C9"] = "";
                                drs[i]["C6"] = "00564";
                                drs[i]["C3"] = "2";
                            }
                            else
                            {
                                drs[i]["C9"] = "平成27年旧措置法";
                                drs[i]["C6"] = "00429";
                                drs[i]["C3"] = "6";
                            }
                            drs[i]["C1"] = "42";
                            drs[i]["C2"] = "の4";
                            drs[i]["C4"] = "";
                            drs[i]["C5"] = "";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                // Rows 4 and 5 are gated by the H06320 selection field, not the
                                // H06310 field used by rows 1–3.
                                if (D["H06320_T_4_1_1"].S == "選択")
                                {
                                    drs[i]["C7"] = D["H06320_T_1_1_5"].C;
                                }
                                else
                                {
                                    drs[i]["C7"] = 0;
                                }
                            }
                            drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（七）「10」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
                            drs[i].EndEdit();
                            break;
						case "5":
                            // This is the second H06320 row: C3 is "7" and C7 comes from
                            // H06320_T_1_1_8 under the same selection test.
                            drs[i].BeginEdit();
                            drs[i]["C9"] = "平成27年旧措置法";
        
                            drs[i]["C1"] = "42";
                            drs[i]["C2"] = "の4";
                            drs[i]["C3"] = "7";
                            drs[i]["C4"] = "";
                            drs[i]["C5"] = "";
                            drs[i]["C6"] = "00430";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                if (D["H06320_T_4_1_1"].S == "選択")
                                {
                                    drs[i]["C7"] = D["H06320_T_1_1_8"].C;
                                }
                                else
                                {
                                    drs[i]["C7"] = 0;
                                }
                            }
                            drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（七）「15」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
                            drs[i].EndEdit();
                            break;
                        case "6":
                            drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "42";
                            drs[i]["C2"] = "の4";
                            drs[i]["C3"] = "3";
                            drs[i]["C4"] = "";
                            drs[i]["C5"] = "";
                            drs[i]["C6"] = "00565";
                            // No selection field is tested here. When DataFieldInputCheck allows
                            // it, H06510_T_1_2_5 is copied into C7 as it stands.
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                drs[i]["C7"] = D["H06510_T_1_2_5"].C;
                            }
                            drs[i]["C8"] = "特別試験研究費の特別控除\u3000別表六（八）「10」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
                            drs[i].EndEdit();
                            break;
						case "7":
							// C9 is cleared in both branches below, so it is always empty after
							// this case.
							drs[i].BeginEdit();
							drs[i]["C1"] = "42";
							drs[i]["C2"] = "の4";
							drs[i]["C3"] = "4";
                            drs[i]["C5"] = "";
                            // C4 and C6 are chosen by comparing two H06330 amounts, and a tie
                            // takes the first branch. E.g. 500 against 300 gives C4 "1" with
                            // 00486; 300 against 500 gives C4 "2" with 00012. C7 does not depend
                            // on the branch and always reads H06330_T_2_2_9.
                            if (D["H06330_T_2_1_8"].C >= D["H06330_T_2_2_8"].C)
                            {
                                drs[i]["C9"] = "";
                                drs[i]["C4"] = "1";
                                drs[i]["C6"] = "00486";
                            }
                            else
                            {
                                drs[i]["C9"] = "";
                                drs[i]["C4"] = "2";
                                drs[i]["C6"] = "00012";
                            }
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                drs[i]["C7"] = D["H06330_T_2_2_9"].C;
                            }
							drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（九）「22」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "8":
                            // This is the first of three H06090 rows, 8–10. Rows 8 and 10 pass C7
                            // through DataFieldInputCheck and row 9 does not.
                            drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "42";
                            drs[i]["C2"] = "の6";
                            drs[i]["C3"] = "7";
                            drs[i]["C4"] = "";
                            drs[i]["C5"] = "";
                            drs[i]["C6"] = "00043";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                drs[i]["C7"] = D["H06090_T_1_1_5"].C;
                            }
                            drs[i]["C8"] = "中小企業者等の機械等の税額控除\u3000別表六（十二）「16」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "9":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "42";
							drs[i]["C2"] = "の6";
							drs[i]["C3"] = "8";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00492";
							// C7 is written every time and A_C7 is set to ReadOnly, so any earlier
							// value in this row is replaced on every run.
							drs[i]["C7"] = D["H06090_T_1_1_26"].C;
							drs[i]["C8"] = "中小企業者等の機械等の税額控除\u3000別表六（十二）「22」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "10":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "42";
							drs[i]["C2"] = "の6";
							drs[i]["C3"] = "9";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00044";
                            // As in row 8, H06090_T_1_1_14 is copied only when DataFieldInputCheck
                            // allows it, and A_C7 follows the Input-or-Calc rule.
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                drs[i]["C7"] = D["H06090_T_1_1_14"].C;
                            }
                            drs[i]["C8"] = "中小企業者等の機械等の税額控除\u3000別表六（十二）「29」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;

						case "11":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "52";
							drs[i]["C2"] = "の2";
                            // Unlike most rows, this one also calculates C3. "1" is written only
                            // when DataFieldInputCheck allows it, and A_C3 below follows the same
                            // Input-or-Calc rule as A_C7.
                            if (Utility.DataFieldInputCheck(drs[i], "C3"))
                            {
                                drs[i]["C3"] = "1";
                            }
                            drs[i]["C4"] = "";
                            drs[i]["C5"] = "";
                            drs[i]["C6"] = "00187";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                // C7 is the sum of one field each from the H16010, H16020 and
                                // H16040 forms. E.g. 100 + 0 + 50 writes 150.
                                drs[i]["C7"] = D["H16010_T_2_1_29"].C + D["H16020_T_2_1_32"].C + D["H16040_T_2_1_26"].C;
                            }
                            drs[i]["C8"] = "特別償却不足額がある場合の償却限度額の計算の特例";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C3"] != FieldAttribute.Input)
							{
								drs[i]["A_C3"] = FieldAttribute.Calc;
							}
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "12":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "57";
							drs[i]["C2"] = "の9";
							drs[i]["C3"] = "3";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00392";
							// C7 is copied from H11012_T_1_1_7 every time, and the whole row is
							// ReadOnly.
							drs[i]["C7"] = D["H11012_T_1_1_7"].C;
							drs[i]["C8"] = "中小企業等の貸倒引当金の特例\u3000別表十一（一の二）「8」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "13":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            // C3 and C6 are never written here and are marked Disabled, so they
                            // keep any value they held. C2 is cleared, which leaves only "59" as
                            // the number.
                            drs[i]["C1"] = "59";
							drs[i]["C2"] = "";
                            drs[i]["C4"] = "";
                            drs[i]["C5"] = "";
							drs[i]["C7"] = D["H04000_T_12_1_1"].C;
							drs[i]["C8"] = "新鉱床探鉱費又は海外新鉱床探鉱費の特別控除";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.Disabled;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.Disabled;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "14":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "59";
							drs[i]["C2"] = "の2";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00484";
							// The field is negated before Utility.NegativeToZero is called, so a
							// value of -300 reaches the call as 300 and a value of 200 reaches it
							// as -200.
							drs[i]["C7"] = Utility.NegativeToZero(D["H04000_T_6_1_8"].C * -1);
							drs[i]["C8"] = "対外船舶運航事業を営む法人の日本船舶の収入金額の課税の特例";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;

						case "15":
							// This row writes none of C3, C4, C6 or C9. It clears none of them
							// either, and it marks all four Disabled. Only C7 follows the usual
							// gate, reading H04000_T_6_1_2.
							drs[i].BeginEdit();
							drs[i]["C1"] = "60";
							drs[i]["C2"] = "";
                            drs[i]["C5"] = "";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                drs[i]["C7"] = D["H04000_T_6_1_2"].C;
                            }
							drs[i]["C8"] = "沖縄の認定法人の特別控除";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.Disabled;
							drs[i]["A_C4"] = FieldAttribute.Disabled;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.Disabled;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.Disabled;
							drs[i].EndEdit();
							break;
						case "16":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "66";
							drs[i]["C2"] = "の11";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00374";
                            // H10070_T_6_1_1 is copied under the DataFieldInputCheck gate. A_C7
                            // stays Input if it was already Input.
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                drs[i]["C7"] = D["H10070_T_6_1_1"].C;
                            }
							drs[i]["C8"] = "特定の基金に対する負担金等の損金算入の特例";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "17":
							// Rows 17 and 18 leave C6 and C9 unwritten and Disabled. They differ
							// only in C3 ("1" or "2"), the H14020 field that feeds C7, and the
							// line number shown in C8.
							drs[i].BeginEdit();
                            drs[i]["C1"] = "66";
							drs[i]["C2"] = "の11の2";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                drs[i]["C7"] = D["H14020_T_1_2_3"].C;
                            }
                            drs[i]["C8"] = "認定ＮＰＯ法人の寄附金の損金算入等の特例\u3000別表十四(二)「26」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.Disabled;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.Disabled;
							drs[i].EndEdit();
							break;
						case "18":
							drs[i].BeginEdit();
                            drs[i]["C1"] = "66";
							drs[i]["C2"] = "の11の2";
							drs[i]["C3"] = "2";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                drs[i]["C7"] = D["H14020_T_4_1_2"].C;
                            }
                            drs[i]["C8"] = "認定ＮＰＯ法人の寄附金の損金算入等の特例\u3000別表十四(二)「42」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.Disabled;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.Disabled;
							drs[i].EndEdit();
							break;
						case "19":
							drs[i].BeginEdit();
							drs[i]["C9"] = "";
                            drs[i]["C1"] = "67";
							drs[i]["C2"] = "";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00485";
							// C7 is always overwritten from H10070_T_1_2_3 with no input check,
							// and the row is fully ReadOnly.
							drs[i]["C7"] = D["H10070_T_1_2_3"].C;
							drs[i]["C8"] = "社会保険診療報酬の所得計算の特例";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "20":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "67";
							drs[i]["C2"] = "の3";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00376";
							// Like row 19, this row reads H10070 with no input check, here
							// H10070_T_2_2_3.
							drs[i]["C7"] = D["H10070_T_2_2_3"].C;
							drs[i]["C8"] = "農業生産法人の肉用牛の売却に係る所得の課税の特例";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "21":
							drs[i].BeginEdit();
							drs[i]["C9"] = "";
                            drs[i]["C1"] = "67";
							drs[i]["C2"] = "の5";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00277";
							// C7 is copied from H16070_T_1_1_1 every time, and the row is fully
							// ReadOnly.
							drs[i]["C7"] = D["H16070_T_1_1_1"].C;
							drs[i]["C8"] = "中小企業者等の少額減価償却資産の取得価額の損金算入の特例";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "22":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "平成27年旧措置法";
                            drs[i]["C1"] = "67";
							drs[i]["C2"] = "の7";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00279";
                            // One of two H08000 columns is chosen by comparing their _12 fields,
                            // and a tie takes the first. E.g. 800 against 800 copies
                            // H08000_T_1_1_13, while 700 against 800 copies H08000_T_1_2_13.
                            if(D["H08000_T_1_1_12"].C >= D["H08000_T_1_2_12"].C)
							{
							    drs[i]["C7"] = D["H08000_T_1_1_13"].C;
                            }
							else
							{
								drs[i]["C7"] = D["H08000_T_1_2_13"].C;
							}
							drs[i]["C8"] = "損害保険会社の受取配当等の益金不算入等の特例";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "23":
							drs[i].BeginEdit();
							drs[i]["C9"] = "";
                            drs[i]["C1"] = "67";
							drs[i]["C2"] = "の6";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00278";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                // Two H08000 fields are added when DataFieldInputCheck allows it.
                                // E.g. 40 + 60 writes 100.
                                drs[i]["C7"] = D["H08000_T_3_1_4"].C + D["H08000_T_7_1_4"].C;
                            }
							drs[i]["C8"] = "特定株式投信の収益の分配に係る受取配当等の益金不算入等の特例";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "24":
							drs[i].BeginEdit();
							drs[i]["C9"] = "";
							drs[i]["C1"] = "67";
							drs[i]["C2"] = "の7";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00583";
							// C7 is filled only when H08000_T_6_1_2 equals 1. The same comparison
							// as row 22 then picks H08000_T_1_1_16 or H08000_T_1_2_17, and any
							// other flag value writes 0. A_C7 is ReadOnly, so no input check
							// applies.
							if (D["H08000_T_6_1_2"].I == 1)
							{
								drs[i]["C7"] = (D["H08000_T_1_1_12"].C >= D["H08000_T_1_2_12"].C) ? D["H08000_T_1_1_16"].C : D["H08000_T_1_2_17"].C;
							}
							else
							{
								drs[i]["C7"] = 0;
							}

							drs[i]["C8"] = "保険会社の受取配当等の益金不算入の特例";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "25":
							drs[i].BeginEdit();
							drs[i]["C9"] = "";
                            // C1, C2 and C6 are neither written nor enabled here. Only C3 "1", the
                            // cleared C4, C5 and C9, and the amount from H04000_T_8_1_2 are set.
                            drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C7"] = D["H04000_T_8_1_2"].C;
							drs[i]["C8"] = "特定目的会社等に係る課税の特例";
							drs[i]["A_C1"] = FieldAttribute.Disabled;
							drs[i]["A_C2"] = FieldAttribute.Disabled;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.Disabled;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "26":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "42";
							drs[i]["C2"] = "の12";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00440";
                            // If the H06260 selection field equals "選択", C7 is the sum of two
                            // fields, e.g. 300 + 200 gives 500. Any other text gives 0. There is
                            // no input check and A_C7 is ReadOnly. Rows 34 and 35 read the same
                            // selection field.
                            drs[i]["C7"] = (D["H06260_T_3_1_1"].S == "選択") ? D["H06260_T_1_4_6"].C + D["H06260_T_1_4_8"].C : 0;
							drs[i]["C8"] = "雇用者の数が増加した場合の特別控除";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "27":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "61";
							drs[i]["C2"] = "";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00352";
							// This uses the same pattern as row 14: H04000_T_6_1_6 is negated and
							// then passed to Utility.NegativeToZero, with no input check.
							drs[i]["C7"] = Utility.NegativeToZero(D["H04000_T_6_1_6"].C * -1);
							drs[i]["C8"] = "国際戦略総合特別区域における指定特定事業法人の課税の特例";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "28":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "42";
							drs[i]["C2"] = "の12の4";
							drs[i]["C3"] = "1";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00450";
                            // C7 is gated by the H06200_T_5_1_1 selection field and reads a single
                            // source field, H06200_T_1_4_6. There is no input check.
                            drs[i]["C7"] = (D["H06200_T_5_1_1"].S == "選択") ? D["H06200_T_1_4_6"].C : 0;
							drs[i]["C8"] = "雇用者給与等支給額が増加した場合の特別控除";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "29":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "平成27年旧措置法";
							drs[i]["C1"] = "42";
							drs[i]["C2"] = "の12の2";
							drs[i]["C3"] = "2";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00444";
							// C7 is copied from H06480_T_3_1_7 every time, and this row always
							// carries the C9 label.
							drs[i]["C7"] = D["H06480_T_3_1_7"].C;
							drs[i]["C8"] = "国内の設備投資額が増加した場合の特別控除";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "30":
							// Rows 30 and 31 share C1, C2 and the C8 text. C3, C6 and the H06490
							// field that feeds C7 tell them apart.
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "42";
							drs[i]["C2"] = "の12の3";
							drs[i]["C3"] = "2";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00448";
							drs[i]["C7"] = D["H06490_T_1_1_7"].C;
							drs[i]["C8"] = "特定中小企業者等が経営改善設備を取得した場合の特別控除";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "31":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "42";
							drs[i]["C2"] = "の12の3";
							drs[i]["C3"] = "3";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00449";
							drs[i]["C7"] = D["H06490_T_1_1_12"].C;
							drs[i]["C8"] = "特定中小企業者等が経営改善設備を取得した場合の特別控除";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							drs[i]["A_C7"] = FieldAttribute.ReadOnly;
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "32":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "42";
							drs[i]["C2"] = "の12の5";
                            // C3 is calculated as in row 11, with "8" as the value written when
                            // DataFieldInputCheck allows it.
                            if (Utility.DataFieldInputCheck(drs[i], "C3"))
                            {
                                drs[i]["C3"] = "8";
                            }
                            drs[i]["C4"] = "";
                            drs[i]["C5"] = "";
                            drs[i]["C6"] = "00517";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                drs[i]["C7"] = D["H06500_T_1_1_12"].C;
                            }
                            drs[i]["C8"] = "生産性向上設備等に係る法人税額の特別控除";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C3"] != FieldAttribute.Input)
							{
								drs[i]["A_C3"] = FieldAttribute.Calc;
							}
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "33":
							drs[i].BeginEdit();
							drs[i]["C9"] = "";
							drs[i]["C1"] = "65";
							drs[i]["C2"] = "";
							drs[i]["C3"] = "10";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00582";

                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                // DataTable.Compute sums C19 over the H140401 rows whose C25 is
                                // exactly '換地処分等'. With no matching row, Compute returns DBNull,
                                // whose ToString is empty, so 0 is written. Matching rows holding
                                // 1000 and 2500 give "3500" and then 3500.
                                string str = D.T.Tables["H140401"].Compute("Sum(C19)", "C25 = '換地処分等'").ToString();
                                drs[i]["C7"] = (string.IsNullOrEmpty(str)) ? 0 : Convert.ToDecimal(str);
                            }

							drs[i]["C8"] = "換地処分等に伴い資産を取得した場合の課税の特例";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "34":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "42";
							drs[i]["C2"] = "の12の2";
							drs[i]["C3"] = "2";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00571";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                // Rows 34 and 35 depend on the same H06260 selection field as row
                                // 26. Unlike row 26, they read one field each and go through
                                // DataFieldInputCheck, and an unselected state gives 0.
                                drs[i]["C7"] = (D["H06260_T_3_1_1"].S == "選択") ? D["H06260_T_5_2_12"].C : 0;
                            }
                            drs[i]["C8"] = "雇用者の数が増加した場合の特別控除\u3000別表六（十八）「25」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						case "35":
							drs[i].BeginEdit();
                            drs[i]["C9"] = "";
                            drs[i]["C1"] = "42";
							drs[i]["C2"] = "の12の2";
							drs[i]["C3"] = "3";
							drs[i]["C4"] = "";
							drs[i]["C5"] = "";
							drs[i]["C6"] = "00572";
                            if (Utility.DataFieldInputCheck(drs[i], "C7"))
                            {
                                drs[i]["C7"] = (D["H06260_T_3_1_1"].S == "選択") ? D["H06260_T_6_2_11"].C : 0;
                            }
                            drs[i]["C8"] = "雇用者の数が増加した場合の特別控除\u3000別表六（十八）「35」";
							drs[i]["A_C1"] = FieldAttribute.ReadOnly;
							drs[i]["A_C2"] = FieldAttribute.ReadOnly;
							drs[i]["A_C3"] = FieldAttribute.ReadOnly;
							drs[i]["A_C4"] = FieldAttribute.ReadOnly;
							drs[i]["A_C5"] = FieldAttribute.ReadOnly;
							drs[i]["A_C6"] = FieldAttribute.ReadOnly;
							if ((FieldAttribute)drs[i]["A_C7"] != FieldAttribute.Input)
							{
								drs[i]["A_C7"] = FieldAttribute.Calc;
							}
							drs[i]["A_C8"] = FieldAttribute.ReadOnly;
							drs[i]["A_C9"] = FieldAttribute.ReadOnly;
							drs[i].EndEdit();
							break;
						default:
							break;
					}
				}

				// This pass covers every row, including 36–44, after the switch, so the codes
				// written above and any value already in C6 end up in one form. E.g. "380" becomes
				// "00380", "A-12" becomes "00012", and a value with no digits becomes empty.
				for (int i = 0; i < drs.Length; i++)
				{
					string zero_edit = drs[i]["C6"].ToString();
					// DBNull.ToString() returns an empty string, so rows with no C6 at all are
					// skipped along with rows holding empty text.
					if (zero_edit != string.Empty)
					{
						try
						{
							string num_check = string.Empty;
							// The pattern is applied to one character at a time, so it acts as a
							// test for ASCII digits. Full-width digits do not match and are
							// dropped.
							System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("^[0-9]+$");
							for (int j = 0; j < zero_edit.Length; j++)
							{
								if (r.IsMatch(zero_edit[j].ToString()))
								{
									num_check += zero_edit[j];
								}
							}
							// Padding is skipped for an empty result, so a code with no digits is
							// stored as empty rather than "00000". PadLeft never shortens a
							// string, so six or more digits are kept whole.
							if (num_check != string.Empty)
							{
								//0で5桁まで作る
								num_check = num_check.PadLeft(5, '0');
							}
							// C6 is written back even when unchanged. The surrounding catch drops
							// any failure for this row, and the pass moves on to the next one.
							drs[i].BeginEdit();
							drs[i]["C6"] = num_check;
							drs[i].EndEdit();
						}
						catch { }
					}
				}
			}
			catch (Exception exception) { throw exception; }
		}

		/// <summary>
		/// Seeds HTEKIY1 once. The early return makes later calls do nothing once 45 or more rows
		/// exist, so neither the rows nor HTEKIY_T_1_1_3 are reset again. The values are starting
		/// points: Calculate rewrites most C columns, and its Input-or-Calc checks replace the
		/// plain Calc marks written here.
		/// </summary>
		public static void SetDefaultValue(Lambda.DataManager D)
		{
			// This threshold matches the count passed to CreateInitDBRows below. Keep the two in
			// step.
			if (D.T.Tables["HTEKIY1"].Rows.Count >= 45) return;

			//変数初期化
			D["HTEKIY_T_1_1_3"].SS = "0";

			// The count matches Calculate's call, and the rows are sorted by VIEWIDX below, so
			// seeding and calculation address the same grid line by the same index.
			D.CreateInitDBRows("HTEKIY1", 45);
			System.Data.DataRow[] drs = D.T.Tables["HTEKIY1"].Select("", "VIEWIDX");

			// Unlike Calculate, this loop runs to drs.Length. Rows past 35 match no case and are
			// left unset.
			for (int i = 0; i < drs.Length; i++)
			{
				switch (i.ToString())
				{
					case "0":
						drs[i].BeginEdit();
						// These values match the first branch of Calculate's row 0: C3 "1", C4
						// "1", code 00380. Calculate replaces them when another K01000 branch
						// matches.
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の3の2";
						drs[i]["C3"] = "1";
						drs[i]["C4"] = "1";
						drs[i]["C6"] = "00380";
						drs[i]["C8"] = "中小企業者等の法人税率の特例";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "1":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の4";
						drs[i]["C3"] = "1";
						// Row 1 is seeded with code 00426 and no C9. Calculate then sets or clears
						// C9 and picks 00426 or 00563 from K01000_T_2_1_7.
						drs[i]["C6"] = "00426";
						drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（六）「14」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						// A_C7 is set to Calc outright here. Calculate later keeps an Input mark
						// rather than forcing Calc.
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "2":
						drs[i].BeginEdit();
						drs[i]["C9"] = "平成27年旧措置法";
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の4";
						drs[i]["C3"] = "2";
						drs[i]["C6"] = "00427";
						drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（六）「21」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "3":
						drs[i].BeginEdit();
						drs[i]["C9"] = "平成27年旧措置法";
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の4";
						drs[i]["C3"] = "3";
						drs[i]["C6"] = "00428";
						drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（六）「26」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "4":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の4";
						// Row 4 is seeded with C3 "6" and code 00429, the values Calculate also
						// uses when K01000_T_2_1_7 is not 1.
						drs[i]["C3"] = "6";
						drs[i]["C6"] = "00429";
						drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（七）「10」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "5":
						drs[i].BeginEdit();
						drs[i]["C9"] = "平成27年旧措置法";
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の4";
						drs[i]["C3"] = "7";
						drs[i]["C6"] = "00430";
						drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（七）「15」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "6":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の4";
						drs[i]["C3"] = "3";
						drs[i]["C6"] = "00565";
						drs[i]["C8"] = "特別試験研究費の特別控除\u3000別表六（八）「10」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "7":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の4";
						drs[i]["C3"] = "4";
						drs[i]["C4"] = "1";
						// C4 is seeded "1" with code 00011. Calculate replaces both with "1" and
						// 00486 or "2" and 00012 from the H06330 comparison, so this pair lasts
						// only until the first calculation.
						drs[i]["C6"] = "00011";
						drs[i]["C8"] = "試験研究を行った場合の税額控除\u3000別表六（九）「22」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "8":
						drs[i].BeginEdit();
						drs[i]["C9"] = "";
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の6";
						drs[i]["C3"] = "7";
						drs[i]["C6"] = "00043";
						drs[i]["C8"] = "中小企業者等の機械等の税額控除\u3000別表六（十二）「16」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "9":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の6";
						drs[i]["C3"] = "8";
						drs[i]["C6"] = "00492";
						drs[i]["C8"] = "中小企業者等の機械等の税額控除\u3000別表六（十二）「22」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						// A_C7 of row 9 is ReadOnly here as in Calculate, which always overwrites
						// this amount.
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "10":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の6";
						drs[i]["C3"] = "9";
						drs[i]["C6"] = "00044";
						drs[i]["C8"] = "中小企業者等の機械等の税額控除\u3000別表六（十二）「29」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "11":
						drs[i].BeginEdit();
						drs[i]["C9"] = "";
						drs[i]["C1"] = "52";
						drs[i]["C2"] = "の2";
						drs[i]["C3"] = "1";
						drs[i]["C6"] = "00187";
						drs[i]["C8"] = "特別償却不足額がある場合の償却限度額の計算の特例";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						// Row 11 is seeded with both C3 and C7 marked Calc, matching the two
						// columns that Calculate may recalculate.
						drs[i]["A_C3"] = FieldAttribute.Calc;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "12":
						drs[i].BeginEdit();
						drs[i]["C1"] = "57";
						drs[i]["C2"] = "の9";
						drs[i]["C3"] = "3";
						drs[i]["C6"] = "00392";
						drs[i]["C8"] = "中小企業等の貸倒引当金の特例\u3000別表十一（一の二）「8」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "13":
						drs[i].BeginEdit();
						// Only C1 and C8 are set. C2, C3 and C6 are left unset, and C3 and C6 are
						// marked Disabled.
						drs[i]["C1"] = "59";
						drs[i]["C8"] = "新鉱床探鉱費又は海外新鉱床探鉱費の特別控除";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.Disabled;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.Disabled;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "14":
						drs[i].BeginEdit();
						drs[i]["C1"] = "59";
						drs[i]["C2"] = "の2";
						drs[i]["C3"] = "1";
						drs[i]["C6"] = "00484";
						drs[i]["C8"] = "対外船舶運航事業を営む法人の日本船舶の収入金額の課税の特例";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "15":
						drs[i].BeginEdit();
						drs[i]["C1"] = "60";
						drs[i]["C8"] = "沖縄の認定法人の特別控除";
						// Row 15 disables C9 as well as C3, C4 and C6. Calculate writes none of
						// those columns for this row.
						drs[i]["A_C9"] = FieldAttribute.Disabled;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.Disabled;
						drs[i]["A_C4"] = FieldAttribute.Disabled;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.Disabled;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "16":
						drs[i].BeginEdit();
						drs[i]["C1"] = "66";
						drs[i]["C2"] = "の11";
						drs[i]["C3"] = "1";
						drs[i]["C8"] = "特定の基金に対する負担金等の損金算入の特例";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "17":
						drs[i].BeginEdit();
						drs[i]["C1"] = "66";
						drs[i]["C2"] = "の11の2";
						drs[i]["C3"] = "1";
						drs[i]["C8"] = "認定ＮＰＯ法人の寄附金の損金算入等の特例\u3000別表十四(二)「26」";
						// Row 17 has no C6 code, and C6 and C9 are Disabled, matching how
						// Calculate leaves them.
						drs[i]["A_C9"] = FieldAttribute.Disabled;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.Disabled;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "18":
						drs[i].BeginEdit();
						drs[i]["C1"] = "66";
						drs[i]["C2"] = "の11の2";
						drs[i]["C3"] = "2";
						drs[i]["C8"] = "認定ＮＰＯ法人の寄附金の損金算入等の特例\u3000別表十四(二)「42」";
						drs[i]["A_C9"] = FieldAttribute.Disabled;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.Disabled;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "19":
						drs[i].BeginEdit();
						drs[i]["C1"] = "67";
						drs[i]["C3"] = "1";
						drs[i]["C6"] = "00485";
						drs[i]["C8"] = "社会保険診療報酬の所得計算の特例";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "20":
						drs[i].BeginEdit();
						drs[i]["C1"] = "67";
						drs[i]["C2"] = "の3";
						drs[i]["C3"] = "1";
						drs[i]["C6"] = "00376";
						drs[i]["C8"] = "農業生産法人の肉用牛の売却に係る所得の課税の特例";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "21":
						drs[i].BeginEdit();
						drs[i]["C1"] = "67";
						drs[i]["C2"] = "の5";
						drs[i]["C3"] = "1";
						drs[i]["C6"] = "00277";
						drs[i]["C8"] = "中小企業者等の少額減価償却資産の取得価額の損金算入の特例";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "22":
						drs[i].BeginEdit();
						drs[i]["C9"] = "平成27年旧措置法";
						drs[i]["C1"] = "67";
						drs[i]["C2"] = "の7";
						drs[i]["C3"] = "1";
						drs[i]["C6"] = "00279";
						drs[i]["C8"] = "損害保険会社の受取配当等の益金不算入等の特例";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "23":
						drs[i].BeginEdit();
						drs[i]["C1"] = "67";
						drs[i]["C2"] = "の6";
						// No C6 code is seeded for row 23. Calculate writes 00278 on its first
						// run.
						drs[i]["C3"] = "1";
						drs[i]["C8"] = "特定株式投信の収益の分配に係る受取配当等の益金不算入等の特例";
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "24":
						drs[i].BeginEdit();
						drs[i]["C1"] = "67";
						drs[i]["C2"] = "の7";
						drs[i]["C3"] = "1";
						drs[i]["C6"] = "00583";
						drs[i]["C8"] = "保険会社の受取配当の益金不算入等の特例";
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "25":
						drs[i].BeginEdit();
						// Only C3 and C8 are set for row 25, and C1, C2 and C6 are Disabled, as in
						// Calculate.
						drs[i]["C3"] = "1";
						drs[i]["C8"] = "特定目的会社等に係る課税の特例";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.Disabled;
						drs[i]["A_C2"] = FieldAttribute.Disabled;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.Disabled;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "26":
						drs[i].BeginEdit();
						// Calculate clears C9 for row 26 on its first run, so this label shows
						// only until then.
						drs[i]["C9"] = "平成25年旧措置法";
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の12";
						drs[i]["C3"] = "1";
						drs[i]["C6"] = "00440";
						drs[i]["C8"] = "雇用者の数が増加した場合の特別控除";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "27":
						drs[i].BeginEdit();
						drs[i]["C1"] = "61";
						drs[i]["C3"] = "1";
						drs[i]["C6"] = "00352";
						drs[i]["C8"] = "国際戦略総合特別区域における指定特定事業法人の課税の特例";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "28":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の12の4";
						drs[i]["C3"] = "1";
						drs[i]["C6"] = "00450";
						drs[i]["C8"] = "雇用者給与等支給額が増加した場合の特別控除";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "29":
						drs[i].BeginEdit();
						drs[i]["C9"] = "平成27年旧措置法";
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の12の2";
						drs[i]["C3"] = "2";
						drs[i]["C6"] = "00444";
						drs[i]["C8"] = "国内の設備投資額が増加した場合の特別控除";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "30":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の12の3";
						drs[i]["C3"] = "2";
						drs[i]["C6"] = "00448";
						drs[i]["C8"] = "特定中小企業者等が経営改善設備を取得した場合の特別控除";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "31":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の12の3";
						drs[i]["C3"] = "3";
						drs[i]["C6"] = "00449";
						drs[i]["C8"] = "特定中小企業者等が経営改善設備を取得した場合の特別控除";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.ReadOnly;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "32":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の12の5";
						// C3 is seeded "8", the same value Calculate writes when
						// DataFieldInputCheck allows it, and A_C3 starts as Calc.
						drs[i]["C3"] = "8";
						drs[i]["C6"] = "00517";
						drs[i]["C8"] = "生産性向上設備等に係る法人税額の特別控除";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.Calc;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "33":
						drs[i].BeginEdit();
						drs[i]["C1"] = "65";
						// Row 33 is seeded with C3 "10" and code 00582. Its amount comes only from
						// Calculate's Compute over H140401.
						drs[i]["C3"] = "10";
						drs[i]["C6"] = "00582";
						drs[i]["C8"] = "換地処分等に伴い資産を取得した場合の課税の特例";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "34":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の12の2";
						drs[i]["C3"] = "2";
						drs[i]["C6"] = "00571";
						drs[i]["C8"] = "雇用者の数が増加した場合の特別控除\u3000別表六（十八）「25」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						// Rows 34 and 35 start with A_C7 set to Calc, so Calculate's input check
						// governs their amounts from the first run.
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					case "35":
						drs[i].BeginEdit();
						drs[i]["C1"] = "42";
						drs[i]["C2"] = "の12の2";
						drs[i]["C3"] = "3";
						drs[i]["C6"] = "00572";
						drs[i]["C8"] = "雇用者の数が増加した場合の特別控除\u3000別表六（十八）「35」";
						drs[i]["A_C9"] = FieldAttribute.ReadOnly;
						drs[i]["A_C1"] = FieldAttribute.ReadOnly;
						drs[i]["A_C2"] = FieldAttribute.ReadOnly;
						drs[i]["A_C3"] = FieldAttribute.ReadOnly;
						drs[i]["A_C4"] = FieldAttribute.ReadOnly;
						drs[i]["A_C5"] = FieldAttribute.ReadOnly;
						drs[i]["A_C6"] = FieldAttribute.ReadOnly;
						drs[i]["A_C7"] = FieldAttribute.Calc;
						drs[i]["A_C8"] = FieldAttribute.ReadOnly;
						drs[i].EndEdit();
						break;
					default:
						break;
				}
			}
		}

        /// <summary>
        /// Maps the exact industry text in HTEKIY_T_1_1_1 to a two-digit code. Matching is ordinal
        /// and case-sensitive, so text with different spacing or punctuation, or empty text, gives
        /// "". Codes rise in groups, for example 01–29 for manufacturing and 31–39 for wholesale,
        /// and some numbers such as 30, 40 and 48 are never returned. Exceptions from the field
        /// lookup are swallowed and also give "".
        /// </summary>
        private String GetGyousyuBangou(Lambda.DataManager D)
		{
			String sGyousyu = "";

			try
			{
				// A switch on a null string matches no case, so a missing value also falls through
				// to the empty result.
				switch (D["HTEKIY_T_1_1_1"].S)
				{
					case "食料品製造業":
						// E.g. "食料品製造業" returns "01", which Calculate stores in HTEKIY_T_1_1_2
						// through the SS setter.
						sGyousyu = "01";
						break;
					case "製糸、紡績、ねん糸業":
						sGyousyu = "02";
						break;
					case "織物業":
						sGyousyu = "03";
						break;
					case "ニット製造業":
						sGyousyu = "04";
						break;
					case "染色整理業":
						sGyousyu = "05";
						break;
					case "その他の繊維工業":
						sGyousyu = "06";
						break;
					case "衣服、その他の繊維製品製造業":
						sGyousyu = "07";
						break;
					case "木材、木製品製造業":
						sGyousyu = "08";
						break;
					case "家具、装備品製造業":
						sGyousyu = "09";
						break;
					case "パルプ、紙、紙製品製造業":
						sGyousyu = "10";
						break;
					case "新聞業、出版業又は印刷業":
						sGyousyu = "11";
						break;
					case "化学工業":
						sGyousyu = "12";
						break;
					case "石油製品製造業":
						sGyousyu = "13";
						break;
					case "石炭製品製造業":
						sGyousyu = "14";
						break;
					case "ゴム製品製造業":
						sGyousyu = "15";
						break;
					case "皮革、同製品製造業":
						sGyousyu = "16";
						break;
					case "窯業又は土石製品製造業":
						sGyousyu = "17";
						break;
					case "鉄鋼業":
						sGyousyu = "18";
						break;
					case "非鉄金属製造業":
						sGyousyu = "19";
						break;
					case "金属製品製造業":
						sGyousyu = "20";
						break;
					case "機械製造業":
						sGyousyu = "21";
						break;
					case "産業用電気機械器具製造業":
						sGyousyu = "22";
						break;
					case "民生用電気機械器具電球製造業":
						sGyousyu = "23";
						break;
					case "通信機械器具製造業":
						sGyousyu = "24";
						break;
					case "輸送用機械器具製造業":
						sGyousyu = "25";
						break;
					case "理化学機械器具等製造業":
						sGyousyu = "26";
						break;
					case "光学機械器具等製造業":
						sGyousyu = "27";
						break;
					case "時計、同部品製造業":
						sGyousyu = "28";
						break;
					case "その他の製造業":
						sGyousyu = "29";
						break;
					case "飲食料品卸売業":
						// The codes jump from 29 to 31 here, so 30 is never produced.
						sGyousyu = "31";
						break;
					case "繊維品卸売業":
						sGyousyu = "32";
						break;
					case "建築材料卸売業":
						sGyousyu = "33";
						break;
					case "家具、建具、じゅう器卸売業":
						sGyousyu = "34";
						break;
					case "医薬品、化粧品卸売業":
						sGyousyu = "35";
						break;
					case "機械器具卸売業":
						sGyousyu = "36";
						break;
					case "鉱物、金属材料卸売業":
						sGyousyu = "37";
						break;
					case "貿易業":
						// Codes 31–38 name specific wholesale trades, and 39 below covers the
						// others. The next group starts at 41.
						sGyousyu = "38";
						break;
					case "その他の卸売業":
						sGyousyu = "39";
						break;
					case "飲食料品小売業":
						sGyousyu = "41";
						break;
					case "織物小売業":
						sGyousyu = "42";
						break;
					case "衣服、身の回り品小売業":
						sGyousyu = "43";
						break;
					case "家具、建具、じゅう器小売業":
						sGyousyu = "44";
						break;
					case "医薬品、化粧品小売業":
						sGyousyu = "45";
						break;
					case "百貨店":
						sGyousyu = "46";
						break;
					case "趣味・娯楽用品等小売業":
						sGyousyu = "47";
						break;
					case "その他の小売業":
						// No case returns 48; the code after 47 is 49.
						sGyousyu = "49";
						break;
					case "総合建設業":
						// Construction uses only 51 and 52. The next group, transport and
						// utilities, starts at 61.
						sGyousyu = "51";
						break;
					case "職別建設業":
						sGyousyu = "52";
						break;
					case "鉄道業":
						sGyousyu = "61";
						break;
					case "道路旅客運送業":
						sGyousyu = "62";
						break;
					case "道路貨物運送業":
						sGyousyu = "63";
						break;
					case "水運業":
						sGyousyu = "64";
						break;
					case "倉庫業":
						sGyousyu = "65";
						break;
					case "放送業、電信業又は電話業":
						sGyousyu = "66";
						break;
					case "電気供給業":
						sGyousyu = "67";
						break;
					case "ガス業又は熱供給業":
						sGyousyu = "68";
						break;
					case "その他の運輸業、運輸附帯サービス業又は水道業":
						sGyousyu = "69";
						break;
					case "対個人サービス業":
						// Service and repair trades take 71–79. Agriculture, fishing and mining
						// start at 81.
						sGyousyu = "71";
						break;
					case "対事業所サービス業":
						sGyousyu = "72";
						break;
					case "映画業":
						sGyousyu = "73";
						break;
					case "娯楽業":
						sGyousyu = "74";
						break;
					case "その他のサービス業":
						sGyousyu = "75";
						break;
					case "自動車修理業":
						sGyousyu = "76";
						break;
					case "その他の修理業":
						sGyousyu = "77";
						break;
					case "料理・飲食店業":
						sGyousyu = "78";
						break;
					case "旅館業":
						sGyousyu = "79";
						break;
					case "農林業":
						sGyousyu = "81";
						break;
					case "漁業又は水産養殖業":
						sGyousyu = "82";
						break;
					case "金属鉱業":
						sGyousyu = "83";
						break;
					case "石炭鉱業":
						sGyousyu = "84";
						break;
					case "原油・天然ガス鉱業":
						sGyousyu = "85";
						break;
					case "非金属鉱業":
						sGyousyu = "86";
						break;
					case "銀行、信託業":
						// Finance, insurance and real estate take 87–91. The only code after them
						// is 99.
						sGyousyu = "87";
						break;
					case "その他の金融業":
						sGyousyu = "88";
						break;
					case "証券、商品取引業":
						sGyousyu = "89";
						break;
					case "保険、保険サービス業":
						sGyousyu = "90";
						break;
					case "不動産業":
						sGyousyu = "91";
						break;
					case "その他の産業":
						// 99 is the last code. Text not listed above yields "", not this
						// catch-all.
						sGyousyu = "99";
						break;

				}
			}
			catch { }

			// The code is returned exactly as written in the case, two digits when matched and ""
			// otherwise.
			return sGyousyu;
		}
		#endregion
	}
}
