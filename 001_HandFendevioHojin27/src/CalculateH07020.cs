/*
 * Fills the computed cells of the H07020 form in D, also reading cells of the H04000, H05010 and
 * H07010 forms. It first sets code fields on the detail groups and totals nine detail amounts.
 * From those it derives the limit and total cells of two sections, then splits each detail amount
 * between an allowed part and the rest. The final loop spends one running allowance across rows 1
 * to 9 in order, so row order decides which rows get it first.
 */
using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    // 別表七（二）　寄付金の損金算入に関する明細書（２）
    public class CalculateH07020 : ICalculate
    {
        public string FormName
        {
            get { return "H07020"; }
        }


        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                //-- 除外日（所得税法、法人税法又は特別法（租税特別措置法及び震災特例法）による寄付金）
                decimal D10 = 0M;
                for (int j = 0; j < 14; j++)
                {
                    // Utility.DefaultGengoSet sets slot 1+4j from slot 2+4j for 14 groups, up to
                    // _4_1_53 from _4_1_54.
                    D["H07020_T_4_1_" + Convert.ToString(1 + 4 * j)].I = Utility.DefaultGengoSet(D["H07020_T_4_1_" + Convert.ToString(2 + 4 * j)].I);
                }
                for (int j = 0; j < 9; j++)
                {
                    D10 += D["H07020_T_4_2_" + Convert.ToString(1 + j)].C;
                }
                // The total of details _4_2_1 to _4_2_9 is used as the alternative amount in steps
                // 3 and 9 and as the amount in steps 4 and 10.
                D["H07020_T_4_2_10"].C = D10;


                //-- ２　寄附金の額
                D["H07020_T_1_2_1"].C = Utility.NegativeToZero(D["H07020_T_1_1_4"].C - D["H07020_T_1_1_5"].C);
                D["H07020_T_1_2_2"].C = D["H07020_T_1_1_1"].C + D["H07020_T_1_1_2"].C + D["H07020_T_1_1_3"].C + D["H07020_T_1_2_1"].C;


                //-- ３　寄附金額（㋑の額があるときはその額とし、控除対象留保金額（別表五（一）の二十の㋑の金額をいう。）がある場合は、その額に５００万円を加算した金額を限度とする。）
                if (D["H07020_T_1_2_2"].C != 0)
                {
                    // If the negated H05010_T_2_2_10 is at least H07010_T_1_2_19, that negated
                    // value floored at 0 is used; otherwise the detail total is used. For example,
                    // -800 against 500 gives 800.
                    D["H07020_T_1_2_3"].C = -D["H05010_T_2_2_10"].C >= D["H07010_T_1_2_19"].C ? Utility.NegativeToZero(-D["H05010_T_2_2_10"].C) : D["H07020_T_4_2_10"].C;
                }
                else
                {
                    D["H07020_T_1_2_3"].C = 0M;
                }


                //-- ４　③の額のうち②の寄附金額に算入される額
                D["H07020_T_1_2_4"].C = D["H07020_T_1_2_2"].C != 0 ? D["H07020_T_4_2_10"].C : 0M;


                //-- ５　③の額のうち②の寄附金額に算入されない額
                D["H07020_T_1_2_5"].C = Utility.NegativeToZero(D["H07020_T_1_2_3"].C - D["H07020_T_1_2_4"].C);


                //-- ６　損金算入限度額（②と③のいずれか少ない方の金額）
                D["H07020_T_1_2_6"].C = Math.Min(D["H07020_T_1_2_2"].C, D["H07020_T_1_2_3"].C);

                
                //-- ７　控除又は加算対象寄附金額
                D["H07020_T_1_2_7"].C = Utility.NegativeToZero(D["H07020_T_1_2_6"].C - D["H07020_T_1_2_5"].C);
                
                
                //-- ８　特定公益増進法人等に対する寄附金の額
                D["H07020_T_2_1_6"].C = Utility.NegativeToZero(D["H07020_T_2_1_1"].C + D["H07020_T_2_1_2"].C + D["H07020_T_2_1_3"].C + D["H07020_T_2_1_4"].C - D["H07020_T_2_1_5"].C);


                //-- ９　特別損金算入限度額（㋺度が０超のとき）
                if (D["H07020_T_2_1_6"].C != 0)
                {
                    // The same choice as step 3, but gated on the step 8 amount rather than step
                    // 2.
                    D["H07020_T_2_2_1"].C = -D["H05010_T_2_2_10"].C >= D["H07010_T_1_2_19"].C ? Utility.NegativeToZero(-D["H05010_T_2_2_10"].C) : D["H07020_T_4_2_10"].C;
                }
                else
                {
                    D["H07020_T_2_2_1"].C = 0M;
                }


                //-- １０　⑨の額のうち⑧の寄附金額に算入される額
                D["H07020_T_2_2_2"].C = D["H07020_T_2_1_6"].C != 0 ? D["H07020_T_4_2_10"].C : 0M;


                //-- １１　⑨の額のうち⑧の寄附金額に算入されない額
                D["H07020_T_2_2_3"].C = Utility.NegativeToZero(D["H07020_T_2_2_1"].C - D["H07020_T_2_2_2"].C);



                //-- １２　１００分の７５に相当する金額（㋑度が０以下のとき）
                D["H07020_T_2_2_4"].C = D["H07020_T_2_1_6"].C != 0 ? Utility.NegativeToZero(D["H04000_T_9_1_1"].C) : 0M;


                //-- １３　特別損金算入限度額（㋑の額、⑨の金額及び⑫の金額のうち最も少ない金額）
                D["H07020_T_2_2_5"].C = Utility.Smallest(D["H07020_T_2_1_6"].C, D["H07020_T_2_2_1"].C, D["H07020_T_2_2_4"].C);


                //-- １４　特定公益増進法人等に対する寄附金の額のうち１３の金額を超えて支出した寄附金の額
                D["H07020_T_2_2_6"].C = Utility.NegativeToZero(D["H07020_T_2_2_5"].C - D["H07020_T_2_2_3"].C);


                //-- ２０　支出順序に従い各欄ごとに記載をし、その合計額を④及び⑨に記入する。
                decimal D20 = D["H07020_T_1_2_7"].C + D["H07020_T_2_2_6"].C;
                decimal D21 = 0M;
                decimal D22 = 0M;
                // D10 is reused as the running sum of column 3, so it is reset after the earlier
                // detail total.
                D10 = 0M;
                for (int j = 0; j < 9; j++)
                {
                    // Each row takes as much of the remaining allowance D20 as its amount allows,
                    // never below 0, and D20 shrinks by that much. For example, an allowance of
                    // 500 over rows of 300 and 400 gives 300, then 200.
                    D21 = Utility.NegativeToZero(Math.Min(D["H07020_T_4_2_" + Convert.ToString(1 + j)].C, D20));
                    D["H07020_T_4_3_" + Convert.ToString(1 + j)].C = D21;
                    D20 -= D21;
                    D10 += D21;

                    // The rest of the row's amount goes to column 4 (0, then 200 in that example),
                    // so columns 3 and 4 of a row always add up to its amount.
                    D21 = D["H07020_T_4_2_" + Convert.ToString(1 + j)].C - D21;
                    D["H07020_T_4_4_" + Convert.ToString(1 + j)].C = D21;
                    D22 += D21;
                }
                D["H07020_T_4_3_10"].C = D10;           // 損金計上額
                D["H07020_T_4_4_10"].C = D22;           // 損金不算入額
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
