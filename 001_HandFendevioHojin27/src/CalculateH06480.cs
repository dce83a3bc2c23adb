/*
 * Computes the H06480 figures in the shared DataManager. Each row of table TABLE_NAME_H064801 adds
 * C12 minus C13 to the total H06480_T_3_1_1. T_5_1_1 is then prorated by K01000_T_3_1_1 over
 * T_5_1_3. A 3% share of the total is granted only when T_2_1_1 exceeds two comparison amounts.
 * That share is capped at 20% of the income base and kept only when K01000_T_1_1_1 and
 * K01000_T_2_1_7 are both 0.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27 {
    /// <summary>
    /// 所得税の額から控除しきれない場合に居住地の住民税の額から控除される額の計算におけるコードクラスです
    /// </summary>
    class CalculateH06480 : ICalculate {

        #region メンバー
        /// <summary>
        /// コード固有の名前をnameプロパティに返します。
        /// </summary>
        public string FormName {
            get { return Utility.FORM_NAME_H06480; }
        }

        /// <summary>
        /// 住民税所得控除額を計算する
        /// </summary>
        /// <param name="D">全体のデータソース</param>
        /// <param name="eventArgs_">イベント情報</param>
        public void Calculate(DataManager D, EventArgs eventArgs_) {
            try {

                decimal total_ = 0;
                // In each row, C4 and C8 become 4 when C5 or C9 is nonzero, and C14 is stored as
                // well as summed.
                for (int rowIndex_ = 0; rowIndex_ < D.T.Tables[Utility.TABLE_NAME_H064801].Rows.Count; rowIndex_++) {

                    // 該当する行を取得し編集モードに入る
                    var row_ = D.T.Tables[Utility.TABLE_NAME_H064801].Rows[rowIndex_];
                    // BeginEdit defers the row's change events and constraint checks until
                    // EndEdit.
                    row_.BeginEdit();

                    row_[Utility.DATATABLE_COL_C4] = ((int)row_[Utility.DATATABLE_COL_C5] != 0) ? 4 : 0;
                    row_[Utility.DATATABLE_COL_C8] = ((int)row_[Utility.DATATABLE_COL_C9] != 0) ? 4 : 0;
                    row_[Utility.DATATABLE_COL_C14] = (decimal)row_[Utility.DATATABLE_COL_C12] - (decimal)row_[Utility.DATATABLE_COL_C13];
                    total_ += (decimal)row_[Utility.DATATABLE_COL_C14];

                    // 編集モードを抜ける
                    row_.EndEdit();
                }

                //  所得控除額の合計
                D[Utility.H06480_T_3_1_1].C = total_;

                // T_4_1_5 is T_4_1_1 plus T_4_1_2 less the difference T_4_1_3 − T_4_1_4, passed
                // through Utility.NegativeToZero.
                D[Utility.H06480_T_4_1_5].C = Utility.NegativeToZero(D[Utility.H06480_T_4_1_1].C + D[Utility.H06480_T_4_1_2].C - (D[Utility.H06480_T_4_1_3].C - D[Utility.H06480_T_4_1_4].C));

                D[Utility.H06480_T_5_1_2].I = D[Utility.H06480_T_5_1_3].I != 0 ? D[Utility.K01000_T_3_1_1].I : 0;
                // A zero T_5_1_3 leaves both T_5_1_2 and T_5_1_4 at zero. Example: 1,200,000 × 6 /
                // 12 gives 600,000, and T_5_1_5 becomes 660,000.
                D[Utility.H06480_T_5_1_4].C = D[Utility.H06480_T_5_1_3].I != 0 ? Utility.RoundDown(D[Utility.H06480_T_5_1_1].C * D[Utility.H06480_T_5_1_2].I / D[Utility.H06480_T_5_1_3].I, 0) : 0;
                D[Utility.H06480_T_5_1_5].C = Utility.RoundDown(D[Utility.H06480_T_5_1_4].C * 1.1M, 0);

                // Example: a total of 500,000 gives 15,000 before rounding down.
                D[Utility.H06480_T_3_1_2].C = (D[Utility.H06480_T_2_1_1].C > D[Utility.H06480_T_4_1_5].C && D[Utility.H06480_T_2_1_1].C > D[Utility.H06480_T_5_1_5].C) ? Utility.RoundDown(D[Utility.H06480_T_3_1_1].C * 0.03m, 0) : 0;
                // The income base is zero when there is no total, which zeroes the 20% cap.
                D[Utility.H06480_T_3_1_3].C = (D[Utility.H06480_T_3_1_1].C == 0) ? 0 : ((D[Utility.K01000_T_1_1_19].I == 0 || D[Utility.K01000_T_1_1_42].I == 1 || D[Utility.K01000_T_1_1_43].I == 1) ? D[Utility.H01010_T_1_1_2].C : D[Utility.H01020_T_1_1_7].C);
                D[Utility.H06480_T_3_1_4].C = Utility.RoundDown(D[Utility.H06480_T_3_1_3].C * 0.2m, 0);
                D[Utility.H06480_T_3_1_5].C = (D[Utility.K01000_T_1_1_1].I == 0 && D[Utility.K01000_T_2_1_7].I == 0) ? Math.Min(D[Utility.H06480_T_3_1_2].C, D[Utility.H06480_T_3_1_4].C) : 0;
                // T_3_1_7 is the granted amount net of T_3_1_6, which this method reads but does
                // not write.
                D[Utility.H06480_T_3_1_7].C = Utility.NegativeToZero(D[Utility.H06480_T_3_1_5].C - D[Utility.H06480_T_3_1_6].C);

            }
            catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

    }

}
