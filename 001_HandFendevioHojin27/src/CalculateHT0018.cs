/*
 * Fills the derived columns of each HT00181 row for form HT0018: two flags, the amount C23 from a
 * base and a rate, an era code in C25, and sheet codes and copied text chosen by the clause in C1.
 * The clause code is kept in modelNum, which then decides which of four text columns receive C2
 * and C3. Those assignments therefore depend on the switch running first.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	public class CalculateHT0018 : ICalculate
	{
		public string FormName
		{
			get
			{
				return "HT0018";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				ClearFields(D);

				for(int i = 0; i < D.T.Tables["HT00181"].Rows.Count; i++)
				{
					DataRow dr = D.T.Tables["HT00181"].Rows[i];
					dr.BeginEdit();

					// 該当する
					dr["C11"] = ((int)dr["C12"] != 0) ? 4 : 0;
					dr["C15"] = ((int)dr["C16"] != 0) ? 4 : 0;

					// 個別指定
					if ((decimal)dr["C21"] == 0m)
					{
						// A C21 of exactly zero makes C20 the base, e.g. C20 800,000 with C22 "15"
						// gives 120,000 before Utility.RoundDown. C22 has no empty check here, so
						// it must hold a value that Convert.ToInt32 accepts.
						dr["C23"] = Utility.RoundDown((decimal)dr["C20"] * Convert.ToInt32(dr["C22"]) / 100, 0);
					}
					else
					{
						dr["C23"] = Utility.RoundDown((decimal)dr["C21"] * Convert.ToInt32(dr["C22"]) / 100, 0);
					}

					if(dr["C26"].ToString() == "平")
					{	// 承認年月日＝平成
						dr["C25"] = 4;
					}
					else if (dr["C26"].ToString() == "昭")
					{	// 承認年月日＝昭和
						dr["C25"] = 3;
					}
					else
					{	// 承認年月日otherwise 昭和or平成
						dr["C25"] = 0;
					}

					// sheet用
					int modelNum = 0;
					switch(dr["C1"].ToString())
					{
						case "45条第1項":
							modelNum = 1;
							break;
						case "旧45条第1項":
							modelNum = 2;
							break;
						default:
							modelNum = 0;
							break;
					}
					// Clause 1 copies C2 and C3 to C35 and C36, and clause 2 copies them to C38
					// and C41. The other pair, and all four columns for an unknown clause, get
					// empty strings, so old text is cleared on each run.
					dr["C34"] = modelNum;
					dr["C35"] = (modelNum == 1) ? dr["C2"].ToString() : String.Empty;
					dr["C36"] = (modelNum == 1) ? dr["C3"].ToString() : String.Empty;
					dr["C38"] = (modelNum == 2) ? dr["C2"].ToString() : String.Empty;
					dr["C41"] = (modelNum == 2) ? dr["C3"].ToString() : String.Empty;

					// sheet用
					dr["C39"] = (dr["C24"].ToString() == "償　却") ? 1 : (dr["C24"].ToString() == "準備金" ? 2 : 0);
					dr["C40"] = (dr["C32"].ToString() == "新設") ? 1 : (dr["C32"].ToString() == "増設" ? 2 : 0);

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
