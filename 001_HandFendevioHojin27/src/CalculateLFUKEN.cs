/*
 * Fills the LFUKEN form from table C060001. Calculate first sets two header labels, then calls
 * ClearFields, then walks the rows. For each row it copies or combines source columns (C2 to C258)
 * into breakdown columns C501 to C573, and adds many of them into form-level totals LFUKEN_T_2_x_y
 * in D. The value of X_SHINKOKUKBNkubunCD picks one of two branches, and the same branch is used
 * for every row. ClearFields has to run before the loop because the totals are built with +=.
 */
using Hand.Fendevio.Lambda;
using System;

namespace Hand.Fendevio.Hojin27
{
    public class CalculateLFUKEN : ICalculate
    {
        /// <summary>
        /// Fixed key "LFUKEN" exposed through ICalculate. It is the same prefix used by every
        /// LFUKEN_T_ field this class writes.
        /// </summary>
        public string FormName { get { return "LFUKEN"; } }

        /// <summary>
        /// eventArgs_ is never read. Every (decimal) cast on a row cell unboxes, so each source
        /// column read this way must hold a decimal; DBNull or another boxed type throws
        /// InvalidCastException.
        /// </summary>
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // 付表(1) 課税標準額計算の内訳書のHEADER
                D[C.LFUKEN_T_1_1_1].S = (D[C.X_SHINKOKUKBNkubunCD].I != 3) ? "予定中間納付額" : "既確定納付額";
                // Both header labels depend only on whether X_SHINKOKUKBNkubunCD is 3, and they
                // are set once before any row is read, so they are written even when the table has
                // no rows.
                D[C.LFUKEN_T_1_1_2].S = (D[C.X_SHINKOKUKBNkubunCD].I != 3) ? "申告納付額" : "修正申告納付額";

                // 各フィールドを初期化（加算する演算が入っているため）
                ClearFields(D);

