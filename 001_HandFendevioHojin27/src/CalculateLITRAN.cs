/*
 * Fills LITRAN cells in the shared DataManager and sets which of them may be edited, driven by the
 * integer in X_SHINKOKUKBNkubunCD. Calculate sets entry attributes on a few cells according to
 * whether that code is 1. It then passes the same DataManager to YoteiProc when the code is 27 and
 * to NotYoteiProc otherwise. Both routines copy or combine amounts held under other prefixes
 * (H18000, LFUKEN, LSICHO, H01010, H01020, HUKKO1, K01000), so those must be current before the
 * call. Both end with row-16 totals. In LITRAN_T_2_a_b keys, a acts as a column (1 to 6) and b as
 * a row.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27 {
  /// <summary>
  /// Holds no fields; every call reads and writes only through the DataManager it is given, so the
  /// result depends solely on what those fields contain at that moment.
  /// </summary>
  public class CalculateLITRAN : ICalculate {
    /// <summary>
    /// Returns "LITRAN", the same prefix carried by every key this class writes.
    /// </summary>
    public string FormName {
      get {
        return "LITRAN";
      }
    }

    /// <summary>
    /// Works in two steps whose order matters: attributes are settled first, then the chosen
    /// routine writes values. eventArgs_ is not read.
    /// </summary>
    public void Calculate( DataManager D, EventArgs eventArgs_ ) {
      try {
        // Code 1 blocks entry on cells 2_4_1, 2_4_19, 2_4_18 and 2_6_15 and protects five column-6
        // cells. Values for those cells are still written afterwards, because code 1 goes to
        // NotYoteiProc.
        if( D[ "X_SHINKOKUKBNkubunCD" ].I == 1 ) {
          D[ "LITRAN_T_2_4_1" ].A = FieldAttribute.NotEntry;
          D[ "LITRAN_T_2_4_19" ].A = FieldAttribute.NotEntry;
          D[ "LITRAN_T_2_4_18" ].A = FieldAttribute.NotEntry;
          D[ "LITRAN_T_2_6_15" ].A = FieldAttribute.NotEntry;
          // Each Protect is applied only to a cell currently marked Content, so a cell already
          // NotEntry or Protect keeps its attribute.
          if( D[ "LITRAN_T_2_6_4" ].A == FieldAttribute.Content ) D[ "LITRAN_T_2_6_4" ].A = FieldAttribute.Protect;
          if( D[ "LITRAN_T_2_6_5" ].A == FieldAttribute.Content ) D[ "LITRAN_T_2_6_5" ].A = FieldAttribute.Protect;
          if( D[ "LITRAN_T_2_6_6" ].A == FieldAttribute.Content ) D[ "LITRAN_T_2_6_6" ].A = FieldAttribute.Protect;
          if( D[ "LITRAN_T_2_6_9" ].A == FieldAttribute.Content ) D[ "LITRAN_T_2_6_9" ].A = FieldAttribute.Protect;
          if( D[ "LITRAN_T_2_6_13" ].A == FieldAttribute.Content ) D[ "LITRAN_T_2_6_13" ].A = FieldAttribute.Protect;
        }
        else {
          // Any other code sets these eight cells back to Content unconditionally, which reverses
          // what an earlier call with code 1 applied to them.
          D[ "LITRAN_T_2_4_1" ].A = FieldAttribute.Content;
          D[ "LITRAN_T_2_4_19" ].A = FieldAttribute.Content;
          D[ "LITRAN_T_2_4_18" ].A = FieldAttribute.Content;
          D[ "LITRAN_T_2_6_15" ].A = FieldAttribute.Content;
          D[ "LITRAN_T_2_6_4" ].A = FieldAttribute.Content;
          D[ "LITRAN_T_2_6_5" ].A = FieldAttribute.Content;
          D[ "LITRAN_T_2_6_6" ].A = FieldAttribute.Content;
          D[ "LITRAN_T_2_6_9" ].A = FieldAttribute.Content;
        }
        // Code 27 takes YoteiProc; every other code, including 1, takes NotYoteiProc.
        if( D[ "X_SHINKOKUKBNkubunCD" ].I == 27 ) YoteiProc( D );
        else NotYoteiProc( D );
      }
      catch( Exception e ) {
        // The catch adds no handling. The exception reaches the caller, and fields written before
        // the failure keep their new values.
        throw e;
      }
    }

    /// <summary>中間納付税額通知書 予定</summary>
    private void YoteiProc( DataManager D ) {
      // Writes the code-27 variant: labels first, then a grid in which columns 1 to 3 take source
      // amounts and columns 4 to 6 receive only zeros.
      D[ "LITRAN_T_1_1_1" ].S = "既納付額";
      // Rows 1 and 19 below take column 1 from H18000 item 5 and column 2 from item 6, and column
      // 3 is their difference. With 1,000,000 and 400,000, column 3 holds 600,000. Row 18 is zero
      // throughout.
      D[ "LITRAN_T_1_1_2" ].S = "申告納付額";

      // ----------------------------------
      // 項目情報の作成
      // ----------------------------------

      // 第1面
      // ----------------------------------
      // 法人税額適用税率ごと（法人税額基準額）（イからヘまでの計）
      // 合計_基準法人税額                 
      D[ "LITRAN_T_2_1_1" ].C = D[ "H18000_T_1_1_5" ].C;
      // 合計_既納付の法人税の額
      D[ "LITRAN_T_2_2_1" ].C = D[ "H18000_T_1_1_6" ].C;
      // 合計_差引法人税額
      D[ "LITRAN_T_2_3_1" ].C = D[ "LITRAN_T_2_1_1" ].C - D[ "LITRAN_T_2_2_1" ].C;
      // 合計_控除しきれない金額
      D[ "LITRAN_T_2_4_1" ].C = 0;
      // 合計_差引所得に対する法人税額
      D[ "LITRAN_T_2_5_1" ].C = 0;
      // 合計_既に納付の確定した法人税額
      D[ "LITRAN_T_2_6_1" ].C = 0;

      // 特定同族会社の特別税率適用分
      // 合計_基準法人税額                 
      D[ "LITRAN_T_2_1_19" ].C = D[ "H18000_T_1_2_5" ].C;
      // 合計_既納付の法人税の額
      D[ "LITRAN_T_2_2_19" ].C = D[ "H18000_T_1_2_6" ].C;
      // 合計_差引法人税額
      D[ "LITRAN_T_2_3_19" ].C = D[ "LITRAN_T_2_1_19" ].C - D[ "LITRAN_T_2_2_19" ].C;
      // 合計_控除しきれない金額
      D[ "LITRAN_T_2_4_19" ].C = 0;
      // 合計_差引所得に対する法人税額
      D[ "LITRAN_T_2_5_19" ].C = 0;
      // 合計_既に納付の確定した法人税額
      D[ "LITRAN_T_2_6_18" ].C = 0;

      // 留保金額等に対する特別税率適用分
      // 合計_基準法人税額                 
      D[ "LITRAN_T_2_1_18" ].C = 0;
      // 合計_既納付の法人税の額
      D[ "LITRAN_T_2_2_18" ].C = 0;
      // 合計_差引法人税額
      D[ "LITRAN_T_2_3_18" ].C = 0;
      // 合計_控除しきれない金額
      D[ "LITRAN_T_2_4_18" ].C = 0;
      // 合計_差引所得に対する法人税額
      D[ "LITRAN_T_2_5_18" ].C = 0;

      // ----------------------------------
      // 法人税額の特別控除額の明細書
      D[ "LITRAN_T_2_1_2" ].C = 0;
      // Row 2 is zero in all six columns on this path; NotYoteiProc fills it from H01010, H01020
      // and HUKKO1.
      D[ "LITRAN_T_2_2_2" ].C = 0;
      D[ "LITRAN_T_2_3_2" ].C = 0;
      D[ "LITRAN_T_2_4_2" ].C = 0;
      D[ "LITRAN_T_2_5_2" ].C = 0;
      D[ "LITRAN_T_2_6_2" ].C = 0;

      // 所得税額の控除不足額
      D[ "LITRAN_T_2_1_3" ].C = D[ "LFUKEN_T_2_3_4" ].C;
      // From row 3 to row 9, LITRAN column n copies LFUKEN column n+2 (3 to 5), and columns 4 to 6
      // are zero. The LFUKEN row read differs from the LITRAN row; for example, LITRAN row 3 reads
      // LFUKEN row 4.
      D[ "LITRAN_T_2_2_3" ].C = D[ "LFUKEN_T_2_4_4" ].C;
      D[ "LITRAN_T_2_3_3" ].C = D[ "LFUKEN_T_2_5_4" ].C;
      D[ "LITRAN_T_2_4_3" ].C = 0;
      D[ "LITRAN_T_2_5_3" ].C = 0;
      D[ "LITRAN_T_2_6_3" ].C = 0;

      // 外国税額の控除不足額
      D[ "LITRAN_T_2_1_4" ].C = D[ "LFUKEN_T_2_3_1" ].C;
      D[ "LITRAN_T_2_2_4" ].C = D[ "LFUKEN_T_2_4_1" ].C;
      D[ "LITRAN_T_2_3_4" ].C = D[ "LFUKEN_T_2_5_1" ].C;
      D[ "LITRAN_T_2_4_4" ].C = 0;
      D[ "LITRAN_T_2_5_4" ].C = 0;
      D[ "LITRAN_T_2_6_4" ].C = 0;

      D[ "LITRAN_T_2_1_5" ].C = D[ "LFUKEN_T_2_3_2" ].C;
      D[ "LITRAN_T_2_2_5" ].C = D[ "LFUKEN_T_2_4_2" ].C;
      D[ "LITRAN_T_2_3_5" ].C = D[ "LFUKEN_T_2_5_2" ].C;
      D[ "LITRAN_T_2_4_5" ].C = 0;
      D[ "LITRAN_T_2_5_5" ].C = 0;
      D[ "LITRAN_T_2_6_5" ].C = 0;

      D[ "LITRAN_T_2_1_6" ].C = D[ "LFUKEN_T_2_3_3" ].C;
      D[ "LITRAN_T_2_2_6" ].C = D[ "LFUKEN_T_2_4_3" ].C;
      D[ "LITRAN_T_2_3_6" ].C = D[ "LFUKEN_T_2_5_3" ].C;
      D[ "LITRAN_T_2_4_6" ].C = 0;
      D[ "LITRAN_T_2_5_6" ].C = 0;
      D[ "LITRAN_T_2_6_6" ].C = 0;

      // 仮装経理の
      D[ "LITRAN_T_2_1_17" ].C = D[ "LFUKEN_T_2_3_10" ].C;
      // Row 17 reads LFUKEN row 10 for columns 1 and 2 but row 11 for column 3; NotYoteiProc uses
      // the same three sources.
      D[ "LITRAN_T_2_2_17" ].C = D[ "LFUKEN_T_2_4_10" ].C;
      D[ "LITRAN_T_2_3_17" ].C = D[ "LFUKEN_T_2_5_11" ].C;
      D[ "LITRAN_T_2_4_17" ].C = 0;
      D[ "LITRAN_T_2_5_17" ].C = 0;
      D[ "LITRAN_T_2_6_17" ].C = 0;

      D[ "LITRAN_T_2_1_7" ].C = D[ "LFUKEN_T_2_3_8" ].C;
      D[ "LITRAN_T_2_2_7" ].C = D[ "LFUKEN_T_2_4_8" ].C;
      D[ "LITRAN_T_2_3_7" ].C = D[ "LFUKEN_T_2_5_8" ].C;
      D[ "LITRAN_T_2_4_7" ].C = 0;
      D[ "LITRAN_T_2_5_7" ].C = 0;
      D[ "LITRAN_T_2_6_7" ].C = 0;

      D[ "LITRAN_T_2_1_8" ].C = D[ "LFUKEN_T_2_3_5" ].C;
      D[ "LITRAN_T_2_2_8" ].C = D[ "LFUKEN_T_2_4_5" ].C;
      D[ "LITRAN_T_2_3_8" ].C = D[ "LFUKEN_T_2_5_5" ].C;
      D[ "LITRAN_T_2_4_8" ].C = 0;
      D[ "LITRAN_T_2_5_8" ].C = 0;
      D[ "LITRAN_T_2_6_8" ].C = 0;

      D[ "LITRAN_T_2_1_9" ].C = D[ "LFUKEN_T_2_3_6" ].C;
      D[ "LITRAN_T_2_2_9" ].C = D[ "LFUKEN_T_2_4_6" ].C;
      D[ "LITRAN_T_2_3_9" ].C = D[ "LFUKEN_T_2_5_6" ].C;
      D[ "LITRAN_T_2_4_9" ].C = 0;
      D[ "LITRAN_T_2_5_9" ].C = 0;
      D[ "LITRAN_T_2_6_9" ].C = 0;

      // Row 10 is zero here, while NotYoteiProc copies it from LFUKEN row 7.
      D[ "LITRAN_T_2_1_10" ].C = 0;
      D[ "LITRAN_T_2_2_10" ].C = 0;
      D[ "LITRAN_T_2_3_10" ].C = 0;
      D[ "LITRAN_T_2_4_10" ].C = 0;
      D[ "LITRAN_T_2_5_10" ].C = 0;
      D[ "LITRAN_T_2_6_10" ].C = 0;

      D[ "LITRAN_T_2_1_11" ].C = D[ "LSICHO_T_2_3_3" ].C;
      D[ "LITRAN_T_2_2_11" ].C = D[ "LSICHO_T_2_4_3" ].C;
      // Column 3 of row 11 adds two LSICHO items, 3 and 4, where columns 1 and 2 read item 3
      // alone.
      D[ "LITRAN_T_2_3_11" ].C = D[ "LSICHO_T_2_5_3" ].C + D[ "LSICHO_T_2_5_4" ].C;
      D[ "LITRAN_T_2_4_11" ].C = 0;
      D[ "LITRAN_T_2_5_11" ].C = 0;
      D[ "LITRAN_T_2_6_11" ].C = 0;

      D[ "LITRAN_T_2_1_12" ].C = D[ "LSICHO_T_2_3_1" ].C;
      D[ "LITRAN_T_2_2_12" ].C = D[ "LSICHO_T_2_4_1" ].C;
      D[ "LITRAN_T_2_3_12" ].C = D[ "LSICHO_T_2_5_1" ].C;
      D[ "LITRAN_T_2_4_12" ].C = 0;
      D[ "LITRAN_T_2_5_12" ].C = 0;
      D[ "LITRAN_T_2_6_12" ].C = 0;

      D[ "LITRAN_T_2_1_13" ].C = D[ "LSICHO_T_2_3_2" ].C;
      D[ "LITRAN_T_2_2_13" ].C = D[ "LSICHO_T_2_4_2" ].C;
      D[ "LITRAN_T_2_3_13" ].C = D[ "LSICHO_T_2_5_2" ].C;
      D[ "LITRAN_T_2_4_13" ].C = 0;
      D[ "LITRAN_T_2_5_13" ].C = 0;
      D[ "LITRAN_T_2_6_13" ].C = 0;

      // Row 14 is zero in every column for code 27, whatever was entered there.
      D[ "LITRAN_T_2_1_14" ].C = 0;
      D[ "LITRAN_T_2_2_14" ].C = 0;
      D[ "LITRAN_T_2_3_14" ].C = 0;
      D[ "LITRAN_T_2_4_14" ].C = 0;
      D[ "LITRAN_T_2_5_14" ].C = 0;
      D[ "LITRAN_T_2_6_14" ].C = 0;

      // Columns 1 and 2 of row 15 are never written in this class, so column 3 is derived from
      // whatever they already hold.
      D[ "LITRAN_T_2_3_15" ].C = D[ "LITRAN_T_2_1_15" ].C - D[ "LITRAN_T_2_2_15" ].C;
      // Only a positive difference passes through Utility.RoundDown with 2; a zero or negative
      // difference is stored unchanged.
      D[ "LITRAN_T_2_3_15" ].C = ( D[ "LITRAN_T_2_3_15" ].C > 0 ) ? Utility.RoundDown( D[ "LITRAN_T_2_3_15" ].C, 2 ) : D[ "LITRAN_T_2_3_15" ].C;
      D[ "LITRAN_T_2_4_15" ].C = 0;
      D[ "LITRAN_T_2_5_15" ].C = 0;
      D[ "LITRAN_T_2_6_15" ].C = 0;

      // 計
      // ----------------------------------
      D[ "LITRAN_T_2_1_16" ].C = D[ "LITRAN_T_2_1_1" ].C + D[ "LITRAN_T_2_1_19" ].C + D[ "LITRAN_T_2_1_18" ].C +
                                   D[ "LITRAN_T_2_1_2" ].C + D[ "LITRAN_T_2_1_3" ].C + D[ "LITRAN_T_2_1_7" ].C +
                                   D[ "LITRAN_T_2_1_11" ].C + D[ "LITRAN_T_2_1_14" ].C + D[ "LITRAN_T_2_1_15" ].C;
      // Each column total adds the same nine rows as column 1 above: 1, 19, 18, 2, 3, 7, 11, 14
      // and 15. Rows 4 to 6, 8 to 10, 12, 13 and 17 are not added.
      D[ "LITRAN_T_2_2_16" ].C = D[ "LITRAN_T_2_2_1" ].C + D[ "LITRAN_T_2_2_19" ].C + D[ "LITRAN_T_2_2_18" ].C +
                                   D[ "LITRAN_T_2_2_2" ].C + D[ "LITRAN_T_2_2_3" ].C + D[ "LITRAN_T_2_2_7" ].C +
                                   D[ "LITRAN_T_2_2_11" ].C + D[ "LITRAN_T_2_2_14" ].C + D[ "LITRAN_T_2_2_15" ].C;
      D[ "LITRAN_T_2_3_16" ].C = D[ "LITRAN_T_2_3_1" ].C + D[ "LITRAN_T_2_3_19" ].C + D[ "LITRAN_T_2_3_18" ].C +
                                   D[ "LITRAN_T_2_3_2" ].C + D[ "LITRAN_T_2_3_3" ].C + D[ "LITRAN_T_2_3_7" ].C +
                                   D[ "LITRAN_T_2_3_11" ].C + D[ "LITRAN_T_2_3_14" ].C + D[ "LITRAN_T_2_3_15" ].C;
      // Columns 4 to 6 hold only zeros on this path, so their totals are set to zero directly.
      D[ "LITRAN_T_2_4_16" ].C = 0;
      D[ "LITRAN_T_2_5_16" ].C = 0;
      D[ "LITRAN_T_2_6_16" ].C = 0;
    }

    /// <summary>中間納付税額通知書</summary>
    private void NotYoteiProc( DataManager D ) {
      // Writes the variant for every code except 27. Three K01000 flags pick the source for many
      // cells: item 19 equal to 0, item 42 equal to 1, or item 43 equal to 1. If any holds,
      // amounts come from H01010; otherwise they come from H01020 or are zero.
      bool 当初申告 = D[ "K01000_T_1_1_19" ].C == 0;
      bool 更正の請求 = D[ "K01000_T_1_1_42" ].C == 1;
      bool 修正申告 = D[ "K01000_T_1_1_43" ].C == 1;
      // is修正 switches most formulas between two sets, while is確定 alone enables 2_6_1, 2_6_18,
      // 2_5_2 and 2_5_14.
      var kubun = LambdaMainProperty.ShinkokuKubun( D[ "X_SHINKOKUKBNkubunCD" ].I );
      bool is確定 = kubun == ShinkokuKubunCD.確定申告;
      bool is修正 = kubun == ShinkokuKubunCD.修正申告;

      // Row 2_1_14 is enterable only for an extension-approval filing. Otherwise it is set
      // to 0 further down.
      D[ "LITRAN_T_2_1_14" ].A = ( kubun == ShinkokuKubunCD.期限延長の承認申請 ) ? FieldAttribute.Content : FieldAttribute.NotEntry;

      // T1
      D[ "LITRAN_T_1_1_1" ].S = !is修正 ? "予定中間納付額" : "既確定納付額";
      // Both header texts depend only on is修正.
      D[ "LITRAN_T_1_1_2" ].S = !is修正 ? "申告納付額" : "修正申告納付額";

      // T2
      // ----------------------------------
      // 法人税額
      // ----------------------------------
      if( !is修正 ) {
        // Column 2 of row 1 for a non-修正 filing is H01010 item 1_1_15 when any flag holds, and 0
        // otherwise.
        if( 当初申告 || 更正の請求 || 修正申告 )
          D[ "LITRAN_T_2_2_1" ].C = D[ "H01010_T_1_1_15" ].C;    // 法人税額
        else
          D[ "LITRAN_T_2_2_1" ].C = 0;
      }
      else {
        // For 修正, both branches combine items. For example, H01010 values of 500,000 + 20,000 −
        // 5,000 − 3,000 give 512,000.
        if( 当初申告 || 更正の請求 || 修正申告 )
          D[ "LITRAN_T_2_2_1" ].C = D[ "H01010_T_1_1_15" ].C + D[ "H01010_T_1_2_10" ].C - D[ "H01010_T_1_2_12" ].C - D[ "H01010_T_1_2_11" ].C;
        else
          D[ "LITRAN_T_2_2_1" ].C = D[ "H01020_T_1_2_8" ].C - D[ "H01020_T_1_2_10" ].C - D[ "H01020_T_1_2_9" ].C;
      }
      // ----------------------------------
      // 特別税額
      // ----------------------------------
      if( D[ "K01000_T_2_1_12" ].I == 1 ) {
        // Row 19 is filled only when K01000_T_2_1_12 is 1, and the same choice of source as row 1
        // then applies.
        if( !is修正 ) {
          if( 当初申告 || 更正の請求 || 修正申告 )
            D[ "LITRAN_T_2_2_19" ].C = D[ "H01010_T_8_1_10" ].C;    // 特別税額
          else
            D[ "LITRAN_T_2_2_19" ].C = 0;
        }
        else {
          if( 当初申告 || 更正の請求 || 修正申告 )
            D[ "LITRAN_T_2_2_19" ].C = D[ "H01010_T_8_1_10" ].C + D[ "H01010_T_10_1_4" ].C - D[ "H01010_T_10_1_5" ].C - D[ "H01010_T_10_1_6" ].C;
          else
            D[ "LITRAN_T_2_2_19" ].C = D[ "H01020_T_9_1_2" ].C - D[ "H01020_T_9_1_3" ].C;
        }
      }
      else {
        // Any other value of K01000_T_2_1_12 zeros column 2 of row 19; column 3 is zeroed the same
        // way further down.
        D[ "LITRAN_T_2_2_19" ].C = 0;
      }
      // ----------------------------------
      // 留保金額
      // ----------------------------------
      D[ "LITRAN_T_2_2_18" ].C = !is修正 ? 0 : D[ "HUKKO1_T_1_2_3" ].C - D[ "HUKKO1_T_1_2_4" ].C;

      // ----------------------------------
      // 法人税額
      // ----------------------------------
      if( !is修正 ) {
        // Column 3 of row 1 subtracts three H01010 items from 1_1_16, or one H01020 item from
        // 1_1_17, so it can come out negative.
        if( 当初申告 || 更正の請求 || 修正申告 )
          D[ "LITRAN_T_2_3_1" ].C = D[ "H01010_T_1_1_16" ].C - D[ "H01010_T_1_2_2" ].C - D[ "H01010_T_1_2_3" ].C - D[ "H01010_T_1_2_4" ].C;    // 法人税額
        else
          D[ "LITRAN_T_2_3_1" ].C = D[ "H01020_T_1_1_17" ].C - D[ "H01020_T_1_2_2" ].C;
      }
      else {
        if( 当初申告 || 更正の請求 || 修正申告 )
          D[ "LITRAN_T_2_3_1" ].C = D[ "H01010_T_1_2_14" ].C + D[ "H01010_T_1_2_13" ].C;
        else
          D[ "LITRAN_T_2_3_1" ].C = D[ "H01020_T_1_2_12" ].C + D[ "H01020_T_1_2_11" ].C;
      }
      // ----------------------------------
      // 特別税額
      // ----------------------------------
      if( D[ "K01000_T_2_1_12" ].I == 1 ) {
        if( !is修正 ) {
          if( 当初申告 || 更正の請求 || 修正申告 )
            D[ "LITRAN_T_2_3_19" ].C = D[ "H01010_T_8_1_11" ].C - D[ "H01010_T_8_2_1" ].C - D[ "H01010_T_8_2_2" ].C;  // 特別税額
          else
            D[ "LITRAN_T_2_3_19" ].C = D[ "H01020_T_7_1_5" ].C - D[ "H01020_T_7_2_1" ].C - D[ "H01020_T_7_2_2" ].C;
        }
        else {
          if( 当初申告 || 更正の請求 || 修正申告 )
            D[ "LITRAN_T_2_3_19" ].C = D[ "H01010_T_10_1_7" ].C;
          else
            D[ "LITRAN_T_2_3_19" ].C = D[ "H01020_T_9_1_4" ].C;
        }
      }
      else {
        D[ "LITRAN_T_2_3_19" ].C = 0;
      }
      // ----------------------------------
      // 留保金額
      // ----------------------------------
      D[ "LITRAN_T_2_3_18" ].C = !is修正 ? D[ "HUKKO1_T_1_1_4" ].C : D[ "HUKKO1_T_1_2_5" ].C;

      // ----------------------------------
      // 小計
      // ----------------------------------
      D[ "LITRAN_T_2_1_1" ].C = D[ "LITRAN_T_2_2_1" ].C + D[ "LITRAN_T_2_3_1" ].C;
      // Column 1 of rows 1, 19 and 18 is the sum of columns 2 and 3, so it has to follow their
      // assignments. For example, 300,000 and 500,000 give 800,000.
      D[ "LITRAN_T_2_1_19" ].C = D[ "LITRAN_T_2_2_19" ].C + D[ "LITRAN_T_2_3_19" ].C;
      D[ "LITRAN_T_2_1_18" ].C = D[ "LITRAN_T_2_2_18" ].C + D[ "LITRAN_T_2_3_18" ].C;

      // ----------------------------------
      // 法人税額
      // ----------------------------------
      D[ "LITRAN_T_2_4_1" ].C = 0;
      // ----------------------------------
      // 特別税額
      // ----------------------------------
      D[ "LITRAN_T_2_4_19" ].C = 0;

      // ----------------------------------
      // 法人税額
      // ----------------------------------
      D[ "LITRAN_T_2_5_1" ].C = !is修正 ? D[ "LITRAN_T_2_3_1" ].C - D[ "LITRAN_T_2_4_1" ].C : 0;
      // ----------------------------------
      // 特別税額
      // ----------------------------------
      D[ "LITRAN_T_2_5_19" ].C = !is修正 ? D[ "LITRAN_T_2_3_19" ].C - D[ "LITRAN_T_2_4_19" ].C : 0;

      // ----------------------------------
      // 留保金額
      // ----------------------------------
      D[ "LITRAN_T_2_4_18" ].C = 0;
      // Column 4 of rows 1, 19 and 18 is forced to 0, so column 5 equals column 3 for a non-修正
      // filing and is 0 for 修正.
      D[ "LITRAN_T_2_5_18" ].C = !is修正 ? D[ "LITRAN_T_2_3_18" ].C - D[ "LITRAN_T_2_4_18" ].C : 0;

      // 2_6_1 is built through three temporaries in sequence: a clipped difference, its quotient
      // by K01000_T_3_1_1, then six times that quotient.
      decimal temp試験研究税額控除額 = 0;
      decimal temp地方拠点強化促進税額控除額 = 0;
      decimal temp給与等支給増加税額控除額 = 0;
      // Defaults to 0, so any case that skips the block below, including every non-確定 filing,
      // leaves 0.
      D[ "LITRAN_T_2_6_1" ].C = 0;
      if( is確定 ) {
        if( 当初申告 ) {
          // Subtracts H01010 items 5, 7 and 10 from item 14 and passes the result through
          // Utility.NegativeToZero.
          temp試験研究税額控除額 =
                    Utility.NegativeToZero( D[ "H01010_T_1_1_14" ].C -
                    (D[ "H01010_T_1_1_5" ].C + D[ "H01010_T_1_1_7" ].C + D[ "H01010_T_1_1_10" ].C) );
          // A zero K01000_T_3_1_1 yields 0 instead of dividing by zero.
          temp地方拠点強化促進税額控除額 = D[ "K01000_T_3_1_1" ].C != 0 ? Utility.RoundDown( temp試験研究税額控除額 / D[ "K01000_T_3_1_1" ].C, 0 ) : 0;
          temp給与等支給増加税額控除額 = Utility.RoundDown( Utility.RoundDown( temp地方拠点強化促進税額控除額, 0 ) * 6, 2 );
          // The product is kept only above 100,000; exactly 100,000 or less stores 0. For example,
          // 2,400,000 over a divisor of 12 is 200,000, and times 6 is 1,200,000, which is kept
          // (ignoring any change made by the RoundDown calls).
          D[ "LITRAN_T_2_6_1" ].C = temp給与等支給増加税額控除額 <= 100000 ? 0 : temp給与等支給増加税額控除額;
        }
        else {
          // A 確定 filing that is not an initial one (K01000_T_1_1_19 not 0) also stores 0.
          D[ "LITRAN_T_2_6_1" ].C = 0;
        }
      }

      // 2_6_18 needs a 確定 initial filing with K01000_T_2_1_15 equal to 1; every other case stores
      // 0.
      if( is確定 && 当初申告 == true && D[ "K01000_T_2_1_15" ].I == 1 ) {
        // Requires a strictly positive divisor, whereas 2_6_1 above only excludes zero.
        if( D[ "K01000_T_3_1_1" ].C > 0 ) {
          // The test compares the unclipped 2_6_1 quantity with 100,000, but the stored value is
          // H01010_T_8_1_9 divided by K01000_T_3_1_1, rounded, times 6. With items 14, 10, 7 and 5
          // at 2,400,000, 0, 0 and 0 and a divisor of 12, the test gives 1,200,000, so the 8_1_9
          // result is stored.
          D[ "LITRAN_T_2_6_18" ].C = Utility.RoundDown( Utility.RoundDown( ( D[ "H01010_T_1_1_14" ].C - D[ "H01010_T_1_1_10" ].C
                                         - D[ "H01010_T_1_1_7" ].C - D[ "H01010_T_1_1_5" ].C ) / D[ "K01000_T_3_1_1" ].C, 0 ) * 6, 2 ) > 100000
            ? Utility.RoundDown( Utility.RoundDown( D[ "H01010_T_8_1_9" ].C / D[ "K01000_T_3_1_1" ].C, 0 ) * 6, 2 )
            : 0;
        }
        else {
          D[ "LITRAN_T_2_6_18" ].C = 0;
        }
      }
      else {
        D[ "LITRAN_T_2_6_18" ].C = 0;
      }

      // ----------------------------------
      // 法人税額
      // ----------------------------------
      D[ "LITRAN_T_2_2_2" ].C = !is修正 ?
                                  ( 当初申告 || 更正の請求 || 修正申告 ) ?
                                     D[ "H01010_T_4_1_3" ].C + D[ "H01010_T_8_1_7" ].C + D[ "HUKKO1_T_2_3_1" ].C + D[ "HUKKO1_T_2_3_2" ].C :
                                     D[ "H01020_T_3_1_4" ].C + D[ "H01020_T_7_1_3" ].C + D[ "HUKKO1_T_2_3_1" ].C + D[ "HUKKO1_T_2_3_2" ].C :
                                  0;
      // ----------------------------------
      // 特別税額
      // ----------------------------------
      D[ "LITRAN_T_2_3_2" ].C = !is修正 ?
                                  ( 当初申告 || 更正の請求 || 修正申告 ) ?
                                     ( D[ "H01010_T_1_2_1" ].C + D[ "HUKKO1_T_1_1_5" ].C ) * -1 :
                                     ( D[ "H01020_T_3_1_6" ].C + D[ "HUKKO1_T_1_1_5" ].C ) * -1 :
                                  0;
      // For a non-修正 filing, row 2 column 2 adds four items and column 3 negates a sum, so column
      // 1, their sum, must follow them: 50,000 and −20,000 give 30,000. For 修正, columns 2 and 3
      // are 0 and column 1 takes the four-item sum directly.
      D[ "LITRAN_T_2_1_2" ].C = !is修正 ?
                                  D[ "LITRAN_T_2_2_2" ].C + D[ "LITRAN_T_2_3_2" ].C :
                                  ( 当初申告 || 更正の請求 || 修正申告 ) ?
                                    D[ "H01010_T_4_1_3" ].C + D[ "H01010_T_8_1_7" ].C + D[ "HUKKO1_T_2_3_1" ].C + D[ "HUKKO1_T_2_3_2" ].C :
                                    D[ "H01020_T_3_1_4" ].C + D[ "H01020_T_7_1_3" ].C + D[ "HUKKO1_T_2_3_1" ].C + D[ "HUKKO1_T_2_3_2" ].C;
      D[ "LITRAN_T_2_4_2" ].C = 0;
      // Column 5 of row 2 is filled only for 確定 filings; columns 4 and 6 stay 0.
      D[ "LITRAN_T_2_5_2" ].C = is確定 ? D[ "LITRAN_T_2_3_2" ].C : 0;
      D[ "LITRAN_T_2_6_2" ].C = 0;

      // ----------------------------------
      // 所得税額の控除不足額
      // ----------------------------------
      D[ "LITRAN_T_2_1_3" ].C = D[ "LFUKEN_T_2_3_4" ].C;
      // In these LFUKEN and LSICHO copies, each LITRAN column n reads source column n+2, so
      // columns 4 to 6 now carry amounts, unlike the code-27 path.
      D[ "LITRAN_T_2_2_3" ].C = D[ "LFUKEN_T_2_4_4" ].C;
      D[ "LITRAN_T_2_3_3" ].C = D[ "LFUKEN_T_2_5_4" ].C;
      D[ "LITRAN_T_2_4_3" ].C = D[ "LFUKEN_T_2_6_4" ].C;
      D[ "LITRAN_T_2_5_3" ].C = D[ "LFUKEN_T_2_7_4" ].C;
      D[ "LITRAN_T_2_6_3" ].C = D[ "LFUKEN_T_2_8_4" ].C;
      // ----------------------------------
      // 外国税額の控除不足額
      // ----------------------------------
      D[ "LITRAN_T_2_1_4" ].C = D[ "LFUKEN_T_2_3_1" ].C;
      D[ "LITRAN_T_2_2_4" ].C = D[ "LFUKEN_T_2_4_1" ].C;
      D[ "LITRAN_T_2_3_4" ].C = D[ "LFUKEN_T_2_5_1" ].C;
      D[ "LITRAN_T_2_4_4" ].C = D[ "LFUKEN_T_2_6_1" ].C;
      D[ "LITRAN_T_2_5_4" ].C = D[ "LFUKEN_T_2_7_1" ].C;
      // Column-6 cells such as 2_6_4 are written even when Calculate has made them Protect for
      // code 1.
      D[ "LITRAN_T_2_6_4" ].C = D[ "LFUKEN_T_2_8_1" ].C;
      // ----------------------------------
      D[ "LITRAN_T_2_1_5" ].C = D[ "LFUKEN_T_2_3_2" ].C;
      D[ "LITRAN_T_2_2_5" ].C = D[ "LFUKEN_T_2_4_2" ].C;
      D[ "LITRAN_T_2_3_5" ].C = D[ "LFUKEN_T_2_5_2" ].C;
      D[ "LITRAN_T_2_4_5" ].C = D[ "LFUKEN_T_2_6_2" ].C;
      D[ "LITRAN_T_2_5_5" ].C = D[ "LFUKEN_T_2_7_2" ].C;
      D[ "LITRAN_T_2_6_5" ].C = D[ "LFUKEN_T_2_8_2" ].C;
      // ----------------------------------
      D[ "LITRAN_T_2_1_6" ].C = D[ "LFUKEN_T_2_3_3" ].C;
      D[ "LITRAN_T_2_2_6" ].C = D[ "LFUKEN_T_2_4_3" ].C;
      D[ "LITRAN_T_2_3_6" ].C = D[ "LFUKEN_T_2_5_3" ].C;
      D[ "LITRAN_T_2_4_6" ].C = D[ "LFUKEN_T_2_6_3" ].C;
      D[ "LITRAN_T_2_5_6" ].C = D[ "LFUKEN_T_2_7_3" ].C;
      D[ "LITRAN_T_2_6_6" ].C = D[ "LFUKEN_T_2_8_3" ].C;
      // ----------------------------------
      // 仮装経理の
      // ----------------------------------
      D[ "LITRAN_T_2_1_17" ].C = D[ "LFUKEN_T_2_3_10" ].C;
      // The source row varies by column: 10, 10, 11, 9, 11 and 9 for columns 1 to 6.
      D[ "LITRAN_T_2_2_17" ].C = D[ "LFUKEN_T_2_4_10" ].C;
      D[ "LITRAN_T_2_3_17" ].C = D[ "LFUKEN_T_2_5_11" ].C;
      D[ "LITRAN_T_2_4_17" ].C = D[ "LFUKEN_T_2_6_9" ].C;
      D[ "LITRAN_T_2_5_17" ].C = D[ "LFUKEN_T_2_7_11" ].C;
      D[ "LITRAN_T_2_6_17" ].C = D[ "LFUKEN_T_2_8_9" ].C;
      // ----------------------------------
      D[ "LITRAN_T_2_1_7" ].C = D[ "LFUKEN_T_2_3_8" ].C;
      // Row 7 reads LFUKEN row 8 in columns 1, 2, 3 and 5, and row 7 in columns 4 and 6.
      D[ "LITRAN_T_2_2_7" ].C = D[ "LFUKEN_T_2_4_8" ].C;
      D[ "LITRAN_T_2_3_7" ].C = D[ "LFUKEN_T_2_5_8" ].C;
      D[ "LITRAN_T_2_4_7" ].C = D[ "LFUKEN_T_2_6_7" ].C;
      D[ "LITRAN_T_2_5_7" ].C = D[ "LFUKEN_T_2_7_8" ].C;
      D[ "LITRAN_T_2_6_7" ].C = D[ "LFUKEN_T_2_8_7" ].C;
      // ----------------------------------
      D[ "LITRAN_T_2_1_8" ].C = D[ "LFUKEN_T_2_3_5" ].C;
      D[ "LITRAN_T_2_2_8" ].C = D[ "LFUKEN_T_2_4_5" ].C;
      D[ "LITRAN_T_2_3_8" ].C = D[ "LFUKEN_T_2_5_5" ].C;
      D[ "LITRAN_T_2_4_8" ].C = D[ "LFUKEN_T_2_6_5" ].C;
      D[ "LITRAN_T_2_5_8" ].C = D[ "LFUKEN_T_2_7_5" ].C;
      D[ "LITRAN_T_2_6_8" ].C = D[ "LFUKEN_T_2_8_5" ].C;
      // ----------------------------------
      D[ "LITRAN_T_2_1_9" ].C = D[ "LFUKEN_T_2_3_6" ].C;
      D[ "LITRAN_T_2_2_9" ].C = D[ "LFUKEN_T_2_4_6" ].C;
      D[ "LITRAN_T_2_3_9" ].C = D[ "LFUKEN_T_2_5_6" ].C;
      D[ "LITRAN_T_2_4_9" ].C = D[ "LFUKEN_T_2_6_6" ].C;
      D[ "LITRAN_T_2_5_9" ].C = D[ "LFUKEN_T_2_7_6" ].C;
      D[ "LITRAN_T_2_6_9" ].C = D[ "LFUKEN_T_2_8_6" ].C;
      // ----------------------------------
      D[ "LITRAN_T_2_1_10" ].C = D[ "LFUKEN_T_2_3_7" ].C;
      D[ "LITRAN_T_2_2_10" ].C = D[ "LFUKEN_T_2_4_7" ].C;
      D[ "LITRAN_T_2_3_10" ].C = D[ "LFUKEN_T_2_5_7" ].C;
      // Row 10 keeps columns 4 and 6 at zero and copies the others.
      D[ "LITRAN_T_2_4_10" ].C = 0;
      D[ "LITRAN_T_2_5_10" ].C = D[ "LFUKEN_T_2_7_7" ].C;
      D[ "LITRAN_T_2_6_10" ].C = 0;
      // ----------------------------------
      D[ "LITRAN_T_2_1_11" ].C = D[ "LSICHO_T_2_3_3" ].C;
      D[ "LITRAN_T_2_2_11" ].C = D[ "LSICHO_T_2_4_3" ].C;
      // Columns 3 and 5 of row 11 add two LSICHO items, 3 and 4; the other columns read item 3
      // alone.
      D[ "LITRAN_T_2_3_11" ].C = D[ "LSICHO_T_2_5_3" ].C + D[ "LSICHO_T_2_5_4" ].C;
      D[ "LITRAN_T_2_4_11" ].C = D[ "LSICHO_T_2_6_3" ].C;
      D[ "LITRAN_T_2_5_11" ].C = D[ "LSICHO_T_2_7_3" ].C + D[ "LSICHO_T_2_7_4" ].C;
      D[ "LITRAN_T_2_6_11" ].C = D[ "LSICHO_T_2_8_3" ].C;
      // ----------------------------------
      D[ "LITRAN_T_2_1_12" ].C = D[ "LSICHO_T_2_3_1" ].C;
      D[ "LITRAN_T_2_2_12" ].C = D[ "LSICHO_T_2_4_1" ].C;
      D[ "LITRAN_T_2_3_12" ].C = D[ "LSICHO_T_2_5_1" ].C;
      D[ "LITRAN_T_2_4_12" ].C = D[ "LSICHO_T_2_6_1" ].C;
      D[ "LITRAN_T_2_5_12" ].C = D[ "LSICHO_T_2_7_1" ].C;
      D[ "LITRAN_T_2_6_12" ].C = D[ "LSICHO_T_2_8_1" ].C;
      // ----------------------------------
      D[ "LITRAN_T_2_1_13" ].C = D[ "LSICHO_T_2_3_2" ].C;
      D[ "LITRAN_T_2_2_13" ].C = D[ "LSICHO_T_2_4_2" ].C;
      D[ "LITRAN_T_2_3_13" ].C = D[ "LSICHO_T_2_5_2" ].C;
      D[ "LITRAN_T_2_4_13" ].C = D[ "LSICHO_T_2_6_2" ].C;
      D[ "LITRAN_T_2_5_13" ].C = D[ "LSICHO_T_2_7_2" ].C;
      D[ "LITRAN_T_2_6_13" ].C = D[ "LSICHO_T_2_8_2" ].C;
      // ----------------------------------
      if( kubun != ShinkokuKubunCD.期限延長の承認申請 ) D[ "LITRAN_T_2_1_14" ].C = 0;
      // Column 2 of row 14 is always 0 here.
      D[ "LITRAN_T_2_2_14" ].C = 0;
      // Column 2 is 0, so 2_3_14, and through it 2_5_14, follows the column-1 amount, which is
      // entered only for an extension-approval filing.
      D[ "LITRAN_T_2_3_14" ].C = D[ "LITRAN_T_2_1_14" ].C - D[ "LITRAN_T_2_2_14" ].C;
      D[ "LITRAN_T_2_4_14" ].C = 0;
      // Column 5 of row 14 is filled only for 確定 filings.
      D[ "LITRAN_T_2_5_14" ].C = is確定 ? D[ "LITRAN_T_2_3_14" ].C : 0;
      D[ "LITRAN_T_2_6_14" ].C = 0;

      // Row 15 columns 1 and 2 are not written by this class. Column 3 is their plain difference,
      // without the positive-only RoundDown used for code 27.
      D[ "LITRAN_T_2_3_15" ].C = D[ "LITRAN_T_2_1_15" ].C - D[ "LITRAN_T_2_2_15" ].C;
      D[ "LITRAN_T_2_4_15" ].C = 0;
      // Column 5 of row 15 mirrors column 3 except for 修正 filings.
      D[ "LITRAN_T_2_5_15" ].C = !is修正 ? D[ "LITRAN_T_2_3_15" ].C : 0;
      D[ "LITRAN_T_2_6_15" ].C = 0;

      // ----------------------------------
      // 計
      // ----------------------------------
      D[ "LITRAN_T_2_1_16" ].C = D[ "LITRAN_T_2_1_1" ].C + D[ "LITRAN_T_2_1_19" ].C + D[ "LITRAN_T_2_1_18" ].C +
                                  D[ "LITRAN_T_2_1_2" ].C + D[ "LITRAN_T_2_1_3" ].C + D[ "LITRAN_T_2_1_7" ].C +
                                  D[ "LITRAN_T_2_1_11" ].C + D[ "LITRAN_T_2_1_14" ].C + D[ "LITRAN_T_2_1_15" ].C;
      // Totals must come last, after every summed cell is written; each adds rows 1, 19, 18, 2, 3,
      // 7, 11, 14 and 15 of its column.
      D[ "LITRAN_T_2_2_16" ].C = D[ "LITRAN_T_2_2_1" ].C + D[ "LITRAN_T_2_2_19" ].C + D[ "LITRAN_T_2_2_18" ].C +
                                  D[ "LITRAN_T_2_2_2" ].C + D[ "LITRAN_T_2_2_3" ].C + D[ "LITRAN_T_2_2_7" ].C +
                                  D[ "LITRAN_T_2_2_11" ].C + D[ "LITRAN_T_2_2_14" ].C + D[ "LITRAN_T_2_2_15" ].C;
      D[ "LITRAN_T_2_3_16" ].C = D[ "LITRAN_T_2_3_1" ].C + D[ "LITRAN_T_2_3_19" ].C + D[ "LITRAN_T_2_3_18" ].C +
                                  D[ "LITRAN_T_2_3_2" ].C + D[ "LITRAN_T_2_3_3" ].C + D[ "LITRAN_T_2_3_7" ].C +
                                  D[ "LITRAN_T_2_3_11" ].C + D[ "LITRAN_T_2_3_14" ].C + D[ "LITRAN_T_2_3_15" ].C;
      // Every term in column 4 is forced to 0 above except rows 3, 7 and 11, so only those can
      // make this total nonzero.
      D[ "LITRAN_T_2_4_16" ].C = D[ "LITRAN_T_2_4_1" ].C + D[ "LITRAN_T_2_4_19" ].C + D[ "LITRAN_T_2_4_18" ].C +
                                  D[ "LITRAN_T_2_4_2" ].C + D[ "LITRAN_T_2_4_3" ].C + D[ "LITRAN_T_2_4_7" ].C +
                                  D[ "LITRAN_T_2_4_11" ].C + D[ "LITRAN_T_2_4_14" ].C + D[ "LITRAN_T_2_4_15" ].C;
      D[ "LITRAN_T_2_5_16" ].C = D[ "LITRAN_T_2_5_1" ].C + D[ "LITRAN_T_2_5_19" ].C + D[ "LITRAN_T_2_5_18" ].C +
                                  D[ "LITRAN_T_2_5_2" ].C + D[ "LITRAN_T_2_5_3" ].C + D[ "LITRAN_T_2_5_7" ].C +
                                  D[ "LITRAN_T_2_5_11" ].C + D[ "LITRAN_T_2_5_14" ].C + D[ "LITRAN_T_2_5_15" ].C;
      // Column 6 adds eight terms with no row-19 cell, and its rows 1 and 18 come from the 2_6_1
      // and 2_6_18 computations above.
      D[ "LITRAN_T_2_6_16" ].C = D[ "LITRAN_T_2_6_1" ].C + D[ "LITRAN_T_2_6_18" ].C + D[ "LITRAN_T_2_6_2" ].C +
                         D[ "LITRAN_T_2_6_3" ].C + D[ "LITRAN_T_2_6_7" ].C + D[ "LITRAN_T_2_6_11" ].C +
                         D[ "LITRAN_T_2_6_14" ].C + D[ "LITRAN_T_2_6_15" ].C;
    }
  }
}
