/*
 * Recomputes every row of table H080201 and writes two column totals to form H08020. Each row gets
 * C6 from C7 and C18 from C13, C16 and C17. C16 is set to 5% of C13 only when
 * Utility.DataFieldInputCheck returns true for it; otherwise the entered value is kept. The loop
 * then sums C18 and C15 into the two total fields.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// H08020の自動計算を行っています。
    /// </summary>
    public class CalculateH08020 : ICalculate
    {
        /// <summary>
        /// 計算を行うフォーム名（xx999）を出力します
        /// </summary>
        /// <value></value>
        public string FormName
        {
            get
            {
                return "H08020";
            }
        }
        /// <summary>
        /// 計算実行関数
        /// </summary>
        /// <param name="D">データセット</param>
        /// <param name="eventArgs_">変更のあったフィールド</param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                var rowData = 0m;
                var dec15 = 0m;

                for (var i = 0; i < D.T.Tables["H080201"].Rows.Count; i++)
                {
                    var r = D.T.Tables["H080201"].Rows[i];

                    r.BeginEdit();

                    //受入棄損金 c6
                    r["C6"] = Utility.HeiseiSet((int)r["C7"]);

                    //被災見込額 c16
                    //被災見込額が自動計算かを確認
                    if (Utility.DataFieldInputCheck(r, "C16"))
                        r["C16"] = Utility.RoundDown((decimal)r["C13"] * 0.05m, 0);

                    //受入見込額 c18
                    r["C18"] = (decimal)r["C13"] - (decimal)r["C16"] + (decimal)r["C17"];

                    r.EndEdit();

                    // C18 is read after this row's edit, so the total uses the value just written.
                    // For example, C13 = 1,000 with C16 filled automatically as 50 and C17 = 20
                    // gives C18 = 970.
                    rowData += (decimal)r["C18"];
                    dec15 += (decimal)r["C15"];
                }

                //受入見込額合計
                D["H08020_T_1_1_1"].C = rowData;
                //C15合計
                D["H08020_T_1_1_2"].C = dec15;
            }
            catch (System.Exception e_)
            {
                throw e_;
            }
        }
    }
}
