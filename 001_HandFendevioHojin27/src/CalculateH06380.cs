/*
 * Computes the H06330 amounts in the shared DataManager along two tracks chosen by the selector
 * H06330_T_3_1_1. Selector 0 or 1 enables the T_2_1 track, which is fed from H06340_T_2_4_8 and
 * T_2_4_9. Selector 0 or 2 enables the T_2_2 track, which is fed from H06340_T_1_4_9. Each track
 * ends in an amount bounded by 10% of the same income base. The final T_2_2_10 takes the larger of
 * the two for selector 0, the T_2_1 result for 1, and the T_2_2 result for any other value. It is
 * zero unless K01000_T_1_1_1 is 0.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27 {
    /// <summary>
    /// [同　上]における配偶者（特別）控除のコードクラスです
    /// </summary>
    public class CalculateH06380 : ICalculate {

        #region メンバー

        /// <summary>
        /// コード固有の名前をnameプロパティに返します。
        /// </summary>
        public string FormName {
            get { return Utility.FORM_NAME_H06330; }
        }

        /// <summary>
        /// 控除額を計算します
        /// </summary>
        /// <param name="D">全体のデータソース</param>
        /// <param name="eventArgs_">イベント情報</param>
        public void Calculate(DataManager D, EventArgs eventArgs_) {

            try {

                // The income base is chosen by the same three K01000 flags used in the other
                // calculators.
                D[Utility.H06330_T_2_1_2].C = (D[Utility.K01000_T_1_1_19].C == 0 || D[Utility.K01000_T_1_1_42].C == 1 ||
                    D[Utility.K01000_T_1_1_43].C == 1) ? D[Utility.H01010_T_1_1_2].C : D[Utility.H01020_T_1_1_7].C;
                // For a selector other than 0 or 1, T_2_1_3, T_2_1_4 and T_2_1_5 are zeroed, so
                // T_2_1_6 and T_2_1_7 also end at zero.
                D[Utility.H06330_T_2_1_3].C = (D[Utility.H06330_T_3_1_1].C == 0 || D[Utility.H06330_T_3_1_1].C == 1) ? D[Utility.H06340_T_2_4_8].C : 0;
                D[Utility.H06330_T_2_1_4].C = (D[Utility.H06330_T_3_1_1].C == 0 || D[Utility.H06330_T_3_1_1].C == 1) ? D[Utility.H06340_T_2_4_9].C : 0;
                // T_2_1_5 is T_2_1_1 less T_2_1_3, and it is taken only when T_2_1_1 exceeds
                // T_2_1_4.
                D[Utility.H06330_T_2_1_5].C = (D[Utility.H06330_T_3_1_1].C == 0 || D[Utility.H06330_T_3_1_1].C == 1) ? (D[Utility.H06330_T_2_1_1].C > D[Utility.H06330_T_2_1_4].C ? Utility.NegativeToZero(D[Utility.H06330_T_2_1_1].C - D[Utility.H06330_T_2_1_3].C) : 0) : 0;
                // This is the ratio T_2_1_5 / T_2_1_3, with a guard against division by zero. For
                // example, 150,000 / 1,000,000 is 0.15 before Utility.RoundDown with -10.
                D[Utility.H06330_T_2_1_9].C = (D[Utility.H06330_T_2_1_3].C == 0 ? 0 : Utility.RoundDown(D[Utility.H06330_T_2_1_5].C / D[Utility.H06330_T_2_1_3].C, -10));
                D[Utility.H06330_T_2_1_10].C = D[Utility.H06330_T_2_1_9].C < 0.3m ? Utility.RoundDown(D[Utility.H06330_T_2_1_9].C, -10) : 0;
                // T_2_1_6 stays zero unless T_2_1_5 exceeds 5% of T_2_1_3. With T_2_1_3 at
                // 1,000,000, the threshold is 50,000.
                if (D[Utility.H06330_T_2_1_5].C > D[Utility.H06330_T_2_1_3].C * 0.05m) {
                    // A ratio of at least 0.3, or a nonzero T_2_1_5 over a zero T_2_1_3, takes a
                    // flat 30% of T_2_1_5.
                    if (D[Utility.H06330_T_2_1_9].C >= 0.3m || (D[Utility.H06330_T_2_1_5].C != 0 && D[Utility.H06330_T_2_1_3].C == 0)) {
                        D[Utility.H06330_T_2_1_6].C = Utility.RoundDown(D[Utility.H06330_T_2_1_5].C * 0.3m, 0);
                    }
                    else {
                        // Below a ratio of 0.3, the amount is T_2_1_5 squared over T_2_1_3, which
                        // is T_2_1_5 times the ratio. For example, 150,000 × 150,000 / 1,000,000
                        // gives 22,500.
                        D[Utility.H06330_T_2_1_6].C = (D[Utility.H06330_T_2_1_3].C == 0 ? 0 : Utility.RoundDown(D[Utility.H06330_T_2_1_5].C * D[Utility.H06330_T_2_1_5].C / D[Utility.H06330_T_2_1_3].C, 0));
                    }
                }
                else {
                    D[Utility.H06330_T_2_1_6].C = 0;
                }
                // The T_2_1 track is capped at 10% of the income base T_2_1_2.
                D[Utility.H06330_T_2_1_7].C = (D[Utility.H06330_T_3_1_1].C == 0 || D[Utility.H06330_T_3_1_1].C == 1) ? Utility.RoundDown(D[Utility.H06330_T_2_1_2].C * 0.1m, 0) : 0;
                D[Utility.H06330_T_2_1_8].C = Math.Min(D[Utility.H06330_T_2_1_6].C, D[Utility.H06330_T_2_1_7].C);

                D[Utility.H06330_T_2_2_1].C = (D[Utility.H06330_T_3_1_1].C == 0 || D[Utility.H06330_T_3_1_1].C == 2) ? D[Utility.H06340_T_1_4_9].C : 0; ;
                // T_2_2_2 is computed for every selector value, but T_2_2_1 is zero unless the
                // selector is 0 or 2.
                D[Utility.H06330_T_2_2_2].C = (Utility.RoundDown(D[Utility.H06330_T_2_2_1].C * 0.1m, 0));
                D[Utility.H06330_T_2_2_3].C = (D[Utility.H06330_T_3_1_1].C == 0 || D[Utility.H06330_T_3_1_1].C == 2) ? Utility.NegativeToZero(D[Utility.H06330_T_2_1_1].C - D[Utility.H06330_T_2_2_2].C) : 0;
                // The ratio T_2_1_1 / T_2_2_1 is formed only when T_2_2_3 is positive and both
                // operands are nonzero; otherwise it is zero.
                D[Utility.H06330_T_2_2_4].C = D[Utility.H06330_T_2_2_3].C > 0 ? (D[Utility.H06330_T_2_1_1].C == 0 || D[Utility.H06330_T_2_2_1].C == 0) ? 0 : Utility.RoundDown(D[Utility.H06330_T_2_1_1].C / D[Utility.H06330_T_2_2_1].C, -10) : 0;
                // The rate is 20% of the ratio's excess over 0.1. For example, a ratio of 0.35
                // gives (0.35 − 0.1) × 0.2 = 0.05 before rounding.
                D[Utility.H06330_T_2_2_5].C = Utility.NegativeToZero(Utility.RoundDown((D[Utility.H06330_T_2_2_4].C - 0.1m) * 0.2m, -10));
                // Example: a T_2_2_3 of 400,000 at rate 0.05 gives 20,000.
                D[Utility.H06330_T_2_2_6].C = Utility.RoundDown(D[Utility.H06330_T_2_2_3].C * D[Utility.H06330_T_2_2_5].C, 0);
                D[Utility.H06330_T_2_2_7].C = (D[Utility.H06330_T_3_1_1].C == 0 || D[Utility.H06330_T_3_1_1].C == 2) ? Utility.RoundDown(D[Utility.H06330_T_2_1_2].C * 0.1m, 0) : 0;
                // The T_2_2 track is bounded by its own 10% cap, T_2_2_7.
                D[Utility.H06330_T_2_2_8].C = Math.Min(D[Utility.H06330_T_2_2_6].C, D[Utility.H06330_T_2_2_7].C);

                if (D[Utility.K01000_T_1_1_1].I == 0) {
                    if (D[Utility.H06330_T_3_1_1].C == 0) {
                        D[Utility.H06330_T_2_2_10].C = Math.Max(D[Utility.H06330_T_2_1_8].C, D[Utility.H06330_T_2_2_8].C);
                    }
                    else if (D[Utility.H06330_T_3_1_1].C == 1) {
                        D[Utility.H06330_T_2_2_10].C = D[Utility.H06330_T_2_1_8].C;
                    }
                    else {
                        D[Utility.H06330_T_2_2_10].C = D[Utility.H06330_T_2_2_8].C;
                    }
                }
                else {
                    D[Utility.H06330_T_2_2_10].C = 0;
                }
                // T_2_2_11 is read here but not written by this method, so it keeps whatever value
                // was stored before.
                D[Utility.H06330_T_2_2_9].C = Utility.NegativeToZero(D[Utility.H06330_T_2_2_10].C - D[Utility.H06330_T_2_2_11].C);
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        #endregion

    }

}
