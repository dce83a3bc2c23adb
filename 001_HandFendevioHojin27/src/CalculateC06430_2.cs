/*
 * Fills the C06430 form's computed fields in one pass of Calculate, reading and writing values in
 * the DataManager by field key. The test of X_SHINKOKUKBNkubunCD against 27 runs through the whole
 * method. It sets the fallback for T_1_1_2 and chooses which capital field, K01000_T_1_1_53 or
 * CKYOTU_T_8_1_6, drives the seven tier tables. It also decides whether the K01000_T_1_1_19
 * override applies and whether T_5_10_1 is computed. Each tier amount is prorated over twelfths,
 * some are multiplied by a count field, and the results are summed into T_5_8_6. Later steps read
 * fields written earlier in the same call, so their order matters.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27 {

/// <summary>
/// CalculateC06430_2 の概要の説明です。
/// </summary>
public class CalculateC06430_2 : ICalculate {

  /// <summary>
  /// 帳票名を取得する
  /// </summary>
  public string FormName {
    get {
      // The key returned here matches the prefix of every field this class writes.
      return "C06430";
    }
  }

  /// <summary>
  /// C06430コントロールがもつ計算式をここで計算しています。(計算式追加)
  /// </summary>
  public void Calculate(DataManager D, System.EventArgs eventArgs_) {
    // Any exception from a field lookup or the arithmetic reaches the catch below and is rethrown,
    // so fields assigned before the failure keep their new values.
    try {
      // When T_1_2_6 is nonzero it is copied to T_1_1_2 in both branches; only the fallback for
      // zero differs: the constant 6 when the code is 27, otherwise the value of K01000_T_3_1_2.
      if (D["X_SHINKOKUKBNkubunCD"].I == 27) {
        if (D["C06430_T_1_2_6"].C == 0) {
          D["C06430_T_1_1_2"].C = 6;
        } else {
          D["C06430_T_1_1_2"].C = D["C06430_T_1_2_6"].C;
        }
      } else {
        if (D["C06430_T_1_2_6"].C == 0) {
          D["C06430_T_1_1_2"].C = D["K01000_T_3_1_2"].C;
        } else {
          D["C06430_T_1_1_2"].C = D["C06430_T_1_2_6"].C;
        }
      }
      // T_1_1_3 has to be set here, before the next line reads it as the seed of T_2_8_12.
      D["C06430_T_1_1_3"].C = D["C06430_T_1_2_1"].C;

      // The seed is T_1_1_3 only when T_1_2_2 is nonzero, otherwise 0; the loop then adds to it.
      D["C06430_T_2_8_12"].C = (D["C06430_T_1_2_2"].C == 0 ? 0 : D["C06430_T_1_1_3"].C);
      // Adds T_2_4_1 through T_2_4_12 and T_2_8_1 through T_2_8_11; the break at i == 12 skips
      // T_2_8_12, which is the target itself and would otherwise be added to its own running
      // total.
      for (int i = 1; i <= 12; i++) {
        D["C06430_T_2_8_12"].C += D["C06430_T_2_4_" + Convert.ToString(i)].C;
        if (i == 12) {
          break;
        }
        D["C06430_T_2_8_12"].C += D["C06430_T_2_8_" + Convert.ToString(i)].C;
      }

      // Three string fields are copied unchanged from part 1 to part 3.
      D["C06430_T_3_1_1"].S = D["C06430_T_1_2_3"].S;
      D["C06430_T_3_1_2"].S = D["C06430_T_1_2_4"].S;
      D["C06430_T_3_1_3"].S = D["C06430_T_1_2_5"].S;

      // Each of these three fields becomes 4 when its paired field is nonzero and 0 otherwise.
      D["C06430_T_4_2_1"].C = (D["C06430_T_4_2_2"].C != 0 ? 4 : 0);
      D["C06430_T_4_2_5"].C = (D["C06430_T_4_2_6"].C != 0 ? 4 : 0);
      D["C06430_T_4_2_9"].C = (D["C06430_T_4_2_10"].C != 0 ? 4 : 0);

      // （１：資　本　金　等）
      if (D["X_SHINKOKUKBNkubunCD"].I == 27) {
        // The tiers test strict greater-than from the top down, so a capital of exactly
        // 1,000,000,000 fails the second test and takes the third tier, 530000; a value at or
        // below 10,000,000, including zero or a negative value, lands in the last tier.
        if (D["K01000_T_1_1_53"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_1_1"].C = 3800000;
        } else if (D["K01000_T_1_1_53"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_1_1"].C = 2290000;
        } else if (D["K01000_T_1_1_53"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_1_1"].C = 530000;
        } else if (D["K01000_T_1_1_53"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_1_1"].C = 200000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_1_1"].C = 140000;
        }
      } else {
        // Outside code 27, K01000_T_1_1_19 equal to 1 takes precedence over any capital amount and
        // gives the fixed 70000; only otherwise does CKYOTU_T_8_1_6 pick the tier.
        if (D["K01000_T_1_1_19"].C == 1) {
          D["C06430_T_5_1_1"].C = 70000;
        } else if (D["CKYOTU_T_8_1_6"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_1_1"].C = 3800000;
        } else if (D["CKYOTU_T_8_1_6"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_1_1"].C = 2290000;
        } else if (D["CKYOTU_T_8_1_6"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_1_1"].C = 530000;
        } else if (D["CKYOTU_T_8_1_6"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_1_1"].C = 200000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_1_1"].C = 140000;
        }
      }
      // The tier amount is multiplied by T_5_2_1 (T_5_2_2 on the next line) and divided by 12 in
      // decimal arithmetic, then passed to Utility.RoundDown with 2 places; for example 530000
      // with a factor of 7 gives 3710000 / 12 = 309166.666... before rounding.
      D["C06430_T_5_4_1"].C = Utility.RoundDown(D["C06430_T_5_1_1"].C * D["C06430_T_5_2_1"].C / (decimal)12, 2);
      D["C06430_T_5_4_2"].C = Utility.RoundDown(D["C06430_T_5_1_1"].C * D["C06430_T_5_2_2"].C / (decimal)12, 2);

      // （２：資　本　金　等）
      if (D["X_SHINKOKUKBNkubunCD"].I == 27) {
        if (D["K01000_T_1_1_53"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_1_2"].C = 1210000;
        } else if (D["K01000_T_1_1_53"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_1_2"].C = 950000;
        } else if (D["K01000_T_1_1_53"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_1_2"].C = 290000;
        } else if (D["K01000_T_1_1_53"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_1_2"].C = 180000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_1_2"].C = 70000;
        }
      } else {
        // As in section 1 the override gives a fixed amount; here it is 70000, the same as the
        // lowest tier.
        if (D["K01000_T_1_1_19"].C == 1) {
          D["C06430_T_5_1_2"].C = 70000;
        } else if (D["CKYOTU_T_8_1_6"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_1_2"].C = 1210000;
        } else if (D["CKYOTU_T_8_1_6"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_1_2"].C = 950000;
        } else if (D["CKYOTU_T_8_1_6"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_1_2"].C = 290000;
        } else if (D["CKYOTU_T_8_1_6"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_1_2"].C = 180000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_1_2"].C = 70000;
        }
      }
      // Rows 3 and 4 of T_5_4 use T_5_2_3 and T_5_2_4 and, like rows 1 and 2, are not multiplied
      // by any count.
      D["C06430_T_5_4_3"].C = Utility.RoundDown(D["C06430_T_5_1_2"].C * D["C06430_T_5_2_3"].C / (decimal)12, 2);
      D["C06430_T_5_4_4"].C = Utility.RoundDown(D["C06430_T_5_1_2"].C * D["C06430_T_5_2_4"].C / (decimal)12, 2);

      // （３－１：資　本　金　等）
      if (D["X_SHINKOKUKBNkubunCD"].I == 27) {
        if (D["K01000_T_1_1_53"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_1_3"].C = 3000000;
        } else if (D["K01000_T_1_1_53"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_1_3"].C = 1750000;
        } else if (D["K01000_T_1_1_53"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_1_3"].C = 400000;
        } else if (D["K01000_T_1_1_53"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_1_3"].C = 150000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_1_3"].C = 120000;
        }
      } else {
        if (D["K01000_T_1_1_19"].C == 1) {
          D["C06430_T_5_1_3"].C = 50000;
        } else if (D["CKYOTU_T_8_1_6"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_1_3"].C = 3000000;
        } else if (D["CKYOTU_T_8_1_6"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_1_3"].C = 1750000;
        } else if (D["CKYOTU_T_8_1_6"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_1_3"].C = 400000;
        } else if (D["CKYOTU_T_8_1_6"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_1_3"].C = 150000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_1_3"].C = 120000;
        }
      }
      // Unlike T_5_4_1 to T_5_4_4, this prorated amount is multiplied afterwards by T_5_3_1
      // (T_5_3_2 on the next line), so a zero count makes the result zero whatever the tier.
      D["C06430_T_5_4_5"].C = Utility.RoundDown(D["C06430_T_5_1_3"].C * D["C06430_T_5_2_5"].C / (decimal)12, 2) * D["C06430_T_5_3_1"].C;
      D["C06430_T_5_4_6"].C = Utility.RoundDown(D["C06430_T_5_1_3"].C * D["C06430_T_5_2_6"].C / (decimal)12, 2) * D["C06430_T_5_3_2"].C;

      // （３－２：資　本　金　等）
      if (D["X_SHINKOKUKBNkubunCD"].I == 27) {
        // In this table the two highest tiers both give 410000, so any capital above 1,000,000,000
        // yields the same amount.
        if (D["K01000_T_1_1_53"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_1_4"].C = 410000;
        } else if (D["K01000_T_1_1_53"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_1_4"].C = 410000;
        } else if (D["K01000_T_1_1_53"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_1_4"].C = 160000;
        } else if (D["K01000_T_1_1_53"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_1_4"].C = 130000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_1_4"].C = 50000;
        }
      } else {
        if (D["K01000_T_1_1_19"].C == 1) {
          D["C06430_T_5_1_4"].C = 50000;
        } else if (D["CKYOTU_T_8_1_6"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_1_4"].C = 410000;
        } else if (D["CKYOTU_T_8_1_6"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_1_4"].C = 410000;
        } else if (D["CKYOTU_T_8_1_6"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_1_4"].C = 160000;
        } else if (D["CKYOTU_T_8_1_6"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_1_4"].C = 130000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_1_4"].C = 50000;
        }
      }
      // Rows 7 and 8 of T_5_4 pair with the counts T_5_3_3 and T_5_3_4.
      D["C06430_T_5_4_7"].C = Utility.RoundDown(D["C06430_T_5_1_4"].C * D["C06430_T_5_2_7"].C / (decimal)12, 2) * D["C06430_T_5_3_3"].C;
      D["C06430_T_5_4_8"].C = Utility.RoundDown(D["C06430_T_5_1_4"].C * D["C06430_T_5_2_8"].C / (decimal)12, 2) * D["C06430_T_5_3_4"].C;

      // （４－１：年　　　　　　額）
      if (D["X_SHINKOKUKBNkubunCD"].I == 27) {
        if (D["K01000_T_1_1_53"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_5_1"].C = 800000;
        } else if (D["K01000_T_1_1_53"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_5_1"].C = 540000;
        } else if (D["K01000_T_1_1_53"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_5_1"].C = 130000;
        } else if (D["K01000_T_1_1_53"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_5_1"].C = 50000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_5_1"].C = 20000;
        }
      } else {
        if (D["K01000_T_1_1_19"].C == 1) {
          D["C06430_T_5_5_1"].C = 20000;
        } else if (D["CKYOTU_T_8_1_6"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_5_1"].C = 800000;
        } else if (D["CKYOTU_T_8_1_6"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_5_1"].C = 540000;
        } else if (D["CKYOTU_T_8_1_6"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_5_1"].C = 130000;
        } else if (D["CKYOTU_T_8_1_6"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_5_1"].C = 50000;
        } else {	// 資本金等額1000万円以下
          D["C06430_T_5_5_1"].C = 20000;
        }
      }
      // Section 4-1 feeds T_5_8_1 without a count multiplier; sections 4-2 and 4-3 below multiply
      // by T_5_7_1 to T_5_7_4.
      D["C06430_T_5_8_1"].C = Utility.RoundDown(D["C06430_T_5_5_1"].C * D["C06430_T_5_6_1"].C / (decimal)12, 2);

      // （４－２：年　　　　　　額）
      if (D["X_SHINKOKUKBNkubunCD"].I == 27) {
        if (D["K01000_T_1_1_53"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_5_2"].C = 3000000;
        } else if (D["K01000_T_1_1_53"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_5_2"].C = 1750000;
        } else if (D["K01000_T_1_1_53"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_5_2"].C = 400000;
        } else if (D["K01000_T_1_1_53"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_5_2"].C = 150000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_5_2"].C = 120000;
        }
      } else {
        if (D["K01000_T_1_1_19"].C == 1) {
          D["C06430_T_5_5_2"].C = 50000;
        } else if (D["CKYOTU_T_8_1_6"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_5_2"].C = 3000000;
        } else if (D["CKYOTU_T_8_1_6"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_5_2"].C = 1750000;
        } else if (D["CKYOTU_T_8_1_6"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_5_2"].C = 400000;
        } else if (D["CKYOTU_T_8_1_6"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_5_2"].C = 150000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_5_2"].C = 120000;
        }
      }
      D["C06430_T_5_8_2"].C = Utility.RoundDown(D["C06430_T_5_5_2"].C * D["C06430_T_5_6_2"].C / (decimal)12, 2) * D["C06430_T_5_7_1"].C;
      D["C06430_T_5_8_3"].C = Utility.RoundDown(D["C06430_T_5_5_2"].C * D["C06430_T_5_6_3"].C / (decimal)12, 2) * D["C06430_T_5_7_2"].C;

      // （４－３：年　　　　　　額）
      if (D["X_SHINKOKUKBNkubunCD"].I == 27) {
        if (D["K01000_T_1_1_53"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_5_3"].C = 410000;
        } else if (D["K01000_T_1_1_53"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_5_3"].C = 410000;
        } else if (D["K01000_T_1_1_53"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_5_3"].C = 160000;
        } else if (D["K01000_T_1_1_53"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_5_3"].C = 130000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_5_3"].C = 50000;
        }
      } else {
        if (D["K01000_T_1_1_19"].C == 1) {
          D["C06430_T_5_5_3"].C = 50000;
        } else if (D["CKYOTU_T_8_1_6"].C > 5000000000) {	// 資本金等額50億円
          D["C06430_T_5_5_3"].C = 410000;
        } else if (D["CKYOTU_T_8_1_6"].C > 1000000000) {	// 資本金等額10億円
          D["C06430_T_5_5_3"].C = 410000;
        } else if (D["CKYOTU_T_8_1_6"].C > 100000000) {	// 資本金等額１億円超
          D["C06430_T_5_5_3"].C = 160000;
        } else if (D["CKYOTU_T_8_1_6"].C > 10000000) {	// 資本金等額１千万円超
          D["C06430_T_5_5_3"].C = 130000;
        } else	{	// 資本金等額1000万円以下
          D["C06430_T_5_5_3"].C = 50000;
        }
      }
      D["C06430_T_5_8_4"].C = Utility.RoundDown(D["C06430_T_5_5_3"].C * D["C06430_T_5_6_4"].C / (decimal)12, 2) * D["C06430_T_5_7_3"].C;
      D["C06430_T_5_8_5"].C = Utility.RoundDown(D["C06430_T_5_5_3"].C * D["C06430_T_5_6_5"].C / (decimal)12, 2) * D["C06430_T_5_7_4"].C;
      // Reset to 0 first because the loop only adds; without it the previous run's total would be
      // carried into this one.
      D["C06430_T_5_8_6"].C = 0;
      // Sums T_5_4_1 through T_5_4_8 and T_5_8_1 through T_5_8_5; the i <= 5 guard stops before
      // T_5_8_6, the target itself.
      for (int i = 1; i <= 8; i++) {
        D["C06430_T_5_8_6"].C += D["C06430_T_5_4_" + Convert.ToString(i)].C;
        if (i <= 5) {
          D["C06430_T_5_8_6"].C += D["C06430_T_5_8_" + Convert.ToString(i)].C;
        }
      }

      // Cleared on every run so it reads 0 when the code is 27, since only the other case computes
      // it.
      D["C06430_T_5_10_1"].C = 0;
      if (D["X_SHINKOKUKBNkubunCD"].I != 27) {
        // Each term takes half of a tier amount (times 6 over 12, then RoundDown at 2 places).
        // Operator precedence makes the test (T_5_2_1 + T_5_2_2) != 0, so the half amount is added
        // once if their sum is nonzero; for example 140000 adds 70000.
        D["C06430_T_5_10_1"].C += (D["C06430_T_5_2_1"].C + D["C06430_T_5_2_2"].C != 0 ? Utility.RoundDown(D["C06430_T_5_1_1"].C * (decimal)6 / (decimal)12, 2) : 0);
        D["C06430_T_5_10_1"].C += (D["C06430_T_5_2_3"].C + D["C06430_T_5_2_4"].C != 0 ? Utility.RoundDown(D["C06430_T_5_1_2"].C * (decimal)6 / (decimal)12, 2) : 0);
        // For the counted rows the half amount is multiplied by the sum of both count fields; for
        // example a tier of 120000 halves to 60000, and counts 2 and 1 add 180000.
        D["C06430_T_5_10_1"].C += Utility.RoundDown(D["C06430_T_5_1_3"].C * (decimal)6 / (decimal)12, 2) * (D["C06430_T_5_3_1"].C + D["C06430_T_5_3_2"].C);
        D["C06430_T_5_10_1"].C += Utility.RoundDown(D["C06430_T_5_1_4"].C * (decimal)6 / (decimal)12, 2) * (D["C06430_T_5_3_3"].C + D["C06430_T_5_3_4"].C);
        // The 4-1 term is gated only on T_5_6_1, since that section has a single row.
        D["C06430_T_5_10_1"].C += (D["C06430_T_5_6_1"].C != 0 ? Utility.RoundDown(D["C06430_T_5_5_1"].C * (decimal)6 / (decimal)12, 2) : 0);
        D["C06430_T_5_10_1"].C += Utility.RoundDown(D["C06430_T_5_5_2"].C * (decimal)6 / (decimal)12, 2) * (D["C06430_T_5_7_1"].C + D["C06430_T_5_7_2"].C);
        D["C06430_T_5_10_1"].C += Utility.RoundDown(D["C06430_T_5_5_3"].C * (decimal)6 / (decimal)12, 2) * (D["C06430_T_5_7_3"].C + D["C06430_T_5_7_4"].C);
      }
    } catch (Exception E) {
      // The caught exception is rethrown to the caller of Calculate.
      throw E;
    }
  }

}
}
