/*
 * Computes the C06440 form from the detail tables H060101 and H060102 in D.T, then fills the
 * summary grid and two status fields. After ClearFields resets the totals and flag, each table's
 * rows flagged 1 get per-row amounts, are counted when they hold any value, and add into six
 * shared totals keyed by the category text "公" or "投". Those totals become grid rows 2 and 3, and
 * row 5 sums rows 1 to 4 per column.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27 {

/// <summary>
/// CalculateC06440 の概要の説明です。
/// </summary>
public class CalculateC06440 : ICalculate {

  /// <summary>
  /// 帳票名を取得する
  /// </summary>
  public string FormName {
    get {
      return "C06440";
    }
  }


  /// <summary>
  /// C06440コントロールがもつ計算式をここで計算しています。(計算式追加)
  /// </summary>
  public void Calculate(DataManager D, System.EventArgs eventArgs_) {
    try {
      // Must run first: the overflow flag T_5_1_1 is only ever set to "1" below, so without this
      // reset a flag from an earlier run would remain.
      ClearFields(D);

      decimal kokouhojokeikoukyou_sonota = 0;
      decimal kokouhojokeikoukyou_kensetsuhoujin = 0;
      decimal kokouhojokeikoukyou = 0;
      decimal kitoehojokeikoukyou_sonota = 0;
      decimal kitoehojokeikoukyou_kensetsuhoujin = 0;
      decimal kitoehojokeikoukyou = 0;

      // 行数
      int gyousuu = 0;
      // Every row is bracketed by BeginEdit and EndEdit, but only rows with C9 equal to 1 are
      // computed, counted or summed; the casts expect byte, decimal, int and string values, and
      // any other type or DBNull throws InvalidCastException, which propagates to the caller.
      for (int i = 0; i < D.T.Tables["H060101"].Rows.Count; i++) {
        DataRow R = D.T.Tables["H060101"].Rows[i];
        R.BeginEdit();

        if ((byte)R["C9"] == 1) {
          // C17 is C13 times C16 passed to Utility.RoundDown with 0 places; it is set before the
          // count test, which reads it.
          R["C17"] = Utility.RoundDown((decimal)R["C13"] * (decimal)R["C16"], 0);

          // 行数
          if (!R["C10"].Equals("")
            || !R["C11"].Equals("")
            || (decimal)R["C12"] != 0
            || (decimal)R["C13"] != 0
            || (int)R["C14"] != 0
            || (int)R["C15"] != 0
            || (decimal)R["C16"] != 0
            || (decimal)R["C17"] != 0
          ) {
            gyousuu++;
          }

          // 合計行
          kokouhojokeikoukyou_sonota += ((string)R["C10"] == "公" || (string)R["C10"] == "公(H28.1.1前)" ? (decimal)R["C12"] : 0);
          // A row whose C10 is neither category, with or without the "(H28.1.1前)" suffix, adds to
          // no total.
          kokouhojokeikoukyou_kensetsuhoujin += ((string)R["C10"] == "公" || (string)R["C10"] == "公(H28.1.1前)" ? (decimal)R["C13"] : 0);
          kokouhojokeikoukyou += ((string)R["C10"] == "公" || (string)R["C10"] == "公(H28.1.1前)" ? (decimal)R["C17"] : 0);
          kitoehojokeikoukyou_sonota += ((string)R["C10"] == "投" || (string)R["C10"] == "投(H28.1.1前)" ? (decimal)R["C12"] : 0);
          kitoehojokeikoukyou_kensetsuhoujin += ((string)R["C10"] == "投" || (string)R["C10"] == "投(H28.1.1前)" ? (decimal)R["C13"] : 0);
          kitoehojokeikoukyou += ((string)R["C10"] == "投" || (string)R["C10"] == "投(H28.1.1前)" ? (decimal)R["C17"] : 0);
        }
        R.EndEdit();
      }
      // 行数が６行を超えた場合
      if (gyousuu > 6) {
        // The count restarts for the second table, so more than 6 non-empty flagged rows in either
        // table sets the flag.
        D["C06440_T_5_1_1"].S = "1";
      }

      gyousuu = 0;
      for (int i = 0; i < D.T.Tables["H060102"].Rows.Count; i++) {
        DataRow R = D.T.Tables["H060102"].Rows[i];
        R.BeginEdit();
        if ((byte)R["C11"] == 1) {
          // C18 is the sum of C19, C20 and C21, and C27 is C18 times C26 through RoundDown at 0
          // places; C18 must be set first because C27 and the split below read it.
          R["C18"] = (decimal)R["C19"] + (decimal)R["C20"] + (decimal)R["C21"];
          R["C27"] = Utility.RoundDown((decimal)R["C18"] * (decimal)R["C26"], 0);
          // 行数
          if (!R["C12"].Equals("")
            || !R["C13"].Equals("")
            || !R["C14"].Equals("")
            || !R["C15"].Equals("")
            || !R["C16"].Equals("")
            || (decimal)R["C17"] != 0
            || (decimal)R["C18"] != 0
            || (decimal)R["C19"] != 0
            || (decimal)R["C20"] != 0
            || (decimal)R["C21"] != 0
            || (decimal)R["C22"] != 0
            || (decimal)R["C23"] != 0
            || (int)R["C24"] != 0
            || (decimal)R["C25"] != 0
            || (decimal)R["C26"] != 0
            || (decimal)R["C27"] != 0
            || (decimal)R["C28"] != 0
            || (decimal)R["C29"] != 0
            || (decimal)R["C30"] != 0
          ) {
            gyousuu++;
          }

          // 内訳額を計算する
          decimal naiwakemiyazaki = (decimal)R["C18"] != 0 ? Utility.Round((decimal)R["C27"] * (decimal)R["C19"] / (decimal)R["C18"], 0) : 0;
          decimal naiwakekagoshima = (decimal)R["C18"] != 0 ? Utility.Round((decimal)R["C27"] * (decimal)R["C20"] / (decimal)R["C18"], 0) : 0;
          decimal naiwakekumamoto = (decimal)R["C18"] != 0 ? Utility.Round((decimal)R["C27"] * (decimal)R["C21"] / (decimal)R["C18"], 0) : 0;
          // The three rounded shares of C27 are corrected so they sum exactly to C27: the largest
          // input column, with C19 winning ties, takes the remainder. For example, with C27 = 100
          // and inputs 1, 1, 1 each share is 33, and C28 becomes 100 − 33 − 33 = 34. When C18 is 0
          // every share is 0, so there is no division.
          if (naiwakemiyazaki + naiwakekagoshima + naiwakekumamoto != 0) {
            if ((decimal)R["C19"] >= (decimal)R["C20"] && (decimal)R["C19"] >= (decimal)R["C21"]) {
              naiwakemiyazaki = (decimal)R["C27"] - naiwakekagoshima - naiwakekumamoto;
            } else if ((decimal)R["C20"] > (decimal)R["C19"] && (decimal)R["C20"] >= (decimal)R["C21"]) {
              naiwakekagoshima = (decimal)R["C27"] - naiwakemiyazaki - naiwakekumamoto;
            } else {
              naiwakekumamoto = (decimal)R["C27"] - naiwakemiyazaki - naiwakekagoshima;
            }
          } else {
            naiwakemiyazaki = 0;
            naiwakekagoshima = 0;
            naiwakekumamoto = 0;
          }
          R["C28"] = naiwakemiyazaki;
          R["C29"] = naiwakekagoshima;
          R["C30"] = naiwakekumamoto;

          // 集計
          kokouhojokeikoukyou_sonota += ((string)R["C12"] == "公" || (string)R["C12"] == "公(H28.1.1前)" ? (decimal)R["C17"] : 0);
          // For this table the totals take C17, C18 and C27, not the C12, C13 and C17 used for
          // H060101.
          kokouhojokeikoukyou_kensetsuhoujin += ((string)R["C12"] == "公" || (string)R["C12"] == "公(H28.1.1前)" ? (decimal)R["C18"] : 0);
          kokouhojokeikoukyou += ((string)R["C12"] == "公" || (string)R["C12"] == "公(H28.1.1前)" ? (decimal)R["C27"] : 0);
          kitoehojokeikoukyou_sonota += ((string)R["C12"] == "投" || (string)R["C12"] == "投(H28.1.1前)" ? (decimal)R["C17"] : 0);
          kitoehojokeikoukyou_kensetsuhoujin += ((string)R["C12"] == "投" || (string)R["C12"] == "投(H28.1.1前)" ? (decimal)R["C18"] : 0);
          kitoehojokeikoukyou += ((string)R["C12"] == "投" || (string)R["C12"] == "投(H28.1.1前)" ? (decimal)R["C27"] : 0);
        }

        R.EndEdit();
      }

      // 行数が６行を超えた場合
      if (gyousuu > 6) {
        D["C06440_T_5_1_1"].S = "1";
      }


      // Row 1 takes column 1 from H06010_T_1_1_1 and copies column 2 into column 3; row 4 does the
      // same with H06010_T_1_1_6.
      D["C06440_T_1_1_1"].C = D["H06010_T_1_1_1"].C;
      D["C06440_T_1_3_1"].C = D["C06440_T_1_2_1"].C;
      D["C06440_T_1_1_2"].C = kokouhojokeikoukyou_sonota;
      D["C06440_T_1_2_2"].C = kokouhojokeikoukyou_kensetsuhoujin;
      D["C06440_T_1_3_2"].C = kokouhojokeikoukyou;
      D["C06440_T_1_1_3"].C = kitoehojokeikoukyou_sonota;
      D["C06440_T_1_2_3"].C = kitoehojokeikoukyou_kensetsuhoujin;
      D["C06440_T_1_3_3"].C = kitoehojokeikoukyou;
      D["C06440_T_1_1_4"].C = D["H06010_T_1_1_6"].C;
      D["C06440_T_1_3_4"].C = D["C06440_T_1_2_4"].C;
      D["C06440_T_1_1_5"].C = D["C06440_T_1_1_1"].C + D["C06440_T_1_1_2"].C + D["C06440_T_1_1_3"].C + D["C06440_T_1_1_4"].C;
      D["C06440_T_1_2_5"].C = D["C06440_T_1_2_1"].C + D["C06440_T_1_2_2"].C + D["C06440_T_1_2_3"].C + D["C06440_T_1_2_4"].C;
      D["C06440_T_1_3_5"].C = D["C06440_T_1_3_1"].C + D["C06440_T_1_3_2"].C + D["C06440_T_1_3_3"].C + D["C06440_T_1_3_4"].C;
      // T_5_1_2 is 0 when the column-3 grand total is 0; otherwise it is 1 if H04000_T_2_1_3 is
      // nonzero, else 2.
      if (D["C06440_T_1_3_5"].C == 0) {
        D["C06440_T_5_1_2"].C = 0;
      } else if (D["H04000_T_2_1_3"].C != 0) {
        D["C06440_T_5_1_2"].C = 1;
      } else {
        D["C06440_T_5_1_2"].C = 2;
      }

    } catch (Exception E) {
      throw E;
    }

  }

  /// <summary>
  /// Zeros the three row-5 totals and empties the overflow flag; the row-5 totals are overwritten
  /// later anyway, but the flag is only ever set, never cleared, inside Calculate.
  /// </summary>
  private void ClearFields(DataManager D_) {
    D_["C06440_T_1_1_5"].C = 0;
    D_["C06440_T_1_2_5"].C = 0;
    D_["C06440_T_1_3_5"].C = 0;
    D_["C06440_T_5_1_1"].S = "";
  }
}
}
