/*
 * Fills form HT0027 in two stages. First, each HT00271 row gets three flags, C15 from C13 and the
 * rate text in C14, and sheet codes for the clause, asset type, rate, choice and the category in
 * C21. Then, after the loop, three named items get codes from the text of three others.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	public class CalculateHT0027 : ICalculate
	{
		public string FormName
		{
			get
			{
				return "HT0027";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				ClearFields(D);

				for(int i = 0; i < D.T.Tables["HT00271"].Rows.Count; i++)
				{
					DataRow dr = D.T.Tables["HT00271"].Rows[i];
					dr.BeginEdit();

					// 特別償却準備金チェック
					dr["C4"] = ((int)dr["C5"] != 0) ? 4 : 0;
					dr["C8"] = ((int)dr["C9"] != 0) ? 4 : 0;

					// 個別の計算
					dr["C15"] = dr["C14"].ToString() != ""
									? Utility.RoundDown((decimal)dr["C13"]
										* Convert.ToDecimal(dr["C14"])
																		/ 100, 0)
									: 0;

					dr["C17"] = ((int)dr["C18"] != 0) ? 4 : 0;

					// sheet用
					dr["C22"] = (dr["C1"].ToString() == "旧46条の4") ? 1 : (dr["C1"].ToString() == "旧68条の33" ? 2 : 0);
					string C2 = dr["C2"].ToString();
					// Asset names are matched exactly, including the full-width space padding, so
					// the same word with other spacing maps to 0.
					switch(C2)
					{
						case "建　　　　物":
							dr["C23"] = 1;
							break;
						case "建物附属設備":
							dr["C23"] = 2;
							break;
						case "器具及び備品":
							dr["C23"] = 3;
							break;
						default:
							dr["C23"] = 0;
							break;
					}
					// C14 is the same text used for C15 above, e.g. C13 400,000 with "30" gives
					// 120,000 before rounding and code 2 here.
					switch(dr["C14"].ToString())
					{
						case "20":
							dr["C24"] = 1;
							break;
						case "30":
							dr["C24"] = 2;
							break;
						default:
							dr["C24"] = 0;
							break;
					}
					dr["C25"] = (dr["C16"].ToString() == "償　却") ? 1 : (dr["C16"].ToString() == "準備金" ? 2 : 0);
					switch(dr["C21"].ToString())
					{
						case "遊 戯 具":
							dr["C26"] = 1;
							break;
						case "家　　具":
							dr["C26"] = 2;
							break;
						case "防犯設備":
							dr["C26"] = 3;
							break;
						default:
							dr["C26"] = 0;
							break;
					}
					
					dr.EndEdit();
				}

				// sheet用
				D["HT0027_T_1_1_6"].C = (D["HT0027_T_1_1_1"].S == "有" ? 1 : D["HT0027_T_1_1_1"].S == "無" ? 2 : 0);
				// This line and the one above run once after the loop. Each text must equal its
				// listed value exactly, so an empty or unlisted value gives 0.
				D["HT0027_T_1_1_7"].C = (D["HT0027_T_1_1_2"].S == "有" ? 1 : D["HT0027_T_1_1_2"].S == "無" ? 2 : 0);
				D["HT0027_T_1_1_8"].C = (D["HT0027_T_1_1_5"].S == "該　当" ? 1 : D["HT0027_T_1_1_5"].S == "非該当" ? 2 : 0);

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
