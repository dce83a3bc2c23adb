/*
 * Derives the spouse special deduction figures in the shared DataManager from company flags stored
 * under K01000 keys and income bases stored under H01010 and H01020 keys. The H06320 keys are
 * written in a fixed order, and most steps read keys set by earlier steps. Reordering them would
 * make later steps read values left over from a previous run. The method ends by spreading one
 * result, H06320_T_1_1_15, across two detail rows.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27 {
    /// <summary>
    /// 配偶者特別控除額の計算コードクラスです
    /// </summary>
    public class CalculateH06370 : ICalculate {

        #region メンバー

        /// <summary>
        /// コード固有の名前をnameプロパティに返します。
        /// </summary>
        public string FormName {
            get { return Utility.FORM_NAME_H06320; }
        }

        /// <summary>
        /// 配偶者特別控除額を計算します
        /// </summary>
        /// <param name="D">全体のデータソース</param>
        /// <param name="eventArgs_">イベント情報</param>
        public void Calculate(DataManager D, EventArgs eventArgs_) {

            try {
                // 自社判定
                bool IsSelf = D[Utility.K01000_T_1_1_1].I == 0;

                // [特別控除の額の計算]エリア
                for (int index = 0; index <= 3; index++) {
                    // The target key number is 1 + 4 × index and the source key number is 2 + 4 ×
                    // index. So index 0 writes T_3_1_1 from T_3_1_2, and index 3 writes T_3_1_13
                    // from T_3_1_14, each through Utility.HeiseiSet.
                    D["H06320_T_3_1_" + Convert.ToString(1 + index * 4)].C = (decimal)Utility.HeiseiSet(D["H06320_T_3_1_" + Convert.ToString(2 + index * 4)].I);
                }

                // T_1_1_20 is filled only when K01000_T_2_1_7 is 1. Otherwise it is zeroed, and
                // the next step takes its base from T_1_1_1 instead.
                D[Utility.H06320_T_1_1_20].C = D[Utility.K01000_T_2_1_7].I == 1 ? D[Utility.H06320_T_1_1_18].C + D[Utility.H06320_T_1_1_19].C : 0;
                // Example: a base of 1,000,000 gives 120,000 before Utility.RoundDown with 0
                // digits.
                D[Utility.H06320_T_1_1_2].C = D[Utility.K01000_T_2_1_7].I == 1 ? Utility.RoundDown(D[Utility.H06320_T_1_1_20].C * 0.12m, 0) : Utility.RoundDown(D[Utility.H06320_T_1_1_1].C * 0.12m, 0);
                // The income base comes from H01010_T_1_1_2 when any of the three K01000 flags
                // matches, and from H01020_T_1_1_7 otherwise.
                D[Utility.H06320_T_1_1_3].C = (D[Utility.K01000_T_1_1_19].C == 0 || D[Utility.K01000_T_1_1_42].C == 1 || D[Utility.K01000_T_1_1_43].C == 1) ? D[Utility.H01010_T_1_1_2].C : D[Utility.H01020_T_1_1_7].C;
                D[Utility.H06320_T_1_1_17].I = D[Utility.K01000_T_2_1_7].I == 1 ? 25 : 30;
                // T_1_1_17 is applied as a percent through 0.01. For example, a base of 2,000,000
                // at rate 30 gives 600,000 before rounding down.
                D[Utility.H06320_T_1_1_4].C = Utility.RoundDown(D[Utility.H06320_T_1_1_3].C * D[Utility.H06320_T_1_1_17].C * 0.01m, 0);
                // T_1_1_10 is the smaller of the 12% amount and that cap. What is left of the cap
                // is reused below as T_1_1_6.
                D[Utility.H06320_T_1_1_10].C = Math.Min(D[Utility.H06320_T_1_1_2].C, D[Utility.H06320_T_1_1_4].C);
                D[Utility.H06320_T_1_1_5].C = IsSelf ? Utility.NegativeToZero(D[Utility.H06320_T_1_1_10].C - D[Utility.H06320_T_1_1_11].C) : 0;

                // [配偶者特別控除額の計算に使用する配偶者の合計所得金額の計算]エリア
                // [配偶者の所得情報等の入力]エリア
                D[Utility.H06320_T_3_2_3].C = D[Utility.K01000_T_2_1_7].I == 0 ? D[Utility.H06320_T_3_2_1].C + D[Utility.H06320_T_3_2_2].C : 0;
                D[Utility.H06320_T_1_1_7].C = D[Utility.H06320_T_3_2_3].C;
                // T_1_1_6 is the cap headroom left after T_1_1_10, and it is zero when T_1_1_7 is
                // zero. Example: a cap of 600,000 less 120,000 gives 480,000.
                D[Utility.H06320_T_1_1_6].C = D[Utility.H06320_T_1_1_7].C != 0 ? D[Utility.H06320_T_1_1_4].C - D[Utility.H06320_T_1_1_10].C : 0;

                // [配偶者特別控除額の計算]エリア
                D[Utility.H06320_T_2_2_2].C = (D[Utility.H06320_T_2_2_3].C != 0 ? D[Utility.K01000_T_3_1_1].C : 0);
                // The zero check on T_2_2_3 prevents division by zero. T_2_2_2 is already zero in
                // that case.
                D[Utility.H06320_T_2_2_4].C = (D[Utility.H06320_T_2_2_3].C == 0 ? 0 : Utility.RoundDown(D[Utility.H06320_T_2_2_1].C * D[Utility.H06320_T_2_2_2].C / D[Utility.H06320_T_2_2_3].C, 0));
                // T_1_1_15 is nonzero only when T_2_1_1 exceeds the prorated T_2_2_4. It is then
                // bounded by both the headroom T_1_1_6 and T_1_1_7.
                D[Utility.H06320_T_1_1_15].C = (D[Utility.H06320_T_2_1_1].C > D[Utility.H06320_T_2_2_4].C) ? Math.Min(D[Utility.H06320_T_1_1_6].C, D[Utility.H06320_T_1_1_7].C) : 0;
                D[Utility.H06320_T_1_1_8].C = IsSelf ? Utility.NegativeToZero(D[Utility.H06320_T_1_1_15].C - D[Utility.H06320_T_1_1_16].C) : 0;

                D[Utility.H06320_T_1_1_9].C = D[Utility.H06320_T_1_1_5].C + D[Utility.H06320_T_1_1_8].C;

                // [配偶者の合計所得額の明細]エリア
                var restIncome_ = D[Utility.H06320_T_1_1_15].C;
                // T_1_1_15 is consumed by T_3_2_1 first and then by T_3_2_2. Example: with 300,000
                // to spread and inputs of 200,000 and 150,000, T_3_3_1 gets 200,000 and T_3_3_2
                // gets the remaining 100,000.
                for (int i = 0; i < 2; i++) {
                    D["H06320_T_3_3_" + Convert.ToString(1 + i)].C = Utility.NegativeToZero(Math.Min(D["H06320_T_3_2_" + Convert.ToString(1 + i)].C, restIncome_));
                    restIncome_ -= D["H06320_T_3_3_" + Convert.ToString(1 + i)].C;
                }
                D[Utility.H06320_T_3_3_3].C = D[Utility.H06320_T_3_3_1].C + D[Utility.H06320_T_3_3_2].C;
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        #endregion

    }
}
