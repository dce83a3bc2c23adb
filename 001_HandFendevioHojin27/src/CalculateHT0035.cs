/*
 * Derives the HT0035 form's computed fields in the DataManager. Text choices become numeric codes,
 * and a difference is floored at zero. Each HT00351 row gets era dates, a 30 percent amount and a
 * code. The row amounts are summed into T_1_2_2, and T_1_2_3 is the smaller of that sum and the
 * floored difference.
 */
using System;
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;
using MD2 = DenshiMaster2;

namespace Hand.Fendevio.Hojin27
{
    public class CalculateHT0035 : ICalculate
    {
        #region プロパティ

        // 帳票の名前を取得します。
        public string FormName
        {
            get { return "HT0035"; }
        }

        #endregion
        #region 計算メソッド

        // 計算を実行します。
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                this.ClearFields(D);

                decimal T_1_2_2 = 0;

                // Any other text, including empty, yields 0.
                D["HT0035_T_1_2_1"].C =
                    D["HT0035_T_1_1_1"].S == "旧46条の2" ? 1 :
                    D["HT0035_T_1_1_1"].S == "旧68条の32" ? 2 :
                    0;

                // For example, 100 minus 150 gives 0 rather than -50.
                D["HT0035_T_1_1_4"].C =
                    Utility.NegativeToZero(
                    D["HT0035_T_1_1_2"].C - D["HT0035_T_1_1_3"].C);

                for (int i = 0; i < D.T.Tables["HT00351"].Rows.Count; i++)
                {
                    DataRow R = D.T.Tables["HT00351"].Rows[i];

                    // Buffers the row's changes until EndEdit commits them together.
                    R.BeginEdit();

                    R["C2"] = Utility.HeiseiSet((Int32)R["C3"]); // 日本基準和暦日取得

                    R["C6"] = Utility.HeiseiSet((Int32)R["C7"]); // 日本基準和暦日取得

                    // For example, C11 of 1,000 gives 300 before rounding to zero decimals.
                    R["C12"] =
                        Utility.RoundDown(
                        (Decimal)R["C11"] * 30 / 100, 0);
                    T_1_2_2 += (Decimal)R["C12"];

                    R["C15"] =
                        R["C14"].ToString() == "償　却" ? 1 :
                        R["C14"].ToString() == "準備金" ? 2 :
                        0;

                    R.EndEdit();
                }

                D["HT0035_T_1_2_2"].C = T_1_2_2;

                // The row loop must finish first, since this caps the summed row amounts by the
                // non-negative difference.
                D["HT0035_T_1_2_3"].C =
                    Math.Min(
                    D["HT0035_T_1_1_4"].C,
                    D["HT0035_T_1_2_2"].C);

                D["HT0035_T_2_1_2"].C =
                    D["HT0035_T_2_1_1"].S == "有" ? 1 :
                    D["HT0035_T_2_1_1"].S == "無" ? 2 :
                    0;
            }
            catch (Exception e_) { throw e_; }
        }

        private void ClearFields(DataManager D_)
        {
        }

        #endregion
    }
}
