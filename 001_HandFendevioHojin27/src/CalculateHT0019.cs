/*
 * Fills the derived columns of each HT00191 row for form HT0019: two flags, the amount C18 from
 * C16 and the rate text in C17, and sheet codes for the clause, the rate and the choice in C19.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	public class CalculateHT0019 : ICalculate
	{
		public string FormName
		{
			get
			{
				return "HT0019";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				ClearFields(D);

				for(int i = 0; i < D.T.Tables["HT00191"].Rows.Count; i++)
				{
					DataRow dr = D.T.Tables["HT00191"].Rows[i];
					dr.BeginEdit();

					// 特別償却準備金チェック
					dr["C7"] = ((int)dr["C8"] != 0) ? 4 : 0;
					dr["C11"] = ((int)dr["C12"] != 0) ? 4 : 0;

					// 個別の計算
					dr["C18"] = dr["C17"].ToString() != ""
						            ? Utility.RoundDown((decimal)dr["C16"] * Convert.ToDecimal(dr["C17"]) / 100, 0)
									: 0;

					// sheet用
					int modelNum = 0;
					// modelNum is kept after the switch because it also decides where C29 is
					// copied. Only codes 3 and 4 receive it, in C25 or C26, and codes 0 to 2 leave
					// both columns empty.
					switch(dr["C1"].ToString())
					{
						case "45条の2第1項":
							modelNum = 1;
							break;
						case "68条の29第1項":
							modelNum = 2;
							break;
						case "旧45条の2第1項":
							modelNum = 3;
							break;
						case "旧68条の29第1項":
							modelNum = 4;
							break;
						default:
							modelNum = 0;
							break;
					}
					dr["C24"] = modelNum;
					string C29 = dr["C29"].ToString();
					dr["C25"] = (modelNum == 3) ? C29 : String.Empty;
					dr["C26"] = (modelNum == 4) ? C29 : String.Empty;

					// sheet用
					switch(dr["C17"].ToString())
					{
						// Rate text "12" maps to 1 and "16" to 2. An empty C17, which also gives a
						// C18 of 0 above, maps to 0.
						case "12":
							dr["C27"] = 1;
							break;
						case "16":
							dr["C27"] = 2;
							break;
						default:
							dr["C27"] = 0;
							break;
					}

					// sheet用
					dr["C28"] = (dr["C19"].ToString() == "償　却") ? 1 : (dr["C19"].ToString() == "準備金" ? 2 : 0);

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
