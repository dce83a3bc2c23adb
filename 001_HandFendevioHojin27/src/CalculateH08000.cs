/*
 * Computes form H08000 in place on a DataManager. It first sets display attributes according to
 * the code held in H08000_T_6_1_1, then zeroes the section-2 allocation cells. Next it totals four
 * row tables, H080001 to H080004, into the section 3, 4, 5 and 7 cells, and from those totals it
 * derives the blue (青色) and white (白色) result columns of section 1. Calculate runs every step in
 * one fixed order and calls ClearFields first, so that the += accumulations start from zero. Codes
 * 0 and 1 fill the blue column and codes 0 and 2 fill the white one; for any other code, most of
 * that column's cells are set to 0.
 */
using System;
using System.Collections; // V1.13 ADD

using System.Data;

using Hand.Fendevio.Common;
using Hand.Fendevio.Lambda;

using Hand.Fendevio.Hojin27;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// Implements ICalculate for form H08000. The class has no fields, so every value it reads or
    /// writes lives in the DataManager passed to Calculate.
    /// </summary>
    public class CalculateH08000
	: ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// Returns the literal "H08000". Every cell key this class uses starts with this prefix,
        /// apart from the K01000_T_2_1_7 flag.
        /// </summary>
        public string FormName
        {
            get { return "H08000"; }
        }

        /// <summary>
        /// Runs the whole form calculation in place on D; eventArgs_ is never read. Each block
        /// reads cells filled by earlier ones, so reordering the blocks changes the results; for
        /// example, section 1 reads the totals built by the table loops.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // ClearFields must run before the table loops because those loops add into the section
            // 3, 4, 5 and 7 totals with +=. Without the reset, a second run would add every row
            // again on top of the previous totals.
            try
            {
                // ADD 2012/9/12 -------------------------------
                //　計算する前に関連する実体を消します
                ClearFields(D);
                // ---------------------------------------------

                /*-------------------------------------------------*/
                /* 桁数設定処理                                    */
                /*-------------------------------------------------*/
                if (D["H08000_T_6_1_1"].C == 0)//基本的な入力条件
                {
                    //嘗ての青色申告条件
                    if (D["H08000_T_1_1_1"].A == FieldAttribute.Color)
                        D["H08000_T_1_1_1"].A = FieldAttribute.NumZero;
                    // With code 0 no column is active. A blue result cell goes from Color back to
                    // NumZero only if it currently shows Color, so a cell holding any other
                    // attribute keeps it.
                    if (D["H08000_T_1_1_8"].A == FieldAttribute.Color)
                        D["H08000_T_1_1_8"].A = FieldAttribute.NumZero;
                    if (D["H08000_T_1_1_11"].A == FieldAttribute.Color)
                        D["H08000_T_1_1_11"].A = FieldAttribute.NumZero;
                    if (D["H08000_T_1_1_16"].A == FieldAttribute.Color)
                        D["H08000_T_1_1_16"].A = FieldAttribute.NumZero;

                    //嘗ての白色申告条件
                    if (D["H08000_T_1_2_1"].A == FieldAttribute.Color)
                        D["H08000_T_1_2_1"].A = FieldAttribute.NumZero;
                    if (D["H08000_T_1_2_7"].A == FieldAttribute.Color)
                        D["H08000_T_1_2_7"].A = FieldAttribute.NumZero;
                    if (D["H08000_T_1_2_11"].A == FieldAttribute.Color)
                        D["H08000_T_1_2_11"].A = FieldAttribute.NumZero;
                    if (D["H08000_T_1_2_17"].A == FieldAttribute.Color)
                        D["H08000_T_1_2_17"].A = FieldAttribute.NumZero;

                    //青色欄はジャマにならないように一旦黒クリア
                    D["H08000_T_1_1_2"].A = FieldAttribute.Black;
                    // The blue and white input cells and every section-2 allocation cell are
                    // forced to Black here without any test. The result cells above only change
                    // when they hold Color.
                    D["H08000_T_1_1_3"].A = FieldAttribute.Black;
                    D["H08000_T_1_1_13"].A = FieldAttribute.Black;
                    D["H08000_T_1_1_14"].A = FieldAttribute.Black;
                    D["H08000_T_1_1_15"].A = FieldAttribute.Black; 

                    //白色欄はジャマにならないように一旦黒クリア
                    D["H08000_T_1_2_2"].A = FieldAttribute.Black;//欠損繰越控除金
                    D["H08000_T_1_2_13"].A = FieldAttribute.Black;//所得拡大促進税制
                    D["H08000_T_1_2_14"].A = FieldAttribute.Black;//地方拠点強化税制
                    D["H08000_T_1_2_16"].A = FieldAttribute.Black;//加算金
                    D["H08000_T_1_2_3"].A = FieldAttribute.Black;//均割額
                    D["H08000_T_1_2_4"].A = FieldAttribute.Black;//収入金額調
                    D["H08000_T_1_2_8"].A = FieldAttribute.Black;//事業税収入金額

                    //特別法人事業税計算欄のうち青色夫の所得町村配分欄を黒クリア
                    D["H08000_T_2_1_1"].A = FieldAttribute.Black;
                    D["H08000_T_2_1_2"].A = FieldAttribute.Black;
                    //特別法人事業税計算欄のうち青色夫の従業者数町村配分欄を黒クリア
                    D["H08000_T_2_2_1"].A = FieldAttribute.Black;
                    D["H08000_T_2_2_2"].A = FieldAttribute.Black;

                    //特別法人事業税計算欄のうち白色譲の所得町村配分欄を黒クリア
                    D["H08000_T_2_4_1"].A = FieldAttribute.Black;
                    D["H08000_T_2_4_2"].A = FieldAttribute.Black;
                    //特別法人事業税計算欄のうち白色譲の従業者数町村配分欄を黒クリア
                    D["H08000_T_2_5_1"].A = FieldAttribute.Black;
                    D["H08000_T_2_5_2"].A = FieldAttribute.Black;

                    //特別法人事業税計算欄のうち白色譲の収入金額町村配分欄を黒クリア
                    D["H08000_T_2_6_1"].A = FieldAttribute.Black;
                    D["H08000_T_2_6_2"].A = FieldAttribute.Black;

                }
                //更正今回青色申告法人条件(法人税が青色条件)
                else if (D["H08000_T_6_1_1"].C == 1)
                {
                    //白色欄は色設定
                    D["H08000_T_1_2_1"].A = FieldAttribute.Color;
                    // Code 1 marks eleven white-column cells Color, while the blue column is
                    // reverted and blacked out. This is the reverse of what code 2 does below.
                    D["H08000_T_1_2_2"].A = FieldAttribute.Color;
                    D["H08000_T_1_2_3"].A = FieldAttribute.Color;
                    D["H08000_T_1_2_4"].A = FieldAttribute.Color;
                    D["H08000_T_1_2_7"].A = FieldAttribute.Color;
                    D["H08000_T_1_2_8"].A = FieldAttribute.Color;
                    D["H08000_T_1_2_11"].A = FieldAttribute.Color;
                    D["H08000_T_1_2_13"].A = FieldAttribute.Color;
                    D["H08000_T_1_2_14"].A = FieldAttribute.Color;
                    D["H08000_T_1_2_16"].A = FieldAttribute.Color;
                    D["H08000_T_1_2_17"].A = FieldAttribute.Color;
                    //青色欄は色再セット
                    if (D["H08000_T_1_1_1"].A == FieldAttribute.Color)
                        D["H08000_T_1_1_1"].A = FieldAttribute.NumZero;
                    if (D["H08000_T_1_1_8"].A == FieldAttribute.Color)
                        D["H08000_T_1_1_8"].A = FieldAttribute.NumZero;
                    if (D["H08000_T_1_1_11"].A == FieldAttribute.Color)
                        D["H08000_T_1_1_11"].A = FieldAttribute.NumZero;
                    if (D["H08000_T_1_1_16"].A == FieldAttribute.Color)
                        D["H08000_T_1_1_16"].A = FieldAttribute.NumZero;
                    //青色欄は入力不可
                    D["H08000_T_1_1_2"].A = FieldAttribute.Black;
                    D["H08000_T_1_1_3"].A = FieldAttribute.Black;
                    D["H08000_T_1_1_13"].A = FieldAttribute.Black;
                    D["H08000_T_1_1_14"].A = FieldAttribute.Black;
                    D["H08000_T_1_1_15"].A = FieldAttribute.Black;
                    //特別法人事業税計算欄のうち青色夫の所得町村配分欄を黒クリア
                    D["H08000_T_2_1_1"].A = FieldAttribute.Black;
                    D["H08000_T_2_1_2"].A = FieldAttribute.Black;
                    //特別法人事業税計算欄のうち青色夫の従業者数町村配分欄を黒クリア
                    D["H08000_T_2_2_1"].A = FieldAttribute.Black;
                    D["H08000_T_2_2_2"].A = FieldAttribute.Black;
                    //特別法人事業税計算欄のうち白色譲の所得町村配分欄を黒クリア
                    D["H08000_T_2_4_1"].A = FieldAttribute.Black;
                    D["H08000_T_2_4_2"].A = FieldAttribute.Black;
                    //特別法人事業税計算欄のうち白色譲の従業者数町村配分欄を黒クリア
                    D["H08000_T_2_5_1"].A = FieldAttribute.Black;
                    D["H08000_T_2_5_2"].A = FieldAttribute.Black;
                    //特別法人事業税計算欄のうち白色譲の収入金額町村配分欄を黒クリア
                    D["H08000_T_2_6_1"].A = FieldAttribute.Black;
                    D["H08000_T_2_6_2"].A = FieldAttribute.Black;
                }
                //更正青色申告法人条件(法人税が白色条件)
                else if (D["H08000_T_6_1_1"].C == 2)
                {
                    //青色欄は色設定
                    D["H08000_T_1_1_1"].A = FieldAttribute.Color;
                    // Code 2 marks nine blue-column cells and all ten section-2 allocation cells
                    // Color. The white result cells revert to NumZero only where they currently
                    // hold Color.
                    D["H08000_T_1_1_8"].A = FieldAttribute.Color;
                    D["H08000_T_1_1_11"].A = FieldAttribute.Color;

                    D["H08000_T_1_1_2"].A = FieldAttribute.Color;
                    D["H08000_T_1_1_3"].A = FieldAttribute.Color;
                    D["H08000_T_1_1_13"].A = FieldAttribute.Color;
                    D["H08000_T_1_1_14"].A = FieldAttribute.Color;
                    D["H08000_T_1_1_15"].A = FieldAttribute.Color;
                    D["H08000_T_1_1_16"].A = FieldAttribute.Color;

                    //特別法人事業税計算欄は色設定
                    D["H08000_T_2_1_1"].A = FieldAttribute.Color;
                    D["H08000_T_2_1_2"].A = FieldAttribute.Color;
                    D["H08000_T_2_2_1"].A = FieldAttribute.Color;
                    D["H08000_T_2_2_2"].A = FieldAttribute.Color;
                    D["H08000_T_2_4_1"].A = FieldAttribute.Color;
                    D["H08000_T_2_4_2"].A = FieldAttribute.Color;
                    D["H08000_T_2_5_1"].A = FieldAttribute.Color;
                    D["H08000_T_2_5_2"].A = FieldAttribute.Color;
                    D["H08000_T_2_6_1"].A = FieldAttribute.Color;
                    D["H08000_T_2_6_2"].A = FieldAttribute.Color;

                    //白色欄のみ色を戻す
                    if (D["H08000_T_1_2_1"].A == FieldAttribute.Color)
                        D["H08000_T_1_2_1"].A = FieldAttribute.NumZero;
                    if (D["H08000_T_1_2_7"].A == FieldAttribute.Color)
                        D["H08000_T_1_2_7"].A = FieldAttribute.NumZero;
                    if (D["H08000_T_1_2_11"].A == FieldAttribute.Color)
                        D["H08000_T_1_2_11"].A = FieldAttribute.NumZero;
                    if (D["H08000_T_1_2_17"].A == FieldAttribute.Color)
                        D["H08000_T_1_2_17"].A = FieldAttribute.NumZero;

                    //白色欄はジャマにならないように一旦黒クリア
                    D["H08000_T_1_2_2"].A = FieldAttribute.Black;
                    // The white input cells are blacked out for code 2, just as in the code 0
                    // branch.
                    D["H08000_T_1_2_13"].A = FieldAttribute.Black;
                    D["H08000_T_1_2_14"].A = FieldAttribute.Black;
                    D["H08000_T_1_2_16"].A = FieldAttribute.Black;
                    D["H08000_T_1_2_3"].A = FieldAttribute.Black;
                    D["H08000_T_1_2_4"].A = FieldAttribute.Black;
                    D["H08000_T_1_2_8"].A = FieldAttribute.Black;

                }

                /*-------------------------------------------------*/
                /* 特別法人事業税計算欄---|初期化処理                */
                /*-------------------------------------------------*/
                //①所得町村配分額欄（青色夫）
                //①所得町村配分額欄（青本夫）
                D["H08000_T_2_1_1"].C = 0;
                // The ten allocation inputs are reset to 0 on every run, whatever the code. So the
                // sums in the _3 cells and the ③ differences built from them all come out 0 at
                // this point; H08000_T_1_1_5, _1_1_6 and _1_1_9 read these sums later.
                D["H08000_T_2_1_2"].C = 0;
                D["H08000_T_2_1_3"].C = D["H08000_T_2_1_1"].C + D["H08000_T_2_1_2"].C;

                //②従業者数町村配分額欄（青色夫）
                //②従業者数町村配分額欄（青本夫）
                D["H08000_T_2_2_1"].C = 0;
                D["H08000_T_2_2_2"].C = 0;
                D["H08000_T_2_2_3"].C = D["H08000_T_2_2_1"].C + D["H08000_T_2_2_2"].C;

                //③面積町村配分額欄（青色夫）
                D["H08000_T_2_3_1"].C = D["H08000_T_2_1_1"].C - D["H08000_T_2_2_1"].C;
                //③面積町村配分額欄（青本夫）
                D["H08000_T_2_3_2"].C = D["H08000_T_2_1_2"].C - D["H08000_T_2_2_2"].C;
                //③面積町村配分額欄（合計）
                D["H08000_T_2_3_3"].C = D["H08000_T_2_3_1"].C + D["H08000_T_2_3_2"].C;

                //①所得町村配分額欄（白色夫）
                //①所得町村配分額欄（白本夫）
                D["H08000_T_2_4_1"].C = 0;
                D["H08000_T_2_4_2"].C = 0;
                D["H08000_T_2_4_3"].C = D["H08000_T_2_4_1"].C + D["H08000_T_2_4_2"].C;

                //②従業者数町村配分額欄（白色夫）
                //②従業者数町村配分額欄（白本夫）
                D["H08000_T_2_5_1"].C = 0;
                D["H08000_T_2_5_2"].C = 0;
                D["H08000_T_2_5_3"].C = D["H08000_T_2_5_1"].C + D["H08000_T_2_5_2"].C;

                //③面積町村配分額欄（白色夫）
                //③面積町村配分額欄（白本夫）
                D["H08000_T_2_6_1"].C = 0;
                D["H08000_T_2_6_2"].C = 0;
                D["H08000_T_2_6_3"].C = D["H08000_T_2_6_1"].C + D["H08000_T_2_6_2"].C;


                /*-------------------------------------------------*/
                /* 「H080001」仮装経理計算テーブルから計算         */
                /*-------------------------------------------------*/
                decimal kasoKeirikeiCount_value = 0;
                // The index i is shared by all four table loops, and each loop starts it again at
                // 0.
                int i;
                // Tables are looked up by name in D.T.Tables. A name that is not there gives null
                // from the DataTableCollection indexer, and the Rows access then throws.
                for (i = 0; i < D.T.Tables["H080001"].Rows.Count; i++)
                {
                    DataRow R = D.T.Tables["H080001"].Rows[i];

                    // BeginEdit and EndEdit bracket the row writes so the row's changes are
                    // committed together at EndEdit. Example: a row with C3 = 1000 and C4 = 300
                    // gets C5 = 700, and the three section-3 totals grow by 1000, 300 and 700. The
                    // unboxing casts need decimal cells; DBNull or another type throws.
                    R.BeginEdit();
                    //-----------------西暦5行目------------
                    //⑤差引過大修正所得金額
                    R["C5"] = (decimal)R["C3"] - (decimal)R["C4"];
                    //合計金額計算
                    D["H08000_T_3_1_1"].C += (decimal)R["C3"];
                    D["H08000_T_3_1_2"].C += (decimal)R["C4"];
                    D["H08000_T_3_1_3"].C += (decimal)R["C5"];
                    //----------------ver2.2 共通入力、租特適用条項間流用REPLENISHサポート対応
                    if ((byte)R["C6"] == 1)
                    {
                        // The (byte) unboxing needs C6 to be stored as a byte. Only rows whose C6
                        // equals 1 add their C5 here, while H08000_T_3_1_3 takes every row.
                        kasoKeirikeiCount_value += (decimal)R["C5"];
                    }
                    //-----------------西暦5行目------end
                    R.EndEdit();
                }
                // The total is assigned rather than added, so it comes out right even though
                // ClearFields does not reset H08000_T_3_1_4.
                D["H08000_T_3_1_4"].C = kasoKeirikeiCount_value;
                /*-------------------------------------------------*/
                /* 「H080002」再評価計算テーブルから計算            */
                /*-------------------------------------------------*/
                for (i = 0; i < D.T.Tables["H080002"].Rows.Count; i++)
                {
                    DataRow R = D.T.Tables["H080002"].Rows[i];

                    // C8 and C12 are derived flags: a nonzero int in C9 (or C13) becomes 4, and
                    // zero becomes 0. Example: C5 = 500 and C6 = 800 give C7 = -300, which is
                    // added to the section-4 total as it is.
                    R.BeginEdit();
                    //⑧評価損益計上区域内にあるか不適用法人の区分
                    R["C8"] = (int)R["C9"] != 0 ? 4 : 0;
                    //12評価益計上区域内にあるか不適用法人の区分
                    R["C12"] = (int)R["C13"] != 0 ? 4 : 0;
                    //⑦差引過大修正所得金額
                    R["C7"] = (decimal)R["C5"] - (decimal)R["C6"];
                    //合計角根欄計算
                    D["H08000_T_4_1_1"].C += (decimal)R["C5"];
                    D["H08000_T_4_1_2"].C += (decimal)R["C6"];
                    D["H08000_T_4_1_3"].C += (decimal)R["C7"];
                    R.EndEdit();
                }

                /*-------------------------------------------------*/
                /* 「H080003」修正欠損金額計算テーブルから計算      */
                /*-------------------------------------------------*/
                for (i = 0; i < D.T.Tables["H080003"].Rows.Count; i++)
                {
                    DataRow R = D.T.Tables["H080003"].Rows[i];

                    // C3 follows the same 4-or-0 rule from C4, and C7 from C8. Only C11 is
                    // totalled, into H08000_T_5_1_1, which later becomes the ⑪ amount of whichever
                    // column is active.
                    R.BeginEdit();
                    //③通知を受けた処理の日やむを得ない事実がこれに準ずるものにより地方団体の徴収金の減額がないか不適用法人の区分
                    R["C3"] = (int)R["C4"] != 0 ? 4 : 0;
                    //⑦通知を受けた時に、控除できなかった欠損金額の生じた年度開始の日が条例の施行日前か不適用法人の区分
                    R["C7"] = (int)R["C8"] != 0 ? 4 : 0;
                    //合金金額計算
                    D["H08000_T_5_1_1"].C += (decimal)R["C11"];
                    R.EndEdit();
                }

                //*-------------------------------------------------*/
                /* 「H080004」不均一課税減免計算テーブルから計算   */
                //*-------------------------------------------------*/
                for (i = 0; i < D.T.Tables["H080004"].Rows.Count; i++)
                {
                    DataRow R = D.T.Tables["H080004"].Rows[i];

                    // When the K01000_T_2_1_7 flag is not 1, C10 is forced to 0 and C8 and C9 are
                    // not totalled, so H08000_T_7_1_1 to _7_1_4 stay at the 0 set by ClearFields.
                    // Example with the flag at 1: C8 = 300 and C9 = 100 give C10 = 200.
                    R.BeginEdit();
                    //③課税が不均一となることに自社があるか不適用法人の区分
                    R["C3"] = (int)R["C4"] != 0 ? 4 : 0;
                    //⑪減免額
                    R["C10"] = D["K01000_T_2_1_7"].I == 1 ? (decimal)R["C8"] - (decimal)R["C9"] : 0;//ver4.1
                    //ver4.1 合金金額計算
                    D["H08000_T_7_1_1"].C += D["K01000_T_2_1_7"].I == 1 ? (decimal)R["C8"] : 0;
                    D["H08000_T_7_1_2"].C += D["K01000_T_2_1_7"].I == 1 ? (decimal)R["C9"] : 0;
                    D["H08000_T_7_1_3"].C += (decimal)R["C10"];
                    //ver2.2 共通入力、租特適用条項間流用REPLENISHサポート対応
                    if ((byte)R["C11"] == 1)
                    {
                        // Only rows whose byte C11 is 1 feed H08000_T_7_1_4, while _7_1_3 takes
                        // the C10 of every row.
                        D["H08000_T_7_1_4"].C += (decimal)R["C10"];
                    }

                    R.EndEdit();
                }
                /*-------------------------------------------------*/
                /* 青色申告法人の計算                              */
                /*-------------------------------------------------*/
                //①欠損金額控除前所得金額
                D["H08000_T_1_1_1"].C = (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 1) ? D["H08000_T_3_1_3"].C : 0;
                //②付加税額
                D["H08000_T_1_1_2"].C = 0;
                //③課税留保金額・基準法人税額
                D["H08000_T_1_1_3"].C = 0;
                // For codes 0 and 1 with the K01000 flag at 1, H08000_T_1_1_13 is written through
                // SS with "0". With the flag at another value it keeps whatever it already held,
                // and for other codes its C is zeroed. Its value is subtracted in the ④ base
                // computed just below.
                if (D["H08000_T_6_1_1"].I == 0 || D["H08000_T_6_1_1"].I == 1)
                {
                    if (D["K01000_T_2_1_7"].I == 1)
                        D["H08000_T_1_1_13"].SS = "0";//ver4.1
                }
                else
                {
                    D["H08000_T_1_1_13"].C = 0;
                }
                //④所得税額・外形法人税額
                D["H08000_T_1_1_14"].C = 0;
                //⑤法人税額・軽減税率不適用
                D["H08000_T_1_1_15"].C = 0;
                //④法人税割の課税標準となる所得金額
                D["H08000_T_1_1_4"].C = Utility.NegativeToZero(D["H08000_T_1_1_2"].C - D["H08000_T_1_1_3"].C
                                     - D["H08000_T_1_1_13"].C - D["H08000_T_1_1_14"].C + D["H08000_T_1_1_15"].C);
                //③面積町村配分額欄の合計
                D["H08000_T_1_1_5"].C = D["H08000_T_2_3_3"].C;//ver18.1

                //⑥
                D["H08000_T_1_1_6"].C = (D["K01000_T_2_1_7"].I == 0) ? D["H08000_T_2_4_3"].C + D["H08000_T_2_5_3"].C : 0;//ver4.1

                //⑧
                D["H08000_T_1_1_8"].C = (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 1) ? D["H08000_T_4_1_3"].C : 0;

                //⑨
                D["H08000_T_1_1_9"].C = (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 1) ? D["H08000_T_2_6_3"].C : 0;//ver4.1

                // ② の額が ⑤ の額以下、もしくは無い場合
                if (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 1)//ver4.1
                {
                    // This branch is reached only for codes 0 and 1. With the K01000 flag at 0: if
                    // 1_1_6 + 1_1_9 fit within 1_1_5, 1_1_7 takes the 1_1_6/1_1_5 share of 1_1_4;
                    // otherwise, if 1_1_9 is nonzero, it takes the 1_1_6/(1_1_6 + 1_1_9) share;
                    // otherwise it takes all of 1_1_4. With any other flag value, 1_1_7 is 0.
                    if (D["K01000_T_2_1_7"].I == 0)//ver4.1
                    {
                        // Example: 1_1_4 = 900, 1_1_6 = 300, 1_1_9 = 0 and 1_1_5 = 600. Since 300
                        // ≤ 600, the quotient 900 × 300 / 600 = 450 goes to RoundDown. The != 0
                        // tests keep decimal division from throwing DivideByZeroException.
                        if ((D["H08000_T_1_1_6"].C + D["H08000_T_1_1_9"].C) <= D["H08000_T_1_1_5"].C)
                            //⑦法人税額・課税標準となる所得金額
                            D["H08000_T_1_1_7"].C = (D["H08000_T_1_1_5"].C != 0) ? Utility.RoundDown(D["H08000_T_1_1_4"].C * D["H08000_T_1_1_6"].C / D["H08000_T_1_1_5"].C, 0) : 0;
                        else if (D["H08000_T_1_1_9"].C != 0)
                            //⑦法人税額・課税標準となる所得金額
                            D["H08000_T_1_1_7"].C = (D["H08000_T_1_1_6"].C + D["H08000_T_1_1_9"].C) != 0 ? Utility.RoundDown(D["H08000_T_1_1_4"].C * D["H08000_T_1_1_6"].C / (D["H08000_T_1_1_6"].C + D["H08000_T_1_1_9"].C), 0) : 0;
                        else
                            D["H08000_T_1_1_7"].C = D["H08000_T_1_1_4"].C;
                    }
                    else
                    {
                        //ver4.1
                        D["H08000_T_1_1_7"].C = 0;
                    }
                }
                else
                {
                    D["H08000_T_1_1_7"].C = 0;
                }

                //⑥と⑨の合計額が⑤の額以下の場合
                if (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 1)//ver4.1
                {
                    // 1_1_10 mirrors 1_1_7 with 1_1_9 as the numerator; with 1_1_9 = 200 in the
                    // example above, 900 × 200 / 600 = 300. When the sum exceeds 1_1_5, 1_1_10
                    // takes the rest, so 1_1_7 plus 1_1_10 equals 1_1_4.
                    if ((D["H08000_T_1_1_6"].C + D["H08000_T_1_1_9"].C) <= D["H08000_T_1_1_5"].C)
                        //⑩法人税額・課税標準となる所得金額
                        D["H08000_T_1_1_10"].C = (D["H08000_T_1_1_5"].C != 0) ? Utility.RoundDown(D["H08000_T_1_1_4"].C * D["H08000_T_1_1_9"].C / D["H08000_T_1_1_5"].C, 0) : 0;
                    else
                        //⑩法人税額・課税標準となる所得金額
                        D["H08000_T_1_1_10"].C = D["H08000_T_1_1_4"].C - D["H08000_T_1_1_7"].C;
                }
                else
                {
                    D["H08000_T_1_1_10"].C = 0;
                }

                //⑪均等割額
                D["H08000_T_1_1_11"].C = (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 1) ? D["H08000_T_5_1_1"].C : 0;//ver4.1
                //⑯不均一課税の減免額
                D["H08000_T_1_1_16"].C = (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 1) ? D["H08000_T_7_1_3"].C : 0;

                /*-------------------------------------------------*/
                /* 白色申告法人の計算                              */
                /*-------------------------------------------------*/
                decimal kofurishiteiRitu = D["H08000_T_6_1_2"].I == 0 ? 0.2m : 0.4m;//ver11.0

                //①欠損金額控除前所得金額
                D["H08000_T_1_2_1"].C = (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 2) ? D["H08000_T_3_1_3"].C : 0;
                //②欠損金額又は災害損失金の損金算入額
                D["H08000_T_1_2_2"].C = 0;
                //③鉱害欠損金額の控除の特例額
                D["H08000_T_1_2_3"].C = 0;
                // kofurishiteiRitu, set just above to 0.2 when H08000_T_6_1_2 reads 0 and 0.4
                // otherwise, is used by both ⑫ totals further down. The white 1_2_13 rule here
                // matches the blue 1_1_13 rule, but applies to codes 0 and 2.
                if (D["H08000_T_6_1_1"].I == 0 || D["H08000_T_6_1_1"].I == 2)
                {
                    if (D["K01000_T_2_1_7"].I == 1)
                        D["H08000_T_1_2_13"].SS = "0";//ver4.1
                }
                else
                {
                    D["H08000_T_1_2_13"].C = 0;
                }
                //⑨所得税額・外形法人税額
                D["H08000_T_1_2_14"].C = 0;
                //⑪加算金額
                D["H08000_T_1_2_16"].C = 0;
                //④◆法人税割の課税標準となる所得金額
                D["H08000_T_1_2_15"].C = Utility.NegativeToZero(D["H08000_T_1_2_2"].C - D["H08000_T_1_2_13"].C - D["H08000_T_1_2_14"].C + D["H08000_T_1_2_16"].C);
                //⑤課税留保金額控除の特例適用額
                if (D["H08000_T_6_1_1"].I == 0 || D["H08000_T_6_1_1"].I == 2)
                {
                    // 1_2_4 follows the same pattern and is the numerator for 1_2_5 just below.
                    if (D["K01000_T_2_1_7"].I == 1)
                        D["H08000_T_1_2_4"].SS = "0";//ver4.1
                }
                else
                {
                    D["H08000_T_1_2_4"].C = 0;
                }
                //⑤課税留保金税額控除の特例適用額 / ③鉱害欠損金額の控除の特例額
                if (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 2)
                    D["H08000_T_1_2_5"].C = D["H08000_T_1_2_3"].C != 0 ? Utility.RoundDown(D["H08000_T_1_2_4"].C / D["H08000_T_1_2_3"].C, -3) : 0;
                else
                    D["H08000_T_1_2_5"].C = 0;

                //課税標準所得金額のの外形標準課税対象額のうち外形損益金額
                if (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 2)
                    D["H08000_T_1_2_6"].C = Utility.RoundDown(D["H08000_T_1_2_15"].C * D["H08000_T_1_2_5"].C, 0);
                else
                    D["H08000_T_1_2_6"].C = 0;

                //課税標準所得金額の外形標準課税対象額のうち付加価値額
                D["H08000_T_1_2_7"].C = (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 2) ? D["H08000_T_4_1_3"].C : 0;
                //⓾課税留保金税額控除の特例適用額 / ③鉱害欠損金額の控除の特例額
                D["H08000_T_1_2_8"].C = 0;
                // 1_2_5 and 1_2_9 divide by 1_2_3 and pass -3 rather than 0 to RoundDown. The != 0
                // guard picks 0 instead of throwing when 1_2_3 is 0, as it is after being assigned
                // 0 above.
                if (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 2)
                {
                    D["H08000_T_1_2_9"].C = D["H08000_T_1_2_3"].C != 0 ? Utility.RoundDown(D["H08000_T_1_2_8"].C / D["H08000_T_1_2_3"].C, -3) : 0;
                }
                else
                {
                    D["H08000_T_1_2_9"].C = 0;
                }
                //９中「④◆法人税割の課税標準となる所得金額」欄
                if (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 2)
                {
                    // 1_2_6 and 1_2_10 multiply the base 1_2_15 by those ratios. 1_2_15 is built
                    // above from 1_2_2, 1_2_13, 1_2_14 and 1_2_16, so those cells must be set
                    // before this point.
                    D["H08000_T_1_2_10"].C = Utility.RoundDown(D["H08000_T_1_2_15"].C * D["H08000_T_1_2_9"].C, 0);
                }
                else
                {
                    D["H08000_T_1_2_10"].C = 0;
                }
                //⑪均等割額
                D["H08000_T_1_2_11"].C = (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 2) ? D["H08000_T_5_1_1"].C : 0;
                //⑰鉱害欠損金額の控除の特例額
                D["H08000_T_1_2_17"].C = (D["H08000_T_6_1_1"].I == 0 || D["H08000_T_6_1_1"].I == 2) ? D["H08000_T_7_1_3"].C : 0;

                /*-------------------------------------------------*/
                /* 軽減税率法３４条計算                            */
                /*-------------------------------------------------*/
                decimal sagaku1 = 0;
                // keigenRitu is shared by both filer calculations below, and sagaku1 and sagaku8 are
                // reused, which is why they are reset before the white-form block.
                decimal sagaku8 = 0;
                // Example for 1_1_12: with sagaku1 = 1000, sagaku8 = 200, 1_1_11 = 50, 1_1_16 =
                // 100 and kofurishiteiRitu 0.2, the sum handed to RoundDown is 1000 × 0.5 + 200 +
                // 50 + 20 = 770.
                decimal keigenRitu = 0.5m;
                if (D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 1)
                {
                    // The blue differences subtract the apportioned 1_1_7 and 1_1_10 from 1_1_1
                    // and 1_1_8 respectively.
                    sagaku1 = Utility.NegativeToZero(D["H08000_T_1_1_1"].C - D["H08000_T_1_1_7"].C);
                    sagaku8 = Utility.NegativeToZero(D["H08000_T_1_1_8"].C - D["H08000_T_1_1_10"].C);
                    D["H08000_T_1_1_12"].C = Utility.NegativeToZero(Utility.RoundDown(sagaku1 * keigenRitu + sagaku8 + D["H08000_T_1_1_11"].C + 
                                                                D["H08000_T_1_1_16"].C * kofurishiteiRitu, 0));
                }
                else
                {
                    D["H08000_T_1_1_12"].C = 0;
                }


                /*-------------------------------------------------*/
                /* 軽減税率法３４条計算                            */
                /*-------------------------------------------------*/
                sagaku1 = 0;
                // The white block repeats the formula with the 1_2 cells. It subtracts 1_2_6 and
                // 1_2_10 and uses 1_2_17 in place of 1_1_16. It runs for codes 0 and 2, so code 0
                // fills both 1_1_12 and 1_2_12.
                sagaku8 = 0;
                if(D["H08000_T_6_1_1"].C == 0 || D["H08000_T_6_1_1"].C == 2)
                {
                    sagaku1 = Utility.NegativeToZero(D["H08000_T_1_2_1"].C - D["H08000_T_1_2_6"].C);
                    sagaku8 = Utility.NegativeToZero(D["H08000_T_1_2_7"].C - D["H08000_T_1_2_10"].C);
                    D["H08000_T_1_2_12"].C = Utility.NegativeToZero(Utility.RoundDown(sagaku1 * keigenRitu + sagaku8 + D["H08000_T_1_2_11"].C +
                                                                            D["H08000_T_1_2_17"].C * kofurishiteiRitu, 0));
                }
                else
                {
                    D["H08000_T_1_2_12"].C = 0;
                }

            } //ver18.1
            catch (Exception e)
            {
                // Any exception goes back to the caller. Writes already made to D and to table
                // rows are not undone.
                throw e;
            }
        } //ver18.9

        /// <summary>
        /// Zeroes only the totals that the table loops build with +=. H08000_T_3_1_4 is not in the
        /// list because Calculate assigns it directly.
        /// </summary>
        private void ClearFields(DataManager D_) // ADD 2012/9/12
        {
            D_["H08000_T_3_1_1"].C = 0;
            D_["H08000_T_3_1_2"].C = 0;
            D_["H08000_T_3_1_3"].C = 0;

            D_["H08000_T_4_1_1"].C = 0;
            D_["H08000_T_4_1_2"].C = 0;
            D_["H08000_T_4_1_3"].C = 0;

            D_["H08000_T_5_1_1"].C = 0;

            // The section-7 totals, including _7_1_4, remain at this 0 after Calculate whenever
            // the K01000 flag is not 1, because the H080004 loop then adds only zeros.
            D_["H08000_T_7_1_1"].C = 0;
            D_["H08000_T_7_1_2"].C = 0;
            D_["H08000_T_7_1_3"].C = 0;
            //ver2.2 共通入力、租特適用条項間流用REPLENISHサポート対応
            D_["H08000_T_7_1_4"].C = 0;

        } // ADD 2012/9/12

        #endregion
    }
}
