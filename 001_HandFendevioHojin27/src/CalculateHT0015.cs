/*
 * Fills the derived columns of each HT00151 row for form HT0015: two flags set to 4 or 0, C17 as a
 * fixed 6% of C14, a third flag, and sheet codes for the clause in C1 and the choice in C18.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	public class CalculateHT0015 : ICalculate
	{
		public string FormName
		{
			get
			{
				return "HT0015";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				ClearFields(D);

				for(int i = 0; i < D.T.Tables["HT00151"].Rows.Count; i++)
				{
					DataRow dr = D.T.Tables["HT00151"].Rows[i];
					dr.BeginEdit();

					// 特別償却準備金チェック
					dr["C6"] = ((int)dr["C7"] != 0) ? 4 : 0;
					dr["C10"] = ((int)dr["C11"] != 0) ? 4 : 0;

					// 取得価額の割合は６％で一定である。
					dr["C17"] = Utility.RoundDown((decimal)dr["C14"] * 0.06m, 0);

					dr["C19"] = ((int)dr["C20"] != 0) ? 4 : 0;

					// sheet用
					switch(dr["C1"].ToString())
					{
						case "44条の3第1項":
							dr["C24"] = 1;
							break;
						case "68条の24第1項":
							dr["C24"] = 2;
							break;
						case "旧44条の3第1項":
							dr["C24"] = 3;
							break;
						case "旧68条の24第1項":
							dr["C24"] = 4;
							break;
						default:
							dr["C24"] = 0;
							break;
					}

					// sheet用
					dr["C25"] = (dr["C18"].ToString() == "償　却") ? "1" : (dr["C18"].ToString() == "準備金" ? "2" : "0");
					
					// C17 above needs C14 to hold a boxed decimal, e.g. 2,500,000 gives 150,000
					// before rounding. C25 is stored as the strings "1", "2" or "0", unlike the
					// integer codes written to C24.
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
