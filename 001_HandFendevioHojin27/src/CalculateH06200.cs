/*
 * Recalculates the H06200 fields held in the shared DataManager in one fixed pass. It defaults the
 * date fields, computes the month-based amounts and monthly shares, and copies them into the T_1_2
 * row. It then picks the rate T_1_4_7 from the year and month, and derives the T_1_4 amounts from
 * these values. Each block reads fields written by earlier blocks, so the statement order must be
 * kept.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using System.Windows;
using Hand.Common27;

namespace Hand.Fendevio.Hojin27
{
    public class CalculateH06200 : ICalculate
    {

        #region ICalculate メンバ

        public string FormName
        {
            get
            {
                return "H06200";
            }
        }

        /// <summary>
        /// Every block depends on earlier writes: T_2_4_1, T_3_4_1, T_4_1_4 and T_4_2_4 feed the
        /// T_1_2 row, which then feeds the T_1_4 tests. Moving a block above its sources reads old
        /// values.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                //事業年度・期間日付関連
                // 自yyyymmdd
                D["H06200_T_2_1_1"].I = Utility.DefaultGengoSet(D["H06200_T_2_1_2"].I);
                // 至yyyymmdd
                D["H06200_T_2_1_5"].I = Utility.DefaultGengoSet(D["H06200_T_2_1_6"].I);
                // 自yyyymmdd
                D["H06200_T_3_1_1"].I = Utility.DefaultGengoSet(D["H06200_T_3_1_2"].I);
                // 至yyyymmdd
                D["H06200_T_3_1_5"].I = Utility.DefaultGengoSet(D["H06200_T_3_1_6"].I);

                // 大中回・連続月数
                D["H06200_T_2_3_1"].C = D["H06200_T_2_3_2"].I != 0 ? D["K01000_T_3_1_1"].I : 0;
                // When DataFieldInputCheck returns false, T_2_4_1 keeps its existing value, and
                // that value still flows into T_1_2_2 below.
                if (Utility.DataFieldInputCheck(D, "H06200_T_2_4_1"))
                {// ユーザの入力によって変わらない時は再計算しない（コンパイル結果の再現のため）
                    // T_2_2_1 times the month count T_2_3_1, divided by T_2_3_2. For example,
                    // 1,200,000 × 12 / 24 = 600,000, which then goes through RoundDown.
                    D["H06200_T_2_4_1"].C = Utility.RoundDown(Utility.CalcDivision(D["H06200_T_2_2_1"].C * D["H06200_T_2_3_1"].C, D["H06200_T_2_3_2"].C),0);
                }

                // 超中回・連続月数
                D["H06200_T_3_3_1"].C = D["H06200_T_3_3_2"].I != 0 ? D["K01000_T_3_1_1"].I : 0;
                if (Utility.DataFieldInputCheck(D, "H06200_T_3_4_1"))
                {// ユーザの入力によって変わらない時は再計算しない（コンパイル結果の再現のため）
                    D["H06200_T_3_4_1"].C = Utility.RoundDown(Utility.CalcDivision(D["H06200_T_3_2_1"].C * D["H06200_T_3_3_1"].C, D["H06200_T_3_3_2"].C),0);
                }

                // 損金算入　車両割合における平均改良割合の算出
                // 車両取得価額
                D["H06200_T_4_1_1"].C = D["H06200_T_1_2_1"].C;
                // 車両中古取得価額
                D["H06200_T_4_2_1"].C = D["H06200_T_3_2_1"].C;
                // 残額
                D["H06200_T_4_1_6"].C = Utility.NegativeToZero(D["H06200_T_4_1_2"].C - D["H06200_T_4_1_5"].C);
                D["H06200_T_4_2_6"].C = Utility.NegativeToZero(D["H06200_T_4_2_2"].C - D["H06200_T_4_2_5"].C);
                // 月割分
                D["H06200_T_4_1_4"].C = D["H06200_T_4_1_3"].I != 0 ? Utility.NegativeToZero(Utility.RoundDown(Utility.CalcDivision(D["H06200_T_4_1_6"].C, D["H06200_T_4_1_3"].C),0)) : 0;
                if (Utility.DataFieldInputCheck(D, "H06200_T_4_2_4"))
                {
                    // Unlike T_4_1_4 above, this share is only rewritten when the input check
                    // passes. A zero T_4_2_3 gives 0 without dividing.
                    D["H06200_T_4_2_4"].C = D["H06200_T_4_2_3"].I != 0 ? Utility.NegativeToZero(Utility.RoundDown(Utility.CalcDivision(D["H06200_T_4_2_6"].C, D["H06200_T_4_2_3"].C), 0)) : 0;
                }

                // 車両割合
                D["H06200_T_1_2_2"].C = D["H06200_T_2_4_1"].C;   // 大中古取得価額
                // For example, 5,000,000 − 3,000,000 = 2,000,000; a negative difference goes
                // through NegativeToZero.
                D["H06200_T_1_2_3"].C = Utility.NegativeToZero(D["H06200_T_1_2_1"].C - D["H06200_T_1_2_2"].C);   // 新品の適用分母車両
                // RoundDown gets −4 here, not the 0 used elsewhere. The T_1_4_1 test below divides
                // again and does not use this rounded value.
                D["H06200_T_1_2_4"].C = Utility.RoundDown(Utility.CalcDivision(D["H06200_T_1_2_3"].C, D["H06200_T_1_2_2"].C), -4);
                D["H06200_T_1_2_5"].C = D["H06200_T_3_4_1"].C;   // 超中古取得価額
                D["H06200_T_1_2_6"].C = D["H06200_T_4_1_4"].C;   // 平均改良割合（新品）
                D["H06200_T_1_2_7"].C = D["H06200_T_4_2_4"].C;   // 平均改良割合（中古車）

                # region 限界利益対象額
                // Only these branches assign T_1_4_7. A year and month outside them, such as year
                // 24 or year 25 before month 4, leaves the previous value, and T_1_4_1 still
                // compares against it.
                if (D["X_JIGYONENDOFROMyy"].I == 26 ||
                    (D["X_JIGYONENDOFROMyy"].I == 25 && D["X_JIGYONENDOFROMmm"].I >= 4) ||
                    (D["X_JIGYONENDOFROMyy"].I == 27 && D["X_JIGYONENDOFROMmm"].I <  4))
                {
                    D["H06200_T_1_4_7"].C = 0.02M;
                }
                else if ((D["X_JIGYONENDOFROMyy"].I == 27 && D["X_JIGYONENDOFROMmm"].I >= 4) ||
                         (D["X_JIGYONENDOFROMyy"].I == 28 && D["X_JIGYONENDOFROMmm"].I <  4))
                {
                    D["H06200_T_1_4_7"].C = 0.03M;
                }
                else if ((D["X_JIGYONENDOFROMyy"].I == 28 && D["X_JIGYONENDOFROMmm"].I >= 4) ||
                         (D["X_JIGYONENDOFROMyy"].I == 29 && D["X_JIGYONENDOFROMmm"].I <  4))
                {
                    // From this band on, the rate also depends on T_1_1_1: 1 keeps 0.03M, and any
                    // other value gives the higher rate.
                    D["H06200_T_1_4_7"].C = (D["H06200_T_1_1_1"].I == 1) ? 0.03M : 0.04M;
                }
                else if ((D["X_JIGYONENDOFROMyy"].I == 29 && D["X_JIGYONENDOFROMmm"].I >= 4) ||
                          D["X_JIGYONENDOFROMyy"].I >= 30)
                {
                    D["H06200_T_1_4_7"].C = (D["H06200_T_1_1_1"].I == 1) ? 0.03M : 0.05M;
                }
                #endregion


                # region 「限界利益対象額」の判定
                // All four tests must hold: the start is before year 30 month 4, T_1_2_1 ≥
                // T_1_2_5, T_1_2_6 > T_1_2_7, and T_1_2_3 / T_1_2_2 reaches the rate. For example,
                // 2,000,000 / 3,000,000 ≈ 0.667 ≥ 0.05 gives RoundDown of 200,000.0; otherwise the
                // result is 0.
                D["H06200_T_1_4_1"].C = ((Int32.Parse(D["X_JIGYONENDOFROMyy"].I.ToString()) < 30 ||
                                         (Int32.Parse(D["X_JIGYONENDOFROMyy"].I.ToString()) == 30 && Int32.Parse(D["X_JIGYONENDOFROMmm"].I.ToString()) <  4)) &&

                                         (D["H06200_T_1_2_1"].C >= D["H06200_T_1_2_5"].C &&
                                          D["H06200_T_1_2_6"].C >  D["H06200_T_1_2_7"].C &&
                                          (Utility.CalcDivision(D["H06200_T_1_2_3"].C, D["H06200_T_1_2_2"].C) >= D["H06200_T_1_4_7"].C)) )
                                                    ?
                                          Utility.RoundDown(D["H06200_T_1_2_3"].C / 10.0m, 0) : 0;

                // 取得価額
                if (Utility.DataFieldInputCheck(D, "H06200_T_1_4_2"))
                {
                    // The result is 0 when T_1_2_1 is zero. Otherwise it comes from H01010_T_1_1_2
                    // if any of the three K01000 conditions hold, else from H01020_T_1_1_7. Below,
                    // T_1_3_1 is 20 or 10 per T_1_1_1, and T_1_4_4 is the smaller of T_1_4_1 and
                    // that percentage of this value, but only when K01000_T_1_1_1 is 0.
                    D["H06200_T_1_4_2"].C = D["H06200_T_1_2_1"].C != 0 ? D["K01000_T_1_1_19"].I == 0
                                                                                              || D["K01000_T_1_1_42"].I == 1
                                                                                              || D["K01000_T_1_1_43"].I == 1
                                            ? D["H01010_T_1_1_2"].C : D["H01020_T_1_1_7"].C : 0;
                }

                //中小と8年フラグ
                //中小のみの会社は10%
                //8年のみの会社は20%
                //両方に該当する会社は20%
                D["H06200_T_1_3_1"].C = (decimal) ((D["H06200_T_1_1_1"].I == 1 ? 20 : 10));

                // 限界利益上乗せによる特例適用額
                D["H06200_T_1_4_3"].C = Utility.RoundDown(D["H06200_T_1_4_2"].C * D["H06200_T_1_3_1"].C / 100.0m, 0);

                // 限界利益加算額
                D["H06200_T_1_4_4"].C = D["K01000_T_1_1_1"].I == 0 ? Math.Min(D["H06200_T_1_4_1"].C, D["H06200_T_1_4_3"].C) : 0;

                // 未償却限界利益加算額
                D["H06200_T_1_4_6"].C = Utility.NegativeToZero(D["H06200_T_1_4_4"].C - D["H06200_T_1_4_5"].C);
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
