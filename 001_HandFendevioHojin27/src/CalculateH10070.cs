/*
 * Fills the computed fields of form H10070 from its inputs in one pass. The amount in
 * H10070_T_1_1_2 is split into four brackets, and each bracket is multiplied by its own rate and
 * rounded down to whole yen. The summed result becomes the reported tax only when H10070_T_1_1_1
 * is within a limit chosen by filing type. Later steps total the deductions, set flag fields for
 * five rows and sum those rows' ninth fields. Several steps read fields written just before them,
 * so the statement order matters.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// H10070の自動計算を行っています。
    /// </summary>
    public class CalculateH10070 : ICalculate
    {
        /// <summary>
        /// 計算を行うフォーム名（xx999）を出力します
        /// </summary>
        /// <value></value>
        public string FormName
        {
            get
            {
                return "H10070";
            }
        }
        /// <summary>
        /// 計算実行関数
        /// </summary>
        /// <param name="D">データセット</param>
        /// <param name="eventArgs_">変更のあったフィールド</param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // hensu halves every bracket boundary and the cap when X_SHINKOKUKBNkubunCD is 2.
                // For example, the 50,000,000 cap becomes 25,000,000.
                var hensu = D["X_SHINKOKUKBNkubunCD"].C == 2 ? 0.5m : 1.0m;
                // An amount above the cap or below zero clears all four brackets, so a5 and every
                // rate result below also become 0.
                if (D["H10070_T_1_1_2"].C > 50000000m * hensu
                    || D["H10070_T_1_1_2"].C < 0m)
                {
                    D["H10070_T_1_3_1"].C
                    = D["H10070_T_1_3_2"].C
                    = D["H10070_T_1_3_3"].C
                    = D["H10070_T_1_3_4"].C
                    = 0m;
                }
                else
                {
                    // With hensu 1 and an amount of 32,000,000, a1 is 25,000,000, a2 is the
                    // smaller of 7,000,000 and 5,000,000, and a3 is the smaller of 2,000,000 and
                    // 10,000,000. a4 is the remainder, 0.
                    D["H10070_T_1_3_1"].C = Math.Min(D["H10070_T_1_1_2"].C, 25000000m * hensu);

                    D["H10070_T_1_3_2"].C = Math.Min(Utility.NegativeToZero(D["H10070_T_1_1_2"].C - 25000000m * hensu), 5000000m * hensu);

                    D["H10070_T_1_3_3"].C = Math.Min(Utility.NegativeToZero(D["H10070_T_1_1_2"].C - 30000000m * hensu), 10000000m * hensu);

                    // a4 holds only the part above 40,000,000 * hensu, up to the cap.
                    D["H10070_T_1_3_4"].C = D["H10070_T_1_1_2"].C - D["H10070_T_1_3_1"].C - D["H10070_T_1_3_2"].C - D["H10070_T_1_3_3"].C;
                }
                //a5 (ａ１＋ａ２＋ａ３＋ａ４)
                D["H10070_T_1_3_5"].C
                = D["H10070_T_1_3_1"].C
                + D["H10070_T_1_3_2"].C
                + D["H10070_T_1_3_3"].C
                + D["H10070_T_1_3_4"].C;

                //計算した金額に１円未満の端数が出た場合は、その端数を切り捨てて計算する
                D["H10070_T_1_4_1"].C = Utility.RoundDown(D["H10070_T_1_3_1"].C * 0.72m, 0);
                D["H10070_T_1_4_2"].C = Utility.RoundDown(D["H10070_T_1_3_2"].C * 0.7m, 0);
                D["H10070_T_1_4_3"].C = Utility.RoundDown(D["H10070_T_1_3_3"].C * 0.62m, 0);
                D["H10070_T_1_4_4"].C = Utility.RoundDown(D["H10070_T_1_3_4"].C * 0.57m, 0);
                D["H10070_T_1_4_5"].C
                = D["H10070_T_1_4_1"].C
                + D["H10070_T_1_4_2"].C
                + D["H10070_T_1_4_3"].C
                + D["H10070_T_1_4_4"].C;

                //確定申告税額 a3
                D["H10070_T_1_1_3"].C = D["H10070_T_1_1_1"].C <= (HojinUtility.GetShinkokuKubun(D) == ShinkokuKubunCD.hyou2 ? 35000000m : 70000000m)
                    ? D["H10070_T_1_4_5"].C
                    : 0m;

                // This relies on H10070_T_1_1_3 being written just above, and the result is
                // floored at zero.
                D["H10070_T_1_2_3"].C = Utility.NegativeToZero(D["H10070_T_1_1_3"].C - D["H10070_T_1_2_2"].C);


				//第2面 第7号様式 税額控除額 

				//控除税額 a3
				D["H10070_T_2_1_3"].C = D["H10070_T_2_1_1"].C + D["H10070_T_2_1_2"].C;

				D["H10070_T_2_2_2"].C = D["H10070_T_2_1_3"].C;

                //差引所得税額 a3
                D["H10070_T_2_2_3"].C = Utility.NegativeToZero(D["H10070_T_2_2_1"].C - D["H10070_T_2_2_2"].C);


				// Each of the five rows gets 4 in its third field when its fourth field is
				// nonzero, and 0 otherwise.
				D["H10070_T_4_1_3"].C = D["H10070_T_4_1_4"].C != 0 ? 4 : 0;
				D["H10070_T_4_2_3"].C = D["H10070_T_4_2_4"].C != 0 ? 4 : 0;
				D["H10070_T_4_3_3"].C = D["H10070_T_4_3_4"].C != 0 ? 4 : 0;
				D["H10070_T_4_4_3"].C = D["H10070_T_4_4_4"].C != 0 ? 4 : 0;
				D["H10070_T_4_5_3"].C = D["H10070_T_4_5_4"].C != 0 ? 4 : 0;


				D["H10070_T_6_1_1"].C = D["H10070_T_4_1_9"].C + D["H10070_T_4_2_9"].C + D["H10070_T_4_3_9"].C + D["H10070_T_4_4_9"].C + D["H10070_T_4_5_9"].C;

            }
            catch (System.Exception e_)
            {
                throw e_;
            }
        }
    }
}
