using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 欠損金の損金算入額の計算(C06110)
    /// </summary>
    public class CalculateC06110 : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// 画面名を返します。
        /// </summary>
        public string FormName
        {
            //*****************************************
            // 画面名を返す
            get
            {
                // The same code prefixes every field this class writes.
                return "C06110";
            }
        }

        /// <summary>
        /// データ交換
        /// </summary>
        /// <param name="D"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {

                // 「外形標準課税法人」であるかどうか
                bool isGaikei = D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString();

                // みなし事業税を選択しているか
                bool isTIHOU = MenuUtility.IsFormSelected(D, "C06500", "TIHOU");

                //***************************************************
                // 所得金額又は欠損金額の計算に関する明細－１

                // 区分
                D["C06110_T_3_1_1"].S = D["H07030_T_1_1_1"].I == 1 ? "解散の場合" : "再生等欠損金の場合";
                //*****************************************
                // 所得金額又は欠損金額の計算に関する明細－２

                // 2
                D["C06110_T_3_2_1"].C = D["H07030_T_1_2_1"].C;

                // 3
                D["C06110_T_3_2_2"].C = D["H07030_T_1_2_2"].C;

                //4
                D["C06110_T_3_2_3"].C = D["H07030_T_1_2_3"].C;

                // ５
                // 再生等欠損金額の合計
                D["C06110_T_3_2_4"].C = D["C06110_T_3_2_1"].C + D["C06110_T_3_2_2"].C + D["C06110_T_3_2_3"].C;

                // ６
                if (D["C06110_T_3_1_1"].S == "解散の場合" || D["C06110_T_3_2_4"].C != 0)
                {
                    // Takes the larger of the negated H05010_T_2_2_10 and C06900_T_1_2_12, and the
                    // negated amount is floored at zero when it wins. E.g. -500 against 300 gives
                    // 500; 200 against 100 gives 100.
                    D["C06110_T_3_3_1"].C =
                         -D["H05010_T_2_2_10"].C >= D["C06900_T_1_2_12"].C
                    ? (Utility.NegativeToZero(-D["H05010_T_2_2_10"].C))
                    : D["C06900_T_1_2_12"].C;
                }
                else
                {
                    D["C06110_T_3_3_1"].C = 0;
                }

                // 7
                D["C06110_T_3_3_2"].C = D["C06110_T_3_1_1"].S == "解散の場合"
                    ? Utility.NegativeToZero(-D["H05010_T_3_5_5"].C)
                    : 0;

                // 8
                D["C06110_T_3_3_3"].C =
                    (D["C06110_T_3_1_1"].S == "解散の場合" || D["C06110_T_3_2_4"].C != 0)
                    ? D["C06900_T_1_3_11"].C
                    : 0;

                // 9
                D["C06110_T_3_3_4"].C = Utility.NegativeToZero(D["C06110_T_3_3_1"].C + D["C06110_T_3_3_2"].C - D["C06110_T_3_3_3"].C);


                //10
                decimal by;
                if (((D["K01000_T_1_1_19"].I == 0) && (D["H05010_T_3_5_1"].C > 100000000) && (D["K01000_T_1_1_21"].I == 0)) || (D["K01000_T_1_1_48"].I == 1))
                {

                    by = (isTIHOU
                          // みなし事業税への算入額
                          ? D["C06500_T_1_1_24"].C
                          // 事業税
                          : D["CKYOTU_T_2_1_8"].C);

                    // In the regeneration case, when the total is below by and K01000_T_2_1_7 is
                    // 0, a fifth of (by minus the total), passed through RoundDown at 0 places, is
                    // also subtracted. E.g. by 1,000,000, total 400,000 and T_3_3_3 100,000 give
                    // 1,000,000 - 100,000 - 120,000 = 780,000.
                    D["C06110_T_3_3_5"].C =
                   (D["C06110_T_3_1_1"].S == "解散の場合" || D["C06110_T_3_2_4"].C != 0)
                   ? (D["C06110_T_3_1_1"].S == "再生等欠損金の場合" && (D["C06110_T_3_2_4"].C < by) && (D["K01000_T_2_1_7"].I == 0)

                      ? Utility.NegativeToZero(by - D["C06110_T_3_3_3"].C - Utility.RoundDown((by - D["C06110_T_3_2_4"].C) * 0.2M, 0))
                      : Utility.NegativeToZero(by - D["C06110_T_3_3_3"].C))
                   : 0;
                }
                else
                {
                    //11
                    // 故法「12〜17」
                    D["C06110_T_3_3_5"].C =
                    (D["C06110_T_3_1_1"].S == "解散の場合" || D["C06110_T_3_2_4"].C != 0)
                    ? Utility.NegativeToZero((isTIHOU
                          // みなし事業税への算入額
                          ? D["C06500_T_1_1_24"].C
                          // 事業税
                          : D["CKYOTU_T_2_1_8"].C)
                      - D["C06110_T_3_3_3"].C)
                    : 0;

                }

                //12
                // 故法「12〜17」
                D["C06110_T_3_3_6"].C =
                        (isGaikei && (D["C06110_T_3_1_1"].S == "解散の場合" || D["C06110_T_3_2_4"].C != 0))
                        ? Utility.NegativeToZero(

                            isTIHOU
                            ? D["C06500_T_1_1_24"].C
                            : D["CKYOTU_T_2_1_1"].C + D["CKYOTU_T_2_1_2"].C + D["CKYOTU_T_2_1_3"].C
                                - D["CKYOTU_T_2_1_4"].C - D["CKYOTU_T_2_1_5"].C)
                        : 0;

                //13
                D["C06110_T_3_3_7"].C = D["C06110_T_3_1_1"].S == "解散の場合"
                                        //（６と１１のうち少ない金額）
                                        ? Math.Min(D["C06110_T_3_3_4"].C, D["C06110_T_3_3_5"].C)
                                        //（再生等欠損金額の合計と、６、１１又は１２のうち最も少ない金額）
                                        : Utility.Smallest(new decimal[] { D["C06110_T_3_2_4"].C, D["C06110_T_3_3_4"].C, D["C06110_T_3_3_5"].C });

                //14
                D["C06110_T_3_3_8"].C = D["C06110_T_3_1_1"].S == "解散の場合"
                                        //（（７＋８）と１２のうち少ない金額）
                                        ? Math.Min(D["C06110_T_3_3_1"].C + D["C06110_T_3_3_2"].C, D["C06110_T_3_3_6"].C)
                                        //（再生等欠損金額の合計と、（７＋８）、１２又は１２のうち最も少ない金額）
                                        : Utility.Smallest(new decimal[] { D["C06110_T_3_2_4"].C, D["C06110_T_3_3_1"].C + D["C06110_T_3_3_2"].C, D["C06110_T_3_3_6"].C });

                //***************************************************
                // 所得金額又は欠損金額の計算に関する明細－４
                int i;
                // Zeroes the nine year rows first, so rows not refilled below end up zero and no
                // earlier values remain. The same holds for every row when the copy is skipped.
                // Fields 1 and 5 of each row are not cleared because the flag loop rewrites them.
                for (i = 0; i <= 8; i++)
                {
                    D["C06110_T_4_1_" + Convert.ToString(2 + (8 * i))].C = 0;
                    D["C06110_T_4_1_" + Convert.ToString(3 + (8 * i))].C = 0;
                    D["C06110_T_4_1_" + Convert.ToString(4 + (8 * i))].C = 0;
                    D["C06110_T_4_1_" + Convert.ToString(6 + (8 * i))].C = 0;
                    D["C06110_T_4_1_" + Convert.ToString(7 + (8 * i))].C = 0;
                    D["C06110_T_4_1_" + Convert.ToString(8 + (8 * i))].C = 0;
                    D["C06110_T_4_2_" + Convert.ToString(1 + i)].C = 0;
                }

                // 発生年度の行番号
                decimal iGyo = 0;
                //4
                if ((D["K01000_T_2_1_7"].I == 0) || (D["H07030_T_5_1_1"].I == 0))
                {
                    // The copy is skipped for a regeneration case with a zero total, and also when
                    // K01000_T_2_1_7 and H07030_T_5_1_1 are both nonzero.
                    if (!(D["C06110_T_3_1_1"].S == "再生等欠損金の場合" && D["C06110_T_3_2_4"].C == 0))
                    {
                        for (i = 0; i <= 8; i++)
                        {
                            // Only source rows with a nonzero C06900_T_1_9 amount are copied,
                            // packed upward with iGyo counting rows written. E.g. if only the
                            // first and third source rows are nonzero, they fill target rows 1 and
                            // 2 and T_4_2_1 and T_4_2_2.
                            if (D["C06900_T_1_9_" + Convert.ToString(1 + i)].C != 0)
                            {
                                D["C06110_T_4_1_" + Convert.ToString(2 + (8 * iGyo))].C = D["C06900_T_1_1_" + Convert.ToString(2 + (8 * i))].C;
                                D["C06110_T_4_1_" + Convert.ToString(3 + (8 * iGyo))].C = D["C06900_T_1_1_" + Convert.ToString(3 + (8 * i))].C;
                                D["C06110_T_4_1_" + Convert.ToString(4 + (8 * iGyo))].C = D["C06900_T_1_1_" + Convert.ToString(4 + (8 * i))].C;

                                D["C06110_T_4_1_" + Convert.ToString(6 + (8 * iGyo))].C = D["C06900_T_1_1_" + Convert.ToString(6 + (8 * i))].C;
                                D["C06110_T_4_1_" + Convert.ToString(7 + (8 * iGyo))].C = D["C06900_T_1_1_" + Convert.ToString(7 + (8 * i))].C;

                                D["C06110_T_4_1_" + Convert.ToString(8 + (8 * iGyo))].C = D["C06900_T_1_1_" + Convert.ToString(8 + (8 * i))].C;
                                // The pre-increment gives T_4_2 the 1-based row number, and it
                                // advances iGyo only after the other fields of that row have used
                                // the old value.
                                D["C06110_T_4_2_" + Convert.ToString(++iGyo)].C = D["C06900_T_1_9_" + Convert.ToString(1 + i)].C;
                            }
                        }
                    }
                }

                // Each row of eight fields holds two groups of four, so the 18 passes set fields
                // 1, 5, 9 … 69. Each is set to 4 if the field after it is nonzero, else 0. It must
                // run after the copy.
                for (i = 0; i <= 17; i++)
                {
                    D["C06110_T_4_1_" + Convert.ToString(1 + (4 * i))].C = (D["C06110_T_4_1_" + Convert.ToString(2 + (4 * i))].C != 0 ? 4 : 0);
                }

                //●特定欠損金明細書（１３，１５欄計）
                decimal total1315 = 0;
                for (i = 0; i <= 8; i++)
                {
                    total1315 = total1315 + D["C06110_T_4_2_" + Convert.ToString(1 + i)].C;
                }
                D["C06110_T_4_2_11"].C = total1315;

                //17
                D["C06110_T_3_3_9"].C = D["C06110_T_4_2_11"].C;

                //19
                D["C06110_T_3_3_10"].C = Math.Min(D["C06110_T_3_3_7"].C, D["C06110_T_3_3_9"].C);

                decimal transF = D["C06110_T_3_3_10"].C;
                //20
                for (i = 0; i <= 8; i++)
                {
                    // Fills the years in row order, each taking its own amount or the remainder,
                    // whichever is smaller. E.g. 500 left over rows of 300, 400 and 100 gives 300,
                    // 200 and 0.
                    D["C06110_T_4_3_" + Convert.ToString(1 + i)].C = Utility.NegativeToZero(Math.Min(D["C06110_T_4_2_" + Convert.ToString(1 + i)].C, transF));
                    transF = transF - D["C06110_T_4_3_" + Convert.ToString(1 + i)].C;
                }

                //●総合欠損金明細書
                //所得金額（１３，１５欄計）
                total1315 = 0;
                for (i = 0; i <= 8; i++)
                {
                    total1315 = total1315 + D["C06110_T_4_3_" + Convert.ToString(1 + i)].C;
                }
                D["C06110_T_4_3_11"].C = total1315;

                for (i = 0; i <= 8; i++)
                {
                    // What remains for each year is its amount less the part allocated, so
                    // T_4_4_11 equals T_4_2_11 minus T_4_3_11.
                    D["C06110_T_4_4_" + Convert.ToString(1 + i)].C = D["C06110_T_4_2_" + Convert.ToString(1 + i)].C - D["C06110_T_4_3_" + Convert.ToString(1 + i)].C;
                }

                //控除未済欠損金額（１３，１５欄計）
                total1315 = 0;
                for (i = 0; i <= 8; i++)
                {
                    total1315 = total1315 + D["C06110_T_4_4_" + Convert.ToString(1 + i)].C;
                }
                D["C06110_T_4_4_11"].C = total1315;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }

        }

        #endregion
    }
}
