/*
 * Copies totals from the H06060 and H06070 forms into comparison fields and marks exactly one side
 * with "選択". H06060 is marked when its first value is larger, or when the first values are equal
 * and its second value is larger; a full tie marks H06070.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	#region 関係法人株式等の状況の提示

	public class CalculateH06072 : ICalculate
	{
		#region ICalculate メンバ

		public string FormName
		{
			get { return "H06072"; }
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{

				D["H06060_T_6_1_2"].C = D["H06060_T_1_1_22"].C;
				D["H06060_T_6_1_3"].C = D["H06060_T_1_1_22"].C + D["H06060_T_5_4_7"].C + D["H06060_T_5_4_8"].C;
				D["H06070_T_5_1_2"].C = D["H06070_T_1_1_14"].C;
				D["H06070_T_5_1_3"].C = D["H06070_T_1_1_14"].C + D["H06070_T_4_4_4"].C;

				if (D["H06060_T_6_1_2"].C > D["H06070_T_5_1_2"].C ||
					(D["H06060_T_6_1_2"].C == D["H06070_T_5_1_2"].C &&
					D["H06060_T_6_1_3"].C > D["H06070_T_5_1_3"].C))
				{
					D["H06060_T_6_1_1"].S = "選択";
				}
				else
				{
					D["H06060_T_6_1_1"].S = "";
				}

				// The H06070 marker is always the opposite of the H06060 one.
				D["H06070_T_5_1_1"].S = D["H06060_T_6_1_1"].S == "選択" ? "" : "選択";
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		private void ClearFields(DataManager D_)
		{
		}
		#endregion
	}

	#endregion
}
