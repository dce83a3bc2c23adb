/*
 * Computes the dependant deduction figures under H06090 keys in the shared DataManager. It resets
 * the subtotal H06090_T_1_1_1, then walks every row of table TABLE_NAME_H060901. For each row it
 * writes flags, a deduction amount and a category digit, and adds the amount to one of two totals
 * according to column C21. Three amounts are then derived, each drawing on what is left of one 20%
 * income cap after the earlier ones. These results are copied and combined into the T_2_2 to T_2_4
 * summary keys. The reset must come before the loop, because the loop adds to the subtotal with
 * +=.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27 {
    /// <summary>
    /// [上記以外の扶養親族（特別障害者を除く。）の数の計算]のコードクラスです
    /// </summary>
    public class CalculateH06390 : ICalculate {

        #region メンバー

        /// <summary>
        /// コード固有の名前をnameプロパティに返します。
        /// </summary>
        public string FormName {
            get { return Utility.FORM_NAME_H06090; }
        }

        /// <summary>
        /// 扶養控除等（申告書Ｂ）[特定親族特別控除・一般の控除対象扶養親族・控除対象配偶者・扶養親族］の金額を取得する
        /// </summary>
        /// <param name="D">全体のデータソース</param>
        /// <param name="eventArgs_">イベント情報</param>
        public void Calculate(DataManager D, EventArgs eventArgs_) {

            try {

                // When K01000_T_1_1_1 is nonzero, the three net amounts T_1_1_5, T_1_1_14 and
                // T_1_1_26 are forced to zero.
                bool IsSelf = D[Utility.K01000_T_1_1_1].I == 0;

                // クリア
                ClearFields(D);

                //《控除対象扶養親族・扶養親族》
                //《特定以外の親族（16歳以上）の特別障害者以外の居住者》
                decimal totalFukiyou = 0M;
                for (int rowIndex_ = 0; rowIndex_ < D.T.Tables[Utility.TABLE_NAME_H060901].Rows.Count; rowIndex_++) {
                    // 該当する行を取得し編集モードに入る
                    var row_ = D.T.Tables[Utility.TABLE_NAME_H060901].Rows[rowIndex_];
                    // BeginEdit defers this row's change events and constraint checks until
                    // EndEdit, so the row's columns are applied as one edit.
                    row_.BeginEdit();
                    // 扶養該当
                    row_[Utility.DATATABLE_COL_C5] = ((int)row_[Utility.DATATABLE_COL_C6] != 0) ? 4 : 0;
                    // 扶養対象者(配偶者以外)
                    row_[Utility.DATATABLE_COL_C9] = ((int)row_[Utility.DATATABLE_COL_C10] != 0) ? 4 : 0;
                    // 控除額
                    row_[Utility.DATATABLE_COL_C15] = ((string)row_[Utility.DATATABLE_COL_C1] == "第　４　号") ?
                        Utility.RoundDown(((decimal)row_[Utility.DATATABLE_COL_C13] - (decimal)row_[Utility.DATATABLE_COL_C14]) * 0.75m, 0) : (decimal)row_[Utility.DATATABLE_COL_C13] - (decimal)row_[Utility.DATATABLE_COL_C14];
                    // 区分
                    switch (row_[Utility.DATATABLE_COL_C1].ToString()) {
                        // C1 must match one of these four strings exactly, including the
                        // full-width spaces. Any other text gives an empty C20.
                        case "第　１　号": row_[Utility.DATATABLE_COL_C20] = "1"; break;
                        case "第　２　号": row_[Utility.DATATABLE_COL_C20] = "2"; break;
                        case "第　３　号": row_[Utility.DATATABLE_COL_C20] = "3"; break;
                        case "第　４　号": row_[Utility.DATATABLE_COL_C20] = "4"; break;
                        default: row_[Utility.DATATABLE_COL_C20] = ""; break;
                    }
                    // 控除対象フラグ
                    row_[Utility.DATATABLE_COL_C22] = ((string)row_[Utility.DATATABLE_COL_C21] == "該当") ? "1" : "";
                    // 控除対象扶養親族小計
                    D[Utility.H06090_T_1_1_1].C += ((string)row_[Utility.DATATABLE_COL_C21] == "") ? (decimal)row_[Utility.DATATABLE_COL_C15] : 0;
                    // 扶養控除合計を集計
                    totalFukiyou += ((string)row_[Utility.DATATABLE_COL_C21] == "該当") ? (decimal)row_[Utility.DATATABLE_COL_C15] : 0;

                    // 編集モードを抜ける
                    row_.EndEdit();
                }

                // 特定親族特別控除の対象
                D[Utility.H06090_T_2_1_1].C = (D[Utility.H06090_T_2_1_2].C != 0 ? 4 : 0);
                // 一般の控除対象扶養親族
                D[Utility.H06090_T_2_1_5].C = (D[Utility.H06090_T_2_1_6].C != 0 ? 4 : 0);
                // 控除対象配偶者の有無等
                D[Utility.H06090_T_2_1_9].C = (D[Utility.H06090_T_2_1_10].C != 0 ? 4 : 0);
                // 源泉控除対象配偶者
                D[Utility.H06090_T_2_1_13].C = (D[Utility.H06090_T_2_1_14].C != 0 ? 4 : 0);

                // This is 7% of the subtotal. For example, 1,000,000 gives 70,000 before rounding
                // down.
                D[Utility.H06090_T_1_1_2].C = Utility.RoundDown(D[Utility.H06090_T_1_1_1].C * 0.07m, 0);
                // The rate percent is 10 when H06090_T_6_1_1 is 1 and 7 otherwise. T_1_1_28
                // follows the same rule.
                D[Utility.H06090_T_1_1_21].C = D[Utility.H06090_T_6_1_1].I == 1 ? 10m : 7m;
                D[Utility.H06090_T_1_1_28].C = D[Utility.H06090_T_6_1_1].I == 1 ? 10m : 7m;
                D[Utility.H06090_T_1_1_29].C = Utility.RoundDown(D[Utility.H06090_T_1_1_27].C * D[Utility.H06090_T_1_1_28].C * 0.01m, 0);
                // T_1_1_20 is the part of the 該当 total above T_1_1_27, passed through
                // Utility.NegativeToZero.
                D[Utility.H06090_T_1_1_20].C = Utility.NegativeToZero(totalFukiyou - D[Utility.H06090_T_1_1_27].C);
                // Example: 500,000 at rate 10 gives 50,000.
                D[Utility.H06090_T_1_1_22].C = Utility.RoundDown(D[Utility.H06090_T_1_1_20].C * D[Utility.H06090_T_1_1_21].C * 0.01m, 0);
                D[Utility.H06090_T_2_2_5].C = D[Utility.H06090_T_2_2_1].C + D[Utility.H06090_T_1_1_29].C;
                // T_2_2_3 totals T_2_2_1, T_1_1_29 and T_2_2_2 through T_2_2_5.
                D[Utility.H06090_T_2_2_3].C = D[Utility.H06090_T_2_2_5].C + D[Utility.H06090_T_2_2_2].C;

                // The income base is read only when one of the three amounts is nonzero. Otherwise
                // T_1_1_3 is zero, which zeroes the cap T_1_1_4 and every capped amount after it.
                if (D[Utility.H06090_T_1_1_1].C != 0 || D[Utility.H06090_T_1_1_20].C != 0 || D[Utility.H06090_T_2_2_3].C != 0) {
                    D[Utility.H06090_T_1_1_3].C = (D[Utility.K01000_T_1_1_19].C == 0 || D[Utility.K01000_T_1_1_42].C == 1 ||
                    D[Utility.K01000_T_1_1_43].C == 1) ? D[Utility.H01010_T_1_1_2].C : D[Utility.H01020_T_1_1_7].C;
                }
                else {
                    D[Utility.H06090_T_1_1_3].C = 0;
                }
                // T_1_1_4 is the 20% cap shared in turn by T_1_1_16, T_1_1_24 and T_1_1_18.
                D[Utility.H06090_T_1_1_4].C = Utility.RoundDown(D[Utility.H06090_T_1_1_3].C * 0.2m, 0);

                // 控除額
                D[Utility.H06090_T_1_1_16].C = Math.Min(D[Utility.H06090_T_1_1_2].C, D[Utility.H06090_T_1_1_4].C);
                // T_1_1_5 is the first net amount: the capped amount less T_1_1_17, kept only when
                // IsSelf is true.
                D[Utility.H06090_T_1_1_5].C = IsSelf ? Utility.NegativeToZero(D[Utility.H06090_T_1_1_16].C - D[Utility.H06090_T_1_1_17].C) : 0;

                // T_1_1_23 is the cap headroom left after T_1_1_16. It is granted only when
                // T_1_1_20 is nonzero.
                D[Utility.H06090_T_1_1_23].C = D[Utility.H06090_T_1_1_20].C != 0 ? D[Utility.H06090_T_1_1_4].C - D[Utility.H06090_T_1_1_16].C : 0;
                D[Utility.H06090_T_1_1_24].C = Math.Min(D[Utility.H06090_T_1_1_22].C, D[Utility.H06090_T_1_1_23].C);
                D[Utility.H06090_T_1_1_26].C = IsSelf ? Utility.NegativeToZero(D[Utility.H06090_T_1_1_24].C - D[Utility.H06090_T_1_1_25].C) : 0;

                D[Utility.H06090_T_1_1_13].C = D[Utility.H06090_T_2_2_3].C;
                if (D[Utility.H06090_T_1_1_13].C != 0) {
                    // This is the headroom left after both earlier amounts. For example, a cap of
                    // 200,000 less 70,000 and 50,000 leaves 80,000.
                    D[Utility.H06090_T_1_1_12].C = D[Utility.H06090_T_1_1_4].C - D[Utility.H06090_T_1_1_16].C - D[Utility.H06090_T_1_1_24].C;
                }
                else {
                    D[Utility.H06090_T_1_1_12].C = 0;
                }

                // T_1_1_18 is bounded both by that headroom and by T_1_1_13 net of T_2_3_2.
                D[Utility.H06090_T_1_1_18].C = Math.Min(D[Utility.H06090_T_1_1_12].C, Utility.NegativeToZero(D[Utility.H06090_T_1_1_13].C - D[Utility.H06090_T_2_3_2].C));
                D[Utility.H06090_T_1_1_14].C = IsSelf ? Utility.NegativeToZero(D[Utility.H06090_T_1_1_18].C - D[Utility.H06090_T_1_1_19].C) : 0;
                // This sums the three net amounts computed above.
                D[Utility.H06090_T_1_1_15].C = D[Utility.H06090_T_1_1_5].C + D[Utility.H06090_T_1_1_14].C + D[Utility.H06090_T_1_1_26].C;

                // T_1_1_18 is split into T_2_3_1, up to T_2_2_5, and then into T_2_3_3.
                D[Utility.H06090_T_2_3_1].C = Math.Min(D[Utility.H06090_T_1_1_18].C, D[Utility.H06090_T_2_2_5].C);
                // Example: with T_1_1_18 at 80,000, T_2_2_5 at 50,000, T_2_2_2 at 60,000 and
                // T_2_3_2 at 10,000, T_2_3_1 is 50,000 and T_2_3_3 is min(50,000, 30,000) =
                // 30,000.
                D[Utility.H06090_T_2_3_3].C = Math.Min(Utility.NegativeToZero(D[Utility.H06090_T_2_2_2].C - D[Utility.H06090_T_2_3_2].C), D[Utility.H06090_T_1_1_18].C - D[Utility.H06090_T_2_3_1].C);
                // Continuing that example, 60,000 − 10,000 − 30,000 leaves 20,000 in T_2_4_1.
                D[Utility.H06090_T_2_4_1].C = D[Utility.H06090_T_2_2_2].C - D[Utility.H06090_T_2_3_2].C - D[Utility.H06090_T_2_3_3].C;
                D[Utility.H06090_T_2_3_4].C = D[Utility.H06090_T_2_3_1].C + D[Utility.H06090_T_2_3_3].C;
                D[Utility.H06090_T_2_4_2].C = D[Utility.H06090_T_2_4_5].C + D[Utility.H06090_T_2_4_1].C;

                // 【控除の額の計算】欄
                D[Utility.H06090_T_2_2_4].C = D[Utility.H06090_T_1_1_2].C;
                D[Utility.H06090_T_2_3_5].C = D[Utility.H06090_T_1_1_16].C;
                D[Utility.H06090_T_2_4_6].C = D[Utility.H06090_T_1_1_17].C;
                // T_2_4_3 is the gross amount less its capped part.
                D[Utility.H06090_T_2_4_3].C = D[Utility.H06090_T_2_2_4].C - D[Utility.H06090_T_2_3_5].C;

                // 【特定親族特別控除の額の計算】欄
                D[Utility.H06090_T_2_2_6].C = D[Utility.H06090_T_1_1_22].C;
                D[Utility.H06090_T_2_3_6].C = D[Utility.H06090_T_1_1_24].C;
                D[Utility.H06090_T_2_4_7].C = D[Utility.H06090_T_1_1_25].C;
                // T_2_4_8 is the special amount less its capped part.
                D[Utility.H06090_T_2_4_8].C = D[Utility.H06090_T_2_2_6].C - D[Utility.H06090_T_2_3_6].C;

                // T_2_4_9 adds the two deducted inputs and the two remainders. T_2_4_4 then
                // combines it with T_2_4_2.
                D[Utility.H06090_T_2_4_9].C = D[Utility.H06090_T_2_4_6].C + D[Utility.H06090_T_2_4_3].C + D[Utility.H06090_T_2_4_7].C + D[Utility.H06090_T_2_4_8].C;
                D[Utility.H06090_T_2_4_4].C = D[Utility.H06090_T_2_4_2].C + D[Utility.H06090_T_2_4_9].C;

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 指定フィールドをクリアする
        /// </summary>
        /// <param name="D_">テーブル情報</param>
        private void ClearFields(DataManager D_) {

            // 控除対象扶養親族小計
            D_[Utility.H06090_T_1_1_1].C = 0;

        }


        #endregion

    }

}