                // One pass per row. The branch test inside reads document-level D values, not row
                // values, so all rows take the same branch in a single call.
                for (int i = 0; i < D.T.Tables["C060001"].Rows.Count; i++)
                {
                    var row = D.T.Tables["C060001"].Rows[i];

                    // BeginEdit here and EndEdit at the bottom bracket every write to this row, so
                    // the row's changes are committed together once the branch finishes.
                    row.BeginEdit();

                    // 修正・更正以外
                    if (D[C.X_SHINKOKUKBNkubunCD].I != 27)
                    {
                        // ■付表１　課税標準額計算の内訳書
                        //   ※以下のデータは「253-01_外形のみ申告用別表５(二)付表」から流用・編集

                        // 課税標準の内訳
                        row[C.C501] = row[C.C2].ToString(); // 事業区分（課税標準の内訳)
                        // CKYOTU_T_3_1_2 drives the unit labels: 2 gives 千円, any other value gives
                        // "  人". A value of 0 also adds the office count below.
                        row[C.C502] = (D[C.CKYOTU_T_3_1_2].C == 2) ? "千円" : "  人"; // 単位
                        row[C.C503] = (decimal)row[C.C13]; // 従業者数

                        // The office count C505 is kept only when CKYOTU_T_3_1_2 is exactly 0. For
                        // 1, 2 or anything else, the label is blanked and the count is forced to
                        // 0, so the 2_1_4 total only sums rows from the 0 case.
                        if (D[C.CKYOTU_T_3_1_2].C == 0)
                        {
                            row[C.C504] = "箇所"; // 単位ラベル
                            row[C.C505] = (decimal)row[C.C14]; // 事務所数
                        }
                        else
                        {
                            row[C.C504] = ""; // 単位ラベル
                            row[C.C505] = 0; // 事務所数
                        }

                        row[C.C506] = "人"; // 外形対象法人の単位

                        // Employee total C507 is C11 + C12. For example, 12 + 3 = 15. The same
                        // pair is tested again below to decide whether C511 gets C26 or 0.
                        row[C.C507] = (decimal)row[C.C11] + (decimal)row[C.C12];  // 外形対象法人の従業者数（合計）
                        row[C.C508] = (decimal)row[C.C78] + (decimal)row[C.C82];  // 収入金額
                        row[C.C509] = (decimal)row[C.C87];  // 支払利子額

                        row[C.C510] = (decimal)row[C.C92];  // 純支払利子額の計算 再掲欄  ※ここから

                        row[C.C566] = (decimal)row[C.C160];

                        // The note is set when the six amounts C173 to C178 add up to a non-zero
                        // value. The test uses the sum, so amounts of 5 and -5 cancel out and
                        // leave the label blank.
                        if ((decimal)row[C.C173]+(decimal)row[C.C174]+(decimal)row[C.C175]+(decimal)row[C.C176]+(decimal)row[C.C177]+(decimal)row[C.C178] != 0)
                        {
                            row[C.C573] = "※免除額控除後";
                        }
                        else
                        {
                            row[C.C573] = "";
                        }

                        // 外形基準
                        if (D[C.CKKISO_T_1_1_4].S == "該当")
                        {
                            row[C.C511] = (decimal)row[C.C27];  // 外形標準課税額
                        }
                        else
                        {
                            // When CKKISO_T_1_1_4 is not 該当, C26 is used only if the employee
                            // total C11 + C12 is non-zero. With 0 employees, C511 becomes 0 even
                            // if C26 holds an amount.
                            row[C.C511] = (decimal)row[C.C11] + (decimal)row[C.C12] != 0 ? (decimal)row[C.C26] : 0;  // 外形標準課税額
                        }

                        // 特別法人事業税（基準法人所得額によるもの）
                        row[C.C521] = (decimal)row[C.C109]; // 所得割額
                        row[C.C522] = (decimal)row[C.C110]; // 収入割額
                        row[C.C523] = (decimal)row[C.C111]; // 小計
                        row[C.C568] = (decimal)row[C.C165]; // 外形割
                        // C524 adds the three copied amounts and C568 read back from the row. So
                        // C521, C522, C523 and C568 must be written before this line.
                        row[C.C524] = (decimal)row[C.C521] + (decimal)row[C.C522] + (decimal)row[C.C523] + (decimal)row[C.C568]; // 合計（税額）
                        // For code 3, C55 is subtracted from C34. For example, C34 = 500 and C55 =
                        // 200 give C525 = 300. Every other code copies C34 unchanged.
                        row[C.C525] = (D[C.X_SHINKOKUKBNkubunCD].I != 3) ? (decimal)row[C.C34] : (decimal)row[C.C34] - (decimal)row[C.C55]; // 所得割額
                        row[C.C526] = (decimal)row[C.C41]; // 収入割額
                        row[C.C527] = (D[C.X_SHINKOKUKBNkubunCD].I == 3) ? 0 : row[C.C52]; // 外形割
                        row[C.C528] = (decimal)row[C.C525] + (decimal)row[C.C526] + (decimal)row[C.C527]; // 合計（税額）
                        // C529 combines the two group totals C524 and C528. It depends on both
                        // having been computed above in this order.
                        row[C.C529] = (decimal)row[C.C524] + (decimal)row[C.C528]; // 既納付額差引額（前額控除後）の算定

                        // 特別法人事業税（特定寄附金によるもの）
                        row[C.C530] = (decimal)row[C.C114]; // 所得割額
                        row[C.C531] = (decimal)row[C.C115]; // 収入割額
                        row[C.C532] = (decimal)row[C.C116]; // 小計
                        row[C.C569] = (decimal)row[C.C167]; // 外形割
                        row[C.C533] = (decimal)row[C.C530] + (decimal)row[C.C531] + (decimal)row[C.C532] + (decimal)row[C.C569]; // 合計（税額）
                        row[C.C534] = (decimal)row[C.C37]; // 所得割額
                        row[C.C535] = (decimal)row[C.C42]; // 収入割額
                        // C536 is the negated C54, so a C54 of 80 gives -80. Codes 3 and 2 force
                        // it to 0.
                        row[C.C536] = (D[C.X_SHINKOKUKBNkubunCD].I == 3 || D[C.X_SHINKOKUKBNkubunCD].I == 2) ? 0 : -1 * (decimal)row[C.C54]; // 外形割
                        row[C.C537] = (decimal)row[C.C534] + (decimal)row[C.C535] + (decimal)row[C.C536]; // 合計（税額）
                        row[C.C538] = 0; // う　うち過大となった額
                        // C538 gathers only the negative parts of C533, C534, C535 and C536, and
                        // only when the code is not 3; otherwise it stays 0. For example, -5, 3,
                        // -2, 0 give C538 = -7.
                        if (D[C.X_SHINKOKUKBNkubunCD].I != 3)
                        {
                            row[C.C538] = (decimal)row[C.C538] + (((decimal)row[C.C533] < 0) ? (decimal)row[C.C533] : 0);
                            row[C.C538] = (decimal)row[C.C538] + (((decimal)row[C.C534] < 0) ? (decimal)row[C.C534] : 0);
                            row[C.C538] = (decimal)row[C.C538] + (((decimal)row[C.C535] < 0) ? (decimal)row[C.C535] : 0);
                            row[C.C538] = (decimal)row[C.C538] + (((decimal)row[C.C536] < 0) ? (decimal)row[C.C536] : 0);
                        }

                        row[C.C539] = 0; // え　上記のうち還付を求める額
                        // C539 gathers only the positive parts, with no code check. With the same
                        // -5, 3, -2, 0 it becomes 3. Zero values add nothing to either C538 or
                        // C539.
                        row[C.C539] = (decimal)row[C.C539] + (((decimal)row[C.C533] > 0) ? (decimal)row[C.C533] : 0);
                        row[C.C539] = (decimal)row[C.C539] + (((decimal)row[C.C534] > 0) ? (decimal)row[C.C534] : 0);
                        row[C.C539] = (decimal)row[C.C539] + (((decimal)row[C.C535] > 0) ? (decimal)row[C.C535] : 0);
                        row[C.C539] = (decimal)row[C.C539] + (((decimal)row[C.C536] > 0) ? (decimal)row[C.C536] : 0);

                        // （う）のうち所得割，収入割，外形割，付加価値割のそれぞれの金額
                        row[C.C512] = (decimal)row[C.C521] + (decimal)row[C.C530]; // 所得割り
                        row[C.C513] = (decimal)row[C.C522] + (decimal)row[C.C531]; // 収入割額
                        row[C.C514] = (decimal)row[C.C523] + (decimal)row[C.C532]; // 小計
                        row[C.C567] = (decimal)row[C.C568] + (decimal)row[C.C569]; // 外形割
                        row[C.C515] = (decimal)row[C.C512] + (decimal)row[C.C513] + (decimal)row[C.C514] + (decimal)row[C.C567]; // 合計（税額）
                        row[C.C516] = (decimal)row[C.C525] + (decimal)row[C.C534]; // 所得割額
                        row[C.C517] = (decimal)row[C.C526] + (decimal)row[C.C535]; // 収入割額
                        // For code 3, C518 takes C52 directly, because C527 and C536 are both 0
                        // for that code. Other codes add C527 to the negated C54 held in C536.
                        row[C.C518] = (D[C.X_SHINKOKUKBNkubunCD].I == 3) ? (decimal)row[C.C52] : (decimal)row[C.C527] + (decimal)row[C.C536]; // 外形割
                        row[C.C519] = (decimal)row[C.C516] + (decimal)row[C.C517] + (decimal)row[C.C518]; // 合計（税額）
                        row[C.C520] = (decimal)row[C.C515] + (decimal)row[C.C519]; // 合計


                        // （え）のうち所得割，収入割，外形割，付加価値割のそれぞれの金額
                        row[C.C540] = (decimal)row[C.C118]; // 所得割額
                        row[C.C541] = (decimal)row[C.C119]; // 収入割額
                        row[C.C542] = (decimal)row[C.C120]; // 小計
                        row[C.C570] = (decimal)row[C.C168]; // 外形割
                        row[C.C543] = (decimal)row[C.C540] + (decimal)row[C.C541] + (decimal)row[C.C542] + (decimal)row[C.C570]; // 合計（税額）
                        // C544 is C44 minus C42, where C42 is first passed through NegativeToZero,
                        // and the difference is passed through NegativeToZero again.
                        row[C.C544] = Utility.NegativeToZero((decimal)row[C.C44] - Utility.NegativeToZero((decimal)row[C.C42])); // 所得割額
                        // C545 is the smaller of C42 and C44, passed through NegativeToZero. For
                        // example, C42 = 30 and C44 = 100 give min = 30.
                        row[C.C545] = Utility.NegativeToZero(Math.Min((decimal)row[C.C42],(decimal)row[C.C44])); // 収入割額
                        row[C.C546] = (decimal)row[C.C544] + (decimal)row[C.C545]; // 合計（税額）
                        row[C.C547] = (decimal)row[C.C543] + (decimal)row[C.C546]; // 合計（税額）


                        // 差引虫四重柵の還付を求める額
                        row[C.C548] = (D[C.X_SHINKOKUKBNkubunCD].I == 3) ? 0 : (decimal)row[C.C530] - (decimal)row[C.C540]; // 所得割りにかかる額
                        row[C.C549] = (D[C.X_SHINKOKUKBNkubunCD].I == 3) ? 0 : (decimal)row[C.C531] - (decimal)row[C.C541]; // 収入割額
                        row[C.C550] = (D[C.X_SHINKOKUKBNkubunCD].I == 3) ? 0 : (decimal)row[C.C532] - (decimal)row[C.C542]; // 小計
                        row[C.C571] = (D[C.X_SHINKOKUKBNkubunCD].I == 3) ? 0 : (decimal)row[C.C569] - (decimal)row[C.C570]; // 外形割
                        row[C.C551] = (decimal)row[C.C548] + (decimal)row[C.C549] + (decimal)row[C.C550] + (decimal)row[C.C571]; // 合計（税額）
                        row[C.C552] = (D[C.X_SHINKOKUKBNkubunCD].I == 3) ? 0 : (decimal)row[C.C534] - (decimal)row[C.C544]; // 所得割額
                        row[C.C553] = (D[C.X_SHINKOKUKBNkubunCD].I == 3) ? 0 : (decimal)row[C.C535] - (decimal)row[C.C545]; // 収入割額
                        row[C.C554] = (D[C.X_SHINKOKUKBNkubunCD].I == 3) ? 0 : (decimal)row[C.C536]; // 外形割
                        row[C.C555] = (decimal)row[C.C552] + (decimal)row[C.C553] + (decimal)row[C.C554]; // 合計（税額）
                        row[C.C556] = 0; // う　うち過大となった額
                        // Same negative-only gathering as for C538, now over C551 to C554, and
                        // skipped entirely for code 3.
                        if (D[C.X_SHINKOKUKBNkubunCD].I != 3)
                        {
                            row[C.C556] = (decimal)row[C.C556] + (((decimal)row[C.C551] < 0) ? (decimal)row[C.C551] : 0);
                            row[C.C556] = (decimal)row[C.C556] + (((decimal)row[C.C552] < 0) ? (decimal)row[C.C552] : 0);
                            row[C.C556] = (decimal)row[C.C556] + (((decimal)row[C.C553] < 0) ? (decimal)row[C.C553] : 0);
                            row[C.C556] = (decimal)row[C.C556] + (((decimal)row[C.C554] < 0) ? (decimal)row[C.C554] : 0);
                        }

                        row[C.C557] = 0; // え　上記のうち還付を求める額
                        // Positive-only gathering into C557, with no code check. Under code 3 its
                        // inputs are already 0, so C557 is 0 too.
                        row[C.C557] = (decimal)row[C.C557] + (((decimal)row[C.C551] > 0) ? (decimal)row[C.C551] : 0);
                        row[C.C557] = (decimal)row[C.C557] + (((decimal)row[C.C552] > 0) ? (decimal)row[C.C552] : 0);
                        row[C.C557] = (decimal)row[C.C557] + (((decimal)row[C.C553] > 0) ? (decimal)row[C.C553] : 0);
                        row[C.C557] = (decimal)row[C.C557] + (((decimal)row[C.C554] > 0) ? (decimal)row[C.C554] : 0);

                        // 基準法人所得額に係るもの
                        row[C.C558] = (D[C.X_SHINKOKUKBNkubunCD].I == 1) ? (decimal)row[C.C221] : 0; // 所得割額
                        row[C.C559] = (D[C.X_SHINKOKUKBNkubunCD].I == 1) ? (decimal)row[C.C222] : 0; // 収入割額
                        row[C.C560] = (D[C.X_SHINKOKUKBNkubunCD].I == 1) ? (decimal)row[C.C223] : 0; // 小計
                        row[C.C572] = (D[C.X_SHINKOKUKBNkubunCD].I == 1) ? (decimal)row[C.C258] : 0; // 外形割
                        row[C.C561] = (decimal)row[C.C558] + (decimal)row[C.C559] + (decimal)row[C.C560] + (decimal)row[C.C572]; // 合計（税額）
                        row[C.C562] = (D[C.X_SHINKOKUKBNkubunCD].I == 1) ? (decimal)row[C.C204] : 0; // 所得割額
                        row[C.C563] = (D[C.X_SHINKOKUKBNkubunCD].I == 1) ? (decimal)row[C.C207] : 0; // 収入割額
                        row[C.C564] = (decimal)row[C.C562] + (decimal)row[C.C563]; // 合計（税額）
                        row[C.C565] = (decimal)row[C.C561] + (decimal)row[C.C564]; // 合計額

                        // ■付表２　更正の理由附記
                        D[C.LFUKEN_T_2_1_1].S = (D[C.CKYOTU_T_3_1_2].C == 2) ? "千円" : "  人"; // 単位ラベル
                        D[C.LFUKEN_T_2_1_3].S = (D[C.CKYOTU_T_3_1_2].C == 0) ? "箇所" : ""; // 単位ラベル
                        D[C.LFUKEN_T_2_1_5].S = "人"; // 単位ラベル
                        // From here each row's amounts are added into the form totals. This relies
                        // on ClearFields having zeroed them first; without it, a second call would
                        // double every total.
                        D[C.LFUKEN_T_2_1_2].C += (decimal)row[C.C503]; // 従業者数
                        D[C.LFUKEN_T_2_1_4].C += (decimal)row[C.C505]; // 事務所数
                        D[C.LFUKEN_T_2_1_6].C += (decimal)row[C.C507]; // 外形対象法人の従業者数（合計）
                        D[C.LFUKEN_T_2_2_1].C += (decimal)row[C.C508]; // 収入
                        D[C.LFUKEN_T_2_2_2].C += (decimal)row[C.C509]; // 支払利子
                        D[C.LFUKEN_T_2_2_3].C += (decimal)row[C.C510]; // 純支払利子額の計算　再掲欄
                        D[C.LFUKEN_T_2_2_5].C += (decimal)row[C.C566];
                        D[C.LFUKEN_T_2_2_4].C += (decimal)row[C.C511]; // 外形標準課税額
                        D[C.LFUKEN_T_2_3_1].C += (decimal)row[C.C512]; // 所得割額
                        D[C.LFUKEN_T_2_3_2].C += (decimal)row[C.C513]; // 収入割額
                        D[C.LFUKEN_T_2_3_3].C += (decimal)row[C.C514]; // 小計
                        D[C.LFUKEN_T_2_3_10].C += (decimal)row[C.C567]; // 外形割
                        D[C.LFUKEN_T_2_3_4].C += (decimal)row[C.C515]; // 合計（税額）
                        D[C.LFUKEN_T_2_3_5].C += (decimal)row[C.C516]; // 所得割額
                        D[C.LFUKEN_T_2_3_6].C += (decimal)row[C.C517]; // 収入割額
                        D[C.LFUKEN_T_2_3_7].C += (decimal)row[C.C518]; // 外形割
                        D[C.LFUKEN_T_2_3_8].C += (decimal)row[C.C519]; // 合計（税額）
                        D[C.LFUKEN_T_2_3_9].C += (decimal)row[C.C520]; // 合計
                        D[C.LFUKEN_T_2_4_1].C += (decimal)row[C.C521]; // 所得割額
                        D[C.LFUKEN_T_2_4_2].C += (decimal)row[C.C522]; // 収入割額
                        D[C.LFUKEN_T_2_4_3].C += (decimal)row[C.C523]; // 小計
                        D[C.LFUKEN_T_2_4_10].C += (decimal)row[C.C568]; // 外形割
                        D[C.LFUKEN_T_2_4_4].C += (decimal)row[C.C524]; // 合計（税額）
                        D[C.LFUKEN_T_2_4_5].C += (decimal)row[C.C525]; // 所得割額
                        D[C.LFUKEN_T_2_4_6].C += (decimal)row[C.C526]; // 収入割額
                        D[C.LFUKEN_T_2_4_7].C += (decimal)row[C.C527]; // 外形割
                        D[C.LFUKEN_T_2_4_8].C += (decimal)row[C.C528]; // 合計（税額）
                        D[C.LFUKEN_T_2_4_9].C += (decimal)row[C.C529]; // 予定(申告)納付額の額
                        D[C.LFUKEN_T_2_5_1].C += (decimal)row[C.C530]; // 所得割額
                        D[C.LFUKEN_T_2_5_2].C += (decimal)row[C.C531]; // 収入割額
                        D[C.LFUKEN_T_2_5_3].C += (decimal)row[C.C532]; // 小計
                        D[C.LFUKEN_T_2_5_11].C += (decimal)row[C.C569]; // 外形割
                        D[C.LFUKEN_T_2_5_4].C += (decimal)row[C.C533]; // 合計（税額）
                        D[C.LFUKEN_T_2_5_5].C += (decimal)row[C.C534]; // 所得割額
                        D[C.LFUKEN_T_2_5_6].C += (decimal)row[C.C535]; // 収入割額
                        D[C.LFUKEN_T_2_5_7].C += (decimal)row[C.C536]; // 外形割
                        D[C.LFUKEN_T_2_5_8].C += (decimal)row[C.C537]; // 合計（税額）
                        D[C.LFUKEN_T_2_5_9].C += (decimal)row[C.C538]; // う　うち過大となった額
                        D[C.LFUKEN_T_2_5_10].C += (decimal)row[C.C539]; // え　上記のうち還付を求める額

                        D[C.LFUKEN_T_2_6_1].C += (decimal)row[C.C540]; // 所得割額
                        D[C.LFUKEN_T_2_6_2].C += (decimal)row[C.C541]; // 収入割額
                        D[C.LFUKEN_T_2_6_3].C += (decimal)row[C.C542]; // 小計
                        D[C.LFUKEN_T_2_6_9].C += (decimal)row[C.C570]; // 外形割
                        D[C.LFUKEN_T_2_6_4].C += (decimal)row[C.C543]; // 合計（税額）
                        D[C.LFUKEN_T_2_6_5].C += (decimal)row[C.C544]; // 所得割額
                        D[C.LFUKEN_T_2_6_6].C += (decimal)row[C.C545]; // 収入割額
                        D[C.LFUKEN_T_2_6_7].C += (decimal)row[C.C546]; // 外形割
                        D[C.LFUKEN_T_2_6_8].C += (decimal)row[C.C547]; // 合計（税額）
                        D[C.LFUKEN_T_2_7_1].C += (decimal)row[C.C548]; // 所得割額
                        D[C.LFUKEN_T_2_7_2].C += (decimal)row[C.C549]; // 収入割額
                        D[C.LFUKEN_T_2_7_3].C += (decimal)row[C.C550]; // 小計
                        D[C.LFUKEN_T_2_7_11].C += (decimal)row[C.C571]; // 外形割
                        D[C.LFUKEN_T_2_7_4].C += (decimal)row[C.C551]; // 合計（税額）
                        D[C.LFUKEN_T_2_7_5].C += (decimal)row[C.C552]; // 所得割額
                        D[C.LFUKEN_T_2_7_6].C += (decimal)row[C.C553]; // 収入割額
                        D[C.LFUKEN_T_2_7_7].C += (decimal)row[C.C554]; // 外形割
                        D[C.LFUKEN_T_2_7_8].C += (decimal)row[C.C555]; // 合計（税額）
                        D[C.LFUKEN_T_2_7_9].C += (decimal)row[C.C556]; // う　うち過大となった額
                        D[C.LFUKEN_T_2_7_10].C += (decimal)row[C.C557]; // え　上記のうち還付を求める額

                        D[C.LFUKEN_T_2_8_1].C += (decimal)row[C.C558]; // 所得割額
                        D[C.LFUKEN_T_2_8_2].C += (decimal)row[C.C559]; // 収入割額
                        D[C.LFUKEN_T_2_8_3].C += (decimal)row[C.C560]; // 小計
                        D[C.LFUKEN_T_2_8_9].C += (decimal)row[C.C572]; // 外形割
                        D[C.LFUKEN_T_2_8_4].C += (decimal)row[C.C561]; // 合計（税額）
                        D[C.LFUKEN_T_2_8_5].C += (decimal)row[C.C562]; // 所得割額
                        D[C.LFUKEN_T_2_8_6].C += (decimal)row[C.C563]; // 収入割額
                        D[C.LFUKEN_T_2_8_7].C += (decimal)row[C.C564]; // 合計（税額）
                        D[C.LFUKEN_T_2_8_8].C += (decimal)row[C.C565]; // 合計（税額）
                    }
                    else // 修正・更正時
                    {
                        // ■付表１　課税標準額計算の内訳書
                        //   ※以下のデータは「253-01_外形のみ申告用別表５(二)付表」から流用・編集

                        // 課税標準の内訳
                        row[C.C501] = row[C.C2].ToString(); // 事業区分（課税標準の内訳)
                        // This branch runs when X_SHINKOKUKBNkubunCD is 27. The breakdown columns
                        // C502 to C511 and C573 are blanked or zeroed instead of copied, and only
                        // C501 keeps the C2 text.
                        row[C.C502] = ""; // 単位
                        row[C.C503] = 0; // 従業者数

                        row[C.C504] = ""; // 単位ラベル
                        row[C.C505] = 0; // 事務所数

                        row[C.C506] = ""; // 外形対象法人の単位

                        row[C.C507] = 0;  // 外形対象法人の従業者数（合計）
                        row[C.C508] = 0;  // 収入金額
                        row[C.C509] = 0;  // 支払利子額

                        row[C.C510] = 0;  // 純支払利子額の計算 再掲欄 ※ここから

                        row[C.C566] = 0;

                        row[C.C573] = "";

                        // 外形基準
                        row[C.C511] = 0;  // 外形標準課税額

                        // 特別法人事業税（基準法人所得額によるもの）
                        row[C.C512] = (decimal)row[C.C221]; // 所得割額
                        row[C.C513] = (decimal)row[C.C222]; // 収入割額
                        row[C.C514] = (decimal)row[C.C223]; // 小計
                        row[C.C567] = (decimal)row[C.C258]; // 外形割
                        row[C.C515] = (decimal)row[C.C512] + (decimal)row[C.C513] + (decimal)row[C.C514] + (decimal)row[C.C567]; // 合計（税額）
                        row[C.C516] = (decimal)row[C.C204]; // 所得割額
                        row[C.C517] = (decimal)row[C.C207]; // 収入割額
                        row[C.C518] = 0; // 外形割
                        row[C.C519] = (decimal)row[C.C516] + (decimal)row[C.C517] + (decimal)row[C.C518]; // 合計（税額）
                        row[C.C520] = (decimal)row[C.C515] + (decimal)row[C.C519]; // 合計


                        // （え）のうち所得割，収入割，外形割，付加価値割のそれぞれの金額
                        row[C.C530] = Utility.NegativeToZero(Math.Min((decimal)row[C.C221], (decimal)row[C.C226] - (decimal)row[C.C222] - (decimal)row[C.C223] - (decimal)row[C.C258])); // 所得割額
                        row[C.C531] = Utility.NegativeToZero(Math.Min((decimal)row[C.C222], (decimal)row[C.C226] - (decimal)row[C.C223] - (decimal)row[C.C258])); // 収入割額
                        row[C.C532] = Utility.NegativeToZero(Math.Min((decimal)row[C.C223], (decimal)row[C.C226] - (decimal)row[C.C258])); // 小計
                        // This step starts the cascade: C569 is the smaller of C258 and the whole
                        // cap C226, then passed through NegativeToZero.
                        row[C.C569] = Utility.NegativeToZero(Math.Min((decimal)row[C.C258], (decimal)row[C.C226])); // 外形割
                        row[C.C533] = (decimal)row[C.C530] + (decimal)row[C.C531] + (decimal)row[C.C532] + (decimal)row[C.C569]; // 合計（税額）
                        // Math.Max clamps C204 at zero. For example, -15 becomes 0 and 40 stays
                        // 40.
                        row[C.C534] = Math.Max((decimal)row[C.C204],0); // 所得割額
                        // C535 is the smaller of C207 and C208, passed through NegativeToZero.
                        row[C.C535] = Utility.NegativeToZero(Math.Min((decimal)row[C.C207], (decimal)row[C.C208])); // 収入割額
                        row[C.C536] = 0; // 外形割
                        row[C.C537] = (decimal)row[C.C534] + (decimal)row[C.C535] + (decimal)row[C.C536]; // 合計（税額）
                        // In this branch C538 is never built from negatives. It stays 0, and the
                        // 2_5_9 total gains nothing from these rows.
                        row[C.C538] = 0; // う　うち過大となった額

                        row[C.C539] = 0; // え　上記のうち還付を求める額
                        row[C.C539] = (decimal)row[C.C539] + (((decimal)row[C.C533] > 0) ? (decimal)row[C.C533] : 0);
                        row[C.C539] = (decimal)row[C.C539] + (((decimal)row[C.C534] > 0) ? (decimal)row[C.C534] : 0);
                        row[C.C539] = (decimal)row[C.C539] + (((decimal)row[C.C535] > 0) ? (decimal)row[C.C535] : 0);
                        row[C.C539] = (decimal)row[C.C539] + (((decimal)row[C.C536] > 0) ? (decimal)row[C.C536] : 0);

                        // （う）のうち所得割，収入割，外形割，付加価値割のそれぞれの金額
                        row[C.C521] = (decimal)row[C.C512] - (decimal)row[C.C530]; // 所得割り
                        row[C.C522] = (decimal)row[C.C513] - (decimal)row[C.C531]; // 収入割額
                        row[C.C523] = (decimal)row[C.C514] - (decimal)row[C.C532]; // 小計
                        row[C.C568] = (decimal)row[C.C567] - (decimal)row[C.C569]; // 外形割
                        row[C.C524] = (decimal)row[C.C521] + (decimal)row[C.C522] + (decimal)row[C.C523] + (decimal)row[C.C568]; // 合計（税額）
                        row[C.C525] = (decimal)row[C.C516] - (decimal)row[C.C534]; // 所得割額
                        row[C.C526] = (decimal)row[C.C517] - (decimal)row[C.C535]; // 収入割額
                        // The 外形割 amounts C527, C536 and C518 are all fixed at 0 in this branch.
                        row[C.C527] = 0; // 外形割
                        row[C.C528] = (decimal)row[C.C525] + (decimal)row[C.C526] + (decimal)row[C.C527]; // 合計（税額）
                        row[C.C529] = (decimal)row[C.C524] + (decimal)row[C.C528]; // 既納付額差引額（前額控除後）の算定


                        // 差引虫四重柵の還付を求める額
                        row[C.C540] = 0; // 所得割額
                        row[C.C541] = 0; // 収入割額
                        row[C.C542] = 0; // 小計
                        row[C.C570] = 0; // 外形割
                        row[C.C543] = (decimal)row[C.C540] + (decimal)row[C.C541] + (decimal)row[C.C542] + (decimal)row[C.C570]; // 合計（税額）
                        row[C.C544] = 0; // 所得割額
                        row[C.C545] = 0; // 収入割額
                        row[C.C546] = (decimal)row[C.C544] + (decimal)row[C.C545]; // 合計（税額）
                        row[C.C547] = (decimal)row[C.C543] + (decimal)row[C.C546]; // 合計（税額）


                        // The difference block C548 to C557 is set to 0 directly, not derived,
                        // because both sides it would compare are zero or unused in this branch.
                        row[C.C548] = 0; // 所得割りにかかる額
                        row[C.C549] = 0; // 収入割額
                        row[C.C550] = 0; // 小計
                        row[C.C571] = 0; // 外形割
                        row[C.C551] = 0; // 合計（税額）
                        row[C.C552] = 0; // 所得割額
                        row[C.C553] = 0; // 収入割額
                        row[C.C554] = 0; // 外形割
                        row[C.C555] = 0; // 合計（税額）
                        row[C.C556] = 0; // う　うち過大となった額

                        row[C.C557] = 0; // え　上記のうち還付を求める額

                        // 基準法人所得額に係るもの
                        row[C.C558] = 0; // 所得割額
                        row[C.C559] = 0; // 収入割額
                        row[C.C560] = 0; // 小計
                        row[C.C572] = 0; // 外形割
                        row[C.C561] =  0; // 合計（税額）
                        row[C.C562] = 0; // 所得割額
                        row[C.C563] = 0; // 収入割額
                        row[C.C564] = 0; // 合計（税額）
                        row[C.C565] = 0; // 合計額

                        // ■付表２　更正の理由附記
                        D[C.LFUKEN_T_2_1_1].S = ""; // 単位ラベル
                        D[C.LFUKEN_T_2_1_3].S = ""; // 単位ラベル
                        D[C.LFUKEN_T_2_1_5].S = ""; // 単位ラベル
                        // Assigning 0 here gives the same result as adding, because this branch
                        // always stores 0 in the matching row columns C503 to C511.
                        D[C.LFUKEN_T_2_1_2].C = 0; // 従業者数
                        D[C.LFUKEN_T_2_1_4].C = 0; // 事務所数
                        D[C.LFUKEN_T_2_1_6].C = 0; // 外形対象法人の従業者数（合計）
                        D[C.LFUKEN_T_2_2_1].C = 0; // 収入
                        D[C.LFUKEN_T_2_2_2].C = 0; // 支払利子
                        D[C.LFUKEN_T_2_2_3].C = 0; // 純支払利子額の計算　再掲欄
                        D[C.LFUKEN_T_2_2_5].C = 0;
                        D[C.LFUKEN_T_2_2_4].C = 0; // 外形標準課税額
                        // The tax totals in groups 2_3, 2_4 and 2_5 still accumulate across rows,
                        // except for the 外形割 slots set to 0 below.
                        D[C.LFUKEN_T_2_3_1].C += (decimal)row[C.C512]; // 所得割額
                        D[C.LFUKEN_T_2_3_2].C += (decimal)row[C.C513]; // 収入割額
                        D[C.LFUKEN_T_2_3_3].C += (decimal)row[C.C514]; // 小計
                        D[C.LFUKEN_T_2_3_10].C += (decimal)row[C.C567]; // 外形割
                        D[C.LFUKEN_T_2_3_4].C += (decimal)row[C.C515]; // 合計（税額）
                        D[C.LFUKEN_T_2_3_5].C += (decimal)row[C.C516]; // 所得割額
                        D[C.LFUKEN_T_2_3_6].C += (decimal)row[C.C517]; // 収入割額
                        // C518, C527 and C536 are 0 for every row in this branch, so 2_3_7, 2_4_7
                        // and 2_5_7 are assigned 0 instead of summed.
                        D[C.LFUKEN_T_2_3_7].C = 0; // 外形割
                        D[C.LFUKEN_T_2_3_8].C += (decimal)row[C.C519]; // 合計（税額）
                        D[C.LFUKEN_T_2_3_9].C += (decimal)row[C.C520]; // 合計
                        D[C.LFUKEN_T_2_4_1].C += (decimal)row[C.C521]; // 所得割額
                        D[C.LFUKEN_T_2_4_2].C += (decimal)row[C.C522]; // 収入割額
                        D[C.LFUKEN_T_2_4_3].C += (decimal)row[C.C523]; // 小計
                        D[C.LFUKEN_T_2_4_10].C += (decimal)row[C.C568]; // 外形割
                        D[C.LFUKEN_T_2_4_4].C += (decimal)row[C.C524]; // 合計（税額）
                        D[C.LFUKEN_T_2_4_5].C += (decimal)row[C.C525]; // 所得割額
                        D[C.LFUKEN_T_2_4_6].C += (decimal)row[C.C526]; // 収入割額
                        D[C.LFUKEN_T_2_4_7].C = 0; // 外形割
                        D[C.LFUKEN_T_2_4_8].C += (decimal)row[C.C528]; // 合計（税額）
                        D[C.LFUKEN_T_2_4_9].C += (decimal)row[C.C529]; // 予定(申告)納付額の額
                        D[C.LFUKEN_T_2_5_1].C += (decimal)row[C.C530]; // 所得割額
                        D[C.LFUKEN_T_2_5_2].C += (decimal)row[C.C531]; // 収入割額
                        D[C.LFUKEN_T_2_5_3].C += (decimal)row[C.C532]; // 小計
                        D[C.LFUKEN_T_2_5_4].C += (decimal)row[C.C533]; // 合計（税額）
                        D[C.LFUKEN_T_2_5_5].C += (decimal)row[C.C534]; // 所得割額
                        D[C.LFUKEN_T_2_5_6].C += (decimal)row[C.C535]; // 収入割額
                        D[C.LFUKEN_T_2_5_7].C = 0; // 外形割
                        D[C.LFUKEN_T_2_5_8].C += (decimal)row[C.C537]; // 合計（税額）
                        D[C.LFUKEN_T_2_5_9].C += (decimal)row[C.C538]; // う　うち過大となった額
                        D[C.LFUKEN_T_2_5_10].C += (decimal)row[C.C539]; // え　上記のうち還付を求める額
                        // The C569 total is added after the other 2_5 items. Order does not matter
                        // here because each line writes a different total.
                        D[C.LFUKEN_T_2_5_11].C += (decimal)row[C.C569]; // 外形割
                        // Groups 2_6, 2_7 and 2_8 are set to 0. Every row column they would sum is
                        // zeroed earlier in this branch.
                        D[C.LFUKEN_T_2_6_1].C = 0; // 所得割額
                        D[C.LFUKEN_T_2_6_2].C = 0; // 収入割額
                        D[C.LFUKEN_T_2_6_3].C = 0; // 小計
                        D[C.LFUKEN_T_2_6_9].C = 0; // 外形割
                        D[C.LFUKEN_T_2_6_4].C = 0; // 合計（税額）
                        D[C.LFUKEN_T_2_6_5].C = 0; // 所得割額
                        D[C.LFUKEN_T_2_6_6].C = 0; // 収入割額
                        D[C.LFUKEN_T_2_6_7].C = 0; // 外形割
                        D[C.LFUKEN_T_2_6_8].C = 0; // 合計（税額）
                        D[C.LFUKEN_T_2_7_1].C = 0; // 所得割額
                        D[C.LFUKEN_T_2_7_2].C = 0; // 収入割額
                        D[C.LFUKEN_T_2_7_3].C = 0; // 小計
                        D[C.LFUKEN_T_2_7_11].C = 0; // 外形割
                        D[C.LFUKEN_T_2_7_4].C = 0; // 合計（税額）
                        D[C.LFUKEN_T_2_7_5].C = 0; // 所得割額
                        D[C.LFUKEN_T_2_7_6].C = 0; // 収入割額
                        D[C.LFUKEN_T_2_7_7].C = 0; // 外形割
                        D[C.LFUKEN_T_2_7_8].C = 0; // 合計（税額）
                        D[C.LFUKEN_T_2_7_9].C = 0; // う　うち過大となった額
                        D[C.LFUKEN_T_2_7_10].C = 0; // え　上記のうち還付を求める額

                        D[C.LFUKEN_T_2_8_1].C = 0; // 所得割額
                        D[C.LFUKEN_T_2_8_2].C = 0; // 収入割額
                        D[C.LFUKEN_T_2_8_3].C = 0; // 小計
                        D[C.LFUKEN_T_2_8_9].C = 0; // 外形割
                        D[C.LFUKEN_T_2_8_4].C = 0; // 合計（税額）
                        D[C.LFUKEN_T_2_8_5].C = 0; // 所得割額
                        D[C.LFUKEN_T_2_8_6].C = 0; // 収入割額
                        D[C.LFUKEN_T_2_8_7].C = 0; // 合計（税額）
                        D[C.LFUKEN_T_2_8_8].C = 0; // 合計（税額）

                    }

                    // Commits the edits started by BeginEdit, before moving to the next row.
                    row.EndEdit();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 加算の入れ子を行っている項目など、正しく初期化する必要のある項目の初期化
        /// （これをしないと計算を複数回行った際におかしな挙動をする）
        /// </summary>
        private void ClearFields(DataManager D_)
        {
            // 元データがない会社でfor文が回らない時に前回の値が消えないので初期化する必要がある

            D_[C.LFUKEN_T_2_1_2].C = 0;
            // Zeroes exactly the numeric totals that Calculate builds with +=, groups 2_1 through
            // 2_8. The text labels 2_1_1, 2_1_3 and 2_1_5 are not touched.
            D_[C.LFUKEN_T_2_1_4].C = 0;
            D_[C.LFUKEN_T_2_1_6].C = 0;
            D_[C.LFUKEN_T_2_2_1].C = 0;
            D_[C.LFUKEN_T_2_2_2].C = 0;
            D_[C.LFUKEN_T_2_2_3].C = 0;
            D_[C.LFUKEN_T_2_2_4].C = 0;
            D_[C.LFUKEN_T_2_2_5].C = 0;
            D_[C.LFUKEN_T_2_3_1].C = 0;
            D_[C.LFUKEN_T_2_3_2].C = 0;
            D_[C.LFUKEN_T_2_3_3].C = 0;
            D_[C.LFUKEN_T_2_3_4].C = 0;
            D_[C.LFUKEN_T_2_3_5].C = 0;
            D_[C.LFUKEN_T_2_3_6].C = 0;
            D_[C.LFUKEN_T_2_3_7].C = 0;
            D_[C.LFUKEN_T_2_3_8].C = 0;
            D_[C.LFUKEN_T_2_3_9].C = 0;
            D_[C.LFUKEN_T_2_3_10].C = 0;
            D_[C.LFUKEN_T_2_4_1].C = 0;
            D_[C.LFUKEN_T_2_4_2].C = 0;
            D_[C.LFUKEN_T_2_4_3].C = 0;
            D_[C.LFUKEN_T_2_4_4].C = 0;
            D_[C.LFUKEN_T_2_4_5].C = 0;
            D_[C.LFUKEN_T_2_4_6].C = 0;
            D_[C.LFUKEN_T_2_4_7].C = 0;
            D_[C.LFUKEN_T_2_4_8].C = 0;
            D_[C.LFUKEN_T_2_4_9].C = 0;
            D_[C.LFUKEN_T_2_4_10].C = 0;
            D_[C.LFUKEN_T_2_5_1].C = 0;
            D_[C.LFUKEN_T_2_5_2].C = 0;
            D_[C.LFUKEN_T_2_5_3].C = 0;
            D_[C.LFUKEN_T_2_5_4].C = 0;
            D_[C.LFUKEN_T_2_5_5].C = 0;
            D_[C.LFUKEN_T_2_5_6].C = 0;
            D_[C.LFUKEN_T_2_5_7].C = 0;
            D_[C.LFUKEN_T_2_5_8].C = 0;
            D_[C.LFUKEN_T_2_5_9].C = 0;
            D_[C.LFUKEN_T_2_5_10].C = 0;
            D_[C.LFUKEN_T_2_5_11].C = 0;
            D_[C.LFUKEN_T_2_6_1].C = 0;
            D_[C.LFUKEN_T_2_6_2].C = 0;
            D_[C.LFUKEN_T_2_6_3].C = 0;
            D_[C.LFUKEN_T_2_6_4].C = 0;
            D_[C.LFUKEN_T_2_6_5].C = 0;
            D_[C.LFUKEN_T_2_6_6].C = 0;
            D_[C.LFUKEN_T_2_6_7].C = 0;
            D_[C.LFUKEN_T_2_6_8].C = 0;
            D_[C.LFUKEN_T_2_6_9].C = 0;
            D_[C.LFUKEN_T_2_7_1].C = 0;
            D_[C.LFUKEN_T_2_7_2].C = 0;
            D_[C.LFUKEN_T_2_7_3].C = 0;
            D_[C.LFUKEN_T_2_7_4].C = 0;
            D_[C.LFUKEN_T_2_7_5].C = 0;
            D_[C.LFUKEN_T_2_7_6].C = 0;
            D_[C.LFUKEN_T_2_7_7].C = 0;
            D_[C.LFUKEN_T_2_7_8].C = 0;
            D_[C.LFUKEN_T_2_7_9].C = 0;
            D_[C.LFUKEN_T_2_7_10].C = 0;
            D_[C.LFUKEN_T_2_7_11].C = 0;
            D_[C.LFUKEN_T_2_8_1].C = 0;
            D_[C.LFUKEN_T_2_8_2].C = 0;
            D_[C.LFUKEN_T_2_8_3].C = 0;
            D_[C.LFUKEN_T_2_8_4].C = 0;
            D_[C.LFUKEN_T_2_8_5].C = 0;
            D_[C.LFUKEN_T_2_8_6].C = 0;
            D_[C.LFUKEN_T_2_8_7].C = 0;
            D_[C.LFUKEN_T_2_8_8].C = 0;
            // After this line every accumulated total is 0. An empty C060001 table therefore
            // leaves all of them at 0 rather than at the previous call's values.
            D_[C.LFUKEN_T_2_8_9].C = 0;
        }
    }
}
