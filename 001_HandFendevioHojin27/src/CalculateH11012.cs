/*
 * Recomputes form H11012 from the DataManager passed in. It first sets which fields are open for
 * entry, using the code in H11012_T_4_1_1 and the H11010_T_3_1_1 flag. It then totals the rows of
 * table H110121 into the H11012_T_2_1_* fields and derives rate and tax figures from them and from
 * K01000 and H05010 fields, ending with H11012_T_1_1_8. Fields not open for entry are overwritten
 * with defaults or zero, while Input fields keep entered values, so the attribute steps must run
 * before the value steps.
 */
namespace Hand.Fendevio.Hojin27 {
  using System;
  using System.Data;
  using System.Windows.Forms;
  using Infragistics.Win;
  using Infragistics.Win.Misc;
  using Infragistics.Win.UltraWinGrid;
  
  using Hand.Fendevio.Lambda;
  
  public class CalculateH11012: ICalculate {
    
    public string FormName {
      get {
        return "H11012";
      }
    }
    
    public void Calculate(DataManager D, System.EventArgs eventArgs_) {
      try {
        // フィールドクリア
        ClearFields(D);

        // 種別
        if (D["H11012_T_4_1_1"].C == 0) { // 普通法人以外の場合
          // A field moves from Input to Calculated only if it is currently Input, so a Disabled or
          // Calculated field keeps its attribute; for code 0 this closes entry to these three
          // fields.
          if (D["H11012_T_1_1_5"].A == FieldAttribute.Input) {
            D["H11012_T_1_1_5"].A = FieldAttribute.Calculated;
          }
          if (D["H11012_T_1_2_1"].A == FieldAttribute.Input) {
            D["H11012_T_1_2_1"].A = FieldAttribute.Calculated;
          }
          if (D["H11012_T_1_2_2"].A == FieldAttribute.Input) {
            D["H11012_T_1_2_2"].A = FieldAttribute.Calculated;
          }
          // These six fields are forced to Disabled, which makes the later steps blank or zero
          // them; code 2 below does the same.
          D["H11012_T_1_2_15"].A = FieldAttribute.Disabled;
          D["H11012_T_1_2_3"].A = FieldAttribute.Disabled;
          D["H11012_T_1_2_5"].A = FieldAttribute.Disabled;
          D["H11012_T_1_2_6"].A = FieldAttribute.Disabled;
          D["H11012_T_1_2_7"].A = FieldAttribute.Disabled;
          D["H11012_T_1_2_8"].A = FieldAttribute.Disabled;
        } else if (D["H11012_T_4_1_1"].C == 1) { // 普通法人の場合
          // Code 1 opens these eight fields for entry so entered values survive the later resets;
          // T_1_1_5 is closed because the switch further down computes it for codes 0 and 1.
          D["H11012_T_1_2_1"].A = FieldAttribute.Input;
          D["H11012_T_1_2_2"].A = FieldAttribute.Input;
          D["H11012_T_1_2_15"].A = FieldAttribute.Input;
          D["H11012_T_1_2_3"].A = FieldAttribute.Input;
          D["H11012_T_1_2_5"].A = FieldAttribute.Input;
          D["H11012_T_1_2_6"].A = FieldAttribute.Input;
          D["H11012_T_1_2_7"].A = FieldAttribute.Input;
          D["H11012_T_1_2_8"].A = FieldAttribute.Input;
          if (D["H11012_T_1_1_5"].A == FieldAttribute.Input) {
            D["H11012_T_1_1_5"].A = FieldAttribute.Calculated;
          }
        } else if (D["H11012_T_4_1_1"].C == 2) { // 大法人の場合
          // Code 2 is the only case that opens T_1_1_5 for entry; the switch below skips code 2,
          // so the entered rate is used.
          D["H11012_T_1_1_5"].A = FieldAttribute.Input;
          if (D["H11012_T_1_2_1"].A == FieldAttribute.Input) {
            D["H11012_T_1_2_1"].A = FieldAttribute.Calculated;
          }
          if (D["H11012_T_1_2_2"].A == FieldAttribute.Input) {
            D["H11012_T_1_2_2"].A = FieldAttribute.Calculated;
          }
          D["H11012_T_1_2_15"].A = FieldAttribute.Disabled;
          D["H11012_T_1_2_3"].A = FieldAttribute.Disabled;
          D["H11012_T_1_2_5"].A = FieldAttribute.Disabled;
          D["H11012_T_1_2_6"].A = FieldAttribute.Disabled;
          D["H11012_T_1_2_7"].A = FieldAttribute.Disabled;
          D["H11012_T_1_2_8"].A = FieldAttribute.Disabled;
        }

        // 特別控除
        if (D["H11010_T_3_1_1"].C == 0) { // 特定同族会社でない場合
          // When the H11010 flag is nonzero, entry is closed instead, and the T_1_1_13 step
          // further down then always leaves that field at 0.
          D["H11012_T_1_1_13"].A = FieldAttribute.Input;
        } else {
          if (D["H11012_T_1_1_13"].A == FieldAttribute.Input) {
            D["H11012_T_1_1_13"].A = FieldAttribute.Calculated;
          }
        }

        // d2 is a running sum of column C8 across rows, while d1 is recomputed on each pass from
        // the running total.
        decimal d1 = 0;
        decimal d2 = 0;
        
        // 期間別所得金額等
        for (int r = 0; r < D.T.Tables["H110121"].Rows.Count; r++) {
          // Each total below is reassigned on every pass from running sums, so after the last row
          // it reflects all rows; with no rows, T_3_2_1, T_3_2_2 and T_2_1_8 keep their earlier
          // values and T_2_1_7 stays 0 from ClearFields.
          DataRow dr = D.T.Tables["H110121"].Rows[r];
          // DataRow.BeginEdit holds the row in edit mode until EndEdit at the end of the pass,
          // around the writes to C7 and C9.
          dr.BeginEdit();
          D["H11012_T_2_1_1"].C += (decimal)dr["C2"]; // 修正申告所得金額
          D["H11012_T_2_1_2"].C += (decimal)dr["C3"]; // 欠損金等損金算入額
          D["H11012_T_2_1_3"].C += (decimal)dr["C4"]; // 修正申告事由欠損金額
          D["H11012_T_2_1_4"].C += (decimal)dr["C5"]; // 当期還付控除所得税額
          D["H11012_T_2_1_9"].C += (decimal)dr["C10"]; // 当期控除可能外国税額等
          D["H11012_T_2_1_5"].C += (decimal)dr["C6"]; // 当期控除可能所得税額等
          // Example: C2 1,000, C3 200, C4 100, C5 50, C10 0 and C6 50 give 1,000 + 200 - 100 - 50
          // - 0 - 50 = 1,000; the sum across rows goes to T_2_1_6.
          dr["C7"] = (decimal)dr["C2"] + (decimal)dr["C3"] - (decimal)dr["C4"] -(decimal)dr["C5"] - (decimal)dr["C10"] - (decimal)dr["C6"]; // 当期確定所得金額
          D["H11012_T_2_1_6"].C += (decimal)dr["C7"];

          // The ratio depends only on T_3_1_2 and T_3_1_1, so it is the same on every pass; a zero
          // T_3_1_1 gives 0 instead of dividing by zero.
          D["H11012_T_3_2_1"].C = (D["H11012_T_3_1_1"].C != 0) ? Utility.RoundDown(D["H11012_T_3_1_2"].C / D["H11012_T_3_1_1"
].C, -3) : 0; // 按分割合
          d1 = D["H11012_T_2_1_6"].C * D["H11012_T_3_2_1"].C;
          // A product above 100,000,000,000,000 is replaced by 0, so T_3_2_2 is then derived from
          // 0.
          if (d1 > 100000000000000L) d1 = 0;
          D["H11012_T_3_2_2"].C = Utility.RoundDown(d1, 0);
          
          d2 += (decimal)dr["C8"];

          // Example when T_3_1_1 is nonzero: d2 = 500 and T_3_2_2 = 270 give 270, and d2 = 0 also
          // gives 270.
          D["H11012_T_2_1_7"].C = (D["H11012_T_3_1_1"].C == 0) ?
          // 親会社でない場合
          d2 :
          // 親会社の場合
          ((d2 != 0) ? Math.Min(d2, D["H11012_T_3_2_2"].C) : D["H11012_T_3_2_2"].C); // 当期欠損控除額
          
          // C9 subtracts the row's own C8, but T_2_1_8 subtracts the possibly capped T_2_1_7, so
          // the C9 values need not add up to T_2_1_8.
          dr["C9"] = (decimal)dr["C7"] - (decimal)dr["C8"]; // 差引確定所得金額 = 当期確定所得金額 - 当期欠損控除額
          D["H11012_T_2_1_8"].C = D["H11012_T_2_1_6"].C - D["H11012_T_2_1_7"].C;
          dr.EndEdit();
        }

        // 改正所得金額
        D["H11012_T_1_1_2"].C = (D["H11012_T_4_1_1"].C == 0 || D["H11012_T_4_1_1"].C == 2) ? D["H11012_T_2_1_6"].C : 0;

        // 課税事業年度
        if (D["H11012_T_1_2_15"].A != FieldAttribute.Input) {
          // Closed fields are blanked or zeroed here and in the steps below, so values left from
          // an earlier code do not reach the figures.
          D["H11012_T_1_2_15"].S = "";
        }

        // 課税標準
        if (D["H11012_T_1_2_3"].A != FieldAttribute.Input) {
          D["H11012_T_1_2_3"].C = 0;
        }
        
        // 事業年度数
        if (D["H11012_T_1_2_1"].A != FieldAttribute.Input) {
          // A 0 here skips the division in the next branch.
          D["H11012_T_1_2_1"].C = (D["H11012_T_4_1_1"].C == 0 || D["H11012_T_4_1_1"].C == 2) ? 3 : 0;
        }
        if (D["H11012_T_1_2_1"].C != 0) {
          // T_1_2_3 was set to 0 just above unless it is open for entry, so this quotient is 0
          // unless a standard was entered.
          D["H11012_T_1_2_4"].C = Utility.RoundDown(D["H11012_T_1_2_3"].C / D["H11012_T_1_2_1"].C, 0);
        } else {
          D["H11012_T_1_2_4"].C = 0;
        }

        // 特別控除
        if (D["H11012_T_1_2_5"].A != FieldAttribute.Input) {
          D["H11012_T_1_2_5"].C = 0;
        }
        if (D["H11012_T_1_2_6"].A != FieldAttribute.Input) {
          D["H11012_T_1_2_6"].C = 0;
        }
        if (D["H11012_T_1_2_7"].A != FieldAttribute.Input) {
          D["H11012_T_1_2_7"].C = 0;
        }
        if (D["H11012_T_1_2_8"].A != FieldAttribute.Input) {
          D["H11012_T_1_2_8"].C = 0;
        }

        // 改正税額
        D["H11012_T_1_2_12"].C = D["H11012_T_1_2_5"].C + D["H11012_T_1_2_6"].C + D["H11012_T_1_2_7"].C - D["H11012_T_1_2_8"].C;

        // 事業年度月数
        if (D["H11012_T_1_2_2"].A != FieldAttribute.Input) {
          // Like T_1_2_1, this defaults by code when closed, and a 0 avoids the division below.
          D["H11012_T_1_2_2"].C = (D["H11012_T_4_1_1"].C == 0 || D["H11012_T_4_1_1"].C == 2 ) ? 36 : 0;
        }
        if (D["H11012_T_1_2_2"].C != 0) {
          // Example: T_1_2_12 = 3,600 and T_1_2_2 = 36 give 3,600 × 12 / 36 = 1,200 before
          // Utility.RoundDown.
          D["H11012_T_1_2_13"].C = Utility.RoundDown(D["H11012_T_1_2_12"].C * 12 / D["H11012_T_1_2_2"].C, 0);
        } else {
          D["H11012_T_1_2_13"].C = 0;
        }
        
        // 改正法人税率
        if (D["H11012_T_1_2_4"].C != 0) {
          // The result is copied into T_1_1_3 below and multiplied with T_1_1_2 in the tax step; a
          // 0 in T_1_2_4 gives 0.
          D["H11012_T_1_2_14"].C = Utility.NegativeToZero(Utility.RoundUp(D["H11012_T_1_2_13"].C / D["H11012_T_1_2_4"].C, -4));
        } else {
          D["H11012_T_1_2_14"].C = 0;
        }
        D["H11012_T_1_1_3"].C = D["H11012_T_1_2_14"].C;
        // T_1_1_4 takes the net total T_2_1_8 for codes 0 and 1, whereas T_1_1_2 takes the gross
        // T_2_1_6 for codes 0 and 2.
        D["H11012_T_1_1_4"].C = (D["H11012_T_4_1_1"].C == 0 || D["H11012_T_4_1_1"].C == 1) ?
        // 普通法人の場合
        D["H11012_T_2_1_8"].C :
        // 普通法人の場合以外
        0;

        // 中小計数
        // 期末時の資本金1億以下の判定、または試算表の入力あり の場合
        if ((D["H05010_T_3_5_1"].C <= 100000000) && (D["K01000_T_1_1_48"].I == 0) || (D["K01000_T_1_1_19"].C != 0)) {
          // 普通法人または協同組合等の場合
          if (D["H11012_T_4_1_1"].C == 0 || D["H11012_T_4_1_1"].C == 1) {
            // && binds tighter than || in the condition above, so a nonzero K01000_T_1_1_19 enters
            // this branch whatever H05010_T_3_5_1 holds; the code in T_4_1_2 is cast to int, and
            // unlisted codes give 0.
            switch ((int)D["H11012_T_4_1_2"].C) {
              case 0: // 中小法人等
                D["H11012_T_1_1_5"].C = 10;
                break;
              case 1: // 地方法人税課税標準法人（中小法人等を除く）
                D["H11012_T_1_1_5"].C = 8;
                break;
              case 2: // 人格のない社団法人
                D["H11012_T_1_1_5"].C = 3;
                break;
              case 3: // 公益法人等
                D["H11012_T_1_1_5"].C = 13;
                break;
              case 4: // 人格のない社団法人（公益法人等を除く）
                D["H11012_T_1_1_5"].C = 6;
                break;
              default:
                D["H11012_T_1_1_5"].C = 0;
                break;
            }
          } else if (D["H11012_T_1_1_5"].A != FieldAttribute.Input) {
            //上記以外
            D["H11012_T_1_1_5"].C = 0;
          }
        } else if (D["H11012_T_1_1_5"].A != FieldAttribute.Input) {
          //上記以外
          D["H11012_T_1_1_5"].C = 0;
        }

        // 地方法人税
        if (D["H11012_T_1_1_2"].C * D["H11012_T_1_1_3"].C >= D["H11012_T_1_1_4"].C * D["H11012_T_1_1_5"].C / 1000) {
          // The larger candidate wins; e.g. T_1_1_4 = 1,000,000 and T_1_1_5 = 10 give 10,000, used
          // while the first product is below it.
          D["H11012_T_1_1_6"].C = Utility.RoundDown(D["H11012_T_1_1_2"].C * D["H11012_T_1_1_3"].C, 0);
        } else {
          D["H11012_T_1_1_6"].C = Utility.RoundDown(D["H11012_T_1_1_4"].C * D["H11012_T_1_1_5"].C / 1000, 0);
        }

        // 調整率
        if (((D["X_JIGYONENDOFROMyy"].I == 24) && (D["X_JIGYONENDOFROMmm"].I >= 4)) ||
          ((D["X_JIGYONENDOFROMyy"].I == 25) && (D["X_JIGYONENDOFROMmm"].I < 4))) {
          // The rate drops by 25 per twelve-month window running from month 4 of one
          // X_JIGYONENDOFROMyy value to month 3 of the next, and is 0 outside the three windows.
          D["H11012_T_1_1_9"].C = 75; // 改正地方法人税の改正率
        } else if (((D["X_JIGYONENDOFROMyy"].I == 25) && (D["X_JIGYONENDOFROMmm"].I >= 4)) ||
          ((D["X_JIGYONENDOFROMyy"].I == 26) && (D["X_JIGYONENDOFROMmm"].I < 4))) {
          D["H11012_T_1_1_9"].C = 50;
        } else if (((D["X_JIGYONENDOFROMyy"].I == 26) && (D["X_JIGYONENDOFROMmm"].I >= 4)) ||
          ((D["X_JIGYONENDOFROMyy"].I == 27) && (D["X_JIGYONENDOFROMmm"].I < 4))) {
          D["H11012_T_1_1_9"].C = 25;
        } else {
          D["H11012_T_1_1_9"].C = 0;
        }
        if (D["H11012_T_1_1_9"].C == 25) {
          // T_1_1_10 counts the 25-point steps held in T_1_1_9.
          D["H11012_T_1_1_10"].C = 1;
        } else if (D["H11012_T_1_1_9"].C == 50) {
          D["H11012_T_1_1_10"].C = 2;
        } else if (D["H11012_T_1_1_9"].C == 75) {
          D["H11012_T_1_1_10"].C = 3;
        } else {
          D["H11012_T_1_1_10"].C = 0;
        }

        // 中小企業向け特別控除後の地方法人税額
        if ((D["K01000_T_1_1_19"].C == 0 && D["H05010_T_3_5_1"].C > 100000000) ||
        (D["K01000_T_1_1_21"].C == 1 || D["K01000_T_1_1_48"].C == 1)) {
          if (D["H11010_T_3_1_1"].C == 0) {
            // Example: T_1_1_6 = 10,000 at rate 75 gives 7,500 before rounding down.
            D["H11012_T_1_1_13"].C = Utility.RoundDown(D["H11012_T_1_1_6"].C * D["H11012_T_1_1_9"].C / 100, 0);
          } else {
            D["H11012_T_1_1_13"].C = 0;
          }
        } else if (D["H11012_T_1_1_13"].A != FieldAttribute.Input) {
          // Outside that condition an amount survives only while open for entry, which the earlier
          // step allows only when H11010_T_3_1_1 is 0.
          D["H11012_T_1_1_13"].C = 0;
        }

        // 特別控除税額
        if ((D["K01000_T_1_1_19"].C == 1 || D["K01000_T_1_1_19"].C == 2)) {
          // Example: T_1_1_6 = 10,000 gives 11,200 before rounding down.
          D["H11012_T_1_1_7"].C = Utility.RoundDown(D["H11012_T_1_1_6"].C * 112 / 100, 0);
        } else {
          D["H11012_T_1_1_7"].C = 0;
        }

        // 基礎控除税額
        if ((D["K01000_T_1_1_19"].C == 1 || D["K01000_T_1_1_19"].C == 2)) {
          // T_1_1_1 is read but never set in this method; what is subtracted follows the same
          // conditions as the T_1_1_13 step.
          D["H11012_T_1_1_8"].C = Utility.NegativeToZero(D["H11012_T_1_1_1"].C - D["H11012_T_1_1_7"].C);
        } else {
          if ((D["K01000_T_1_1_19"].C == 0 && D["H05010_T_3_5_1"].C > 100000000) ||
          (D["K01000_T_1_1_21"].C == 1 || D["K01000_T_1_1_48"].C == 1)) {
            if (D["H11010_T_3_1_1"].C == 0) {
              D["H11012_T_1_1_8"].C = Utility.NegativeToZero(D["H11012_T_1_1_1"].C - D["H11012_T_1_1_13"].C);
            } else {
              D["H11012_T_1_1_8"].C = Utility.NegativeToZero(D["H11012_T_1_1_1"].C - D["H11012_T_1_1_6"].C);
            }
          } else {
            // In this branch, T_1_1_13 can be nonzero only if it was open for entry.
            if (D["H11012_T_1_1_13"].C != 0) {
              D["H11012_T_1_1_8"].C = Utility.NegativeToZero(D["H11012_T_1_1_1"].C - D["H11012_T_1_1_13"].C);
            } else {
              D["H11012_T_1_1_8"].C = Utility.NegativeToZero(D["H11012_T_1_1_1"].C - D["H11012_T_1_1_6"].C);
            }
          }
        }
      } catch (Exception E) {
        throw E;
      }
    }

    /// <summary>
    /// 編集内容を保持するフィールドをクリアします
    /// </summary>
    /// <param name="D_"></param>
    private void ClearFields(DataManager D_) {
      // Zeroes the accumulators that the row loop adds to with +=, so the totals start fresh;
      // T_2_1_8 is absent because the loop assigns it outright.
      D_["H11012_T_2_1_1"].C = 0;
      D_["H11012_T_2_1_2"].C = 0;
      D_["H11012_T_2_1_3"].C = 0;
      D_["H11012_T_2_1_4"].C = 0;
      D_["H11012_T_2_1_5"].C = 0;
      D_["H11012_T_2_1_6"].C = 0;
      D_["H11012_T_2_1_7"].C = 0;
      D_["H11012_T_2_1_9"].C = 0;
    }
  }
}
