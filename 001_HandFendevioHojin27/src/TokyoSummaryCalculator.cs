/*
 * Fills form C06430 from the Tokyo offices (code 48 or 49) in CJIGYO1, read in VIEWIDX order. The
 * output cells are cleared first so that stale values do not survive when no Tokyo office exists.
 * A state value f then walks the offices. The first office supplies C6, C8 and C26, the next
 * code-49 office supplies its C1 and C6, and each later code-49 office is only counted.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// C06430_1【課税標準に含まれる法人税額の計算】
    /// </summary>
    public class TokyoSummaryCalculator : ICalculate
    {
        #region プロパティ
        /// <summary>
        /// 計算を行うフォーム名
        /// </summary>
        public string FormName
        {
            get { return "C06430"; }
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// 計算
        /// </summary>
        /// <param name="D">DataManager</param>
        public void Calculate ( DataManager D, EventArgs eventArgs_ )
        {
            try
            {
                D["C06430_T_1_1_1"].SS = "";
                D["C06430_T_1_2_1"].C = 0;
                D["C06430_T_1_2_2"].C = 0;
                D["C06430_T_1_2_3"].SS = "";
                D["C06430_T_1_2_4"].C = 0;
                D["C06430_T_1_2_5"].SS = "";
                D["C06430_T_1_2_6"].C = 0;

                DataRow[] dr;
                int f = 0;
                int i_chiku = 0; ;
                dr = D.T.Tables["CJIGYO1"].Select ( "(C3 = '48') or (C3 = '49')", "VIEWIDX" );
                for ( int i = 0 ; i < dr.Length ; i++ )
                {
                    // f is 0 for the first office, 1 while looking for the first code-49 office
                    // after it, and 2 afterwards; e.g. offices 48, 49, 49, 49 yield the 48
                    // office's values, the first 49 office's C1 and C6, and a count of 2.
                    switch ( f )
                    {
                        case 0:
                            D["C06430_T_1_1_1"].S = dr[i]["C6"].ToString ();
                            D["C06430_T_1_2_1"].C = (int)dr[i]["C8"];
                            D["C06430_T_1_2_6"].C = (decimal)dr[i]["C26"];
                            if ( dr[i]["C3"].ToString () == "48" )
                            {
                                // T_1_2_2 becomes 1 only when the first office is coded 48.
                                D["C06430_T_1_2_2"].C = 1;
                            }
                            f = 1;
                            break;
                        case 1:
                            if ( dr[i]["C3"].ToString () == "49" )
                            {
                                D["C06430_T_1_2_3"].S = dr[i]["C1"].ToString ();
                                // CRLF pairs in C6 are removed before storing.
                                D["C06430_T_1_2_5"].S = dr[i]["C6"].ToString ().Replace ( "\r\n", "" );
                                f = 2;
                            }
                            break;
                        case 2:
                            if ( dr[i]["C3"].ToString () == "49" )
                            {
                                i_chiku = i_chiku + 1;
                            }
                            break;
                        default:
                            break;
                    }
                }
                // The count is written even when it is 0.
                D["C06430_T_1_2_4"].C = (decimal)i_chiku;


            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }
        #endregion
    }
}
