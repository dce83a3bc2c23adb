/*
 * Fills the H06042 form. It sets the lock state and value of H06042_T_2_3_6 from a main-menu
 * entry, fills several header fields and builds per-column sums and the ratio T_2_8_8. It then
 * recomputes each row of table H060421 with a cap chosen by that ratio and adds two row columns
 * into totals. The ratio must be computed before the row loop reads it. Zero row results are
 * stored as blank text, which ConvDeci reads as 0.
 */
using System;
using System.Linq;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	#region 税額の計算

	public class CalculateH06042 : ICalculate
	{
		#region ICalculate メンバ

		public string FormName
		{
			get { return "H06042"; }
		}

		/// <summary>
		/// 法基法附則37条が廃止（令和元年4月1日以後に開始する事業年度について適用）されたので
		/// 資本割の計算について修正を行う。
		/// </summary>
		/// <param name="D"></param>
		/// <param name="eventArgs_"></param>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				ClearFields(D);

				// 事業年度メニューにて、法基法附則37条が「あり」の場合のみ計算を行う
				// ※旧特報にて平成31年度まで資本割で法基法附則37条があったため
				DataRow[] dr = D.T.Tables["MainMenu"].Select("ID = 'H08000' AND KUBUN = 'HOJIN'");
				bool flag = false;
				// The flag is set only when the MainMenu row with ID H08000 and KUBUN HOJIN exists
				// and its VISIBLE column is true; when there is no such row it stays false.
				if ((dr.Length > 0) && (bool)(dr[0]["VISIBLE"]))
				{ 
	                flag = true;
				}

				if (flag)
				{
					// When the flag is on, only a Locked field is unlocked and any other attribute
					// is kept. When it is off, the field is locked and later set to 0.
					if (D["H06042_T_2_3_6"].A == FieldAttribute.Locked)
					{
						D["H06042_T_2_3_6"].A = FieldAttribute.Normal;
					}
				}
				else
				{
					D["H06042_T_2_3_6"].A = FieldAttribute.Locked;
				}

				// 適用額明細チェック
				D["H06042_T_2_1_1"].C = D["H06042_T_2_1_2"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_5"].C = D["H06042_T_2_1_6"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_9"].C = D["H06042_T_2_1_10"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_13"].C = D["H06042_T_2_1_14"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_17"].C = D["H06042_T_2_1_18"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_21"].C = D["H06042_T_2_1_22"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_25"].C = D["H06042_T_2_1_26"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_29"].C = D["H06042_T_2_1_30"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_33"].C = D["H06042_T_2_1_34"].C != 0 ? 4 : 0;
				D["H06042_T_2_1_37"].C = D["H06042_T_2_1_38"].C != 0 ? 4 : 0;

				// 「その他（資本金等の額）」の白地部分へ『H04000_適用額明細.資本金等の額』”1行目”要反映
				D["H06042_T_2_2_6"].C = D["H04000_T_5_1_2"].C;

				// 「事業別の分割等（資本割）」
				if (flag)
				{
					D["H06042_T_2_3_6"].C = Math.Max(D["H08000_T_1_1_12"].C, D["H08000_T_1_2_12"].C);
				}
				else
				{
					D["H06042_T_2_3_6"].C = 0;
				}

				// 「収益配分額控除額等の計算（資本割）」
				D["H06042_T_2_5_6"].C = D["H06010_T_1_3_7"].C + D["H06010_T_1_3_13"].C;

				// Each of the six columns adds rows 2, 3, 9, 4, 5 and 6 of that column, subtracts
				// row 10 and passes the result through Utility.NegativeToZero. T_2_7_7 and T_2_8_7
				// then total columns 1 to 6.
				D["H06042_T_2_7_1"].C = Utility.NegativeToZero(D["H06042_T_2_2_1"].C + D["H06042_T_2_3_1"].C + D["H06042_T_2_9_1"].C -
					D["H06042_T_2_10_1"].C + D["H06042_T_2_4_1"].C + D["H06042_T_2_5_1"].C + D["H06042_T_2_6_1"].C);
				D["H06042_T_2_7_2"].C = Utility.NegativeToZero(D["H06042_T_2_2_2"].C + D["H06042_T_2_3_2"].C + D["H06042_T_2_9_2"].C -
					D["H06042_T_2_10_2"].C + D["H06042_T_2_4_2"].C + D["H06042_T_2_5_2"].C + D["H06042_T_2_6_2"].C);
				D["H06042_T_2_7_3"].C = Utility.NegativeToZero(D["H06042_T_2_2_3"].C + D["H06042_T_2_3_3"].C + D["H06042_T_2_9_3"].C -
					D["H06042_T_2_10_3"].C + D["H06042_T_2_4_3"].C + D["H06042_T_2_5_3"].C + D["H06042_T_2_6_3"].C);
				D["H06042_T_2_7_4"].C = Utility.NegativeToZero(D["H06042_T_2_2_4"].C + D["H06042_T_2_3_4"].C + D["H06042_T_2_9_4"].C -
					D["H06042_T_2_10_4"].C + D["H06042_T_2_4_4"].C + D["H06042_T_2_5_4"].C + D["H06042_T_2_6_4"].C);
				D["H06042_T_2_7_5"].C = Utility.NegativeToZero(D["H06042_T_2_2_5"].C + D["H06042_T_2_3_5"].C + D["H06042_T_2_9_5"].C -
					D["H06042_T_2_10_5"].C + D["H06042_T_2_4_5"].C + D["H06042_T_2_5_5"].C + D["H06042_T_2_6_5"].C);
				D["H06042_T_2_7_6"].C = Utility.NegativeToZero(D["H06042_T_2_2_6"].C + D["H06042_T_2_3_6"].C + D["H06042_T_2_9_6"].C -
					D["H06042_T_2_10_6"].C + D["H06042_T_2_4_6"].C + D["H06042_T_2_5_6"].C + D["H06042_T_2_6_6"].C);
				D["H06042_T_2_7_7"].C = D["H06042_T_2_7_1"].C + D["H06042_T_2_7_2"].C + D["H06042_T_2_7_3"].C +
					D["H06042_T_2_7_4"].C + D["H06042_T_2_7_5"].C + D["H06042_T_2_7_6"].C;
				D["H06042_T_2_8_7"].C = D["H06042_T_2_8_1"].C + D["H06042_T_2_8_2"].C + D["H06042_T_2_8_3"].C +
					D["H06042_T_2_8_4"].C + D["H06042_T_2_8_5"].C + D["H06042_T_2_8_6"].C;
				// T_2_8_8 expresses T_2_7_7 as a percentage of T_2_8_7 before Utility.RoundUp; for
				// example, 25 over 200 gives 12.5. A zero denominator gives 0, which falls into
				// the lowest tier below.
				D["H06042_T_2_8_8"].C = D["H06042_T_2_8_7"].C != 0 ? Utility.RoundUp(D["H06042_T_2_7_7"].C / D["H06042_T_2_8_7"].C * 100, -1) : 0;

				// 課税標準、税額の計算
				for (int i = 0; i < D.T.Tables["H060421"].Rows.Count; i++)
				{
					DataRow row = D.T.Tables["H060421"].Rows[i];
					row.BeginEdit();

					row["C3"] = (int)row["C4"] != 0 ? 4 : 0; // 外形基準計算

					if ((FieldAttribute)row["A_C10"] == FieldAttribute.Normal)
					{
						row["C10"] = Utility.RoundDown(ConvDeci(row["C8"]) * ConvDeci(row["C9"]) / 100, -2);
						if (ConvDeci(row["C10"]) == 0)
						{
							row["C10"] = string.Empty;
						}
					}
					if ((FieldAttribute)row["A_C13"] == FieldAttribute.Normal)
					{
						row["C13"] = Utility.RoundDown(ConvDeci(row["C8"]) * ConvDeci(row["C12"]) / 100, -2);
						if (ConvDeci(row["C13"]) == 0)
						{
							row["C13"] = string.Empty;
						}
					}

					// C14 is the part of C13 above C10, and C15 adds it back to C10, counting
					// blanks as 0.
					row["C14"] = Utility.NegativeToZero(ConvDeci(row["C13"]) - ConvDeci(row["C10"]));
					if (ConvDeci(row["C14"]) == 0)
					{
						row["C14"] = string.Empty;
					}

					row["C15"] = ConvDeci(row["C10"]) + ConvDeci(row["C14"]);
					if (ConvDeci(row["C15"]) == 0)
					{
						row["C15"] = string.Empty;
					}

					// The ratio sets the cap on C16. Up to 10, C16 is limited to 10% of C8; above
					// 10 and up to 20, to 15% of C8; above 20, C15 is taken as is. Example: with a
					// ratio of 15 and C8 at 1,000,000, C16 is capped at RoundDown(150,000) when
					// C15 is larger.
					if (D["H06042_T_2_8_8"].C <= 10.0m)
					{
						row["C16"] = Math.Min(Utility.RoundDown(ConvDeci(row["C8"]) * 0.1m, -2), ConvDeci(row["C15"]));
					}
					else if (D["H06042_T_2_8_8"].C > 10.0m && D["H06042_T_2_8_8"].C <= 20.0m)
					{
						row["C16"] = Math.Min(Utility.RoundDown(ConvDeci(row["C8"]) * 0.15m, -2), ConvDeci(row["C15"]));
					}
					else
					{
						row["C16"] = ConvDeci(row["C15"]);
					}

					if (ConvDeci(row["C16"]) == 0)
					{
						row["C16"] = string.Empty;
					}

					// C18 is the smaller of C10 and C16, and C20 is what remains of C16 after it.
					row["C18"] = Math.Min(ConvDeci(row["C10"]), ConvDeci(row["C16"]));
					if (ConvDeci(row["C18"]) == 0)
					{
						row["C18"] = string.Empty;
					}

					row["C20"] = ConvDeci(row["C16"]) - ConvDeci(row["C18"]);
					if (ConvDeci(row["C20"]) == 0)
					{
						row["C20"] = string.Empty;
					}

					// C17 and C19 are not written in this loop and are read with a direct decimal
					// cast, so they must hold decimals.
					D["H06042_T_1_1_1"].C += (decimal)row["C17"];
					D["H06042_T_1_1_2"].C += (decimal)row["C19"];

					row.EndEdit();
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Only the two row totals are reset, because they are the only fields here built with +=.
		/// </summary>
		private void ClearFields(DataManager D_)
		{
			D_["H06042_T_1_1_1"].C = 0;
			D_["H06042_T_1_1_2"].C = 0;
		}

		/// <summary>
		/// Null, blank and unconvertible values all become 0, the same as in CalculateH06040.
		/// </summary>
		private decimal ConvDeci(object col_)
		{
			try
			{
				if (col_ == null)
				{
					return 0;
				}

				if (col_.ToString() == string.Empty)
				{
					return 0;
				}

				return Convert.ToDecimal(col_);
			}
			catch
			{
				return 0;
			}
		}
		#endregion
	}

	#endregion
}
