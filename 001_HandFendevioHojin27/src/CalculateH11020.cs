/*
 * Computes two ratios, each 0 when its divisor is 0, applies their product to H11020_T_1_2_2 and
 * H11020_T_1_2_4, and subtracts the larger result from H11020_T_1_2_1.
 */
namespace Hand.Fendevio.Hojin27 {
  using System;

  using Hand.Fendevio.Lambda;

  public class CalculateH11020: ICalculate {
    
    public string FormName {
      get {
        return "H11020";
      }
    }
    
    public void Calculate(DataManager D, System.EventArgs eventArgs_) {
      try {
        D["H11020_T_1_1_3"].C = (D["H11020_T_1_1_1"].C != 0) ? D["H11020_T_1_1_2"].C / D["H11020_T_1_1_1"].C : 0; 
        D["H11020_T_1_1_6"].C = Utility.NegativeToZero(D["H11020_T_1_1_4"].C - D["H11020_T_1_1_5"].C);
        D["H11020_T_1_1_7"].C =
        (D["H11020_T_1_1_4"].C != 0) ?
        (D["H11020_T_1_1_6"].C / D["H11020_T_1_1_4"].C) :
        0;
        D["H11020_T_1_2_3"].C = Utility.RoundDown(D["H11020_T_1_2_2"].C * D["H11020_T_1_1_3"].C * D["H11020_T_1_1_7"].C, 0);
        D["H11020_T_1_2_5"].C = Utility.RoundDown(D["H11020_T_1_2_4"].C * D["H11020_T_1_1_3"].C * D["H11020_T_1_1_7"].C, 0);
        // Example: ratios 0.5 and 0.8 with amounts 1,000 and 600 give 400 and 240; the larger,
        // 400, is taken from T_1_2_1.
        D["H11020_T_1_2_6"].C = Utility.NegativeToZero(D["H11020_T_1_2_1"].C - Math.Max(D["H11020_T_1_2_3"].C, D["H11020_T_1_2_5"].C));
      } catch (Exception E) {
        throw E;
      }
    }
  }
}
