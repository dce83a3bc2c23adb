/*
 * Fills the computed cells of the H06260 form from its input cells and from cells of other forms
 * (K01000, H01010, H01020). All of these are held in the shared DataManager D and keyed by string
 * field names. Calculate runs top to bottom and returns nothing: each step writes fields that
 * later steps read, so the blocks must keep their order. For example, H06260_T_1_2_3,
 * H06260_T_1_2_6 and H06260_T_6_3_1 are set before the limit and month rules that read them. Some
 * fields are written only when Utility.DataFieldInputCheck allows it, and two results stay 0
 * unless MenuUtility.IsFormSelected reports the named form. The chain ends by adding three results
 * into H06260_T_7_1_1.
 */
using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    // 別表六(十五)　特定地域における工業用機械等の特別償却の付表
    public class CalculateH06260 : ICalculate
    {
        /// <summary>
        /// The fixed form code for this calculator; every field key of its own form below starts
        /// with the same code.
        /// </summary>
        public string FormName
        {
            get { return "H06260"; }
        }


        /// <summary>
        /// Works in place on D, reading and overwriting its fields; eventArgs_ is not read by the
        /// body.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {

                //-- 前事業年度法人税額による控除可能額

                // １　前事業年度が１年未満
                #region
                // 改修：H20 変更なし

                if (D["H06260_T_3_1_3"].I == 0)
                {
                    // 全く表示しません
                    D["H06260_T_6_2_6"].A = FieldAttribute.Unvisible;
                }
                else
                {
                    // 灰色表示にしない
                    if (D["H06260_T_6_2_6"].A == FieldAttribute.Unvisible)
                    {
                        // Only an Unvisible field is switched to LockWithColor, so any other
                        // attribute already on H06260_T_6_2_6 is kept. Together with the branch
                        // above, a zero in H06260_T_3_1_3 hides the field, and a nonzero value
                        // shows it again.
                        D["H06260_T_6_2_6"].A = FieldAttribute.LockWithColor;
                    }
                }
                #endregion


                // Stays 0 when the start day H06260_T_6_1_4 is 0, so the later 36-month rule sees
                // no elapsed period.
                int T36 = 0;        // 36-（特定地域工業用機械等の取得等の期間の月数）

                // 事業間計画の期間が開始していない場合は計算しない
                if (D["H06260_T_6_1_4"].I != 0)
                {
                    // ３　特定地域工業用機械等の取得等の期間の月数
                    T36 = (D["X_JIGYONENDOTOyy"].I - D["H06260_T_6_1_2"].I) * 12 + (D["X_JIGYONENDOTOmm"].I - D["H06260_T_6_1_3"].I) + (D["X_JIGYONENDOTOdd"].I < D["H06260_T_6_1_4"].I ? 0 : 1);
                    // The count is the year difference times 12 plus the month difference, plus
                    // one more month when the X_JIGYONENDOTO day is on or after the start day. For
                    // example, from year 20, month 4, day 10 to year 21, month 3, day 31 gives 12
                    // - 1 + 1 = 12. A start after the end date gives a negative count, which is
                    // clamped here to 0.
                    T36 = Utility.NegativeToZero(T36);
                }

                // ４　36-（特定地域工業用機械等の取得等の期間の月数）
                D["H06260_T_6_3_1"].I = T36;
                

                // （改正前）承認の申請年月日
                for (int j = 0; j < 4; j++)
                {
                    // Four groups of fields: slot 1+4j gets code 4 when slot 2+4j is nonzero,
                    // otherwise 0. For example, j=0 sets _2_1_1 from _2_1_2 and j=3 sets _2_1_13
                    // from _2_1_14.
                    D["H06260_T_2_1_" + Convert.ToString(1 + 4 * j)].I = D["H06260_T_2_1_" + Convert.ToString(2 + 4 * j)].I != 0 ? 4 : 0;
                }

                // （改正後）措置法第６３条第４項
                D["H06260_T_4_1_1"].I = D["H06260_T_4_1_2"].I != 0 ? 4 : 0;

                // 地域区分
                #region
                switch (D["H06260_T_5_1_2"].S)
                {
                    // Text choices map to codes 1 and 2; any other text, empty included, gives 0.
                    case "拡充型":
                        D["H06260_T_5_1_1"].I = 1;
                        break;
                    case "移転型":
                        D["H06260_T_5_1_1"].I = 2;
                        break;
                    default:
                        D["H06260_T_5_1_1"].I = 0;
                        break;
                }
                #endregion

                // 特定地域における工業用機械等の取得の承認申請年月日
                #region
                for (int j = 0; j < 2; j++)
                {
                    // The same code-4 rule for two groups, setting _6_1_1 from _6_1_2 and _6_1_5
                    // from _6_1_6.
                    D["H06260_T_6_1_" + Convert.ToString(1 + 4 * j)].I = D["H06260_T_6_1_" + Convert.ToString(2 + 4 * j)].I != 0 ? 4 : 0;
                }
                #endregion

                // 特定地域における工業用機械等の取得取得価額
                #region
                for (int j = 0; j < 8; j++)
                {
                    // Eight more groups in the same pattern, from _6_1_9/_6_1_10 up to
                    // _6_1_37/_6_1_38.
                    D["H06260_T_6_1_" + Convert.ToString(9 + 4 * j)].I = D["H06260_T_6_1_" + Convert.ToString(10 + 4 * j)].I != 0 ? 4 : 0;
                }
                #endregion 


                // 資本金
                D["H06260_T_1_2_3"].C = Utility.NegativeToZero(D["H06260_T_1_2_1"].C - D["H06260_T_1_2_2"].C + D["H06260_T_1_2_7"].C);

                // 中小企業者に該当するかどうかの判定の基礎となる資本金の額又は出資金の額の割合（％）
                D["H06260_T_1_2_4"].C = Utility.RoundDown(Utility.CalcDivision(D["H06260_T_1_2_3"].C, (D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C)), -10);



                #region

                // 控除可能額の計算（中小企業）
                string Counter="";          // 行カウンタ文字列
                // Rows 1 and 2 are computed the same way. Field 2_6_n is 2_2_n minus 2_5_n,
                // floored at 0. Code field 2_3_(2n-1) takes K01000_T_3_1_1 when 2_3_(2n) is
                // nonzero. Then 2_4_n prorates 2_6_n by that code over 2_3_(2n).
                for (int j = 0; j < 2; j++)
                {
                    // Counter is "1" or "2", the row suffix of the 2_2, 2_4, 2_5 and 2_6 fields.
                    Counter = Convert.ToString(1 + j);

                    D["H06260_T_2_6_" + Counter].C = Utility.NegativeToZero(D["H06260_T_2_2_" + Counter].C - D["H06260_T_2_5_" + Counter].C);
                    D["H06260_T_2_3_" + Convert.ToString(1 + 2 * j)].I = D["H06260_T_2_3_" + Convert.ToString(2 + 2 * j)].I != 0 ? D["K01000_T_3_1_1"].I : 0;
                    // Rounded down to a whole number; e.g. 2_6 = 1200 with 2_3 values 6 over 12
                    // gives 600.
                    D["H06260_T_2_4_" + Counter].C = Utility.RoundDown(Utility.CalcDivision((D["H06260_T_2_6_" + Counter].C * D["H06260_T_2_3_" + Convert.ToString(1 + 2 * j)].C), D["H06260_T_2_3_" + Convert.ToString(2 + 2 * j)].C), 0);
                }

                // 特定地域内に所在する事業所税の課税標準となるべき事業所床面積等
                D["H06260_T_2_4_3"].C = D["H06260_T_2_4_1"].C + D["H06260_T_2_4_2"].C;

                // ８　特別控除額
                if (Utility.DataFieldInputCheck(D, "H06260_T_2_4_4"))
                {
                    // When both rows have an amount, their total is halved and rounded down;
                    // otherwise the total passes through unchanged. For example, 300 and 500 give
                    // 400, while 300 and 0 give 300.
                    D["H06260_T_2_4_4"].C = D["H06260_T_2_4_1"].C != 0 && D["H06260_T_2_4_2"].C != 0 ? Utility.RoundDown(D["H06260_T_2_4_3"].C / 2, 0) : D["H06260_T_2_4_3"].C;
                }

                // １２　控除可能額
                if (D["H06260_T_1_2_1"].C != 0 && D["H06260_T_1_2_2"].C == 0)
                {
                    // With H06260_T_1_2_1 nonzero and H06260_T_1_2_2 zero, a flat 30 percent is
                    // added; e.g. 1000 becomes 1300.
                    D["H06260_T_2_4_5"].C = Utility.RoundDown(D["H06260_T_2_4_4"].C + D["H06260_T_2_4_4"].C * 0.3M, 0);
                }
                else
                {
                    // Otherwise the 30 percent add-on is scaled by the ratio in H06260_T_1_2_4;
                    // e.g. 1000 with a ratio of 0.5 gives 1000 + 150 = 1150.
                    D["H06260_T_2_4_5"].C = Utility.RoundDown(D["H06260_T_2_4_4"].C + D["H06260_T_2_4_4"].C * D["H06260_T_1_2_4"].C * 0.3M, 0);
                }

                // 11-(9)×①－(10)
                D["H06260_T_1_2_9"].C = Utility.NegativeToZero(D["H06260_T_1_2_5"].C - D["H06260_T_1_2_8"].C);
                // These two copies feed the comparisons further down: _1_2_10 and _1_2_6 are read
                // in the step 37 test, and _1_2_6 also in the step 18 test.
                D["H06260_T_1_2_10"].C = D["H06260_T_1_2_9"].C;
                D["H06260_T_1_2_6"].C = D["H06260_T_2_4_5"].C;



                // 法人税額からの控除額の計算（中小企業）

                // 13-（14＋15－16）
                // 別表5(1)より会社合併分を控除
                D["H06260_T_5_2_4"].C = D["K01000_T_2_1_21"].I == 1 ? Utility.NegativeToZero(D["H06260_T_5_2_1"].C - (D["H06260_T_5_2_2"].C - D["H06260_T_5_2_3"].C)) : 0;

                // 17
                D["H06260_T_1_4_7"].C = Utility.NegativeToZero(D["H06260_T_1_2_3"].C - D["H06260_T_5_2_4"].C);

                // ①<⑥で、且つ①÷[（7）-（9）］が10％未満 または（7）が０円で（8）が０円の場合
                if ((D["H06260_T_1_2_9"].C >= D["H06260_T_1_2_6"].C) &&
                    (D["H06260_T_1_2_2"].C == 0 || Utility.CalcDivision(D["H06260_T_1_2_3"].C, D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C) >= 0.1M))
                {
                    // １８
                    D["H06260_T_1_4_1"].C = D["H06260_T_1_2_3"].C < (D["H06260_T_1_1_1"].I == 1 ? 2 : 5) ? 0 : 400000M * (D["K01000_T_2_1_21"].I == 1 ? D["H06260_T_1_4_7"].C : D["H06260_T_1_2_3"].C);
                }
                else
                {
                    D["H06260_T_1_4_1"].C = 0;
                }


                // ２１　居住用建物に係る所得税額又は住民税額の特別控除額があるとき
                if (Utility.DataFieldInputCheck(D, "H06260_T_1_4_2"))
                {
                    // 22
                    if (D["H06260_T_1_2_1"].C != 0)
                    {
                        // Takes H01010_T_1_1_2 when K01000_T_1_1_19 is 0, or when K01000_T_1_1_42
                        // or K01000_T_1_1_43 is 1; otherwise it takes H01020_T_1_1_7.
                        D["H06260_T_1_4_2"].C = D["K01000_T_1_1_19"].I == 0 || D["K01000_T_1_1_42"].I == 1 || D["K01000_T_1_1_43"].I == 1 ? D["H01010_T_1_1_2"].C : D["H01020_T_1_1_7"].C;
                    }
                    else
                    {
                        D["H06260_T_1_4_2"].C = 0;
                    }
                }

                // 26
                D["H06260_T_1_3_1"].I = D["H06260_T_1_1_1"].I == 1 ? 20 : 10;

                // 27
                D["H06260_T_1_4_3"].C = Utility.RoundDown(D["H06260_T_1_4_2"].C * D["H06260_T_1_3_1"].C / 100, 0);

                // 28
                D["H06260_T_1_4_4"].C = D["K01000_T_1_1_1"].I == 0 ? Math.Min(D["H06260_T_1_4_1"].C, D["H06260_T_1_4_3"].C) : 0;

                // 29(1)
                D["H06260_T_1_4_6"].C = D["K01000_T_2_1_21"].I == 0 && MenuUtility.IsFormSelected(D, "H06260", "HOJIN") ? Utility.NegativeToZero(D["H06260_T_1_4_4"].C - D["H06260_T_1_4_5"].C) : 0;

                // 29(2)
                D["H06260_T_1_4_8"].C = D["K01000_T_2_1_21"].I == 1 && MenuUtility.IsFormSelected(D, "H06261", "HOJIN") ? Utility.NegativeToZero(D["H06260_T_1_4_4"].C - D["H06260_T_1_4_5"].C) : 0;

                // 35-2
                D["H06260_T_5_2_5"].C = D["H06260_T_5_2_4"].C <= D["H06260_T_1_2_3"].C ? D["H06260_T_5_2_4"].C : D["H06260_T_1_2_3"].C;

                // 36
                int T36_2 = 20;

                // The rate rises from 20 to 50 in two cases. The first is when H06260_T_1_2_3
                // divided by (_1_2_2 minus _1_2_7) is at least 0.1, with that divisor checked for
                // nonzero before dividing. The second is when _1_2_1 is nonzero, _1_2_2 is zero
                // and H06260_T_3_1_4 is zero. For example, 150 over 1000 gives 0.15, so the rate
                // is 50.
                if ((((D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C) != 0 && (D["H06260_T_1_2_3"].C / (D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C)) >= 0.1M) ||
                    (D["H06260_T_1_2_1"].C != 0 && D["H06260_T_1_2_2"].C == 0 && D["H06260_T_3_1_4"].I == 0)))
                {
                    T36_2 = 50;
                }
                D["H06260_T_5_2_6"].I = T36_2;

                // 37
                D["H06260_T_5_2_7"].C = D["H06260_T_1_2_10"].C >= D["H06260_T_1_2_6"].C ? (D["H06260_T_1_2_3"].C < (D["H06260_T_1_1_1"].I == 1 ? 2 : 5) ? 0 : D["H06260_T_5_2_6"].C * 10000M * D["H06260_T_5_2_5"].C) : 0;

                // ５　当期前１年以内に申請等
                D["H06260_T_6_2_5"].C = D["K01000_T_2_1_21"].I == 1 ? D["H06260_T_6_2_1"].C + D["H06260_T_6_2_2"].C + D["H06260_T_6_2_3"].C + D["H06260_T_6_2_4"].C : 0;

                // １１　事業年度終了の日の前月の末日
                int M = (D["H06260_T_4_1_2"].I == 28 && D["H06260_T_4_1_3"].I == 2 && D["H06260_T_4_1_4"].I == 29) ? 28 : D["H06260_T_4_1_4"].I;        // 修正20110914

                // ８
                if (D["H06260_T_4_1_2"].I != 0 && D["H06260_T_4_1_3"].I != 0 && D["H06260_T_4_1_4"].I != 0 && ((D["H06260_T_4_1_2"].I + 2) < D["X_JIGYONENDOFROMyy"].I || ((D["H06260_T_4_1_2"].I + 2) == D["X_JIGYONENDOFROMyy"].I && D["H06260_T_4_1_3"].I < D["X_JIGYONENDOFROMmm"].I) || ((D["H06260_T_4_1_2"].I + 2) == D["X_JIGYONENDOFROMyy"].I && D["H06260_T_4_1_3"].I == D["X_JIGYONENDOFROMmm"].I && M < D["X_JIGYONENDOFROMdd"].I)))
                {
                    // The month count is 0 when a full date is entered in _4_1_2/_3/_4 and that
                    // year plus 2 falls before the X_JIGYONENDOFROM date. Year is compared first,
                    // then month, then day using M; M uses 28 instead of 29 only for year 28,
                    // month 2, day 29. For example, year 25, month 3 against year 27, month 4
                    // lands here.
                    D["H06260_T_6_2_6"].C = 0;
                }
                else
                {
                    // While H06260_T_6_3_1 is 36 or less, K01000_T_3_1_1 is used as is. Above 36
                    // the excess is subtracted, floored at 0; e.g. 12 with 40 gives 12 + 36 - 40 =
                    // 8.
                    D["H06260_T_6_2_6"].C = D["H06260_T_6_3_1"].I <= 36 ? D["K01000_T_3_1_1"].I : Utility.NegativeToZero(D["K01000_T_3_1_1"].I + 36 - D["H06260_T_6_3_1"].I);
                }

                // 40
                D["H06260_T_6_2_7"].C = ((D["H06260_T_1_2_1"].C - (D["H06260_T_1_2_2"].C - D["H06260_T_1_2_7"].C) >= 0) && (D["H06260_T_5_2_1"].C - (D["H06260_T_5_2_2"].C - D["H06260_T_5_2_3"].C) >= 0)) ? Utility.RoundDown(300000 * D["H06260_T_6_2_6"].C / 12 * D["H06260_T_6_2_5"].C, 0) : 0;

                // 41
                D["H06260_T_5_2_8"].C = D["H06260_T_5_2_5"].C != 0 || D["H06260_T_6_2_5"].C != 0 ? Utility.RoundDown(D["H06260_T_1_4_2"].C * 30M / 100, 0) : 0;

                // 42
                D["H06260_T_5_2_9"].C = D["H06260_T_5_2_1"].C != 0 ? Utility.NegativeToZero(D["H06260_T_5_2_8"].C - D["H06260_T_1_4_4"].C) : 0;

                // 43
                D["H06260_T_5_2_10"].C = D["K01000_T_1_1_1"].I == 0 ? Math.Min(D["H06260_T_5_2_7"].C, D["H06260_T_5_2_9"].C) : 0;

                // 44
                D["H06260_T_5_2_12"].C = Utility.NegativeToZero(D["H06260_T_5_2_10"].C - D["H06260_T_5_2_11"].C);

                // 46
                D["H06260_T_6_2_8"].C = D["H06260_T_6_2_5"].C != 0 ? Utility.NegativeToZero(D["H06260_T_5_2_8"].C - D["H06260_T_1_4_4"].C - D["H06260_T_5_2_10"].C) : 0;

                // 47
                D["H06260_T_6_2_9"].C = D["K01000_T_1_1_1"].I == 0 ? Math.Min(D["H06260_T_6_2_7"].C, D["H06260_T_6_2_8"].C) : 0;

                // 48
                D["H06260_T_6_2_11"].C = Utility.NegativeToZero(D["H06260_T_6_2_9"].C - D["H06260_T_6_2_10"].C);

                // ２（特別控除額又は法人税額からの控除額の計算の基礎となる金額）
                D["H06260_T_7_1_1"].C = D["H06260_T_1_4_8"].C + D["H06260_T_5_2_12"].C + D["H06260_T_6_2_11"].C;

                #endregion
            }
            catch (Exception e)
            {
                // The exception goes on to the caller; fields already written to D before the
                // failure keep their new values.
                throw e;
            }
        }
    }
}
