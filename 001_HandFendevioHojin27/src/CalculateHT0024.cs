/*
 * Fills form HT0024 in two stages. First, each HT00241 row gets two flags, C21 from C19 and the
 * rate text in C20, and codes for that rate and for the choice in C22. Then named items build two
 * base amounts and two percentage ratios from them. Each ratio reads a base written just before
 * it, so T_1_2_1 and T_1_2_9 must come before T_1_2_2, and T_1_2_10 before T_1_2_11.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	public class CalculateHT0024 : ICalculate
	{
		public string FormName
		{
			get
			{
				return "HT0024";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				ClearFields(D);

				for(int i = 0; i < D.T.Tables["HT00241"].Rows.Count; i++)
				{
					DataRow dr = D.T.Tables["HT00241"].Rows[i];
					dr.BeginEdit();

					// 特別償却準備金チェック
					dr["C10"] = ((int)dr["C11"] != 0) ? 4 : 0;
					dr["C14"] = ((int)dr["C15"] != 0) ? 4 : 0;

					// 個別の計算
					string in14 = dr["C20"].ToString();
					// in14 is read once and used for both the amount and the C23 code. For
					// example, C19 500,000 with "24" gives 120,000 before rounding, and "24" also
					// yields code 1.
					dr["C21"] = (in14 != "")
						            ? Utility.RoundDown((decimal)dr["C19"] * Convert.ToDecimal(in14) / 100, 0)
									: 0;

					// sheet用
					dr["C23"] = (in14 == "24") ? 1 : (in14 == "32" ? 2 : 0);
					dr["C24"] = (dr["C22"].ToString() == "償　却") ? 1 : (dr["C22"].ToString() == "準備金" ? 2 : 0);
					
					dr.EndEdit();
				}

				// 特別償却準備金表示C
				D["HT0024_T_1_2_1"].C =
					Utility.RoundDown(D["HT0024_T_1_1_2"].C + D["HT0024_T_1_1_3"].C + D["HT0024_T_1_1_4"].C + D["HT0024_T_1_2_8"].C * 0.5m, 0);

				// 積立限度額基礎金額D
				D["HT0024_T_1_2_9"].C =
					Utility.RoundDown(D["HT0024_T_1_1_1"].C + D["HT0024_T_1_1_6"].C * 0.5m, 0);

				// 積立限度額計算率E
				D["HT0024_T_1_2_2"].C =
					Utility.RoundDown(Utility.CalcDivision(D["HT0024_T_1_2_1"].C * 100m, D["HT0024_T_1_2_9"].C), -3);

				// 積立限度額基礎金額F
				D["HT0024_T_1_2_10"].C =
					D["HT0024_T_1_2_12"].C != 0
						?  Utility.RoundDown(D["HT0024_T_1_1_2"].C + (D["HT0024_T_1_1_4"].C + D["HT0024_T_1_2_8"].C)*0.5m, 0)
						: 0;

				// 積立限度額計算率G
				D["HT0024_T_1_2_11"].C =
					D["HT0024_T_1_2_12"].C != 0
					? Utility.RoundDown(Utility.CalcDivision(
						(
						D["HT0024_T_1_1_3"].C + D["HT0024_T_1_1_4"].C * 0.5m + D["HT0024_T_1_1_7"].C + D["HT0024_T_1_1_5"].C * 0.5m) * 100m,
						D["HT0024_T_1_2_10"].C), -3)
					: 0;

				// 該当
				D["HT0024_T_1_2_3"].C =
					D["HT0024_T_1_2_4"].C != 0
					?  4m
					: 0m;
			}
			catch(Exception err)
			{
				throw err;
			}
		}

		private void ClearFields(DataManager D_)
		{
		}
	}
}
