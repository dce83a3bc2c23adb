/*
 * Adds up the amount cells of form C09200 into its total cell C09200_T_1_4_24.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    public class FormC09200Calculator : ICalculate
    {
        public string FormName { get { return "C09200"; } }

        /// <summary>
        /// 債務保証法人の寄附金の明細書（別表十五）金額行計算
        /// </summary>
        /// <param name="D">表要素タグ辞書</param>
        /// <param name="eventArgs_">EventArgs</param>
        /// <remarks>基準法に合わせて必要な項目のみ実装</remarks>
        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                //（別表十五）金額合計のみ実施、「１　当期分」「２　内国法人及び人格のない社団等」は手入力
                D["C09200_T_1_4_24"].C = 0;
                // The total is reset first, so repeated runs do not accumulate. The loop adds
                // C09200_T_1_2_1 to _24 and C09200_T_1_4_1 to _23, and breaks at 24 so the total
                // never adds itself.
                for (int i = 1; i <= 24; i++)
                {
                    D["C09200_T_1_4_24"].C += D["C09200_T_1_2_" + Convert.ToString(i)].C;
                    if (i == 24) { break; }
                    D["C09200_T_1_4_24"].C += D["C09200_T_1_4_" + Convert.ToString(i)].C;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
