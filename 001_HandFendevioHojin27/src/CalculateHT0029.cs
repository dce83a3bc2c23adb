/*
 * Fills the derived columns of each HT00291 row for form HT0029: three flags, C21 from C19 and the
 * integer rate in C20, and sheet codes for the clause, building type, rate, choice and dwelling
 * type in C23. modelNum is reused for three of these codes and is reset before each switch.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 特別償却準備金の積立て金の明細書
	/// 中小企業者等が特定の機械等を取得した場合等の課税の特例に係る計算書
	/// </summary>
	public class CalculateHT0029 : ICalculate
	{
		public string FormName
		{
			get
			{
				return "HT0029";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				ClearFields(D);

				for(int i = 0; i < D.T.Tables["HT00291"].Rows.Count; i++)
				{
					DataRow dr = D.T.Tables["HT00291"].Rows[i];
					dr.BeginEdit();

					// 特別償却準備金チェック
					dr["C9"] = ((int)dr["C10"] != 0) ? 4 : 0;
					dr["C13"] = ((int)dr["C14"] != 0) ? 4 : 0;

					// C20 is checked for empty text first and then converted with Convert.ToInt32,
					// so text such as "36.5" throws. For example, C19 1,000,000 with "36" gives
					// 360,000 before Utility.RoundDown.
					dr["C21"] = (dr["C20"].ToString() != "") ?
						Utility.RoundDown((decimal)dr["C19"]
					                        * Convert.ToInt32(dr["C20"])
											/ 100, 0)
						: 0;

					dr["C49"] = ((int)dr["C50"] != 0) ? 4 : 0;


					// sheet用
					string in11 = dr["C1"].ToString();
					int modelNum = 0;
					switch(in11)
					{
						case "旧47条第1項":
							modelNum = 1;
							break;
						case "旧68条の34第1項":
							modelNum = 2;
							break;
						default:
							modelNum = 0;
							break;
					}
					dr["C37"] = modelNum;
					dr["C43"] = (dr["C4"].ToString() == "建　　　　物") ? 1 : ((dr["C4"].ToString() == "建物附属設備") ? 2 : 0);

					modelNum = 0;
					switch(dr["C20"].ToString())
					{
						case "36":
							modelNum = 1;
							break;
						case "50":
							modelNum = 2;
							break;
						default:
							modelNum = 0;
							break;
					}
					dr["C53"] = modelNum;

					dr["C44"] = (dr["C22"].ToString() == "償　却") ? 1 : ((dr["C22"].ToString() == "準備金") ? 2 : 0);

					// The dwelling text is matched exactly, full-width spacing included, and any
					// other text gives 0.
					modelNum = 0;
					switch(dr["C23"].ToString())
					{
						case "共 同 住 宅":
							modelNum = 1;
							break;
						case "長　　　屋":
							modelNum = 2;
							break;
						default:
							modelNum = 0;
							break;
					}
					dr["C45"] = modelNum;
					
					dr.EndEdit();
				}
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
