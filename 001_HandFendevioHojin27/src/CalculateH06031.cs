/*
 * Spreads the amount copied from H06020_T_1_1_19 over the rows of table H060311. Each row gets a
 * share in proportion to its C3, scaled by its C4 and C5 percentages into C6 and C7. C3, C6 and C7
 * are totalled into H06031 fields, and the C3 total must be complete before the second loop
 * divides by it.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	public class CalculateH06031 : ICalculate
	{
		#region ICalculate メンバ

		public string FormName
		{
			get { return "H06031"; }
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				// The three totals are built with +=, so they are zeroed first; otherwise each
				// recalculation would add onto the previous result.
				ClearFields(D);

                D["H06031_T_1_1_1"].C = D["H06020_T_1_1_19"].C;

				// 受取配当等の益金不算入額の合計額
				for (int i = 0; i < D.T.Tables["H060311"].Rows.Count; i++)
				{
					DataRow row = D.T.Tables["H060311"].Rows[i];
                    D["H06031_T_1_2_1"].C += (int)row["C3"];
				}

                D["H06031_T_1_1_2"].C = D["H06031_T_1_2_1"].C;

				for (int i = 0; i < D.T.Tables["H060311"].Rows.Count; i++)
				{
					DataRow row = D.T.Tables["H060311"].Rows[i];
					row.BeginEdit();

					// 所得税額
					if (Utility.DataFieldInputCheck(row, "C6"))
					{
						// Example: with the amount 1000, C3 300, C3 total 600 and C4 20, this
						// gives 1000 × 300 × 20 / 100 / 600 = 100. A zero total gives 0 instead of
						// dividing.
						row["C6"] = D["H06031_T_1_1_2"].C != 0 ? Utility.RoundDown(D["H06031_T_1_1_1"].C *
							Convert.ToDecimal(row["C3"]) *
							(decimal)row["C4"] / 100 / D["H06031_T_1_1_2"].C, 0) : 0m;
					}

					// 復興特別所得税額
					if (Utility.DataFieldInputCheck(row, "C7"))
					{
						row["C7"] = D["H06031_T_1_1_2"].C != 0 ? Utility.RoundDown(D["H06031_T_1_1_1"].C *
							Convert.ToDecimal(row["C3"]) *
							(decimal)row["C5"] / 100 / D["H06031_T_1_1_2"].C, 0) : 0m;
					}

					// C6 and C7 are added to the totals whether or not they were recomputed above.
					D["H06031_T_1_2_2"].C += (decimal)row["C6"];
					D["H06031_T_1_2_3"].C += (decimal)row["C7"];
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
			D_["H06031_T_1_2_1"].C = 0;
			D_["H06031_T_1_2_2"].C = 0;
			D_["H06031_T_1_2_3"].C = 0;
		}

		#endregion
	}
}
