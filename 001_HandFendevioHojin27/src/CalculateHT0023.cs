/*
 * Fills form HT0023 in two stages. First, each HT00231 row gets two flags, C16 as 27% of C15 and a
 * code for the choice in C17. Then single named items get a flag, and two blocks each get a
 * difference or sum and a percentage ratio. Each ratio line reads items written just above it, so
 * moving it above its inputs would read old values.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 特別償却準備金の積立て金の明細書
	/// 事業協同組合等の租税特別措置法第68条適用分
	/// </summary>
	public class CalculateHT0023 : ICalculate
	{
		public string FormName
		{
			get
			{
				return "HT0023";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				ClearFields(D);

				// 特別償却準備金の積立て金の明細書
				for(int i = 0; i < D.T.Tables["HT00231"].Rows.Count; i++)
				{
					System.Data.DataRow dr = D.T.Tables["HT00231"].Rows[i];
					dr.BeginEdit();

					dr["C6"] = ((int)dr["C7"] != 0) ? 4 : 0;
					dr["C10"] = ((int)dr["C11"] != 0) ? 4 : 0;

					// The rate is fixed, so a C15 of 1,000,000 gives 270,000 before
					// Utility.RoundDown; C15 must hold a boxed decimal.
					dr["C16"] = Utility.RoundDown((decimal)dr["C15"] * 27 / 100, 0);

					dr["C18"] = dr["C17"].ToString() == "償　却" ? 1
								: (dr["C17"].ToString() == "準備金" ? 2 : 0);
					dr.EndEdit();
				}

				D["HT0023_T_1_2_2"].C = (D["HT0023_T_1_2_3"].C != 0) ? 4 : 0;

                //ＨＴ００２３（P.1）下段												
                //中小企業者等が機械等を取得して特別償却準備金の積立てをした場合等の課税の特例に係る計算書			
                //⑤当該事業年度の積立額								
                //⑥当該事業年度において積立額を取り崩して益金算入している積立額（実際に取り崩した事で積立額の取崩計算上損金算入しているものは除く							
                //⑦期首現在特別償却準備金積立額								
                //⑧当該事業年度中に積立金として計上した金額								
                //⑨取崩事由1								
                //⑩取崩額1								
                //⑪取崩事由2								
                //⑫取崩額2								
                //⑬取崩合計（⑨の⑩＋⑪の⑫）								
                //⑭取崩残高（⑦＋⑧－⑬）
                //計算式
                D["HT0023_T_2_1_3"].C = D["HT0023_T_2_1_1"].C - D["HT0023_T_2_1_2"].C;
                D["HT0023_T_2_1_6"].C = D["HT0023_T_2_1_4"].C -  D["HT0023_T_2_1_5"].C ;

                // The ratio divides before it multiplies by 100, e.g. 300 / 1,200 × 100 = 25
                // before Utility.RoundDown with -3. A zero denominator gives 0 and skips the
                // division.
                if (D["HT0023_T_2_1_3"].C != 0)
                {
                    D["HT0023_T_2_1_7"].C = Utility.RoundDown(D["HT0023_T_2_1_6"].C / D["HT0023_T_2_1_3"].C * 100, -3);

                }
                else
                {
                    D["HT0023_T_2_1_7"].C = 0;
                }



                //ＨＴ００２３（P.2）下段																
                //⑮準備金				（働融資・共済・交易、事協）
                //⑯当該事業年度の積立額								
                //⑰当該事業年度において積立額を取り崩して益金算入している積立金（実際に取り崩した事で積立額の取崩計算上損金算入しているものは除く）								
                //⑱期首現在特別償却準備金積立額								
                //⑲当該事業年度中に積立金として計上した金額								
                //⑳取崩事由1								
                //㉑取崩額1								
                //㉒取崩事由2								
                //㉓取崩額2								
                //㉔取崩合計（⑳の㉑＋㉒の㉓）								
                //㉕取崩残高（⑱＋⑲－㉔）

                //計算式
                D["HT0023_T_2_2_3"].C = D["HT0023_T_2_2_1"].C + D["HT0023_T_2_2_2"].C;
                // Unlike the 2_1 block, which subtracts, this line and 2_2_3 above add their
                // pairs, e.g. 500 + 700 = 1,200.
                D["HT0023_T_2_2_6"].C = D["HT0023_T_2_2_4"].C + D["HT0023_T_2_2_5"].C;
                // Follows the same ratio rule as 2_1_7 in one expression: 2_2_6 over 2_2_3 times
                // 100, or 0 when 2_2_3 is zero.
                D["HT0023_T_2_2_7"].C = D["HT0023_T_2_2_3"].C != 0 ? Utility.RoundDown(D["HT0023_T_2_2_6"].C / D["HT0023_T_2_2_3"].C * 100, -3) : 0;
			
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
