/*
 * Copies H06310_T_1_1_17 and H06320_T_1_1_9 into comparison fields and marks exactly one form with
 * "選択". H06310 is marked only when its value is strictly larger, so equal values mark H06320.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	public class CalculateH06310_1 : ICalculate
	{
		#region 米国子会社GILTI

		#region ICalculate メンバ

		public string FormName
		{
			get { return "H06310_1"; }
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				D["H06310_T_5_1_2"].C = D["H06310_T_1_1_17"].C;
				D["H06320_T_4_1_2"].C = D["H06320_T_1_1_9"].C;

				if (D["H06310_T_5_1_2"].C > D["H06320_T_4_1_2"].C)
				{
					D["H06310_T_5_1_1"].S = "選択";
				}
				else
				{
					D["H06310_T_5_1_1"].S = "";
				}

				D["H06320_T_4_1_1"].S = D["H06310_T_5_1_1"].S == "選択" ? "" : "選択";
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		#endregion

		#endregion
	}
}
