/*
 * Rebuilds the per-prefecture subtotal table C060001 from the office table CJIGYO1. Calculate
 * first resets the aggregate columns of every existing subtotal row, greying fields when the
 * declaration kind is 3, then gathers prefecture codes in first-appearance order. For each code
 * from 1 to 48 that has offices, it reuses or creates one subtotal row, sums the offices' amounts,
 * folds their dates into it and writes the sort key, code and label. Codes 48 and 49 share one
 * Tokyo row. Rows left with an office count of zero are then deleted, and IsSyotokuwariTyoka
 * separately reports whether any row has C150 = 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// C06000【控除税額計算】
    /// </summary>
    public class PrefectureSubtotalCalculator : ICalculate
    {
        #region プロパティ
        /// <summary>
        /// 計算を行うフォーム名
        /// </summary>
        public string FormName
        {
            get { return "C06000"; }
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// 計算
        /// </summary>
        /// <param name="D">DataManager</param>
        public void Calculate( DataManager D, EventArgs eventArgs_ )
        {
            try
            {
                // True when the declaration kind is 2 or 27; in that case the end-of-period date
                // comes from K01000_T_1_1_8 to _10 instead of the X_JIGYONENDOTO fields.
                bool seicyoSyotokuWariKaZeIsUse = D[ "X_SHINKOKUKBNkubunCD" ].I == 2 || D[ "X_SHINKOKUKBNkubunCD" ].I == 27 ? true : false;

                // Start of the business year; it replaces an office date that is invalid or fails
                // the period checks in the office loop, so it must be read before that loop.
                int ziIAyy = D[ "X_JIGYONENDOFROMyy" ].I;
                int ziIAmm = D[ "X_JIGYONENDOFROMmm" ].I;
                int ziIAdd = D[ "X_JIGYONENDOFROMdd" ].I;
                int ziITyy = seicyoSyotokuWariKaZeIsUse ? D[ "K01000_T_1_1_8" ].I : D[ "X_JIGYONENDOTOyy" ].I;
                int ziITmm = seicyoSyotokuWariKaZeIsUse ? D[ "K01000_T_1_1_9" ].I : D[ "X_JIGYONENDOTOmm" ].I;
                int ziITdd = seicyoSyotokuWariKaZeIsUse ? D[ "K01000_T_1_1_10" ].I : D[ "X_JIGYONENDOTOdd" ].I;

                // 行数取得
                int sgyo = D.T.Tables[ "C060001" ].Rows.Count;
                int i;

                // 初期化
                for ( i = 0; i < sgyo; i++ )
                {
                    // Each existing row is zeroed before the rebuild so that totals from a
                    // previous run do not accumulate, and so that rows no prefecture claims this
                    // run keep C4 = 0 and are deleted at the end.
                    DataRow dr = D.T.Tables[ "C060001" ].Rows[ i ];

                    dr.BeginEdit();

                    // 共通フィールド↓
                    dr[ "C3" ] = 0;       // 都道府県順
                    dr[ "C4" ] = 0;       // 事業所数
                    // C6 is the flag the office loop checks before touching dates; starting it at
                    // 0 lets the first office of the row be processed.
                    dr[ "C6" ] = 0;       // リセット（１回目）
                    dr[ "C7" ] = 0;       // リセット（2回目以降）
                    dr[ "C8" ] = 0;       // 免除税額無し(2回目以降)
                    dr[ "C11" ] = 0;      // 物件税
                    dr[ "C12" ] = 0;      // 内国法人課税所得金額
                    dr[ "C13" ] = 0;      // 退職年金等積立金
                    dr[ "C14" ] = 0;      // 売上金額
                    dr[ "C15" ] = 0;      // 申告年
                    dr[ "C16" ] = 0;      // 申告月
                    dr[ "C17" ] = 0;      // 申告日
                    dr[ "C18" ] = 0;      // 決算年
                    dr[ "C19" ] = 0;      // 決算月
                    dr[ "C20" ] = 0;      // 決算日

                    // 備考
                    dr[ "C5" ] = "";

                    // 特定一般用の場合はグレーにする
                    if ( D[ "X_SHINKOKUKBNkubunCD" ].C == 3 )
                    {
                        //グレー対象：/共通1
                        dr[ "A_C34" ] = FieldAttribute.ReadOnly;
                        dr[ "A_C41" ] = FieldAttribute.ReadOnly;
                        dr[ "A_C109" ] = FieldAttribute.ReadOnly;
                        dr[ "A_C110" ] = FieldAttribute.ReadOnly;
                        dr[ "A_C111" ] = FieldAttribute.ReadOnly;
                        dr[ "A_C165" ] = FieldAttribute.ReadOnly;
                        //グレー対象：/共通２
                        dr[ "A_C127" ] = FieldAttribute.Disabled;
                        dr[ "A_C128" ] = FieldAttribute.Disabled;
                        dr[ "A_C130" ] = FieldAttribute.Disabled;
                        dr[ "A_C131" ] = FieldAttribute.Disabled;
                        dr[ "A_C133" ] = FieldAttribute.Disabled;
                        dr[ "A_C134" ] = FieldAttribute.Disabled;
                        dr[ "A_C136" ] = FieldAttribute.Disabled;
                        dr[ "A_C137" ] = FieldAttribute.Disabled;
                        dr[ "A_C139" ] = FieldAttribute.Disabled;
                        dr[ "A_C140" ] = FieldAttribute.Disabled;
                        dr[ "A_C148" ] = FieldAttribute.Disabled;
                        dr[ "A_C170" ] = FieldAttribute.Disabled;
                        dr[ "A_C171" ] = FieldAttribute.Disabled;
                    }

                    dr.EndEdit();
                }

                // Offices with a blank prefecture code are left out; VIEWIDX order decides which
                // prefecture counts as first seen.
                DataRow[] drsJ = D.T.Tables[ "CJIGYO1" ].Select( "C3 <> ''", "VIEWIDX" );

                // Distinct prefecture codes in first-appearance order; a code's position plus one
                // becomes its subtotal row's order value.
                List<string> listKen = new List<string>();
                // 事業所の有る都道府県を取得
                for ( int i2 = 0; i2 < drsJ.Length; i2++ )
                {
                    bool hit = false;
                    string kenCD;
                    foreach ( string ken in listKen )
                    {
                        // Only the office's code is normalised to 48 for the comparison, while the
                        // raw code is what gets added below; e.g. offices coded 5, 5, 49 leave the
                        // list as 5 and 49.
                        kenCD = drsJ[ i2 ][ "C3" ].ToString();
                        // 東京特別区は"48"に統一
                        if ( kenCD == "48" || kenCD == "49" ) kenCD = "48";

                        if ( ken == kenCD )
                        {
                            hit = true;
                            break;
                        }
                    }
                    if ( !hit ) listKen.Add( drsJ[ i2 ][ "C3" ].ToString() );
                }

                DataRow[] drsC;
                int j;
                // Codes are visited from 1 to 48 only; the pass for 48 also gathers code 49, so no
                // separate pass handles 49.
                for ( i = 1; i <= 48; i++ )
                {
                    if ( i == 48 )
                    {
                        // 東京都の場合
                        drsJ = D.T.Tables[ "CJIGYO1" ].Select( "(C3 = '48') or (C3 = '49')", "VIEWIDX" );
                        drsC = D.T.Tables[ "C060001" ].Select( "(C1 = '48') or (C1 = '49')", "VIEWIDX" );
                    }
                    else
                    {
                        // Offices and any existing subtotal row for code i are fetched in VIEWIDX
                        // order; the subtotal table holds the code in C1, the office table in C3.
                        drsJ = D.T.Tables[ "CJIGYO1" ].Select( "C3 = '" + i.ToString() + "'", "VIEWIDX" );
                        drsC = D.T.Tables[ "C060001" ].Select( "C1 = '" + i.ToString() + "'", "VIEWIDX" );
                    }

                    // 事業所が有れば処理を行う
                    if ( drsJ.Length > 0 )
                    {
                        DataRow nextR;
                        // An existing subtotal row is reused (only the first if several match);
                        // otherwise a new detached row is filled and added to the table only after
                        // all its fields are set.
                        if ( drsC.Length > 0 )
                        {
                            nextR = drsC[ 0 ];
                        }
                        else
                        {
                            nextR = D.T.Tables[ "C060001" ].NewRow();
                        }

                        nextR.BeginEdit();

                        // The first office decides the row's code and name, and for Tokyo this may
                        // be 48 or 49. iStr is overwritten in the office loop, so iStrSave keeps
                        // the value for the sort key and labels.
                        string iStr = Convert.ToString( drsJ[ 0 ][ "C3" ] );
                        string iStrSave = iStr;

                        // フィールドに設定
                        nextR[ "C1" ] = drsJ[ 0 ][ "C3" ];                       // 都道府県コード
                        // Names outside Tokyo come from the first office's C4; Tokyo gets a fixed
                        // name.
                        nextR[ "C2" ] = ( iStr != "48" && iStr != "49" ) ? drsJ[ 0 ][ "C4" ] : "東京都";  // 都道府県名
                        int iPlus = 0;

                        // Finds the code's 1-based position in listKen; if the code is absent,
                        // iPlus stays 0.
                        for ( j = 0; j < listKen.Count; j++ )
                        {
                            if ( listKen[ j ] == iStr )
                            {
                                iPlus = j + 1;
                                break;
                            }
                        }

                        // C3 receives the same order value and is the column the final VIEWIDX
                        // rebuild sorts on.
                        nextR[ "VIEWIDX" ] = iPlus;                                  // 都道府県のみの順
                        nextR[ "C3" ] = iPlus;                                  // 都道府県のみの順
                        nextR[ "C5" ] = drsJ[ 0 ][ "C6" ];                       // 都道府県の表示順
                        // Setting the office count to 1 marks the row as in use, whatever the real
                        // number of offices, so the cleanup below keeps it.
                        nextR[ "C4" ] = 1;                                      // 事業所数初期化
                        //------------------
                        // 東京特別区は・・
                        //------------------
                        if ( iStr == "48" || iStr == "49" )
                        {
                            if ( drsJ[ 0 ][ "C3" ] != nextR[ "C1" ] )
                            {
                                // 都道府県コード
                                nextR[ "C1" ] = drsJ[ 0 ][ "C3" ];
                            }
                        }

                        // 事業所合計取り直し
                        for ( j = 0; j < drsJ.Length; j++ )
                        {
                            // Sums each office into the row: C7 of code-49 offices goes to C12,
                            // and C7 of all other offices goes to C11.
                            iStr = Convert.ToString( drsJ[ j ][ "C3" ] );
                            if ( iStr == "49" )
                            {
                                nextR[ "C12" ] = (decimal)nextR[ "C12" ] + Convert.ToDecimal( drsJ[ j ][ "C7" ] );
                            }
                            if ( iStr != "49" )
                            {
                                nextR[ "C11" ] = (decimal)nextR[ "C11" ] + Convert.ToDecimal( drsJ[ j ][ "C7" ] );
                            }

                            // When CKYOTU_T_3_1_2 is 2, C13 sums the offices' C11; otherwise it
                            // sums their C9.
                            if ( D[ "CKYOTU_T_3_1_2" ].C != 2 )
                            {
                                nextR[ "C13" ] = (decimal)nextR[ "C13" ] + Convert.ToDecimal( drsJ[ j ][ "C9" ] );
                            }
                            if ( D[ "CKYOTU_T_3_1_2" ].C == 2 )
                            {
                                nextR[ "C13" ] = (decimal)nextR[ "C13" ] + (decimal)drsJ[ j ][ "C11" ];
                            }

                            nextR[ "C14" ] = (decimal)nextR[ "C14" ] + Convert.ToDecimal( drsJ[ j ][ "C10" ] );

                            // The test reduces to C6 == 0. Once an office with C12 = 0 sets C6 to
                            // 1, later offices still add their amounts above but skip the date, C7
                            // and C8 steps.
                            if ( (int)nextR[ "C6" ] != 1 && (int)nextR[ "C6" ] == 0 )   //リセットしていなければ
                            {
                                // An office with C12 = 0 clears the row's dates and C7 and sets C8
                                // to 1, even if earlier offices had filled them.
                                if ( (byte)drsJ[ j ][ "C12" ] == 0 )   //決算期除外ありの場合は全部も０とする
                                {
                                    //日付
                                    nextR[ "C6" ] = 1;
                                    //次回以降の日付
                                    nextR[ "C7" ] = 0;
                                    //日付
                                    nextR[ "C15" ] = 0;
                                    nextR[ "C16" ] = 0;
                                    nextR[ "C17" ] = 0;
                                    //免除判定
                                    nextR[ "C18" ] = 0;
                                    nextR[ "C19" ] = 0;
                                    nextR[ "C20" ] = 0;
                                    //減免判定
                                    nextR[ "C8" ] = 1;
                                }
                                else
                                {
                                    //決算日補正
                                    if ( !Utility.IsDate( (int)drsJ[ j ][ "C15" ],
                                                                    (int)drsJ[ j ][ "C16" ],
                                                                    (int)drsJ[ j ][ "C17" ] )
                                                 || HojinUtility.CompareDate( (int)drsJ[ j ][ "C15" ], (int)drsJ[ j ][ "C16" ], (int)drsJ[ j ][ "C17" ], ziIAyy, ziIAmm, ziIAdd ) == HojinUtility.DateCompare.後者が大きい
                                                 || HojinUtility.CompareDate( (int)drsJ[ j ][ "C15" ], (int)drsJ[ j ][ "C16" ], (int)drsJ[ j ][ "C17" ], ziITyy, ziITmm, ziITdd ) == HojinUtility.DateCompare.同じ日付 )
                                    {
                                        // The period start is used when the office's C15 to C17 is
                                        // not a valid date, compares as 後者が大きい against the start
                                        // date, or equals the end date.
                                        nextR[ "C15" ] = ziIAyy;
                                        nextR[ "C16" ] = ziIAmm;
                                        nextR[ "C17" ] = ziIAdd;
                                    }
                                    else if ( (int)nextR[ "C15" ] == 0
                                        && (int)nextR[ "C16" ] == 0
                                        && (int)nextR[ "C17" ] == 0 )
                                    {
                                        // The first usable date fills a row that still holds
                                        // zeros.
                                        nextR[ "C15" ] = drsJ[ j ][ "C15" ];
                                        nextR[ "C16" ] = drsJ[ j ][ "C16" ];
                                        nextR[ "C17" ] = drsJ[ j ][ "C17" ];

                                    }
                                    else if ( HojinUtility.CompareDate( (int)drsJ[ j ][ "C15" ], (int)drsJ[ j ][ "C16" ], (int)drsJ[ j ][ "C17" ],
                                            (int)nextR[ "C15" ], (int)nextR[ "C16" ], (int)nextR[ "C17" ]
                                        ) == HojinUtility.DateCompare.後者が大きい )
                                    {
                                        // Otherwise the office date replaces the row's date when
                                        // CompareDate(office, row) gives 後者が大きい.
                                        nextR[ "C15" ] = drsJ[ j ][ "C15" ];
                                        nextR[ "C16" ] = drsJ[ j ][ "C16" ];
                                        nextR[ "C17" ] = drsJ[ j ][ "C17" ];
                                    }


                                    if ( !Utility.IsDate( (int)drsJ[ j ][ "C18" ],
                                                               (int)drsJ[ j ][ "C19" ],
                                                               (int)drsJ[ j ][ "C20" ] )
                                    || HojinUtility.CompareDate( (int)drsJ[ j ][ "C18" ], (int)drsJ[ j ][ "C19" ], (int)drsJ[ j ][ "C20" ], ziITyy, ziITmm, ziITdd ) == HojinUtility.DateCompare.同じ日付
                                    || HojinUtility.CompareDate( (int)drsJ[ j ][ "C18" ], (int)drsJ[ j ][ "C19" ], (int)drsJ[ j ][ "C20" ], ziIAyy, ziIAmm, ziIAdd ) == HojinUtility.DateCompare.後者が大きい )
                                    {
                                        // C18 to C20 go through the same three checks as C15 to
                                        // C17, with the end-date test placed before the start-date
                                        // test.
                                        nextR[ "C18" ] = ziIAyy;
                                        nextR[ "C19" ] = ziIAmm;
                                        nextR[ "C20" ] = ziIAdd;
                                    }
                                    else if ( (int)nextR[ "C18" ] == 0
                                        && (int)nextR[ "C19" ] == 0
                                        && (int)nextR[ "C20" ] == 0 )
                                    {
                                        nextR[ "C18" ] = drsJ[ j ][ "C18" ];
                                        nextR[ "C19" ] = drsJ[ j ][ "C19" ];
                                        nextR[ "C20" ] = drsJ[ j ][ "C20" ];
                                    }
                                    else if ( HojinUtility.CompareDate( (int)nextR[ "C18" ], (int)nextR[ "C19" ], (int)nextR[ "C20" ],
                                            (int)drsJ[ j ][ "C18" ], (int)drsJ[ j ][ "C19" ], (int)drsJ[ j ][ "C20" ]
                                        ) == HojinUtility.DateCompare.後者が大きい )
                                    {
                                        // Here the row date is the first argument, the reverse of
                                        // the C15 to C17 case, so the two date sets move in
                                        // opposite directions as offices are compared.
                                        nextR[ "C18" ] = drsJ[ j ][ "C18" ];
                                        nextR[ "C19" ] = drsJ[ j ][ "C19" ];
                                        nextR[ "C20" ] = drsJ[ j ][ "C20" ];
                                    }

                                    // C7 accumulates C26 of each office that reaches this branch.
                                    nextR[ "C7" ] = (decimal)nextR[ "C7" ] + (decimal)drsJ[ j ][ "C26" ];
                                    // Any such office with C14 = 0 sets C8 to 1.
                                    if ( (byte)drsJ[ j ][ "C14" ] == 0 ) nextR[ "C8" ] = 1;  //減免選択時
                                }
                            }

                        }


                        //都道府県のソート用(ユニークキー用)
                        iStr = iStrSave;
                        // Sort key: codes are padded to two digits and followed by nine 9s, and
                        // Tokyo uses 13; e.g. '5' gives 05999999999 and '27' gives 27999999999.
                        switch ( iStr )
                        {
                            case "1":
                            case "2":
                            case "3":
                            case "4":
                            case "5":
                            case "6":
                            case "7":
                            case "8":
                            case "9":
                                nextR[ "C601" ] = "0" + iStr + "999999999";
                                break;
                            case "48":
                            case "49":
                                nextR[ "C601" ] = "13999999999";
                                break;
                            default:
                                nextR[ "C601" ] = iStr + "999999999";
                                break;
                        }

                        //県コード
                        nextR[ "C602" ] = ( iStr == "48" || iStr == "49" ? "13" : ( iStr.Length == 1 ? "0" : "" ) + iStr ) + "000";

                        //総合計フラグ
                        nextR[ "C603" ] = 2;

                        //都道府県小計
                        switch ( iStr )
                        {
                            // Subtotal label: Tokyo and codes 1, 26 and 27 get fixed labels; every
                            // other code builds its label from the first office's C4.
                            case "48":
                            case "49":
                                nextR[ "C604" ] = "＜東京都小計＞";
                                break;
                            case "1":
                                nextR[ "C604" ] = "＜北海道小計＞";
                                break;
                            case "26":
                                nextR[ "C604" ] = "＜京都府小計＞";
                                break;
                            case "27":
                                nextR[ "C604" ] = "＜大阪府小計＞";
                                break;
                            default:
                                nextR[ "C604" ] = "＜" + drsJ[ 0 ][ "C4" ] + "県小計＞";
                                break;
                        }

                        // Only a newly created row is added, because reused rows are already in
                        // the table.
                        if ( drsC.Length == 0 )
                        {
                            D.T.Tables[ "C060001" ].Rows.Add( nextR );
                        }
                        nextR.EndEdit();

                    }

                }

                // 事業所が無い歯抜け行を削除
                drsJ = D.T.Tables[ "C060001" ].Select( "", "VIEWIDX" );
                // Deletes rows whose office count is still 0 from the reset, that is, prefectures
                // with no offices this run; a row in Added state is removed outright, while others
                // are only marked deleted.
                for ( j = 0; j < drsJ.Length; j++ )
                {
                    drsJ[ j ].BeginEdit();
                    if ( (int)drsJ[ j ][ "C4" ] == 0 )
                    {
                        drsJ[ j ].Delete();
                    }
                    drsJ[ j ].EndEdit();
                }

                // ソート順再設定
                Utility.ResetVIEWIDX( D.T.Tables[ "C060001" ], "C3" );

            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }
        #endregion

        #region privateメソッド
        /// <summary>
        /// 所得割課税対象にチョッカー１が存在するか確認する。
        /// </summary>
        public static bool IsSyotokuwariTyoka( DataManager d_ )
        {
            bool sw = false;

            // Any exception from the Select, such as a missing table or column, is swallowed and
            // the method returns false.
            try
            {
                // True as soon as at least one row of C060001 has C150 = 1.
                DataRow[] rows = d_.T.Tables[ "C060001" ].Select( "C150 = 1" );
                if ( rows.Length > 0 )
                {
                    sw = true;
                }

            }
            catch ( Exception )
            {
            }
            return sw;
        }
        #endregion
    }
}
