/*
 * Fills form C06100 and its C06110 sheet from values that other forms (H07020, H05010, C06900,
 * C06500, CKYOTU) have already placed in the DataManager. It marks rows and totals nine tax
 * amounts. It then copies the tax-base and income-levy figures and derives two adjustment amounts
 * from them. Finally it shares the sum of those two amounts across the nine tax rows in row order,
 * recording what each row receives and what it does not. Each step reads cells written by earlier
 * steps in the same call, so the sequence cannot be reordered; nothing is kept between calls
 * except the cells themselves.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;


namespace Hand.Fendevio.Hojin27
{
    class DeductionAllocationCalculator : ICalculate
    {
        /// <summary>
        /// 計算を行うフォーム名
        /// </summary>
        public string FormName
        {
            get { return "C06100"; }
        }
        /// <summary>
        /// 計算
        /// </summary>
        /// <param name="D">DataManager</param>
        public void Calculate ( DataManager D, EventArgs eventArgs_ )
        {
            try
            {
                bool zk = D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString();
                // Decides below whether C06110_T_2_2_4 comes from C06500 or from the CKYOTU
                // figures.
                bool kyuKojFlag = MenuUtility.IsFormSelected ( D, "C06500", "TIHOU" );

                //---------------------------
                // 復興対象額
                //---------------------------
                for ( int i = 0 ; i <= 17 ; i++ )
                {
                    // Cells come in groups of four: the first cell of each group is set to 4 when
                    // the second is nonzero and to 0 otherwise, e.g. i = 0 sets _1 from _2 and i =
                    // 17 sets _69 from _70.
                    D["C06100_T_3_1_" + Convert.ToString ( 1 + ( 4 * i ) )].I =
                        D["C06100_T_3_1_" + Convert.ToString ( 2 + ( 4 * i ) )].I != 0 ? 4 : 0;
                }

                //---------------------
                // 法人税額復興特別税額 
                //---------------------
                decimal wrkWa = 0;
                for ( int i = 0 ; i <= 8 ; i++ )
                {
                    // Cells 3_2_1 to 3_2_9 are the nine per-row amounts; their sum in 3_2_10 is
                    // used below as the target tax in both halves of C06110 and as the grand total
                    // the allocation splits.
                    wrkWa = wrkWa + D["C06100_T_3_2_" + Convert.ToString ( 1 + i )].C;
                }
                D["C06100_T_3_2_10"].C = wrkWa;

                //--------------------------
                // 課税標準額
                //--------------------------
                D["C06110_T_1_1_1"].C = D["H07020_T_1_1_1"].C;
                D["C06110_T_1_1_2"].C = D["H07020_T_1_1_2"].C;
                D["C06110_T_1_1_3"].C = D["H07020_T_1_1_3"].C;
                D["C06110_T_1_1_4"].C = D["H07020_T_1_1_4"].C;
                D["C06110_T_1_1_5"].C = D["H07020_T_1_1_5"].C;
                // Cell 6 is cell 4 less cell 5, floored at zero: 4 = 300 and 5 = 500 give 0, not
                // -200.
                D["C06110_T_1_1_6"].C =
                    Utility.NegativeToZero ( D["C06110_T_1_1_4"].C - D["C06110_T_1_1_5"].C );
                // Cell 7 is the tax-base total; when it is zero, the tax amount and target tax
                // that follow are forced to zero, and so are both adjustment amounts derived from
                // them.
                D["C06110_T_1_1_7"].C =
                    D["C06110_T_1_1_1"].C + D["C06110_T_1_1_2"].C + D["C06110_T_1_1_3"].C + D["C06110_T_1_1_6"].C;

                // 法人税額
                D["C06110_T_1_2_1"].C = D["C06110_T_1_1_7"].C != 0 ?
                    ( -1 * D["H05010_T_2_2_10"].C >= D["C06900_T_1_2_12"].C
                        ? Utility.NegativeToZero ( -1 * D["H05010_T_2_2_10"].C ) : D["C06100_T_3_2_10"].C) : 0;

                // 対象税額
                D["C06110_T_1_2_2"].C = D["C06110_T_1_1_7"].C != 0 ? D["C06100_T_3_2_10"].C : 0;

                // 課税標準後法人税額
                D["C06110_T_1_2_3"].C = Utility.NegativeToZero ( D["C06110_T_1_2_1"].C - D["C06110_T_1_2_2"].C );


                // 課税標準前分配時調整税額
                D["C06110_T_1_2_4"].C = Math.Min ( D["C06110_T_1_1_7"].C, D["C06110_T_1_2_1"].C );

                // 課税標準後分配時調整税額
                D["C06110_T_1_2_6"].C =
                    Utility.NegativeToZero ( D["C06110_T_1_2_4"].C - D["C06110_T_1_2_3"].C );


                //--------------------------
                // 所得割金額
                //--------------------------
                D["C06110_T_2_1_1"].C = D["H07020_T_2_1_1"].C;
                D["C06110_T_2_1_2"].C = D["H07020_T_2_1_2"].C;
                D["C06110_T_2_1_3"].C = D["H07020_T_2_1_3"].C;
                D["C06110_T_2_1_4"].C = D["H07020_T_2_1_4"].C;
                D["C06110_T_2_1_5"].C = D["H07020_T_2_1_5"].C;
                // Income-levy total is cells 1 to 4 less cell 5, floored at zero; a zero total
                // zeroes 2_2_1, 2_2_2 and 2_2_4 the same way cell 7 does above.
                D["C06110_T_2_1_6"].C = Utility.NegativeToZero (
                    D["C06110_T_2_1_1"].C + D["C06110_T_2_1_2"].C + D["C06110_T_2_1_3"].C + D["C06110_T_2_1_4"].C
                         - D["C06110_T_2_1_5"].C );

                // 基準法人税額
                D["C06110_T_2_2_1"].C = D["C06110_T_2_1_6"].C != 0 ?
                    ( -1 * D["H05010_T_2_2_10"].C >= D["C06900_T_1_2_12"].C
                        ? Utility.NegativeToZero ( -1 * D["H05010_T_2_2_10"].C ) : D["C06100_T_3_2_10"].C ) : 0;

                // 対象税額
                D["C06110_T_2_2_2"].C = D["C06110_T_2_1_6"].C != 0 ? D["C06100_T_3_2_10"].C : 0;

                // 基準法人税額後所得割
                D["C06110_T_2_2_3"].C = Utility.NegativeToZero ( D["C06110_T_2_2_1"].C - D["C06110_T_2_2_2"].C );

                // 課税標準所得割額

                // C06500選択時
                if ( kyuKojFlag )
                {
                    // With C06500 selected, the amount is that form's T_1_1_24 floored at zero,
                    // and only when the income-levy total is nonzero.
                    D["C06110_T_2_2_4"].C = D["C06110_T_2_1_6"].C != 0 ?
                        Utility.NegativeToZero( D["C06500_T_1_1_24"].C ) : 0;
                }
                else
                {
                    // Otherwise it is CKYOTU cells 1 to 3 less cells 4 and 5, again floored at
                    // zero and zeroed when the income-levy total is zero.
                    D["C06110_T_2_2_4"].C = D["C06110_T_2_1_6"].C != 0 ?
                        Utility.NegativeToZero(
                            D["CKYOTU_T_2_1_1"].C + D["CKYOTU_T_2_1_2"].C + D["CKYOTU_T_2_1_3"].C
                            - D["CKYOTU_T_2_1_4"].C - D["CKYOTU_T_2_1_5"].C
                            ) : 0;

                }


                // 課税標準前分配時調整所得割額
                D["C06110_T_2_2_5"].C = Utility.Smallest (
                    D["C06110_T_2_1_6"].C, D["C06110_T_2_2_1"].C, D["C06110_T_2_2_4"].C );


                // 課税標準後分配時調整所得割額
                D["C06110_T_2_2_7"].C =
                    Utility.NegativeToZero ( D["C06110_T_2_2_5"].C - D["C06110_T_2_2_3"].C );


                //--------------------------
                // 対象相当額估算
                //--------------------------
                decimal tmp;

                // 法人割分配対象額
                tmp = D["C06110_T_1_2_6"].C + D["C06110_T_2_2_7"].C;

                // Allocates the combined adjustment in tmp to rows 1 to 9 in order, each row
                // taking the lesser of its own amount and what remains, floored at zero; e.g. tmp
                // = 150 with rows 100, 80, 60 gives 100, 50, 0.
                for ( int i = 0 ; i <= 8 ; i++ )
                {
                    D["C06100_T_3_3_" + Convert.ToString ( 1 + i )].C = Utility.NegativeToZero(Math.Min(
                        D["C06100_T_3_2_" + Convert.ToString ( 1 + i )].C,
                        tmp ) );
                    // Reducing tmp by what was just allocated stops later rows from receiving the
                    // same amount twice; a row with a negative amount takes 0 and leaves tmp
                    // unchanged.
                    tmp = tmp - D["C06100_T_3_3_" + Convert.ToString ( 1 + i )].C;
                }
                decimal wrkWa2 = 0;
                for ( int i = 0 ; i <= 8 ; i++ )
                {
                    wrkWa2 = wrkWa2 + D["C06100_T_3_3_" + Convert.ToString ( 1 + i )].C;
                }
                D["C06100_T_3_3_10"].C = wrkWa2;

                // 対象外相当額
                for ( int i = 0 ; i <= 8 ; i++ )
                {
                    // The uncovered part of each row is its amount less its allocation, so in the
                    // example the rows get 0, 30 and 60. The totals in 3_3_10 and 3_4_10 therefore
                    // always add back to 3_2_10.
                    D["C06100_T_3_4_" + Convert.ToString ( 1 + i )].C = D["C06100_T_3_2_" + Convert.ToString ( 1 + i )].C
                                                                         - D["C06100_T_3_3_" + Convert.ToString ( 1 + i )].C;
                }
                decimal wrkWa3 = 0;
                for ( int i = 0 ; i <= 8 ; i++ )
                {
                    wrkWa3 = wrkWa3 + D["C06100_T_3_4_" + Convert.ToString ( 1 + i )].C;
                }
                D["C06100_T_3_4_10"].C = wrkWa3;

            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }
    }
}
