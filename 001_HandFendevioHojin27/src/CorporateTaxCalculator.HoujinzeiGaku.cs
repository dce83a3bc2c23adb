/*
 * Maps a prefecture code to a fixed deduction amount: listed codes get their own figure, codes 19
 * and 22 get zero, and any other code gets 10,000,000; code 28 alone reads the DataManager, giving
 * 20,000,000 when K01000_T_2_1_12 is 1 and 15,000,000 otherwise.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    public partial class CorporateTaxCalculator : ICalculate
    {
        /// <summary>
        /// 法人税額控除額を計算します
        /// </summary>
        /// <param name="Kencd_">都道府県CD</param>
        /// <param name="dataManager_">DataManager</param>
        private decimal CalcHoujinzeiGaku(int Kencd_, DataManager dataManager_)
        {
            switch (Kencd_)
            {
                case 14: return 40000000;
                case 19: return 0;
                case 22: return 0;
                case 23: return 15000000;
                case 25: return 50000000;
                case 26: return 16000000;
                case 27: return 20000000;
                case 28: return dataManager_["K01000_T_2_1_12"].I == 1 ? 20000000 : 15000000;
                case 33: return 15000000;
                default : return 10000000;
            }
        }
    }
}
