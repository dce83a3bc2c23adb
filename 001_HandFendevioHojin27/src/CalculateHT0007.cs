/*
 * Fills the derived columns of each row in the HT00071 table for form HT0007. Each flag column
 * becomes 4 when its paired input is nonzero and 0 otherwise. C17 is computed from C15 and the
 * rate text in C16, and several text selections become small integer codes. Each row is edited
 * between BeginEdit and EndEdit, so its changes are committed together.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	public class CalculateHT0007 : ICalculate
	{
		public string FormName
		{
			get
			{
				return "HT0007";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				ClearFields(D);

				// The loop reads the row count on every pass and adds or removes no rows, so each
				// existing row is visited once; an empty table leaves nothing changed.
				for(int i = 0; i < D.T.Tables["HT00071"].Rows.Count; i++)
				{
					DataRow dr = D.T.Tables["HT00071"].Rows[i];
					// The (int) casts below need C7, C11 and C25 to hold boxed Int32 values;
					// DBNull or another numeric type throws, and the catch passes the exception to
					// the caller.
					dr.BeginEdit();

					// 特別償却準備金チェック
					dr["C6"] = ((int)dr["C7"] != 0) ? 4 : 0;
					// After this flag, C17 is C15 times the rate in C16 divided by 100, e.g.
					// 1,000,000 × 12 / 100 = 120,000 before Utility.RoundDown. An empty C16 gives
					// 0, and that includes DBNull, whose ToString is empty.
					dr["C10"] = ((int)dr["C11"] != 0) ? 4 : 0;

					// 個別の計算
					dr["C17"] = dr["C16"].ToString() != ""
						            // 特別償却準備金繰入額＝（特別償却準備金の対象となる発電設備等に係る（①及び②）の金額）×（引当率）／１００
									? Utility.RoundDown((decimal)dr["C15"] * Convert.ToDecimal(dr["C16"]) / 100, 0)
									: 0;

					if (dr["C20"].ToString() == "平")
					{	// 承認年月日＝平成
						dr["C19"] = 4;
					}
					else if (dr["C20"].ToString() == "昭")
					{	// 承認年月日＝昭和
						dr["C19"] = 3;
					}
					else
					{
						dr["C19"] = 0;
					}

					// なし“０”、ありの時、”４”
					dr["C24"] = ((int)dr["C25"] != 0) ? 4 : 0;

					// sheet用
					switch(dr["C32"].ToString())
					{
						// Only these four exact clause strings produce codes 1 to 4; any other
						// text, including empty, gives 0.
						case "44条":
							dr["C33"] = 1;
							break;
						case "68条の19":
							dr["C33"] = 2;
							break;
						case "旧44条":
							dr["C33"] = 3;
							break;
						case "旧68条の19":
							dr["C33"] = 4;
							break;
						default:
							dr["C33"] = 0;
							break;
					}

					// sheet用
					switch(dr["C16"].ToString())
					{
						// C16 is compared as text, so "12" gives 2 but "12.0" falls to 0, even
						// though it still feeds the C17 amount above.
						case "6":
							dr["C30"] = 1;
							break;
						case "12":
							dr["C30"] = 2;
							break;
						default:
							dr["C30"] = 0;
							break;
					}

					// sheet用
					if(dr["C18"].ToString() == "償　却")
					{	// 償却
						dr["C31"] = 1;
					}
					else if (dr["C18"].ToString() == "準備金")
					{	// 準備金
						dr["C31"] = 2;
					}
					else
					{
						dr["C31"] = 0;
					}

					switch(dr["C34"].ToString())
					{
						case "新設":
							dr["C35"] = 1;
							break;
						case "増設":
							dr["C35"] = 2;
							break;
						default:
							dr["C35"] = 0;
							break;
					}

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
