/*
 * Recomputes each row of table H060401 as a chain of derived columns, where later columns read
 * earlier results in the same row, and adds some row columns into four H06040 totals. A column
 * guarded by an A_ attribute is overwritten only when that attribute is Normal; otherwise the
 * value already in the row is used further down. A zero result is stored as an empty string, and
 * ConvDeci reads empty back as 0, so blanks count as zeros in every later step. ClearFields must
 * run first because the totals accumulate with +=.
 */
using System;
using System.Linq;
using System.Data;
using Hand.Fendevio.Lambda;
using System.Windows.Forms;

namespace Hand.Fendevio.Hojin27
{
	#region 資本金1億円超または10万人超の計算

	/// <summary>
	/// 資本金1億円超または10万人超の計算
	/// </summary>
	public class CalculateH06040 : ICalculate
	{
		#region ICalculate メンバ

		public string FormName
		{
			get { return "H06040"; }
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				ClearFields(D);

				for (int i = 0; i < D.T.Tables["H060401"].Rows.Count; i++)
				{
					DataRow row = D.T.Tables["H060401"].Rows[i];
					row.BeginEdit();

					// C4 becomes 4 when C5 is non-zero. C9 and C14 are derived from the text in
					// C10 and C15: "平" gives 4, "昭" gives 3 and anything else gives 0.
					row["C4"] = (int)row["C5"] != 0 ? 4 : 0;
					switch (row["C10"].ToString())
					{
						case "平":
							row["C9"] = 4;
							break;
						case "昭":
							row["C9"] = 3;
							break;
						default:
							row["C9"] = 0;
							break;
					}
					switch (row["C15"].ToString())
					{
						case "平":
							row["C14"] = 4;
							break;
						case "昭":
							row["C14"] = 3;
							break;
						default:
							row["C14"] = 0;
							break;
					}

					if ((FieldAttribute)row["A_C22"] == FieldAttribute.Normal)
					{
						// Both inputs must be filled in; if either is blank, C22 is cleared rather
						// than computed as 0.
						if (row["C20"].ToString() != string.Empty &&
							row["C21"].ToString() != string.Empty)
						{
							row["C22"] = Utility.RoundDown(ConvDeci(row["C20"]) *
								ConvDeci(row["C21"]) / 100, -2);
							if (ConvDeci(row["C22"]) == 0)
							{
								row["C22"] = string.Empty;
							}
						}
						else
						{
							row["C22"] = string.Empty;
						}
					}

					if (row["C22"].ToString() != string.Empty)
					{
						row["C24"] = Utility.NegativeToZero(ConvDeci(row["C22"]) - ConvDeci(row["C23"]));
						if (ConvDeci(row["C24"]) == 0)
						{
							row["C24"] = string.Empty;
						}
					}
					else
					{
						row["C24"] = string.Empty;
					}

					if ((FieldAttribute)row["A_C28"] == FieldAttribute.Normal)
					{
						if (row["C26"].ToString() != string.Empty &&
							row["C27"].ToString() != string.Empty)
						{
							row["C28"] = Utility.RoundDown(ConvDeci(row["C26"]) *
								ConvDeci(row["C27"]) / 100, -2);
							if (ConvDeci(row["C28"]) == 0)
							{
								row["C28"] = string.Empty;
							}
						}
						else
						{
							row["C28"] = string.Empty;
						}
					}

					if (row["C28"].ToString() != string.Empty)
					{
						row["C30"] = Utility.NegativeToZero(ConvDeci(row["C28"]) - ConvDeci(row["C29"]));
						if (ConvDeci(row["C30"]) == 0)
						{
							row["C30"] = string.Empty;
						}
					}
					else
					{
						row["C30"] = string.Empty;
					}

					// C31 is computed only when C30 is filled. C32 then adds C24 and C31, counting
					// blanks as 0.
					if (row["C30"].ToString() != string.Empty)
					{
						row["C31"] = Utility.NegativeToZero(ConvDeci(row["C30"]) - ConvDeci(row["C24"]));
						if (ConvDeci(row["C31"]) == 0)
						{
							row["C31"] = string.Empty;
						}
					}
					else
					{
						row["C31"] = string.Empty;
					}

					row["C32"] = ConvDeci(row["C24"]) + ConvDeci(row["C31"]);
					if (ConvDeci(row["C32"]) == 0)
					{
						row["C32"] = string.Empty;
					}

					// 超過法人税額
					if ((FieldAttribute)row["A_C33"] == FieldAttribute.Normal)
					{
						// C26 chooses the base: 35% of C20 when C26 is blank or zero, otherwise
						// 35% of C26. In both cases Math.Min caps the result at C32.
						if (ConvDeci(row["C26"]) == 0)
						{
							row["C33"] = Math.Min(Utility.RoundDown(ConvDeci(row["C20"]) * 0.35m, -2), ConvDeci(row["C32"]));
							if (ConvDeci(row["C33"]) == 0)
							{
								row["C33"] = string.Empty;
							}
						}
						else
						{
							row["C33"] = Math.Min(Utility.RoundDown(ConvDeci(row["C26"]) * 0.35m, -2), ConvDeci(row["C32"]));
							if (ConvDeci(row["C33"]) == 0)
							{
								row["C33"] = string.Empty;
							}
						}
					}

					// 申告減免特別控除額
					row["C35"] = Math.Min(ConvDeci(row["C24"]), ConvDeci(row["C33"]));
					if (ConvDeci(row["C35"]) == 0)
					{
						row["C35"] = string.Empty;
					}

					// Example: with C24 3000 and C33 2000, C35 is 2000 and C37 is 2000 − 2000 = 0,
					// which is stored as blank. C37 is assigned as text, which ConvDeci still
					// reads.
					row["C37"] = (ConvDeci(row["C33"]) - ConvDeci(row["C35"])).ToString();
					if (ConvDeci(row["C37"]) == 0)
					{
						row["C37"] = string.Empty;
					}

					// 法人税類似の税負担調整控除額
					if (ConvDeci(row["C38"]) != 0)
					{
						row["C40"] = Utility.NegativeToZero(ConvDeci(row["C35"]) - ConvDeci(row["C38"]));
						if (ConvDeci(row["C40"]) == 0)
						{
							row["C40"] = string.Empty;
						}
					}
					else
					{
						row["C40"] = string.Empty;
					}

					// C42 takes the difference in the opposite direction from C40. Both stay blank
					// when C38 is zero or blank.
					if (ConvDeci(row["C38"]) != 0)
					{
						row["C42"] = Utility.NegativeToZero(ConvDeci(row["C38"]) - ConvDeci(row["C35"]));
						if (ConvDeci(row["C42"]) == 0)
						{
							row["C42"] = string.Empty;
						}
					}
					else
					{
						row["C42"] = string.Empty;
					}

					// 法人税額から控除する額
					if (ConvDeci(row["C43"]) != 0)
					{
						row["C45"] = Utility.NegativeToZero(ConvDeci(row["C37"]) - ConvDeci(row["C43"]));
						if (ConvDeci(row["C45"]) == 0)
						{
							row["C45"] = string.Empty;
						}
					}
					else
					{
						row["C45"] = string.Empty;
					}

					if (ConvDeci(row["C43"]) != 0)
					{
						row["C47"] = Utility.NegativeToZero(ConvDeci(row["C43"]) - ConvDeci(row["C37"]));
						if (ConvDeci(row["C47"]) == 0)
						{
							row["C47"] = string.Empty;
						}
					}
					else
					{
						row["C47"] = string.Empty;
					}

					// The columns summed here are not written by this loop and are read with a
					// direct decimal cast, so each must hold a decimal. When C39 is 0 the total
					// takes C34 instead, and C44 falls back to C36 in the same way.
					D["H06040_T_1_1_1"].C += (decimal)row["C39"];
					if ((decimal)row["C39"] == 0)
					{
						D["H06040_T_1_1_1"].C += (decimal)row["C34"];
					}
					D["H06040_T_1_1_2"].C += (decimal)row["C44"];
					if ((decimal)row["C44"] == 0)
					{
						D["H06040_T_1_1_2"].C += (decimal)row["C36"];
					}
					D["H06040_T_1_1_3"].C += (decimal)row["C41"];
					D["H06040_T_1_1_4"].C += (decimal)row["C46"];

					row.EndEdit();
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		private void ClearFields(DataManager D_)
		{
			D_["H06040_T_1_1_1"].C = 0;
			D_["H06040_T_1_1_2"].C = 0;
			D_["H06040_T_1_1_3"].C = 0;
			D_["H06040_T_1_1_4"].C = 0;
		}

		/// <summary>
		/// Turns a cell into a decimal for arithmetic. Null, empty text (including DBNull, whose
		/// ToString is empty) and any value Convert.ToDecimal rejects all give 0.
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
