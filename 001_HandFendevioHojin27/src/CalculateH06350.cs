/*
 * Computes the H06310 deduction and carry-forward fields from H06310 inputs, K01000 flags and
 * H06340_T_1_4_9, so its results depend on that H06340 value being current. Three strands each cap
 * an amount against the remaining room under one limit (T_1_1_7): first T_1_1_18, then T_1_1_20
 * from what is left, then T_1_1_25. K01000_T_2_1_7 switches between two rate and base branches,
 * and _flg decides whether carry-forward amounts are kept or zeroed. A final loop spreads T_1_1_25
 * over four T_4_2 entries in order.
 */
using System;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin27
{
    public class CalculateH06350 : ICalculate
    {
        public string FormName
        {
            get { return "H06310"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // When K01000_T_1_1_1 is nonzero, _flg is false and the carry-forward fields
                // T_1_1_8, T_1_1_13 and T_1_1_16 are all 0.
                bool _flg = D["K01000_T_1_1_1"].I == 0;
                int i;
                //'事業場税額控除（４月以上事業所）
                for (i = 0; i <= 3; i++)
                    D[string.Format("H06310_T_4_1_{0}", 1 + 4 * i)].I = D[string.Format("H06310_T_4_1_{0}", 2 + 4 * i)].I != 0 ? 4 : 0;
                //法人税基準額
                D["H06310_T_1_1_30"].C = D["K01000_T_2_1_7"].I == 1 ? D["H06310_T_1_1_28"].C + D["H06310_T_1_1_29"].C : 0;
                //準備金積立対象所得
                D["H06310_T_1_1_2"].C = D["H06340_T_1_4_9"].C;
                //欠損控除割合 
                D["H06310_T_1_1_3"].C = D["H06310_T_1_1_2"].C == 0 ? 0 : Utility.RoundDown(D["H06310_T_1_1_1"].C / D["H06310_T_1_1_2"].C, -10);
                //青色払い出し金即時
                D["H06310_T_1_1_4"].C = D["H06310_T_1_1_3"].D < 0.1 ? Utility.RoundDown(D["H06310_T_1_1_3"].C * 0.2m + 0.08m, -3) : 0;  //小数第４位切り捨て
                //証欠損金額３０％相当以下
                if (D["H06310_T_1_1_3"].D >= 0.1)
                    D["H06310_T_1_1_5"].C = Utility.RoundDown((D["K01000_T_2_1_7"].I == 1 ? D["H06310_T_1_1_30"].C : D["H06310_T_1_1_1"].C) * 0.1m, 0);  //小数第１位切り捨て
                else
                    D["H06310_T_1_1_5"].C = Utility.RoundDown((D["K01000_T_2_1_7"].I == 1 ? D["H06310_T_1_1_30"].C : D["H06310_T_1_1_1"].C) * D["H06310_T_1_1_4"].C, 0);  //小数第１位切り捨て
                //事業税基準額
                if (D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].C == 1 || D["K01000_T_1_1_43"].C == 1)
                    D["H06310_T_1_1_6"].C = D["H01010_T_1_1_2"].C;
                else
                    D["H06310_T_1_1_6"].C = D["H01020_T_1_1_7"].C;
                //限度額30％相当以下
                D["H06310_T_1_1_27"].I = D["K01000_T_2_1_7"].I == 1 ? 25 : 30;
                // The rate is 25 when K01000_T_2_1_7 is 1 and 30 otherwise. Example: a base of
                // 1,000,000 at 30 gives 300,000.
                D["H06310_T_1_1_7"].C = Utility.RoundDown(D["H06310_T_1_1_6"].C * D["H06310_T_1_1_27"].C / 100, 0); // 小数第1位切捨
                //控除額
                D["H06310_T_1_1_18"].C = Math.Min(D["H06310_T_1_1_5"].C, D["H06310_T_1_1_7"].C);
                //翌期繰越額
                D["H06310_T_1_1_8"].C = _flg ? Utility.NegativeToZero(D["H06310_T_1_1_18"].C - D["H06310_T_1_1_19"].C) : 0;
                // This total is produced only when K01000_T_2_1_7 is 0, which also zeroes the
                // whole second strand.
                D["H06310_T_2_2_3"].C = D["K01000_T_2_1_7"].I == 0 ? D["H06310_T_2_2_1"].C + D["H06310_T_2_2_2"].C + D["H06310_T_2_2_4"].C : 0;
                D["H06310_T_1_1_9"].C = D["H06310_T_2_2_3"].C;
                // The rate is 0.12 less 0.1 when the ratio is at least 0.1, which gives 0.02, or
                // 0.12 less T_1_1_4 otherwise. It is 0 when there is no base.
                if (D["H06310_T_1_1_9"].C != 0)
                    D["H06310_T_1_1_10"].C = 0.12m - (D["H06310_T_1_1_3"].C >= 0.1m ? 0.1m : D["H06310_T_1_1_4"].C);
                else
                    D["H06310_T_1_1_10"].C = 0;
                // Example: a base of 500,000 at 0.02 gives 10,000.
                D["H06310_T_1_1_11"].C = Utility.RoundDown(D["H06310_T_1_1_9"].C * D["H06310_T_1_1_10"].C, 0);
                // This is the room left under T_1_1_7 after the first strand's deduction.
                D["H06310_T_1_1_12"].C = (D["H06310_T_1_1_9"].C != 0) ? D["H06310_T_1_1_7"].C - D["H06310_T_1_1_18"].C : 0;
                D["H06310_T_1_1_20"].C = (Math.Min(D["H06310_T_1_1_11"].C, D["H06310_T_1_1_12"].C));
                //事業税翌期繰越額
                D["H06310_T_1_1_13"].C = (_flg ? Utility.NegativeToZero(D["H06310_T_1_1_20"].C - D["H06310_T_1_1_21"].C) : 0);
                D["H06310_T_4_2_5"].C = D["K01000_T_2_1_7"].I == 0 ? D["H06310_T_4_2_1"].C + D["H06310_T_4_2_3"].C : 0;
                D["H06310_T_4_2_6"].C = D["K01000_T_2_1_7"].I == 0 ? D["H06310_T_4_2_2"].C + D["H06310_T_4_2_4"].C : 0;
                D["H06310_T_1_1_15"].C = D["H06310_T_4_2_5"].C + D["H06310_T_4_2_6"].C;
                // This is the room left after both earlier deductions, and it stays 0 unless
                // T_1_1_15 is nonzero.
                D["H06310_T_1_1_14"].C = D["H06310_T_1_1_15"].C != 0 ? D["H06310_T_1_1_7"].C - D["H06310_T_1_1_18"].C - D["H06310_T_1_1_20"].C : 0;
                //比較対象事業税額の年調整額
                D["H06310_T_3_2_2"].C = D["H06310_T_3_2_3"].C != 0 ? D["K01000_T_3_1_1"].C : 0;
                //比較対象事業税額の年調整額
                D["H06310_T_3_2_4"].C = D["H06310_T_3_2_3"].C != 0 ? Utility.RoundDown(D["H06310_T_3_2_1"].C * D["H06310_T_3_2_2"].C / D["H06310_T_3_2_3"].C, 0) : 0;
                //基準額控除限度
                D["H06310_T_1_1_25"].C = D["H06310_T_3_1_1"].C > D["H06310_T_3_2_4"].C ? Math.Min(D["H06310_T_1_1_14"].C, D["H06310_T_1_1_15"].C) : 0;
                //基準額　翌期繰越
                D["H06310_T_1_1_16"].C = _flg ? Utility.NegativeToZero(D["H06310_T_1_1_25"].C - D["H06310_T_1_1_26"].C) : 0;
                //合計
                D["H06310_T_1_1_17"].C = D["H06310_T_1_1_8"].C + D["H06310_T_1_1_13"].C + D["H06310_T_1_1_16"].C;
                //当期控除検算参照
                decimal _val = D["H06310_T_1_1_25"].C;
                // Hands _val out to T_4_2_1 through T_4_2_4 in order, each taking up to its own
                // amount. Example: _val 100 with entries 60, 50, 30 and 10 gives 60, 40, 0 and 0.
                for (int _pos = 0; _pos <= 3; _pos++)
                {
                    D[string.Format("H06310_T_4_3_{0}", 1 + _pos)].C = Utility.NegativeToZero(Math.Min(D[string.Format("H06310_T_4_2_{0}", 1 + _pos)].C, _val));
                    _val = _val - D[string.Format("H06310_T_4_3_{0}", 1 + _pos)].C;
                }
                // Odd and even entries are summed separately, matching how T_4_2_5 and T_4_2_6
                // were built.
                D["H06310_T_4_3_5"].C = D["H06310_T_4_3_1"].C + D["H06310_T_4_3_3"].C;
                D["H06310_T_4_3_6"].C = D["H06310_T_4_3_2"].C + D["H06310_T_4_3_4"].C;

            }
            catch (Exception e)
            {
                // Exceptions go to the caller, and fields already assigned keep their new values.
                throw e;
            }
        }
    }
}
