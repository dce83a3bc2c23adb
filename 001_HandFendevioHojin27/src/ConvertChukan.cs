/*
 * Rewrites a loaded DataManager in place for an interim filing (中間申告): values are copied, shifted
 * or reset, field attributes are switched among Protect, Calc and Input, and long lists of keys
 * are passed to DeleteValue or DeleteField. Scalar fields are reached as D["key"], written through
 * SS, read as text through S and as a number through C, with their attribute in A. Repeating data
 * is reached as DataRows in D.T.Tables, where columns named A_Cn receive FieldAttribute values the
 * way .A does for scalar fields. Execute is the main conversion and ends by calling FuhyoProc.
 * OldExecute, NewDataProc, PostExecute and PreExecute1 are separate public entry points that do
 * not call one another. No method keeps state of its own; all work goes into the D passed in.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27 {
    /// <summary>
    /// 中間申告対応への変換をします。
    /// </summary>
    public class ConvertChukan {
        /// <summary>
        /// 前個別
        /// </summary>
        /// <param name="D">DataManager</param>
        /// <br>Note        : 旧版で実行する場合の前処理</br>
        public static void PreExecute1( DataManager D ) {
            try {
                // The value of IsOldEdition is thrown away through the discard, so evaluating the
                // getter is the whole effect of PreExecute1; nothing in D is written here, and no
                // result reaches the caller except an exception if the getter throws one.
                _ = D.IsOldEdition;
            } catch( Exception E ) {
                // The catch adds no handling: the same exception object caught from the getter is
                // thrown on to the caller, so PreExecute1 never turns a failure into a
                // LambdaException the way Execute does.
                throw E;
            }
        }
        /// <summary>
        /// 後個別
        /// </summary>
        /// <param name="D">D</param>
        public static void PostExecute( DataManager D ) {
            // The three DeleteField calls run in order on fixed H06310 keys that no other method
            // here names. If one call throws, the later calls are skipped and any earlier call
            // stays done, because nothing here undoes it.
            try {
                // Execute passes other H06310 keys to DeleteValue and protects H06310_T_1_1_2 and
                // _6, so the H06310 form is handled by two methods and two different DataManager
                // calls; moving a key between the lists changes which call it gets.
                D.DeleteField( "H06310_T_4_4_7" );
                D.DeleteField( "H06310_T_4_4_8" );
                D.DeleteField( "H06310_T_3_4_4" );
            } catch( Exception E ) {
                // Unlike Execute, PostExecute hands the caught exception on unchanged instead of
                // wrapping it, so a caller sees whatever DeleteField threw.
                throw E;
            }
        }
        /// <summary>
        /// 新版データを操作する
        /// </summary>
        /// <param name="D">「DataManager」クラスのインスタンス</param>
        public static void NewDataProc( DataManager D ) {
            // NewDataProc reads only the row count of XBRLBS to decide whether to act; it never
            // looks at the current contents of Value or UserValue before overwriting them.
            try {
                /////////////////////////////////////////////////////////////////////////////
                // 第二十七種による変更点過去データ修正 Start
                /////////////////////////////////////////////////////////////////////////////
                if( D.T.Tables["XBRLBS"].Rows.Count != 0 ) {
                    // The gate tests XBRLBS alone. When XBRLBS has no rows nothing is cleared,
                    // even if XBRLPL, XBRLSC or XBRLSE hold rows; when XBRLBS has one row or more,
                    // every row of all four tables is cleared, including tables whose rows hold
                    // nothing to clear.
                    string[] arrXBRLTableName = new string[] { "XBRLBS", "XBRLPL", "XBRLSC", "XBRLSE" };
                    // Each name is looked up by string, so all four tables must exist in D.T for
                    // the loop to get through; the first table that cannot be found stops the pass
                    // with the earlier tables already cleared.
                    foreach( string strTableName in arrXBRLTableName ) {
                        // Rows are edited while the collection is enumerated; this works because
                        // the loop only changes column values and never adds or removes rows.
                        foreach( DataRow row in D.T.Tables[strTableName].Rows ) {
                            // BeginEdit and EndEdit bracket the two assignments as one edit, so
                            // the DataRow raises its change events and checks constraints once, at
                            // EndEdit, instead of after each column.
                            row.BeginEdit();

                            // Both columns get an empty string, not DBNull, so code that later
                            // casts Value or UserValue to string gets string.Empty instead of an
                            // InvalidCastException.
                            row["Value"] = string.Empty;
                            row["UserValue"] = string.Empty;

                            row.EndEdit();
                        }
                    }
                }
                /////////////////////////////////////////////////////////////////////////////
                // 第二十七種による変更点過去データ修正 End
                /////////////////////////////////////////////////////////////////////////////
            } catch( Exception ex ) {
                // A failure partway through leaves the rows cleared so far as they are; nothing
                // here restores them, and the exception object reaches the caller unchanged.
                throw ex;
            }
        }

        /// <summary>
        /// 旧締日で実行する場合は、コンバート処理を以下の旧処理に切り替える20070712
        /// </summary>
        /// <param name="D"></param>
        public static void OldExecute( DataManager D ) {
            // OldExecute works in three stages: attribute changes and one fixed value on scalar
            // fields, two DeleteValue calls, then blanking text columns table by table. No stage
            // reads a value another stage writes, so the stages can be reordered without changing
            // the result, except the HT00431 step, which reads C2 before replacing it.
            try {

                // Four H06260 keys get FieldAttribute.Calc. Execute later passes H06260_T_1_2_7
                // and _8 to DeleteValue and protects other H06260 keys, so these two keys are
                // touched by both methods.
                D["H06260_T_1_2_7"].A = FieldAttribute.Calc;
                D["H06260_T_1_2_8"].A = FieldAttribute.Calc;
                D["H06260_T_2_5_1"].A = FieldAttribute.Calc;
                D["H06260_T_2_5_2"].A = FieldAttribute.Calc;
                // Every row of H150001 gets Calc in its A_C5 column, the row counterpart of
                // setting .A on a scalar field; Execute, for its part, writes 0 into C5 of the
                // same table without changing A_C5.
                foreach( DataRow row in D.T.Tables["H150001"].Rows ) {
                    row.BeginEdit();
                    row["A_C5"] = FieldAttribute.Calc;
                    row.EndEdit();
                }
                // H15000_T_1_1_3 is switched to Input; Execute protects the neighbouring
                // H15000_T_1_1_4, _6 and _7 but never names _3, so this key's attribute is set
                // only by this method.
                D["H15000_T_1_1_3"].A = FieldAttribute.Input;
                // KZDAIR_T_5_2_1 receives the literal "1" through SS without its old value being
                // read. Execute protects KZDAIR_T_5_2_3 to _5 and _7 to _9 but not this key.
                D["KZDAIR_T_5_2_1"].SS = "1";
                // H03010_T_1_2_9 becomes Input; Execute protects other H03010 keys (T_1_1_6,
                // T_1_1_22, T_1_2_2, T_1_2_18) and leaves this one alone.
                D["H03010_T_1_2_9"].A = FieldAttribute.Input;

                // These are the only two H14020 keys named anywhere in this class; the H140401
                // table that Execute edits is a different object reached through D.T.
                D.DeleteValue( "H14020_T_1_2_2" );
                D.DeleteValue( "H14020_T_1_2_3" );

                // sr holds HTEKIY1 rows in VIEWIDX order, so the index i below counts position in
                // that sort, not the table's internal row order.
                DataRow[] sr;

                // Select with an empty filter returns every current row (deleted rows are
                // excluded) sorted ascending by VIEWIDX. The result is a new array, so editing
                // rows inside the loop cannot reorder what is being walked.
                sr = D.T.Tables["HTEKIY1"].Select( "", "VIEWIDX" );
                for( int i = 0; i < sr.Length; i++ ) {
                    sr[i].BeginEdit();
                    // Only the first 32 rows in VIEWIDX order have C1 to C6 and C9 blanked; C7 and
                    // C8 keep their values. Rows from index 32 on are opened and closed for
                    // editing with no change. With 40 rows, indices 0 to 31 are cleared and 32 to
                    // 39 stay as they were. Execute walks the same sorted table with a limit of
                    // 36.
                    if( i < 32 ) {
                        sr[i]["C1"] = "";
                        sr[i]["C2"] = "";
                        sr[i]["C3"] = "";
                        sr[i]["C4"] = "";
                        sr[i]["C5"] = "";
                        sr[i]["C6"] = "";
                        sr[i]["C9"] = "";
                    }
                    // EndEdit runs for every row, inside the limit or not, so each BeginEdit above
                    // is always closed.
                    sr[i].EndEdit();
                }
                // HT0035_T_1_1_1 is passed to DeleteValue here, while FuhyoProc, run by Execute,
                // passes HT0035_T_1_1_2 and _3 and protects HT0035_T_1_2_2; the HT0035 keys are
                // split across two entry points.
                D.DeleteValue( "HT0035_T_1_1_1" );
                // HT00371 gets C1 to C3 blanked on every row. FuhyoProc later writes 0 into C34 of
                // the same table, a different column, so running both methods leaves both changes
                // in place.
                foreach( DataRow row in D.T.Tables["HT00371"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row["C2"] = string.Empty;
                    row["C3"] = string.Empty;
                    row.EndEdit();
                }
                // HT00061 loses C1 and C2 on every row; no other method in this class touches
                // HT00061.
                foreach( DataRow row in D.T.Tables["HT00061"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row["C2"] = string.Empty;
                    row.EndEdit();
                }
                // Only C32 of HT00071 is blanked; every other column of each row keeps its value.
                foreach( DataRow row in D.T.Tables["HT00071"].Rows ) {
                    row.BeginEdit();
                    row["C32"] = string.Empty;
                    row.EndEdit();
                }
                // Only rows whose C2 is exactly 建物付属設備 are changed, to 建物附属設備, with 付 replaced by
                // 附. Any other text, including the same phrase with spaces around it, is left as
                // it is. The cast to string throws InvalidCastException if C2 holds DBNull or a
                // non-string value, and that aborts the rest of OldExecute.
                foreach( DataRow row in D.T.Tables["HT00431"].Rows ) {
                    row.BeginEdit();
                    if( (string)row["C2"] == "建物付属設備" ) row["C2"] = "建物附属設備";
                    row.EndEdit();
                }
                // HT00401 has C1 blanked here; FuhyoProc writes 0 into C13 of the same table, so
                // the two methods share the table but not a column.
                foreach( DataRow row in D.T.Tables["HT00401"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row.EndEdit();
                }
                // HT00441 has C1 and C23 blanked; this table appears nowhere else in the class.
                foreach( DataRow row in D.T.Tables["HT00441"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row["C23"] = string.Empty;
                    row.EndEdit();
                }
                // HT00451 has C1, C2 and C21 blanked; FuhyoProc later zeroes C20 of this table.
                foreach( DataRow row in D.T.Tables["HT00451"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row["C2"] = string.Empty;
                    row["C21"] = string.Empty;
                    row.EndEdit();
                }
                // HT00461 has C1 to C3 blanked; FuhyoProc zeroes its C18.
                foreach( DataRow row in D.T.Tables["HT00461"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row["C2"] = string.Empty;
                    row["C3"] = string.Empty;
                    row.EndEdit();
                }
                // HT00471 has C1 blanked; FuhyoProc zeroes its C19.
                foreach( DataRow row in D.T.Tables["HT00471"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row.EndEdit();
                }
                // HT00321 has C1 and C2 blanked; FuhyoProc zeroes its C17.
                foreach( DataRow row in D.T.Tables["HT00321"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row["C2"] = string.Empty;
                    row.EndEdit();
                }
                // HT00331 has C1, C44 and C45 blanked; FuhyoProc zeroes its C23.
                foreach( DataRow row in D.T.Tables["HT00331"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row["C44"] = string.Empty;
                    row["C45"] = string.Empty;
                    row.EndEdit();
                }
                // HT00191, HT00151 and HT00361 are named only in OldExecute; in each, C1 is
                // blanked, plus C29 in HT00191.
                foreach( DataRow row in D.T.Tables["HT00191"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row["C29"] = string.Empty;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00151"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00361"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row.EndEdit();
                }
            } catch( Exception e ) {
                // The caught exception is thrown on as it is, so callers of OldExecute see
                // DataManager or ADO.NET exceptions directly rather than the LambdaException used
                // by Execute.
                throw e;
            }
        }

        /// <summary>
        /// 予定納税額21%の変更に関する納税地等修正プログラム
        /// </summary>
        /// <param name="D"></param>
        public static void Execute( DataManager D ) {
            // Execute runs in a fixed order: fixed "0" values through SS, copies and shift-and-cap
            // rewrites inside the first region, Protect and Input attributes, row-table edits, a
            // long run of DeleteValue calls, FuhyoProc, then one last SS write. Everything shares
            // one try block, so an exception at any step, FuhyoProc included, stops the remaining
            // steps, leaves earlier ones applied and reaches the caller as a LambdaException.
            try {

                // The resets in this method are written as strings through SS; the previous
                // contents are never read, so the result does not depend on what the field held
                // before.
                D["KZKIHO_T_1_1_11"].SS = "0";

                // Two C06000 keys are set to "0"; no other C06000 key is named in the class.
                D["C06000_T_1_1_4"].SS = "0";
                D["C06000_T_1_1_10"].SS = "0";

                #region 付表１の金額を付表３・１２へ
                // 特例計算付表1
                // 1面
                D["C06230_T_1_1_2"].SS = D["C06230_T_1_9_2"].S;
                // On the first face each T_1_1_n field takes the text of T_1_9_n with the same n.
                // The n values come in runs of three (2 to 4, 6 to 8, up to 70 to 72); n = 1, 5, 9
                // and every fourth number up to 69 are not copied, so those T_1_1 fields keep
                // their existing contents. The T_1_9 sources are not passed to DeleteValue later
                // in this method.
                D["C06230_T_1_1_3"].SS = D["C06230_T_1_9_3"].S;
                D["C06230_T_1_1_4"].SS = D["C06230_T_1_9_4"].S;
                D["C06230_T_1_1_6"].SS = D["C06230_T_1_9_6"].S;
                D["C06230_T_1_1_7"].SS = D["C06230_T_1_9_7"].S;
                D["C06230_T_1_1_8"].SS = D["C06230_T_1_9_8"].S;
                D["C06230_T_1_1_10"].SS = D["C06230_T_1_9_10"].S;
                D["C06230_T_1_1_11"].SS = D["C06230_T_1_9_11"].S;
                D["C06230_T_1_1_12"].SS = D["C06230_T_1_9_12"].S;
                D["C06230_T_1_1_14"].SS = D["C06230_T_1_9_14"].S;
                D["C06230_T_1_1_15"].SS = D["C06230_T_1_9_15"].S;
                D["C06230_T_1_1_16"].SS = D["C06230_T_1_9_16"].S;
                D["C06230_T_1_1_18"].SS = D["C06230_T_1_9_18"].S;
                D["C06230_T_1_1_19"].SS = D["C06230_T_1_9_19"].S;
                D["C06230_T_1_1_20"].SS = D["C06230_T_1_9_20"].S;
                D["C06230_T_1_1_22"].SS = D["C06230_T_1_9_22"].S;
                D["C06230_T_1_1_23"].SS = D["C06230_T_1_9_23"].S;
                D["C06230_T_1_1_24"].SS = D["C06230_T_1_9_24"].S;
                D["C06230_T_1_1_26"].SS = D["C06230_T_1_9_26"].S;
                D["C06230_T_1_1_27"].SS = D["C06230_T_1_9_27"].S;
                D["C06230_T_1_1_28"].SS = D["C06230_T_1_9_28"].S;
                D["C06230_T_1_1_30"].SS = D["C06230_T_1_9_30"].S;
                D["C06230_T_1_1_31"].SS = D["C06230_T_1_9_31"].S;
                D["C06230_T_1_1_32"].SS = D["C06230_T_1_9_32"].S;
                D["C06230_T_1_1_34"].SS = D["C06230_T_1_9_34"].S;
                D["C06230_T_1_1_35"].SS = D["C06230_T_1_9_35"].S;
                D["C06230_T_1_1_36"].SS = D["C06230_T_1_9_36"].S;
                D["C06230_T_1_1_38"].SS = D["C06230_T_1_9_38"].S;
                D["C06230_T_1_1_39"].SS = D["C06230_T_1_9_39"].S;
                D["C06230_T_1_1_40"].SS = D["C06230_T_1_9_40"].S;
                D["C06230_T_1_1_42"].SS = D["C06230_T_1_9_42"].S;
                D["C06230_T_1_1_43"].SS = D["C06230_T_1_9_43"].S;
                D["C06230_T_1_1_44"].SS = D["C06230_T_1_9_44"].S;
                D["C06230_T_1_1_46"].SS = D["C06230_T_1_9_46"].S;
                D["C06230_T_1_1_47"].SS = D["C06230_T_1_9_47"].S;
                D["C06230_T_1_1_48"].SS = D["C06230_T_1_9_48"].S;
                D["C06230_T_1_1_50"].SS = D["C06230_T_1_9_50"].S;
                D["C06230_T_1_1_51"].SS = D["C06230_T_1_9_51"].S;
                D["C06230_T_1_1_52"].SS = D["C06230_T_1_9_52"].S;
                D["C06230_T_1_1_54"].SS = D["C06230_T_1_9_54"].S;
                D["C06230_T_1_1_55"].SS = D["C06230_T_1_9_55"].S;
                D["C06230_T_1_1_56"].SS = D["C06230_T_1_9_56"].S;
                D["C06230_T_1_1_58"].SS = D["C06230_T_1_9_58"].S;
                D["C06230_T_1_1_59"].SS = D["C06230_T_1_9_59"].S;
                D["C06230_T_1_1_60"].SS = D["C06230_T_1_9_60"].S;
                D["C06230_T_1_1_62"].SS = D["C06230_T_1_9_62"].S;
                D["C06230_T_1_1_63"].SS = D["C06230_T_1_9_63"].S;
                D["C06230_T_1_1_64"].SS = D["C06230_T_1_9_64"].S;
                D["C06230_T_1_1_66"].SS = D["C06230_T_1_9_66"].S;
                D["C06230_T_1_1_67"].SS = D["C06230_T_1_9_67"].S;
                D["C06230_T_1_1_68"].SS = D["C06230_T_1_9_68"].S;
                D["C06230_T_1_1_70"].SS = D["C06230_T_1_9_70"].S;
                D["C06230_T_1_1_71"].SS = D["C06230_T_1_9_71"].S;
                D["C06230_T_1_1_72"].SS = D["C06230_T_1_9_72"].S;
                // 2面        
                D["C06230_T_1_2_1"].SS = D["C06230_T_1_10_1"].S;
                // On the second face T_1_2_1 to T_1_2_9 take the text of T_1_10_1 to T_1_10_9, all
                // nine with no gaps. C06230_T_1_2_11 on the same face is protected and then passed
                // to DeleteValue further down.
                D["C06230_T_1_2_2"].SS = D["C06230_T_1_10_2"].S;
                D["C06230_T_1_2_3"].SS = D["C06230_T_1_10_3"].S;
                D["C06230_T_1_2_4"].SS = D["C06230_T_1_10_4"].S;
                D["C06230_T_1_2_5"].SS = D["C06230_T_1_10_5"].S;
                D["C06230_T_1_2_6"].SS = D["C06230_T_1_10_6"].S;
                D["C06230_T_1_2_7"].SS = D["C06230_T_1_10_7"].S;
                D["C06230_T_1_2_8"].SS = D["C06230_T_1_10_8"].S;
                D["C06230_T_1_2_9"].SS = D["C06230_T_1_10_9"].S;
                // 4面
                D["C06230_T_1_4_1"].SS = D["C06230_T_1_12_1"].S;
                // On the fourth face T_1_4_1 to T_1_4_9 take the text of T_1_12_1 to T_1_12_9,
                // again all nine n with no gaps.
                D["C06230_T_1_4_2"].SS = D["C06230_T_1_12_2"].S;
                D["C06230_T_1_4_3"].SS = D["C06230_T_1_12_3"].S;
                D["C06230_T_1_4_4"].SS = D["C06230_T_1_12_4"].S;
                D["C06230_T_1_4_5"].SS = D["C06230_T_1_12_5"].S;
                D["C06230_T_1_4_6"].SS = D["C06230_T_1_12_6"].S;
                D["C06230_T_1_4_7"].SS = D["C06230_T_1_12_7"].S;
                D["C06230_T_1_4_8"].SS = D["C06230_T_1_12_8"].S;
                D["C06230_T_1_4_9"].SS = D["C06230_T_1_12_9"].S;
                // 付表３
                D["C06430_T_2_3_1"].SS = D["C06430_T_2_3_1"].C != 0 ? Convert.ToString( D["C06430_T_2_3_1"].C + 6 ) : "0";
                // Each of the twelve T_2_3_n fields is rewritten from its own numeric value C:
                // zero stays "0", any other value becomes C + 6 written as a string. For example 4
                // becomes "10" and 9 becomes "15"; a negative value is nonzero too, so -2 becomes
                // "4".
                D["C06430_T_2_3_2"].SS = D["C06430_T_2_3_2"].C != 0 ? Convert.ToString( D["C06430_T_2_3_2"].C + 6 ) : "0";
                D["C06430_T_2_3_3"].SS = D["C06430_T_2_3_3"].C != 0 ? Convert.ToString( D["C06430_T_2_3_3"].C + 6 ) : "0";
                D["C06430_T_2_3_4"].SS = D["C06430_T_2_3_4"].C != 0 ? Convert.ToString( D["C06430_T_2_3_4"].C + 6 ) : "0";
                D["C06430_T_2_3_5"].SS = D["C06430_T_2_3_5"].C != 0 ? Convert.ToString( D["C06430_T_2_3_5"].C + 6 ) : "0";
                D["C06430_T_2_3_6"].SS = D["C06430_T_2_3_6"].C != 0 ? Convert.ToString( D["C06430_T_2_3_6"].C + 6 ) : "0";
                D["C06430_T_2_3_7"].SS = D["C06430_T_2_3_7"].C != 0 ? Convert.ToString( D["C06430_T_2_3_7"].C + 6 ) : "0";
                D["C06430_T_2_3_8"].SS = D["C06430_T_2_3_8"].C != 0 ? Convert.ToString( D["C06430_T_2_3_8"].C + 6 ) : "0";
                D["C06430_T_2_3_9"].SS = D["C06430_T_2_3_9"].C != 0 ? Convert.ToString( D["C06430_T_2_3_9"].C + 6 ) : "0";
                D["C06430_T_2_3_10"].SS = D["C06430_T_2_3_10"].C != 0 ? Convert.ToString( D["C06430_T_2_3_10"].C + 6 ) : "0";
                D["C06430_T_2_3_11"].SS = D["C06430_T_2_3_11"].C != 0 ? Convert.ToString( D["C06430_T_2_3_11"].C + 6 ) : "0";
                D["C06430_T_2_3_12"].SS = D["C06430_T_2_3_12"].C != 0 ? Convert.ToString( D["C06430_T_2_3_12"].C + 6 ) : "0";
                // The caps run only after all twelve shifts, and each test reads C again, so it
                // sees the value SS just stored: "15" from 9 is replaced by "12", "10" from 4
                // stays. A value from 1 to 6 lands between 7 and 12 and is kept; a value of 7 or
                // more lands at 12.
                if( D["C06430_T_2_3_1"].C > 12 ) D["C06430_T_2_3_1"].SS = "12";
                if( D["C06430_T_2_3_2"].C > 12 ) D["C06430_T_2_3_2"].SS = "12";
                if( D["C06430_T_2_3_3"].C > 12 ) D["C06430_T_2_3_3"].SS = "12";
                if( D["C06430_T_2_3_4"].C > 12 ) D["C06430_T_2_3_4"].SS = "12";
                if( D["C06430_T_2_3_5"].C > 12 ) D["C06430_T_2_3_5"].SS = "12";
                if( D["C06430_T_2_3_6"].C > 12 ) D["C06430_T_2_3_6"].SS = "12";
                if( D["C06430_T_2_3_7"].C > 12 ) D["C06430_T_2_3_7"].SS = "12";
                if( D["C06430_T_2_3_8"].C > 12 ) D["C06430_T_2_3_8"].SS = "12";
                if( D["C06430_T_2_3_9"].C > 12 ) D["C06430_T_2_3_9"].SS = "12";
                if( D["C06430_T_2_3_10"].C > 12 ) D["C06430_T_2_3_10"].SS = "12";
                if( D["C06430_T_2_3_11"].C > 12 ) D["C06430_T_2_3_11"].SS = "12";
                if( D["C06430_T_2_3_12"].C > 12 ) D["C06430_T_2_3_12"].SS = "12";
                // The T_2_7 group gets the same shift: nonzero C becomes C + 6, zero stays "0". It
                // has eleven fields, n = 1 to 11, one fewer than the T_2_3 group.
                D["C06430_T_2_7_1"].SS = D["C06430_T_2_7_1"].C != 0 ? Convert.ToString( D["C06430_T_2_7_1"].C + 6 ) : "0";
                D["C06430_T_2_7_2"].SS = D["C06430_T_2_7_2"].C != 0 ? Convert.ToString( D["C06430_T_2_7_2"].C + 6 ) : "0";
                D["C06430_T_2_7_3"].SS = D["C06430_T_2_7_3"].C != 0 ? Convert.ToString( D["C06430_T_2_7_3"].C + 6 ) : "0";
                D["C06430_T_2_7_4"].SS = D["C06430_T_2_7_4"].C != 0 ? Convert.ToString( D["C06430_T_2_7_4"].C + 6 ) : "0";
                D["C06430_T_2_7_5"].SS = D["C06430_T_2_7_5"].C != 0 ? Convert.ToString( D["C06430_T_2_7_5"].C + 6 ) : "0";
                D["C06430_T_2_7_6"].SS = D["C06430_T_2_7_6"].C != 0 ? Convert.ToString( D["C06430_T_2_7_6"].C + 6 ) : "0";
                D["C06430_T_2_7_7"].SS = D["C06430_T_2_7_7"].C != 0 ? Convert.ToString( D["C06430_T_2_7_7"].C + 6 ) : "0";
                D["C06430_T_2_7_8"].SS = D["C06430_T_2_7_8"].C != 0 ? Convert.ToString( D["C06430_T_2_7_8"].C + 6 ) : "0";
                D["C06430_T_2_7_9"].SS = D["C06430_T_2_7_9"].C != 0 ? Convert.ToString( D["C06430_T_2_7_9"].C + 6 ) : "0";
                D["C06430_T_2_7_10"].SS = D["C06430_T_2_7_10"].C != 0 ? Convert.ToString( D["C06430_T_2_7_10"].C + 6 ) : "0";
                D["C06430_T_2_7_11"].SS = D["C06430_T_2_7_11"].C != 0 ? Convert.ToString( D["C06430_T_2_7_11"].C + 6 ) : "0";
                // Caps for T_2_7 follow all eleven shifts, with the same result: 5 becomes 11 and
                // stays, 8 becomes 14 and is then set to "12".
                if( D["C06430_T_2_7_1"].C > 12 ) D["C06430_T_2_7_1"].SS = "12";
                if( D["C06430_T_2_7_2"].C > 12 ) D["C06430_T_2_7_2"].SS = "12";
                if( D["C06430_T_2_7_3"].C > 12 ) D["C06430_T_2_7_3"].SS = "12";
                if( D["C06430_T_2_7_4"].C > 12 ) D["C06430_T_2_7_4"].SS = "12";
                if( D["C06430_T_2_7_5"].C > 12 ) D["C06430_T_2_7_5"].SS = "12";
                if( D["C06430_T_2_7_6"].C > 12 ) D["C06430_T_2_7_6"].SS = "12";
                if( D["C06430_T_2_7_7"].C > 12 ) D["C06430_T_2_7_7"].SS = "12";
                if( D["C06430_T_2_7_8"].C > 12 ) D["C06430_T_2_7_8"].SS = "12";
                if( D["C06430_T_2_7_9"].C > 12 ) D["C06430_T_2_7_9"].SS = "12";
                if( D["C06430_T_2_7_10"].C > 12 ) D["C06430_T_2_7_10"].SS = "12";
                if( D["C06430_T_2_7_11"].C > 12 ) D["C06430_T_2_7_11"].SS = "12";
                // 付表12
                D["C06430_T_5_2_1"].SS = D["C06430_T_5_2_1"].C != 0 ? Convert.ToString( D["C06430_T_5_2_1"].C + 6 ) : "0";
                // The same rule applies to two more groups, T_5_2 with eight fields and T_5_6 with
                // five. All thirteen shifts run before any of their caps. None of these keys is in
                // the Protect list below, which names other C06430_T_5 keys.
                D["C06430_T_5_2_2"].SS = D["C06430_T_5_2_2"].C != 0 ? Convert.ToString( D["C06430_T_5_2_2"].C + 6 ) : "0";
                D["C06430_T_5_2_3"].SS = D["C06430_T_5_2_3"].C != 0 ? Convert.ToString( D["C06430_T_5_2_3"].C + 6 ) : "0";
                D["C06430_T_5_2_4"].SS = D["C06430_T_5_2_4"].C != 0 ? Convert.ToString( D["C06430_T_5_2_4"].C + 6 ) : "0";
                D["C06430_T_5_2_5"].SS = D["C06430_T_5_2_5"].C != 0 ? Convert.ToString( D["C06430_T_5_2_5"].C + 6 ) : "0";
                D["C06430_T_5_2_6"].SS = D["C06430_T_5_2_6"].C != 0 ? Convert.ToString( D["C06430_T_5_2_6"].C + 6 ) : "0";
                D["C06430_T_5_2_7"].SS = D["C06430_T_5_2_7"].C != 0 ? Convert.ToString( D["C06430_T_5_2_7"].C + 6 ) : "0";
                D["C06430_T_5_2_8"].SS = D["C06430_T_5_2_8"].C != 0 ? Convert.ToString( D["C06430_T_5_2_8"].C + 6 ) : "0";
                D["C06430_T_5_6_1"].SS = D["C06430_T_5_6_1"].C != 0 ? Convert.ToString( D["C06430_T_5_6_1"].C + 6 ) : "0";
                D["C06430_T_5_6_2"].SS = D["C06430_T_5_6_2"].C != 0 ? Convert.ToString( D["C06430_T_5_6_2"].C + 6 ) : "0";
                D["C06430_T_5_6_3"].SS = D["C06430_T_5_6_3"].C != 0 ? Convert.ToString( D["C06430_T_5_6_3"].C + 6 ) : "0";
                D["C06430_T_5_6_4"].SS = D["C06430_T_5_6_4"].C != 0 ? Convert.ToString( D["C06430_T_5_6_4"].C + 6 ) : "0";
                D["C06430_T_5_6_5"].SS = D["C06430_T_5_6_5"].C != 0 ? Convert.ToString( D["C06430_T_5_6_5"].C + 6 ) : "0";
                // Caps for the T_5_2 and T_5_6 groups; a field that stayed "0" fails the test and
                // stays zero.
                if( D["C06430_T_5_2_1"].C > 12 ) D["C06430_T_5_2_1"].SS = "12";
                if( D["C06430_T_5_2_2"].C > 12 ) D["C06430_T_5_2_2"].SS = "12";
                if( D["C06430_T_5_2_3"].C > 12 ) D["C06430_T_5_2_3"].SS = "12";
                if( D["C06430_T_5_2_4"].C > 12 ) D["C06430_T_5_2_4"].SS = "12";
                if( D["C06430_T_5_2_5"].C > 12 ) D["C06430_T_5_2_5"].SS = "12";
                if( D["C06430_T_5_2_6"].C > 12 ) D["C06430_T_5_2_6"].SS = "12";
                if( D["C06430_T_5_2_7"].C > 12 ) D["C06430_T_5_2_7"].SS = "12";
                if( D["C06430_T_5_2_8"].C > 12 ) D["C06430_T_5_2_8"].SS = "12";
                if( D["C06430_T_5_6_1"].C > 12 ) D["C06430_T_5_6_1"].SS = "12";
                if( D["C06430_T_5_6_2"].C > 12 ) D["C06430_T_5_6_2"].SS = "12";
                if( D["C06430_T_5_6_3"].C > 12 ) D["C06430_T_5_6_3"].SS = "12";
                if( D["C06430_T_5_6_4"].C > 12 ) D["C06430_T_5_6_4"].SS = "12";
                if( D["C06430_T_5_6_5"].C > 12 ) D["C06430_T_5_6_5"].SS = "12";
                #endregion
                // C06520_T_4_1_1 and C06523_T_4_1_1 are reset; other C06520 and C06523 keys get
                // Protect further down, and C06523_T_2_2_4 and _5 go to DeleteValue.
                D["C06520_T_4_1_1"].SS = "0";
                D["C06523_T_4_1_1"].SS = "0";

                // Two C20000 scalar fields are reset; the C200001 table edited later holds
                // separate row data.
                D["C20000_T_1_1_4"].SS = "0";
                D["C20000_T_1_1_11"].SS = "0";

                // H04000_T_14_1_1 is reset to "0"; it is not among the H04000 keys that are later
                // protected or passed to DeleteValue.
                D["H04000_T_14_1_1"].SS = "0";
                // H05010_T_4_1_1 is reset; the other H05010 keys are handled by the Protect list
                // and the DeleteValue section.
                D["H05010_T_4_1_1"].SS = "0";
                #region 役員退職給与の額
                // H05020_T_1_3_1 and _1_3_5 take the text of H01010_T_1_1_16 and H01010_T_8_1_11.
                // The copy happens before the DeleteValue section, which names other H01010 keys
                // but not these two sources, so the copied text is what D held on entry.
                D["H05020_T_1_3_1"].SS = D["H01010_T_1_1_16"].S;
                D["H05020_T_1_3_5"].SS = D["H01010_T_8_1_11"].S;
                #endregion
                // H07030_T_1_1_1 is reset; H07030_T_1_2_5 and _1_3_1 are protected later and
                // _1_2_1 to _1_2_3 go to DeleteValue.
                D["H07030_T_1_1_1"].SS = "0";

                // T_3_1_1 and T_3_1_2 of each of four H160x0 forms are set to "0"; the matching
                // row tables H160101, H160201, H160401 and H160601 are edited later.
                D["H16010_T_3_1_1"].SS = "0";
                D["H16010_T_3_1_2"].SS = "0";
                D["H16020_T_3_1_1"].SS = "0";
                D["H16020_T_3_1_2"].SS = "0";
                D["H16040_T_3_1_1"].SS = "0";
                D["H16040_T_3_1_2"].SS = "0";
                D["H16060_T_3_1_1"].SS = "0";
                D["H16060_T_3_1_2"].SS = "0";

                // K01000_T_1_1_2 is reset; K01000_T_1_1_11 and _12 are protected later and _1_1_18
                // is passed to DeleteValue.
                D["K01000_T_1_1_2"].SS = "0";

                D["NKYOTU_T_1_1_1"].SS = "3"; // 申告の種類を中間申告とする
                // HKANPU_T_4_1_1 and HTEKIY_T_1_1_3 are reset next to the filing-type write;
                // HKANPU keys on faces 1 to 3 get Protect or DeleteValue further down.
                D["HKANPU_T_4_1_1"].SS = "0";
                D["HTEKIY_T_1_1_3"].SS = "0";

                #region 提出者の郵便番号
                // HalfYearKurikoshi receives D itself plus three key names, here NKYOTU_T_1_1_4 to
                // _6, so whatever it changes lands in the same data this method is converting.
                HojinUtility.HalfYearKurikoshi( D, "NKYOTU_T_1_1_4", "NKYOTU_T_1_1_5", "NKYOTU_T_1_1_6" );
                #endregion
                #region 作成者情報
                // The same helper is called with the three X_TEISYUTSUDAY keys ending in yy, mm
                // and dd; the two calls do not share a key.
                HojinUtility.HalfYearKurikoshi( D, "X_TEISYUTSUDAYyy", "X_TEISYUTSUDAYmm", "X_TEISYUTSUDAYdd" );
                #endregion

                #region 個人事業主年齢に応じた円マーク変更
                // Three CIRYOU keys are protected here; the DeleteValue section names
                // CIRYOU_T_1_1_2 to _4 and many CIRYOU_T_2 keys, a set that does not include these
                // three.
                D["CIRYOU_T_1_1_1"].A = FieldAttribute.Protect;
                D["CIRYOU_T_1_1_7"].A = FieldAttribute.Protect;
                D["CIRYOU_T_1_1_9"].A = FieldAttribute.Protect;
                #endregion

                // 消費税
                D["C06230_T_1_2_11"].A = FieldAttribute.Protect;
                #region 基準期間の課税売上高
                // C06230_T_1_6_1 to _9 are protected as a block. C06230_T_1_2_11, set just above,
                // is both protected and later passed to DeleteValue, so a change to either step
                // affects the same key.
                D["C06230_T_1_6_1"].A = FieldAttribute.Protect;
                D["C06230_T_1_6_2"].A = FieldAttribute.Protect;
                D["C06230_T_1_6_3"].A = FieldAttribute.Protect;
                D["C06230_T_1_6_4"].A = FieldAttribute.Protect;
                D["C06230_T_1_6_5"].A = FieldAttribute.Protect;
                D["C06230_T_1_6_6"].A = FieldAttribute.Protect;
                D["C06230_T_1_6_7"].A = FieldAttribute.Protect;
                D["C06230_T_1_6_8"].A = FieldAttribute.Protect;
                D["C06230_T_1_6_9"].A = FieldAttribute.Protect;
                #endregion

                // C06430_T_1_1_2 and _3 get Protect; no C06430_T_1 key is shifted or deleted.
                D["C06430_T_1_1_2"].A = FieldAttribute.Protect;
                D["C06430_T_1_1_3"].A = FieldAttribute.Protect;

                // C06430_T_3_1_1 to _3 get Protect; the shift rules above cover faces 2 and 5
                // only.
                D["C06430_T_3_1_1"].A = FieldAttribute.Protect;
                D["C06430_T_3_1_2"].A = FieldAttribute.Protect;
                D["C06430_T_3_1_3"].A = FieldAttribute.Protect;

                // Protect goes to C06430_T_5_1, T_5_4, T_5_5 and T_5_8 keys; the T_5_2 and T_5_6
                // keys whose values were shifted are not in this list, so the two steps cover
                // different keys on face 5.
                D["C06430_T_5_1_1"].A = FieldAttribute.Protect;
                D["C06430_T_5_1_2"].A = FieldAttribute.Protect;
                D["C06430_T_5_1_3"].A = FieldAttribute.Protect;
                D["C06430_T_5_1_4"].A = FieldAttribute.Protect;
                D["C06430_T_5_4_2"].A = FieldAttribute.Protect;
                D["C06430_T_5_4_4"].A = FieldAttribute.Protect;
                D["C06430_T_5_4_6"].A = FieldAttribute.Protect;
                D["C06430_T_5_4_8"].A = FieldAttribute.Protect;
                D["C06430_T_5_5_1"].A = FieldAttribute.Protect;
                D["C06430_T_5_5_2"].A = FieldAttribute.Protect;
                D["C06430_T_5_5_3"].A = FieldAttribute.Protect;
                D["C06430_T_5_8_3"].A = FieldAttribute.Protect;
                D["C06430_T_5_8_5"].A = FieldAttribute.Protect;

                // C06440 keys on rows 1 to 3 are protected; C06440_T_1_2_1 is left out here and
                // passed to DeleteValue instead.
                D["C06440_T_1_1_1"].A = FieldAttribute.Protect;
                D["C06440_T_1_1_2"].A = FieldAttribute.Protect;
                D["C06440_T_1_1_3"].A = FieldAttribute.Protect;
                D["C06440_T_1_1_4"].A = FieldAttribute.Protect;
                D["C06440_T_1_2_2"].A = FieldAttribute.Protect;
                D["C06440_T_1_2_3"].A = FieldAttribute.Protect;
                D["C06440_T_1_3_2"].A = FieldAttribute.Protect;
                D["C06440_T_1_3_3"].A = FieldAttribute.Protect;

                // Seventeen C06500_T_1_1 keys are protected; a different set, T_1_1_3, 4, 8, 10,
                // 13, 19, 21, 22 and 26 plus row-2 keys, goes to DeleteValue, and the two lists
                // share no key.
                D["C06500_T_1_1_1"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_2"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_6"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_9"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_12"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_14"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_17"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_20"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_21"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_25"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_26"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_28"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_29"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_30"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_31"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_32"].A = FieldAttribute.Protect;
                D["C06500_T_1_1_34"].A = FieldAttribute.Protect;

                // Other C06520 keys on faces 1 and 2 get Protect here, separate from
                // C06520_T_4_1_1, which was set to "0" earlier.
                D["C06520_T_1_1_5"].A = FieldAttribute.Protect;
                D["C06520_T_1_1_10"].A = FieldAttribute.Protect;
                D["C06520_T_1_1_11"].A = FieldAttribute.Protect;
                D["C06520_T_1_2_1"].A = FieldAttribute.Protect;
                D["C06520_T_1_2_4"].A = FieldAttribute.Protect;
                D["C06520_T_2_2_1"].A = FieldAttribute.Protect;
                D["C06520_T_2_2_2"].A = FieldAttribute.Protect;
                D["C06520_T_2_2_3"].A = FieldAttribute.Protect;
                D["C06520_T_2_3_1"].A = FieldAttribute.Protect;
                D["C06520_T_2_3_2"].A = FieldAttribute.Protect;
                D["C06520_T_2_3_3"].A = FieldAttribute.Protect;

                // The C06522 keys protected here sit beside the ones passed to DeleteValue later:
                // T_2_1_1 to 3, T_3_1_1 to 3 and 7 to 9, and T_3_2_1 to 3. The two lists do not
                // overlap.
                D["C06522_T_1_2_1"].A = FieldAttribute.Protect;
                D["C06522_T_2_1_4"].A = FieldAttribute.Protect;
                D["C06522_T_2_2_3"].A = FieldAttribute.Protect;
                D["C06522_T_2_2_4"].A = FieldAttribute.Protect;
                D["C06522_T_3_1_4"].A = FieldAttribute.Protect;
                D["C06522_T_3_1_5"].A = FieldAttribute.Protect;
                D["C06522_T_3_1_6"].A = FieldAttribute.Protect;
                D["C06522_T_3_2_4"].A = FieldAttribute.Protect;
                D["C06522_T_3_2_5"].A = FieldAttribute.Protect;

                // C06523_T_1_1_1 and _4 get Protect, while the face-2 keys _2_2_4 and _2_2_5 go to
                // DeleteValue.
                D["C06523_T_1_1_1"].A = FieldAttribute.Protect;
                D["C06523_T_1_1_4"].A = FieldAttribute.Protect;

                // C06524_T_1_1_9 is skipped in this list and passed to DeleteValue later; _1_1_2
                // to _4, _6 to _8, _10 and _1_2_10 are protected.
                D["C06524_T_1_1_2"].A = FieldAttribute.Protect;
                D["C06524_T_1_1_3"].A = FieldAttribute.Protect;
                D["C06524_T_1_1_4"].A = FieldAttribute.Protect;
                D["C06524_T_1_1_6"].A = FieldAttribute.Protect;
                D["C06524_T_1_1_7"].A = FieldAttribute.Protect;
                D["C06524_T_1_1_8"].A = FieldAttribute.Protect;
                D["C06524_T_1_1_10"].A = FieldAttribute.Protect;
                D["C06524_T_1_2_10"].A = FieldAttribute.Protect;

                // C06560_T_1_1_2 and four keys on faces 2 to 4 get Protect; C06560_T_1_1_1,
                // T_4_1_2, 3, 5 and T_6_1_1 go to DeleteValue instead.
                D["C06560_T_1_1_2"].A = FieldAttribute.Protect;
                D["C06560_T_2_4_1"].A = FieldAttribute.Protect;
                D["C06560_T_3_4_1"].A = FieldAttribute.Protect;
                D["C06560_T_4_1_4"].A = FieldAttribute.Protect;
                D["C06560_T_4_2_6"].A = FieldAttribute.Protect;

                // No C06900 key is passed to DeleteValue; these face-1 and face-2 keys only get
                // Protect. Writing T_2_2 before T_2_1 has no effect, since each line is an
                // independent assignment.
                D["C06900_T_1_2_11"].A = FieldAttribute.Protect;
                D["C06900_T_1_3_1"].A = FieldAttribute.Protect;
                D["C06900_T_1_3_2"].A = FieldAttribute.Protect;
                D["C06900_T_1_3_3"].A = FieldAttribute.Protect;
                D["C06900_T_1_3_4"].A = FieldAttribute.Protect;
                D["C06900_T_1_3_5"].A = FieldAttribute.Protect;
                D["C06900_T_1_3_6"].A = FieldAttribute.Protect;
                D["C06900_T_1_3_7"].A = FieldAttribute.Protect;
                D["C06900_T_1_3_8"].A = FieldAttribute.Protect;
                D["C06900_T_1_3_9"].A = FieldAttribute.Protect;
                D["C06900_T_2_1_1"].A = FieldAttribute.Protect;
                D["C06900_T_2_2_2"].A = FieldAttribute.Protect;
                D["C06900_T_2_2_3"].A = FieldAttribute.Protect;
                D["C06900_T_2_2_4"].A = FieldAttribute.Protect;
                D["C06900_T_2_1_2"].A = FieldAttribute.Protect;
                D["C06900_T_2_1_3"].A = FieldAttribute.Protect;
                D["C06900_T_2_1_4"].A = FieldAttribute.Protect;

                // All C06110 keys named in the class are in this list, and none of them is reset
                // or passed to DeleteValue.
                D["C06110_T_1_1_1"].A = FieldAttribute.Protect;
                D["C06110_T_1_1_2"].A = FieldAttribute.Protect;
                D["C06110_T_1_1_3"].A = FieldAttribute.Protect;
                D["C06110_T_1_1_4"].A = FieldAttribute.Protect;
                D["C06110_T_1_1_5"].A = FieldAttribute.Protect;
                D["C06110_T_1_2_1"].A = FieldAttribute.Protect;
                D["C06110_T_1_2_2"].A = FieldAttribute.Protect;
                D["C06110_T_2_1_1"].A = FieldAttribute.Protect;
                D["C06110_T_2_1_2"].A = FieldAttribute.Protect;
                D["C06110_T_2_1_3"].A = FieldAttribute.Protect;
                D["C06110_T_2_1_4"].A = FieldAttribute.Protect;
                D["C06110_T_2_1_5"].A = FieldAttribute.Protect;
                D["C06110_T_2_2_1"].A = FieldAttribute.Protect;
                D["C06110_T_2_2_2"].A = FieldAttribute.Protect;
                D["C06110_T_3_1_1"].A = FieldAttribute.Protect;
                D["C06110_T_3_2_1"].A = FieldAttribute.Protect;
                D["C06110_T_3_2_2"].A = FieldAttribute.Protect;
                D["C06110_T_3_2_3"].A = FieldAttribute.Protect;
                D["C06110_T_3_3_1"].A = FieldAttribute.Protect;
                D["C06110_T_3_3_2"].A = FieldAttribute.Protect;
                D["C06110_T_3_3_3"].A = FieldAttribute.Protect;
                D["C06110_T_3_3_5"].A = FieldAttribute.Protect;

                // 法人
                D["CKYOTU_T_1_1_1"].A = FieldAttribute.Protect;
                // CKYOTU keys on faces 1, 2 and 7 get Protect; CKYOTU_T_1_1_6, T_2_1_3 and T_2_1_4
                // are left for DeleteValue. Writing _8 before _5 changes nothing.
                D["CKYOTU_T_1_1_2"].A = FieldAttribute.Protect;
                D["CKYOTU_T_1_1_3"].A = FieldAttribute.Protect;
                D["CKYOTU_T_1_1_8"].A = FieldAttribute.Protect;
                D["CKYOTU_T_1_1_5"].A = FieldAttribute.Protect;
                D["CKYOTU_T_2_1_1"].A = FieldAttribute.Protect;
                D["CKYOTU_T_2_1_2"].A = FieldAttribute.Protect;
                D["CKYOTU_T_2_1_5"].A = FieldAttribute.Protect;
                D["CKYOTU_T_2_1_6"].A = FieldAttribute.Protect;
                D["CKYOTU_T_7_1_7"].A = FieldAttribute.Protect;
                D["CKYOTU_T_7_1_8"].A = FieldAttribute.Protect;
                D["CKYOTU_T_7_1_9"].A = FieldAttribute.Protect;

                // DSOUFU_T_1_1_2 to _5 get Protect; no DSOUFU key is reset or deleted.
                D["DSOUFU_T_1_1_2"].A = FieldAttribute.Protect;
                D["DSOUFU_T_1_1_3"].A = FieldAttribute.Protect;
                D["DSOUFU_T_1_1_4"].A = FieldAttribute.Protect;
                D["DSOUFU_T_1_1_5"].A = FieldAttribute.Protect;

                // H01010_T_1_2_3, _4_1_2 and _8_1_7 are protected here and also passed to
                // DeleteValue later, while the neighbouring H01010_T_1_2_4 is switched to Input at
                // the end of the attribute section.
                D["H01010_T_1_1_1"].A = FieldAttribute.Protect;
                D["H01010_T_1_1_3"].A = FieldAttribute.Protect;
                D["H01010_T_1_2_3"].A = FieldAttribute.Protect;
                D["H01010_T_2_2_1"].A = FieldAttribute.Protect;
                D["H01010_T_2_2_2"].A = FieldAttribute.Protect;
                D["H01010_T_2_2_3"].A = FieldAttribute.Protect;
                D["H01010_T_4_1_2"].A = FieldAttribute.Protect;
                D["H01010_T_4_2_1"].A = FieldAttribute.Protect;
                D["H01010_T_5_2_2"].A = FieldAttribute.Protect;
                D["H01010_T_8_1_7"].A = FieldAttribute.Protect;
                D["H01010_T_8_2_1"].A = FieldAttribute.Protect;
                D["H01010_T_9_2_1"].A = FieldAttribute.Protect;
                D["H01010_T_9_2_2"].A = FieldAttribute.Protect;

                // H01020_T_1_2_2, _3_1_3 and _7_1_3 appear both here and in the DeleteValue
                // section; H01020_T_1_2_3 is later set to Input.
                D["H01020_T_1_1_1"].A = FieldAttribute.Protect;
                D["H01020_T_1_1_8"].A = FieldAttribute.Protect;
                D["H01020_T_1_2_2"].A = FieldAttribute.Protect;
                D["H01020_T_6_3_1"].A = FieldAttribute.Protect;
                D["H01020_T_6_3_2"].A = FieldAttribute.Protect;
                D["H01020_T_6_3_3"].A = FieldAttribute.Protect;
                D["H01020_T_6_3_4"].A = FieldAttribute.Protect;
                D["H01020_T_6_3_5"].A = FieldAttribute.Protect;
                D["H01020_T_3_1_3"].A = FieldAttribute.Protect;
                D["H01020_T_4_2_4"].A = FieldAttribute.Protect;
                D["H01020_T_7_1_3"].A = FieldAttribute.Protect;
                D["H01020_T_7_2_1"].A = FieldAttribute.Protect;
                D["H01020_T_8_2_1"].A = FieldAttribute.Protect;

                // Four H03010 keys are protected; H03010_T_1_1_18 is not, and goes to DeleteValue
                // under the tax-calculation region.
                D["H03010_T_1_1_6"].A = FieldAttribute.Protect;
                D["H03010_T_1_1_22"].A = FieldAttribute.Protect;
                D["H03010_T_1_2_2"].A = FieldAttribute.Protect;
                D["H03010_T_1_2_18"].A = FieldAttribute.Protect;

                // Every one of these twelve H04000 keys is also passed to DeleteValue later, six
                // in the 別表一（一） block and the rest under the tax-calculation region, so each gets
                // Protect first and DeleteValue second.
                D["H04000_T_2_3_18"].A = FieldAttribute.Protect;
                D["H04000_T_2_2_19"].A = FieldAttribute.Protect;
                D["H04000_T_2_2_20"].A = FieldAttribute.Protect;
                D["H04000_T_2_2_23"].A = FieldAttribute.Protect;
                D["H04000_T_4_3_13"].A = FieldAttribute.Protect;
                D["H04000_T_4_2_16"].A = FieldAttribute.Protect;
                D["H04000_T_4_2_17"].A = FieldAttribute.Protect;
                D["H04000_T_4_3_18"].A = FieldAttribute.Protect;
                D["H04000_T_4_3_19"].A = FieldAttribute.Protect;
                D["H04000_T_4_2_21"].A = FieldAttribute.Protect;
                D["H04000_T_4_2_22"].A = FieldAttribute.Protect;
                D["H04000_T_6_3_4"].A = FieldAttribute.Protect;

                // Twenty-three H05010 keys on face 2 get Protect; the DeleteValue calls for H05010
                // name only face 1 and face 3 keys, so the two lists do not overlap.
                D["H05010_T_2_2_1"].A = FieldAttribute.Protect;
                D["H05010_T_2_2_2"].A = FieldAttribute.Protect;
                D["H05010_T_2_2_3"].A = FieldAttribute.Protect;
                D["H05010_T_2_2_7"].A = FieldAttribute.Protect;
                D["H05010_T_2_2_8"].A = FieldAttribute.Protect;
                D["H05010_T_2_2_9"].A = FieldAttribute.Protect;
                D["H05010_T_2_3_1"].A = FieldAttribute.Protect;
                D["H05010_T_2_3_2"].A = FieldAttribute.Protect;
                D["H05010_T_2_3_3"].A = FieldAttribute.Protect;
                D["H05010_T_2_3_5"].A = FieldAttribute.Protect;
                D["H05010_T_2_3_7"].A = FieldAttribute.Protect;
                D["H05010_T_2_3_8"].A = FieldAttribute.Protect;
                D["H05010_T_2_3_9"].A = FieldAttribute.Protect;
                D["H05010_T_2_4_1"].A = FieldAttribute.Protect;
                D["H05010_T_2_4_2"].A = FieldAttribute.Protect;
                D["H05010_T_2_4_3"].A = FieldAttribute.Protect;
                D["H05010_T_2_4_5"].A = FieldAttribute.Protect;
                D["H05010_T_2_4_7"].A = FieldAttribute.Protect;
                D["H05010_T_2_4_8"].A = FieldAttribute.Protect;
                D["H05010_T_2_4_9"].A = FieldAttribute.Protect;
                D["H05010_T_2_4_10"].A = FieldAttribute.Protect;
                D["H05010_T_2_4_11"].A = FieldAttribute.Protect;
                D["H05010_T_2_4_12"].A = FieldAttribute.Protect;

                // On face 1 row 3 of H05020, key 1 was copied earlier, key 2 is protected here,
                // key 4 is later set to Input and key 5 was copied earlier, so nearby keys get
                // different treatments.
                D["H05020_T_1_3_2"].A = FieldAttribute.Protect;
                D["H05020_T_2_3_1"].A = FieldAttribute.Protect;
                D["H05020_T_2_3_2"].A = FieldAttribute.Protect;
                D["H05020_T_2_3_3"].A = FieldAttribute.Protect;
                D["H05020_T_2_3_4"].A = FieldAttribute.Protect;
                D["H05020_T_3_3_1"].A = FieldAttribute.Protect;
                D["H05020_T_3_3_2"].A = FieldAttribute.Protect;
                D["H05020_T_3_3_3"].A = FieldAttribute.Protect;
                D["H05020_T_4_3_5"].A = FieldAttribute.Protect;
                D["H05020_T_6_1_1"].A = FieldAttribute.Protect;
                D["H05020_T_7_1_1"].A = FieldAttribute.Protect;
                D["H05020_T_7_1_4"].A = FieldAttribute.Protect;

                // H06010 keys 2 to 4, 6 and 9 to 12 are protected on rows 1 to 3; keys 1 and 8 of
                // rows 1 and 2 go to DeleteValue later.
                D["H06010_T_1_1_2"].A = FieldAttribute.Protect;
                D["H06010_T_1_1_3"].A = FieldAttribute.Protect;
                D["H06010_T_1_1_4"].A = FieldAttribute.Protect;
                D["H06010_T_1_1_6"].A = FieldAttribute.Protect;
                D["H06010_T_1_1_9"].A = FieldAttribute.Protect;
                D["H06010_T_1_1_10"].A = FieldAttribute.Protect;
                D["H06010_T_1_1_11"].A = FieldAttribute.Protect;
                D["H06010_T_1_1_12"].A = FieldAttribute.Protect;
                D["H06010_T_1_2_2"].A = FieldAttribute.Protect;
                D["H06010_T_1_2_3"].A = FieldAttribute.Protect;
                D["H06010_T_1_2_4"].A = FieldAttribute.Protect;
                D["H06010_T_1_2_6"].A = FieldAttribute.Protect;
                D["H06010_T_1_2_9"].A = FieldAttribute.Protect;
                D["H06010_T_1_2_10"].A = FieldAttribute.Protect;
                D["H06010_T_1_2_11"].A = FieldAttribute.Protect;
                D["H06010_T_1_2_12"].A = FieldAttribute.Protect;
                D["H06010_T_1_3_2"].A = FieldAttribute.Protect;
                D["H06010_T_1_3_3"].A = FieldAttribute.Protect;
                D["H06010_T_1_3_4"].A = FieldAttribute.Protect;
                D["H06010_T_1_3_6"].A = FieldAttribute.Protect;
                D["H06010_T_1_3_9"].A = FieldAttribute.Protect;
                D["H06010_T_1_3_10"].A = FieldAttribute.Protect;
                D["H06010_T_1_3_11"].A = FieldAttribute.Protect;
                D["H06010_T_1_3_12"].A = FieldAttribute.Protect;

                // HUKKO2 keys 1 to 5 on row 1 and 2 to 5 on rows 2 and 3 get Protect;
                // HUKKO2_T_1_2_1 is the one row-2 key sent to DeleteValue instead.
                D["HUKKO2_T_1_1_1"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_1_2"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_1_3"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_1_4"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_1_5"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_2_2"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_2_3"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_2_4"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_2_5"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_3_2"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_3_3"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_3_4"].A = FieldAttribute.Protect;
                D["HUKKO2_T_1_3_5"].A = FieldAttribute.Protect;

                // In the H06020 T_2_2 row only key 2 is protected; keys 1 and 3 to 12 of that row
                // go to DeleteValue, along with T_1_1_7 to _9 and all of T_2_3, T_3_2 and T_3_3.
                D["H06020_T_1_1_4"].A = FieldAttribute.Protect;
                D["H06020_T_1_1_5"].A = FieldAttribute.Protect;
                D["H06020_T_1_1_6"].A = FieldAttribute.Protect;
                D["H06020_T_2_2_2"].A = FieldAttribute.Protect;

                // H06030 keys are only protected here, never reset or deleted; listing _6 before
                // _2 has no effect.
                D["H06030_T_1_1_6"].A = FieldAttribute.Protect;
                D["H06030_T_1_1_2"].A = FieldAttribute.Protect;
                D["H06030_T_1_1_3"].A = FieldAttribute.Protect;

                // This block protects H06040, H06042, H06310 and H06320 keys. H06310_T_1_1_2 and
                // _6 and H06320_T_1_1_3 sit among keys of the same rows that are passed to
                // DeleteValue in the dividend region.
                D["H06040_T_1_1_1"].A = FieldAttribute.Protect;
                D["H06040_T_1_1_2"].A = FieldAttribute.Protect;
                D["H06040_T_1_1_3"].A = FieldAttribute.Protect;
                D["H06040_T_1_1_4"].A = FieldAttribute.Protect;
                D["H06042_T_1_1_1"].A = FieldAttribute.Protect;
                D["H06042_T_1_1_2"].A = FieldAttribute.Protect;
                D["H06042_T_2_2_6"].A = FieldAttribute.Protect;
                D["H06042_T_2_3_6"].A = FieldAttribute.Protect;
                D["H06042_T_2_5_6"].A = FieldAttribute.Protect;
                D["H06042_T_2_8_8"].A = FieldAttribute.Protect;
                D["H06310_T_1_1_2"].A = FieldAttribute.Protect;
                D["H06310_T_1_1_6"].A = FieldAttribute.Protect;
                D["H06320_T_1_1_3"].A = FieldAttribute.Protect;

                // H06510_T_1_1_2 is protected here and also passed to DeleteValue later; _1_2_1,
                // _2_3_6 and _2_3_7 only get Protect.
                D["H06510_T_1_1_2"].A = FieldAttribute.Protect;
                D["H06510_T_1_2_1"].A = FieldAttribute.Protect;
                D["H06510_T_2_3_6"].A = FieldAttribute.Protect;
                D["H06510_T_2_3_7"].A = FieldAttribute.Protect;

                // H06330 T_2_1_2 to _4 and T_2_2_1 get Protect; T_2_1_1, T_2_2_9 and T_2_2_11 go
                // to DeleteValue.
                D["H06330_T_2_1_2"].A = FieldAttribute.Protect;
                D["H06330_T_2_1_3"].A = FieldAttribute.Protect;
                D["H06330_T_2_1_4"].A = FieldAttribute.Protect;
                D["H06330_T_2_2_1"].A = FieldAttribute.Protect;

                // H06340_T_1_4_9 and _2_4_8 get Protect; H06340_T_1_4_7 goes to DeleteValue.
                D["H06340_T_1_4_9"].A = FieldAttribute.Protect;
                D["H06340_T_2_4_8"].A = FieldAttribute.Protect;

                // H06090_T_1_1_3, _22 and _29 get Protect; odd keys 15 to 27 of the same row and
                // T_2_4_5 go to DeleteValue.
                D["H06090_T_1_1_3"].A = FieldAttribute.Protect;
                D["H06090_T_1_1_22"].A = FieldAttribute.Protect;
                D["H06090_T_1_1_29"].A = FieldAttribute.Protect;

                // None of the H06260 keys protected in this run is among those sent to DeleteValue
                // in the 集計表 region; OldExecute sets Calc on other H06260 keys.
                D["H06260_T_1_4_2"].A = FieldAttribute.Protect;

                D["H06260_T_2_4_4"].A = FieldAttribute.Protect;
                D["H06260_T_2_4_5"].A = FieldAttribute.Protect;

                D["H06260_T_1_4_7"].A = FieldAttribute.Protect;

                D["H06260_T_5_2_9"].A = FieldAttribute.Protect;

                D["H06260_T_6_2_6"].A = FieldAttribute.Protect;
                D["H06260_T_6_2_8"].A = FieldAttribute.Protect;

                D["H06260_T_7_1_1"].A = FieldAttribute.Protect;

                // H06480_T_3_1_3 and _5_1_4/_5 get Protect; H06480_T_2_1_1, T_3_1_6 and T_4_1_1 to
                // _4 go to DeleteValue.
                D["H06480_T_3_1_3"].A = FieldAttribute.Protect;

                D["H06480_T_5_1_4"].A = FieldAttribute.Protect;
                D["H06480_T_5_1_5"].A = FieldAttribute.Protect;

                // H06490_T_1_1_3 gets Protect; _1_1_6, _1_1_11 and _2_4_5 go to DeleteValue.
                D["H06490_T_1_1_3"].A = FieldAttribute.Protect;

                // Six H06200 keys get Protect; H06200_T_1_2_1, _1_4_5 and _4_1_2, 3 and 5 go to
                // DeleteValue, so each row mixes both treatments.
                D["H06200_T_1_2_2"].A = FieldAttribute.Protect;
                D["H06200_T_1_4_2"].A = FieldAttribute.Protect;
                D["H06200_T_2_4_1"].A = FieldAttribute.Protect;
                D["H06200_T_3_4_1"].A = FieldAttribute.Protect;
                D["H06200_T_4_1_6"].A = FieldAttribute.Protect;
                D["H06200_T_4_2_4"].A = FieldAttribute.Protect;

                // H06500_T_1_1_2 to _6 and _8 get Protect; H06500_T_1_1_11 is the single key of
                // this form passed to DeleteValue.
                D["H06500_T_1_1_2"].A = FieldAttribute.Protect;
                D["H06500_T_1_1_3"].A = FieldAttribute.Protect;
                D["H06500_T_1_1_4"].A = FieldAttribute.Protect;
                D["H06500_T_1_1_5"].A = FieldAttribute.Protect;
                D["H06500_T_1_1_6"].A = FieldAttribute.Protect;
                D["H06500_T_1_1_8"].A = FieldAttribute.Protect;

                // H07010_T_2_2_1 is protected here and passed to DeleteValue later; H07010_T_2_1_3
                // only gets Protect.
                D["H07010_T_2_1_3"].A = FieldAttribute.Protect;
                D["H07010_T_2_2_1"].A = FieldAttribute.Protect;

                // H07020_T_1_2_3 and _2_2_1 get Protect; rows T_1_1 and T_2_1, keys 1 to 5 each,
                // go to DeleteValue.
                D["H07020_T_1_2_3"].A = FieldAttribute.Protect;
                D["H07020_T_2_2_1"].A = FieldAttribute.Protect;

                // H07030_T_1_2_5 and _1_3_1 get Protect while keys 1 to 3 of the same T_1_2 row go
                // to DeleteValue.
                D["H07030_T_1_2_5"].A = FieldAttribute.Protect;
                D["H07030_T_1_3_1"].A = FieldAttribute.Protect;

                // On H08000 rows 1 and 2, keys 1, 7 or 8, 11 and 16 or 17 get Protect. Keys 2, 3
                // and 13 to 16 of those rows go to DeleteValue, with no key in both lists;
                // H08000_T_1_1_16 is protected while H08000_T_1_2_16 is deleted.
                D["H08000_T_1_1_1"].A = FieldAttribute.Protect;
                D["H08000_T_1_1_8"].A = FieldAttribute.Protect;
                D["H08000_T_1_1_11"].A = FieldAttribute.Protect;
                D["H08000_T_1_1_16"].A = FieldAttribute.Protect;
                D["H08000_T_1_2_1"].A = FieldAttribute.Protect;
                D["H08000_T_1_2_7"].A = FieldAttribute.Protect;
                D["H08000_T_1_2_11"].A = FieldAttribute.Protect;
                D["H08000_T_1_2_17"].A = FieldAttribute.Protect;

                // Five H11012 keys get Protect; H11012_T_1_1_1 is the only H11012 key passed to
                // DeleteValue.
                D["H11012_T_1_1_5"].A = FieldAttribute.Protect;
                D["H11012_T_1_1_13"].A = FieldAttribute.Protect;
                D["H11012_T_1_2_1"].A = FieldAttribute.Protect;
                D["H11012_T_1_2_2"].A = FieldAttribute.Protect;
                D["H11012_T_2_1_7"].A = FieldAttribute.Protect;

                // H15000 keys and H1601_D_1_Cn keys share this list; the H1601 keys use a _D_1_C
                // pattern instead of _T_, but go through the same indexer.
                D["H15000_T_1_1_4"].A = FieldAttribute.Protect;
                D["H15000_T_1_1_6"].A = FieldAttribute.Protect;
                D["H15000_T_1_1_7"].A = FieldAttribute.Protect;
                D["H1601_D_1_C20"].A = FieldAttribute.Protect;
                D["H1601_D_1_C33"].A = FieldAttribute.Protect;
                D["H1601_D_1_C34"].A = FieldAttribute.Protect;
                D["H1601_D_1_C38"].A = FieldAttribute.Protect;
                D["H1601_D_1_C40"].A = FieldAttribute.Protect;
                D["H1601_D_1_C41"].A = FieldAttribute.Protect;
                D["H1601_D_1_C55"].A = FieldAttribute.Protect;
                D["H1601_D_1_C60"].A = FieldAttribute.Protect;
                // In rows 1 to 5 of H16080 face 1, columns 10, 11, 13, 14 and 16 get Protect, and
                // in row 6 columns 2, 3, 5 and 6. Column 12 of rows 1 to 5 and row-6 columns 1 and
                // 4 go to DeleteValue, so the two lists interleave within each row.
                D["H16080_T_1_1_10"].A = FieldAttribute.Protect;
                D["H16080_T_1_1_11"].A = FieldAttribute.Protect;
                D["H16080_T_1_1_16"].A = FieldAttribute.Protect;
                D["H16080_T_1_2_10"].A = FieldAttribute.Protect;
                D["H16080_T_1_2_11"].A = FieldAttribute.Protect;
                D["H16080_T_1_2_16"].A = FieldAttribute.Protect;
                D["H16080_T_1_3_10"].A = FieldAttribute.Protect;
                D["H16080_T_1_3_11"].A = FieldAttribute.Protect;
                D["H16080_T_1_3_16"].A = FieldAttribute.Protect;
                D["H16080_T_1_4_10"].A = FieldAttribute.Protect;
                D["H16080_T_1_4_11"].A = FieldAttribute.Protect;
                D["H16080_T_1_4_16"].A = FieldAttribute.Protect;
                D["H16080_T_1_5_10"].A = FieldAttribute.Protect;
                D["H16080_T_1_5_11"].A = FieldAttribute.Protect;
                D["H16080_T_1_5_16"].A = FieldAttribute.Protect;
                D["H16080_T_1_6_2"].A = FieldAttribute.Protect;
                D["H16080_T_1_6_3"].A = FieldAttribute.Protect;
                D["H16080_T_1_1_13"].A = FieldAttribute.Protect;
                D["H16080_T_1_1_14"].A = FieldAttribute.Protect;
                D["H16080_T_1_2_13"].A = FieldAttribute.Protect;
                D["H16080_T_1_2_14"].A = FieldAttribute.Protect;
                D["H16080_T_1_3_13"].A = FieldAttribute.Protect;
                D["H16080_T_1_3_14"].A = FieldAttribute.Protect;
                D["H16080_T_1_4_13"].A = FieldAttribute.Protect;
                D["H16080_T_1_4_14"].A = FieldAttribute.Protect;
                D["H16080_T_1_5_13"].A = FieldAttribute.Protect;
                D["H16080_T_1_5_14"].A = FieldAttribute.Protect;
                D["H16080_T_1_6_5"].A = FieldAttribute.Protect;
                D["H16080_T_1_6_6"].A = FieldAttribute.Protect;

                // HKANPU_T_2_1_1/2 and _3_1_6 to _8 get Protect; keys 3, 4, 6 to 11 and 13 of
                // T_2_1 and keys 2 to 4 of T_3_1 go to DeleteValue. T_2_1_5 and T_2_1_12 are named
                // in neither list.
                D["HKANPU_T_2_1_1"].A = FieldAttribute.Protect;
                D["HKANPU_T_2_1_2"].A = FieldAttribute.Protect;
                D["HKANPU_T_3_1_6"].A = FieldAttribute.Protect;
                D["HKANPU_T_3_1_7"].A = FieldAttribute.Protect;
                D["HKANPU_T_3_1_8"].A = FieldAttribute.Protect;
                // HSAIEK keys only get Protect; no HSAIEK key is reset or deleted.
                D["HSAIEK_T_1_1_17"].A = FieldAttribute.Protect;
                D["HSAIEK_T_1_1_19"].A = FieldAttribute.Protect;
                D["HSAIEK_T_1_1_20"].A = FieldAttribute.Protect;
                D["HSAIEK_T_1_1_21"].A = FieldAttribute.Protect;

                // H16100 face 1 columns 10 and 11 in rows 1 to 5 and row-6 columns 2 and 3 get
                // Protect; the face-2 keys of H16100 are all handled by DeleteValue.
                D["H16100_T_1_1_10"].A = FieldAttribute.Protect;
                D["H16100_T_1_1_11"].A = FieldAttribute.Protect;
                D["H16100_T_1_2_10"].A = FieldAttribute.Protect;
                D["H16100_T_1_2_11"].A = FieldAttribute.Protect;
                D["H16100_T_1_3_10"].A = FieldAttribute.Protect;
                D["H16100_T_1_3_11"].A = FieldAttribute.Protect;
                D["H16100_T_1_4_10"].A = FieldAttribute.Protect;
                D["H16100_T_1_4_11"].A = FieldAttribute.Protect;
                D["H16100_T_1_5_10"].A = FieldAttribute.Protect;
                D["H16100_T_1_5_11"].A = FieldAttribute.Protect;
                D["H16100_T_1_6_2"].A = FieldAttribute.Protect;
                D["H16100_T_1_6_3"].A = FieldAttribute.Protect;

                // K01000_T_1_1_11 and _12 get Protect, beside _1_1_2 (reset earlier) and _1_1_18
                // (DeleteValue later).
                D["K01000_T_1_1_11"].A = FieldAttribute.Protect;
                D["K01000_T_1_1_12"].A = FieldAttribute.Protect;

                // KZDAIR_T_1_1_5 to _11 and _16 to _18 and T_2_1_6 to _10 get Protect; T_1_1_2 to
                // _4 and T_2_1_3 to _5 go to DeleteValue. In row T_5_2 keys 3 to 5 and 7 to 9 are
                // protected, and key 1 is written by OldExecute.
                D["KZDAIR_T_1_1_10"].A = FieldAttribute.Protect;
                D["KZDAIR_T_1_1_11"].A = FieldAttribute.Protect;
                D["KZDAIR_T_1_1_16"].A = FieldAttribute.Protect;
                D["KZDAIR_T_1_1_17"].A = FieldAttribute.Protect;
                D["KZDAIR_T_1_1_18"].A = FieldAttribute.Protect;
                D["KZDAIR_T_1_1_5"].A = FieldAttribute.Protect;
                D["KZDAIR_T_1_1_6"].A = FieldAttribute.Protect;
                D["KZDAIR_T_1_1_7"].A = FieldAttribute.Protect;
                D["KZDAIR_T_1_1_8"].A = FieldAttribute.Protect;
                D["KZDAIR_T_1_1_9"].A = FieldAttribute.Protect;
                D["KZDAIR_T_2_1_6"].A = FieldAttribute.Protect;
                D["KZDAIR_T_2_1_7"].A = FieldAttribute.Protect;
                D["KZDAIR_T_2_1_8"].A = FieldAttribute.Protect;
                D["KZDAIR_T_2_1_9"].A = FieldAttribute.Protect;
                D["KZDAIR_T_2_1_10"].A = FieldAttribute.Protect;
                D["KZDAIR_T_5_2_3"].A = FieldAttribute.Protect;
                D["KZDAIR_T_5_2_4"].A = FieldAttribute.Protect;
                D["KZDAIR_T_5_2_5"].A = FieldAttribute.Protect;
                D["KZDAIR_T_5_2_7"].A = FieldAttribute.Protect;
                D["KZDAIR_T_5_2_8"].A = FieldAttribute.Protect;
                D["KZDAIR_T_5_2_9"].A = FieldAttribute.Protect;

                // KZTMP1 and KZTMP2 get the same key sets: 14 to 27, 30 to 34 and 39 are
                // protected, 36 to 38 go to DeleteValue, and 28, 29 and 35 are named in neither
                // list.
                D["KZTMP1_T_1_1_14"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_15"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_16"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_17"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_18"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_19"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_20"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_21"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_22"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_23"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_24"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_25"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_26"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_27"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_30"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_31"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_32"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_33"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_34"].A = FieldAttribute.Protect;
                D["KZTMP1_T_1_1_39"].A = FieldAttribute.Protect;

                D["KZTMP2_T_1_1_14"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_15"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_16"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_17"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_18"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_19"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_20"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_21"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_22"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_23"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_24"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_25"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_26"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_27"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_30"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_31"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_32"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_33"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_34"].A = FieldAttribute.Protect;
                D["KZTMP2_T_1_1_39"].A = FieldAttribute.Protect;

                // Six LITRAN_T_2_6 keys get Protect; LITRAN_T_2_6_15 and the key 15 of rows T_2_1
                // and T_2_2 go to DeleteValue.
                D["LITRAN_T_2_6_4"].A = FieldAttribute.Protect;
                D["LITRAN_T_2_6_5"].A = FieldAttribute.Protect;
                D["LITRAN_T_2_6_6"].A = FieldAttribute.Protect;
                D["LITRAN_T_2_6_17"].A = FieldAttribute.Protect;
                D["LITRAN_T_2_6_9"].A = FieldAttribute.Protect;
                D["LITRAN_T_2_6_13"].A = FieldAttribute.Protect;

                // These three lines are the only Input assignments in Execute; each key sits
                // beside keys of the same form that were protected or copied above.
                D["H01010_T_1_2_4"].A = FieldAttribute.Input;

                D["H01020_T_1_2_3"].A = FieldAttribute.Input;

                D["H05020_T_1_3_4"].A = FieldAttribute.Input;

                // Every row of C060001 first folds six pairs of amounts together, then zeroes 25
                // columns and protects 42 attribute columns. None of the added-from columns (C37,
                // C42, C114 to C116, C167) and none of the summed columns is in the zero list, so
                // every column taking part in an addition keeps its value after the zeroing.
                foreach( DataRow row in D.T.Tables["C060001"].Rows ) {
                    row.BeginEdit();

                    // The unboxing casts need each of these columns to hold a boxed decimal;
                    // DBNull or an int value throws InvalidCastException, and a sum past
                    // decimal.MaxValue throws OverflowException, both surfacing as a
                    // LambdaException. Example: C34 = 1200 and C37 = 300 give C34 = 1500, with C37
                    // still 300.
                    row["C34"] = (decimal)row["C34"] + (decimal)row["C37"];
                    row["C41"] = (decimal)row["C41"] + (decimal)row["C42"];
                    row["C109"] = (decimal)row["C109"] + (decimal)row["C114"];
                    row["C110"] = (decimal)row["C110"] + (decimal)row["C115"];
                    row["C111"] = (decimal)row["C111"] + (decimal)row["C116"];
                    row["C165"] = (decimal)row["C165"] + (decimal)row["C167"];

                    row["C30"] = 0;
                    row["C31"] = 0;
                    row["C35"] = 0;
                    row["C44"] = 0;
                    row["C55"] = 0;
                    row["C107"] = 0;
                    row["C112"] = 0;
                    row["C118"] = 0;
                    row["C119"] = 0;
                    row["C120"] = 0;
                    row["C126"] = 0;
                    row["C164"] = 0;
                    row["C166"] = 0;
                    row["C168"] = 0;
                    row["C173"] = 0;
                    row["C174"] = 0;
                    row["C175"] = 0;
                    row["C176"] = 0;
                    row["C177"] = 0;
                    row["C178"] = 0;
                    row["C308"] = 0;
                    row["C313"] = 0;
                    row["C314"] = 0;
                    row["C315"] = 0;
                    row["C316"] = 0;

                    // A_ columns receive FieldAttribute values the way .A does for scalar fields.
                    // A_C114 to A_C116 share their numbers with the columns just added into C109
                    // to C111; which value column an A_ column governs is not shown here.
                    row["A_C28"] = FieldAttribute.Protect;
                    row["A_C38"] = FieldAttribute.Protect;
                    row["A_C39"] = FieldAttribute.Protect;
                    row["A_C40"] = FieldAttribute.Protect;
                    row["A_C43"] = FieldAttribute.Protect;
                    row["A_C47"] = FieldAttribute.Protect;
                    row["A_C49"] = FieldAttribute.Protect;
                    row["A_C50"] = FieldAttribute.Protect;
                    row["A_C52"] = FieldAttribute.Protect;
                    row["A_C59"] = FieldAttribute.Protect;
                    row["A_C61"] = FieldAttribute.Protect;
                    row["A_C62"] = FieldAttribute.Protect;
                    row["A_C63"] = FieldAttribute.Protect;
                    row["A_C64"] = FieldAttribute.Protect;
                    row["A_C93"] = FieldAttribute.Protect;
                    row["A_C94"] = FieldAttribute.Protect;
                    row["A_C95"] = FieldAttribute.Protect;
                    row["A_C96"] = FieldAttribute.Protect;
                    row["A_C97"] = FieldAttribute.Protect;
                    row["A_C98"] = FieldAttribute.Protect;
                    row["A_C103"] = FieldAttribute.Protect;
                    row["A_C114"] = FieldAttribute.Protect;
                    row["A_C115"] = FieldAttribute.Protect;
                    row["A_C116"] = FieldAttribute.Protect;
                    row["A_C161"] = FieldAttribute.Protect;
                    row["A_C125"] = FieldAttribute.Protect;
                    row["A_C159"] = FieldAttribute.Protect;
                    row["A_C210"] = FieldAttribute.Protect;
                    row["A_C306"] = FieldAttribute.Protect;
                    row["A_C307"] = FieldAttribute.Protect;
                    row["A_C310"] = FieldAttribute.Protect;
                    row["A_C311"] = FieldAttribute.Protect;
                    row["A_C312"] = FieldAttribute.Protect;
                    row["A_C325"] = FieldAttribute.Protect;
                    row["A_C704"] = FieldAttribute.Protect;
                    row["A_C705"] = FieldAttribute.Protect;
                    row["A_C706"] = FieldAttribute.Protect;
                    row["A_C707"] = FieldAttribute.Protect;
                    row["A_C708"] = FieldAttribute.Protect;
                    row["A_C709"] = FieldAttribute.Protect;
                    row["A_C714"] = FieldAttribute.Protect;
                    row["A_C721"] = FieldAttribute.Protect;

                    row.EndEdit();
                }

                // Each of these seven tables gets one or two numeric columns set to 0 and one text
                // column set to string.Empty on every row; no value is read first and no row is
                // skipped.
                foreach( DataRow row in D.T.Tables["C065301"].Rows ) {
                    row.BeginEdit();
                    row["C4"] = 0;
                    row["C5"] = string.Empty;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["C065321"].Rows ) {
                    row.BeginEdit();
                    row["C3"] = 0;
                    row["C6"] = string.Empty;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["C065322"].Rows ) {
                    row.BeginEdit();
                    row["C3"] = 0;
                    row["C4"] = 0;
                    row["C7"] = string.Empty;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["C065401"].Rows ) {
                    row.BeginEdit();
                    row["C4"] = 0;
                    row["C5"] = 0;
                    row["C6"] = string.Empty;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["C065402"].Rows ) {
                    row.BeginEdit();
                    row["C4"] = 0;
                    row["C5"] = 0;
                    row["C6"] = string.Empty;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["C065501"].Rows ) {
                    row.BeginEdit();
                    row["C13"] = 0;
                    row["C14"] = string.Empty;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["C065502"].Rows ) {
                    row.BeginEdit();
                    row["C13"] = 0;
                    row["C14"] = string.Empty;
                    row.EndEdit();
                }
                // C200001 repeats the folding pattern of C060001 for two pairs (C35 += C37, C41 +=
                // C42), then shifts and caps C65 to C72, zeroes seven columns and protects sixteen
                // attribute columns.
                foreach( DataRow row in D.T.Tables["C200001"].Rows ) {
                    row.BeginEdit();
                    row["C35"] = (decimal)row["C35"] + (decimal)row["C37"];
                    row["C41"] = (decimal)row["C41"] + (decimal)row["C42"];
                    // For each k from 0 to 7, C(65+k) becomes C(65+k) + 6 if any of four tests
                    // holds: text C(57+k) is not empty, C(65+k) is nonzero, int C(73+k) is nonzero
                    // or decimal C(81+k) is nonzero; otherwise it becomes 0. So C65 = 0 with C57 =
                    // "x" gives 6, C65 = 3 gives 9, and all four empty or zero gives 0. The casts
                    // need exactly string, int and decimal; DBNull throws.
                    row["C65"] = ( ( (string)row["C57"] != string.Empty ) || ( (int)row["C65"] != 0 ) || ( (int)row["C73"] != 0 ) || ( (decimal)row["C81"] != 0 ) ) ? (int)row["C65"] + 6 : 0;
                    row["C66"] = ( ( (string)row["C58"] != string.Empty ) || ( (int)row["C66"] != 0 ) || ( (int)row["C74"] != 0 ) || ( (decimal)row["C82"] != 0 ) ) ? (int)row["C66"] + 6 : 0;
                    row["C67"] = ( ( (string)row["C59"] != string.Empty ) || ( (int)row["C67"] != 0 ) || ( (int)row["C75"] != 0 ) || ( (decimal)row["C83"] != 0 ) ) ? (int)row["C67"] + 6 : 0;
                    row["C68"] = ( ( (string)row["C60"] != string.Empty ) || ( (int)row["C68"] != 0 ) || ( (int)row["C76"] != 0 ) || ( (decimal)row["C84"] != 0 ) ) ? (int)row["C68"] + 6 : 0;
                    row["C69"] = ( ( (string)row["C61"] != string.Empty ) || ( (int)row["C69"] != 0 ) || ( (int)row["C77"] != 0 ) || ( (decimal)row["C85"] != 0 ) ) ? (int)row["C69"] + 6 : 0;
                    row["C70"] = ( ( (string)row["C62"] != string.Empty ) || ( (int)row["C70"] != 0 ) || ( (int)row["C78"] != 0 ) || ( (decimal)row["C86"] != 0 ) ) ? (int)row["C70"] + 6 : 0;
                    row["C71"] = ( ( (string)row["C63"] != string.Empty ) || ( (int)row["C71"] != 0 ) || ( (int)row["C79"] != 0 ) || ( (decimal)row["C87"] != 0 ) ) ? (int)row["C71"] + 6 : 0;
                    row["C72"] = ( ( (string)row["C64"] != string.Empty ) || ( (int)row["C72"] != 0 ) || ( (int)row["C80"] != 0 ) || ( (decimal)row["C88"] != 0 ) ) ? (int)row["C72"] + 6 : 0;
                    // The caps run after all eight shifts: C65 = 8 becomes 14 and then 12, C65 = 6
                    // becomes 12 and is kept, and a value already above 12 before the shift, such
                    // as 20, also ends at 12.
                    if( (int)row["C65"] > 12 ) row["C65"] = 12;
                    if( (int)row["C66"] > 12 ) row["C66"] = 12;
                    if( (int)row["C67"] > 12 ) row["C67"] = 12;
                    if( (int)row["C68"] > 12 ) row["C68"] = 12;
                    if( (int)row["C69"] > 12 ) row["C69"] = 12;
                    if( (int)row["C70"] > 12 ) row["C70"] = 12;
                    if( (int)row["C71"] > 12 ) row["C71"] = 12;
                    if( (int)row["C72"] > 12 ) row["C72"] = 12;
                    // These zeroes follow the additions, and C37 and C42 are not zeroed, so the
                    // folded totals and their sources both survive.
                    row["C32"] = 0;
                    row["C33"] = 0;
                    row["C36"] = 0;
                    row["C44"] = 0;
                    row["C103"] = 0;
                    row["C309"] = 0;
                    row["C310"] = 0;
                    // Sixteen attribute columns of C200001 get Protect; unlike C060001, no A_
                    // column of this table is assigned a second time anywhere in the class.
                    row["A_C30"] = FieldAttribute.Protect;
                    row["A_C31"] = FieldAttribute.Protect;
                    row["A_C38"] = FieldAttribute.Protect;
                    row["A_C40"] = FieldAttribute.Protect;
                    row["A_C43"] = FieldAttribute.Protect;
                    row["A_C47"] = FieldAttribute.Protect;
                    row["A_C49"] = FieldAttribute.Protect;
                    row["A_C97"] = FieldAttribute.Protect;
                    row["A_C98"] = FieldAttribute.Protect;
                    row["A_C99"] = FieldAttribute.Protect;
                    row["A_C100"] = FieldAttribute.Protect;
                    row["A_C101"] = FieldAttribute.Protect;
                    row["A_C102"] = FieldAttribute.Protect;
                    row["A_C218"] = FieldAttribute.Protect;
                    row["A_C307"] = FieldAttribute.Protect;
                    row["A_C308"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                // dr re-reads HTEKIY1 in VIEWIDX order, the same sort OldExecute uses, but with a
                // limit of 36 rather than 32.
                DataRow[] dr;
                dr = D.T.Tables["HTEKIY1"].Select( "", "VIEWIDX" );
                for( int i = 0; i < dr.Length; i++ ) {
                    dr[i].BeginEdit();
                    // Only the first 36 rows by VIEWIDX get A_C3 and A_C7 protected, but C7 is set
                    // to 0 on every row, including those past index 35. With 40 rows, rows 0 to 35
                    // get both changes and rows 36 to 39 only the zero.
                    if( i < 36 ) {
                        dr[i]["A_C3"] = FieldAttribute.Protect;
                        dr[i]["A_C7"] = FieldAttribute.Protect;
                    }
                    dr[i]["C7"] = 0;
                    dr[i].EndEdit();
                }
                // Every CJIGYO1 row gets A_C8 to A_C10 protected; no value column is changed.
                foreach( DataRow row in D.T.Tables["CJIGYO1"].Rows ) {
                    row.BeginEdit();
                    row["A_C8"] = FieldAttribute.Protect;
                    row["A_C9"] = FieldAttribute.Protect;
                    row["A_C10"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                // H040001 and H040002 get the same edit on every row: text C1 and C4 emptied,
                // numeric C3 and C5 set to 0.
                foreach( DataRow row in D.T.Tables["H040001"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row["C3"] = 0;
                    row["C4"] = string.Empty;
                    row["C5"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["H040002"].Rows ) {
                    row.BeginEdit();
                    row["C1"] = string.Empty;
                    row["C3"] = 0;
                    row["C4"] = string.Empty;
                    row["C5"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["H050101"].Rows ) {
                    // Rows are edited only when decimal C3 equals 0; then text C2 is emptied. A
                    // stored 0.00 counts as zero, since decimal equality ignores scale, and a
                    // DBNull C3 throws on the cast before the test.
                    if( (decimal)row["C3"] == 0 ) {
                        row.BeginEdit();
                        row["C2"] = string.Empty;
                        row.EndEdit();
                    }
                }
                // Every H060101 row has C13 set to 0; this is the only change to that table.
                foreach( DataRow row in D.T.Tables["H060101"].Rows ) {
                    row.BeginEdit();
                    row["C13"] = 0;
                    row.EndEdit();
                }
                // H060102 rows get C19 to C21 zeroed and A_C7 protected.
                foreach( DataRow row in D.T.Tables["H060102"].Rows ) {
                    row.BeginEdit();
                    row["C19"] = 0;
                    row["C20"] = 0;
                    row["C21"] = 0;
                    row["A_C7"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                // H060311 rows get C3 zeroed and A_C6 and A_C7 protected.
                foreach( DataRow row in D.T.Tables["H060311"].Rows ) {
                    row.BeginEdit();
                    row["C3"] = 0;
                    row["A_C6"] = FieldAttribute.Protect;
                    row["A_C7"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                // H060401, H060421 and H080201 only have attribute columns changed; no stored
                // amounts are touched.
                foreach( DataRow row in D.T.Tables["H060401"].Rows ) {
                    row.BeginEdit();
                    row["A_C22"] = FieldAttribute.Protect;
                    row["A_C28"] = FieldAttribute.Protect;
                    row["A_C33"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["H060421"].Rows ) {
                    row.BeginEdit();
                    row["A_C10"] = FieldAttribute.Protect;
                    row["A_C13"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["H080201"].Rows ) {
                    row.BeginEdit();
                    row["A_C16"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                // H110101 has C10 zeroed with two attribute columns protected, and H110121 has
                // seven numeric columns zeroed on every row.
                foreach( DataRow row in D.T.Tables["H110101"].Rows ) {
                    row.BeginEdit();
                    row["C10"] = 0;
                    row["A_C31"] = FieldAttribute.Protect;
                    row["A_C24"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["H110121"].Rows ) {
                    row.BeginEdit();
                    row["C2"] = 0;
                    row["C3"] = 0;
                    row["C4"] = 0;
                    row["C5"] = 0;
                    row["C6"] = 0;
                    row["C8"] = 0;
                    row["C10"] = 0;
                    row.EndEdit();
                }
                // H140401 rows get C18 and C21 zeroed and six attribute columns, A_C28 to A_C34
                // without A_C31, protected.
                foreach( DataRow row in D.T.Tables["H140401"].Rows ) {
                    row.BeginEdit();
                    row["C18"] = 0;
                    row["C21"] = 0;
                    row["A_C28"] = FieldAttribute.Protect;
                    row["A_C29"] = FieldAttribute.Protect;
                    row["A_C30"] = FieldAttribute.Protect;
                    row["A_C32"] = FieldAttribute.Protect;
                    row["A_C33"] = FieldAttribute.Protect;
                    row["A_C34"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                // C2, C3 and C5 of every H150001 row are zeroed; OldExecute sets A_C5 of this
                // table to Calc and does not touch these values.
                foreach( DataRow row in D.T.Tables["H150001"].Rows ) {
                    row.BeginEdit();
                    row["C2"] = 0;
                    row["C3"] = 0;
                    row["C5"] = 0;
                    row.EndEdit();
                }
                // H160101, H160201 and H160401 each get a handful of numeric columns zeroed and
                // attribute columns protected; the scalar fields H16010/H16020/H16040_T_3_1_1 and
                // _2 were set to "0" earlier.
                foreach( DataRow row in D.T.Tables["H160101"].Rows ) {
                    row.BeginEdit();
                    row["C21"] = 0;
                    row["C22"] = 0;
                    row["C61"] = 0;
                    row["C64"] = 0;
                    row["A_C20"] = FieldAttribute.Protect;
                    row["A_C32"] = FieldAttribute.Protect;
                    row["A_C33"] = FieldAttribute.Protect;
                    row["A_C34"] = FieldAttribute.Protect;
                    row["A_C38"] = FieldAttribute.Protect;
                    row["A_C39"] = FieldAttribute.Protect;
                    row["A_C40"] = FieldAttribute.Protect;
                    row["A_C41"] = FieldAttribute.Protect;
                    row["A_C44"] = FieldAttribute.Protect;
                    row["A_C55"] = FieldAttribute.Protect;
                    row["A_C60"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["H160201"].Rows ) {
                    row.BeginEdit();
                    row["C21"] = 0;
                    row["C22"] = 0;
                    row["C67"] = 0;
                    row["C70"] = 0;
                    row["A_C20"] = FieldAttribute.Protect;
                    row["A_C33"] = FieldAttribute.Protect;
                    row["A_C34"] = FieldAttribute.Protect;
                    row["A_C38"] = FieldAttribute.Protect;
                    row["A_C39"] = FieldAttribute.Protect;
                    row["A_C40"] = FieldAttribute.Protect;
                    row["A_C41"] = FieldAttribute.Protect;
                    row["A_C42"] = FieldAttribute.Protect;
                    row["A_C43"] = FieldAttribute.Protect;
                    row["A_C44"] = FieldAttribute.Protect;
                    row["A_C46"] = FieldAttribute.Protect;
                    row["A_C47"] = FieldAttribute.Protect;
                    row["A_C61"] = FieldAttribute.Protect;
                    row["A_C66"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["H160401"].Rows ) {
                    row.BeginEdit();
                    row["C38"] = 0;
                    row["C39"] = 0;
                    row["C44"] = 0;
                    row["C61"] = 0;
                    row["C64"] = 0;
                    row["A_C37"] = FieldAttribute.Protect;
                    row["A_C45"] = FieldAttribute.Protect;
                    row["A_C55"] = FieldAttribute.Protect;
                    row["A_C60"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                // H160601 has C7 zeroed with five attribute columns protected; H160602 has only C5
                // zeroed.
                foreach( DataRow row in D.T.Tables["H160601"].Rows ) {
                    row.BeginEdit();
                    row["C7"] = 0;
                    row["A_C8"] = FieldAttribute.Protect;
                    row["A_C9"] = FieldAttribute.Protect;
                    row["A_C10"] = FieldAttribute.Protect;
                    row["A_C11"] = FieldAttribute.Protect;
                    row["A_C14"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["H160602"].Rows ) {
                    row.BeginEdit();
                    row["C5"] = 0;
                    row.EndEdit();
                }
                // H160901 rows get five numeric columns zeroed and A_C16, A_C17 and A_C35
                // protected.
                foreach( DataRow row in D.T.Tables["H160901"].Rows ) {
                    row.BeginEdit();
                    row["C11"] = 0;
                    row["C12"] = 0;
                    row["C19"] = 0;
                    row["C24"] = 0;
                    row["C36"] = 0;
                    row["A_C16"] = FieldAttribute.Protect;
                    row["A_C17"] = FieldAttribute.Protect;
                    row["A_C35"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                #region 消費税
                // 課税取引金額計算表
                D.DeleteValue( "C06230_T_1_2_11" );
                // From here to the end of the regions, keys are only passed to DeleteValue;
                // nothing is read or chosen except by the two H05010 tests. Several keys were
                // given Protect earlier in this method, such as C06230_T_1_2_11, H01010_T_1_2_3,
                // H04000_T_4_2_16 and H07010_T_2_2_1, so those get both calls in that order.
                D.DeleteValue( "C06440_T_1_2_1" );
                D.DeleteValue( "C06500_T_1_1_3" );
                D.DeleteValue( "C06500_T_1_1_4" );
                D.DeleteValue( "C06500_T_1_1_8" );
                D.DeleteValue( "C06500_T_1_1_10" );
                D.DeleteValue( "C06500_T_1_1_13" );
                D.DeleteValue( "C06500_T_1_1_19" );
                D.DeleteValue( "C06500_T_1_1_21" );
                D.DeleteValue( "C06500_T_1_1_22" );
                D.DeleteValue( "C06500_T_1_1_26" );
                D.DeleteValue( "C06500_T_1_2_1" );
                D.DeleteValue( "C06500_T_1_2_2" );
                D.DeleteValue( "C06500_T_1_2_4" );
                D.DeleteValue( "C06500_T_1_2_5" );
                D.DeleteValue( "C06500_T_1_2_6" );
                D.DeleteValue( "C06522_T_2_1_1" );
                D.DeleteValue( "C06522_T_2_1_2" );
                D.DeleteValue( "C06522_T_2_1_3" );
                D.DeleteValue( "C06522_T_3_1_1" );
                D.DeleteValue( "C06522_T_3_1_2" );
                D.DeleteValue( "C06522_T_3_1_3" );
                D.DeleteValue( "C06522_T_3_1_7" );
                D.DeleteValue( "C06522_T_3_1_8" );
                D.DeleteValue( "C06522_T_3_1_9" );
                D.DeleteValue( "C06522_T_3_2_1" );
                D.DeleteValue( "C06522_T_3_2_2" );
                D.DeleteValue( "C06522_T_3_2_3" );
                D.DeleteValue( "C06523_T_2_2_4" );
                D.DeleteValue( "C06523_T_2_2_5" );
                D.DeleteValue( "C06524_T_1_1_9" );
                D.DeleteValue( "C06530_T_1_1_2" );
                D.DeleteValue( "C06530_T_1_2_1" );
                D.DeleteValue( "C06530_T_2_1_1" );
                D.DeleteValue( "C06530_T_2_1_2" );
                D.DeleteValue( "C06530_T_2_1_3" );
                D.DeleteValue( "C06530_T_2_1_4" );
                D.DeleteValue( "C06530_T_2_1_5" );
                D.DeleteValue( "C06530_T_2_1_7" );
                D.DeleteValue( "C06530_T_2_1_8" );
                D.DeleteValue( "C06530_T_2_1_9" );
                D.DeleteValue( "C06530_T_2_2_1" );
                D.DeleteValue( "C06530_T_2_2_2" );
                D.DeleteValue( "C06530_T_2_2_3" );
                D.DeleteValue( "C06530_T_2_2_4" );
                D.DeleteValue( "C06530_T_2_2_5" );
                D.DeleteValue( "C06530_T_2_2_6" );
                D.DeleteValue( "C06530_T_2_2_7" );
                D.DeleteValue( "C06560_T_1_1_1" );
                D.DeleteValue( "C06560_T_4_1_2" );
                D.DeleteValue( "C06560_T_4_1_3" );
                D.DeleteValue( "C06560_T_4_1_5" );
                D.DeleteValue( "C06560_T_6_1_1" );
                // 申告書（付表１―一般用）
                D.DeleteValue( "C09200_T_1_2_1" );
                // C09200 row 2 keys 1 to 24 and row 4 keys 1 to 23 form this block; no C09200 key
                // is given an attribute in this class.
                D.DeleteValue( "C09200_T_1_2_2" );
                D.DeleteValue( "C09200_T_1_2_3" );
                D.DeleteValue( "C09200_T_1_2_4" );
                D.DeleteValue( "C09200_T_1_2_5" );
                D.DeleteValue( "C09200_T_1_2_6" );
                D.DeleteValue( "C09200_T_1_2_7" );
                D.DeleteValue( "C09200_T_1_2_8" );
                D.DeleteValue( "C09200_T_1_2_9" );
                D.DeleteValue( "C09200_T_1_2_10" );
                D.DeleteValue( "C09200_T_1_2_11" );
                D.DeleteValue( "C09200_T_1_2_12" );
                D.DeleteValue( "C09200_T_1_2_13" );
                D.DeleteValue( "C09200_T_1_2_14" );
                D.DeleteValue( "C09200_T_1_2_15" );
                D.DeleteValue( "C09200_T_1_2_16" );
                D.DeleteValue( "C09200_T_1_2_17" );
                D.DeleteValue( "C09200_T_1_2_18" );
                D.DeleteValue( "C09200_T_1_2_19" );
                D.DeleteValue( "C09200_T_1_2_20" );
                D.DeleteValue( "C09200_T_1_2_21" );
                D.DeleteValue( "C09200_T_1_2_22" );
                D.DeleteValue( "C09200_T_1_2_23" );
                D.DeleteValue( "C09200_T_1_2_24" );
                D.DeleteValue( "C09200_T_1_4_1" );
                D.DeleteValue( "C09200_T_1_4_2" );
                D.DeleteValue( "C09200_T_1_4_3" );
                D.DeleteValue( "C09200_T_1_4_4" );
                D.DeleteValue( "C09200_T_1_4_5" );
                D.DeleteValue( "C09200_T_1_4_6" );
                D.DeleteValue( "C09200_T_1_4_7" );
                D.DeleteValue( "C09200_T_1_4_8" );
                D.DeleteValue( "C09200_T_1_4_9" );
                D.DeleteValue( "C09200_T_1_4_10" );
                D.DeleteValue( "C09200_T_1_4_11" );
                D.DeleteValue( "C09200_T_1_4_12" );
                D.DeleteValue( "C09200_T_1_4_13" );
                D.DeleteValue( "C09200_T_1_4_14" );
                D.DeleteValue( "C09200_T_1_4_15" );
                D.DeleteValue( "C09200_T_1_4_16" );
                D.DeleteValue( "C09200_T_1_4_17" );
                D.DeleteValue( "C09200_T_1_4_18" );
                D.DeleteValue( "C09200_T_1_4_19" );
                D.DeleteValue( "C09200_T_1_4_20" );
                D.DeleteValue( "C09200_T_1_4_21" );
                D.DeleteValue( "C09200_T_1_4_22" );
                D.DeleteValue( "C09200_T_1_4_23" );
                // 法人
                // 法人税及び地方法人税の中間申告書
                D.DeleteValue( "CKYOTU_T_1_1_6" );
                // These three CKYOTU keys are the ones left out of the CKYOTU Protect list above.
                D.DeleteValue( "CKYOTU_T_2_1_3" );
                D.DeleteValue( "CKYOTU_T_2_1_4" );
                // 法人税及び地方法人税の中間申告書（二の２面）
                D.DeleteValue( "H01010_T_1_1_5" );
                // H01010 keys from rows 1, 3, 4 and 8; H01010_T_1_2_3, _4_1_2 and _8_1_7 were
                // protected earlier, and the copy sources _1_1_16 and _8_1_11 are not in this
                // list.
                D.DeleteValue( "H01010_T_1_1_6" );
                D.DeleteValue( "H01010_T_1_1_10" );
                D.DeleteValue( "H01010_T_1_1_12" );
                D.DeleteValue( "H01010_T_1_2_3" );
                D.DeleteValue( "H01010_T_4_2_20" );
                D.DeleteValue( "H01010_T_4_2_21" );
                D.DeleteValue( "H01010_T_4_2_22" );
                D.DeleteValue( "H01010_T_3_1_1" );
                D.DeleteValue( "H01010_T_3_1_2" );
                D.DeleteValue( "H01010_T_3_1_3" );
                D.DeleteValue( "H01010_T_4_1_2" );
                D.DeleteValue( "H01010_T_8_1_7" );
                D.DeleteValue( "H01010_T_8_1_8" );
                // 個別帳簿
                // 個別帳簿の記載事項（千円未満切捨て）
                D.DeleteValue( "H01020_T_1_1_10" );
                // H01020 keys follow the same pattern as the H01010 block, with its T_3_2_20 to 22
                // matching H01010's T_4_2_20 to 22; H01020_T_1_2_2, _3_1_3 and _7_1_3 were
                // protected earlier.
                D.DeleteValue( "H01020_T_1_1_11" );
                D.DeleteValue( "H01020_T_1_1_13" );
                D.DeleteValue( "H01020_T_1_1_15" );
                D.DeleteValue( "H01020_T_1_2_2" );
                D.DeleteValue( "H01020_T_3_2_20" );
                D.DeleteValue( "H01020_T_3_2_21" );
                D.DeleteValue( "H01020_T_3_2_22" );
                D.DeleteValue( "H01020_T_2_1_1" );
                D.DeleteValue( "H01020_T_2_1_2" );
                D.DeleteValue( "H01020_T_2_2_1" );
                D.DeleteValue( "H01020_T_3_1_3" );
                D.DeleteValue( "H01020_T_7_1_3" );
                D.DeleteValue( "H01020_T_7_1_4" );
                D.DeleteValue( "H01020_T_7_2_2" );
                // 法人税及び地方法人税の中間申告書（二の複数税率対応表）
                D.DeleteValue( "HUKKO1_T_2_1_1" );
                // 法人税申告書 別表一（一）
                D.DeleteValue( "H04000_T_1_1_1" );
                // This H04000 block and the second one under the tax-calculation region together
                // cover every H04000 key protected earlier in this method, along with other H04000
                // keys such as T_1_1_1 and T_15_3_1 to 2.
                D.DeleteValue( "H04000_T_1_3_1" );
                D.DeleteValue( "H04000_T_1_3_2" );
                D.DeleteValue( "H04000_T_10_3_1" );
                D.DeleteValue( "H04000_T_10_3_5" );
                D.DeleteValue( "H04000_T_2_2_10" );
                D.DeleteValue( "H04000_T_2_3_7" );
                D.DeleteValue( "H04000_T_4_3_5" );
                D.DeleteValue( "H04000_T_6_2_5" );
                D.DeleteValue( "H04000_T_6_3_2" );
                D.DeleteValue( "H04000_T_6_3_6" );
                D.DeleteValue( "H04000_T_4_2_16" );
                D.DeleteValue( "H04000_T_4_2_17" );
                D.DeleteValue( "H04000_T_4_3_18" );
                D.DeleteValue( "H04000_T_4_3_19" );
                D.DeleteValue( "H04000_T_4_2_21" );
                D.DeleteValue( "H04000_T_4_2_22" );
                D.DeleteValue( "H04000_T_15_3_1" );
                D.DeleteValue( "H04000_T_15_3_2" );
                D.DeleteValue( "H04000_T_6_3_4" );
                D.DeleteValue( "H04000_T_8_3_1" );
                // 別表五（一）
                // 別表五（二）
                D.DeleteValue( "H05010_T_1_3_1" );
                // H05010 face 1 rows 3 and 4, keys 1 and 2, go to DeleteValue without condition.
                D.DeleteValue( "H05010_T_1_3_2" );
                D.DeleteValue( "H05010_T_1_4_1" );
                D.DeleteValue( "H05010_T_1_4_2" );
                //received 2007/09/07
                if( D[(object)"H05010_T_3_2_3"].C == 0 ) {
                    // Reached only when H05010_T_3_2_3 reads 0 through C; any nonzero value,
                    // negative included, keeps H05010_T_3_1_1 out of DeleteValue. The (object)
                    // cast binds the key to an indexer that takes object, unlike the plain string
                    // keys used elsewhere.
                    D.DeleteValue( "H05010_T_3_1_1" );
                }
                if( D[(object)"H05010_T_3_2_4"].C == 0 ) {
                    // Same rule for the second pair: H05010_T_3_1_2 is passed to DeleteValue only
                    // when H05010_T_3_2_4 reads 0.
                    D.DeleteValue( "H05010_T_3_1_2" );
                }
                //received 2007/09/07
                D.DeleteValue( "H05010_T_3_3_1" );
                // Without condition again: H05010_T_3_3_1 to 4 and T_3_4_1 to 4 always go to
                // DeleteValue, whatever the two tests found.
                D.DeleteValue( "H05010_T_3_3_2" );
                D.DeleteValue( "H05010_T_3_3_3" );
                D.DeleteValue( "H05010_T_3_3_4" );
                D.DeleteValue( "H05010_T_3_4_1" );
                D.DeleteValue( "H05010_T_3_4_2" );
                D.DeleteValue( "H05010_T_3_4_3" );
                D.DeleteValue( "H05010_T_3_4_4" );
                // 別表五（三）
                D.DeleteValue( "H05020_T_1_4_5" );
                // In faces 1 to 4 of H05020, row-3 keys were protected or copied earlier, and this
                // block names rows 4 to 6. Faces 5 and 6 add keys 1 to 4 and 1 to 6 of those rows,
                // and H05020_T_7_1_3 sits between the protected _7_1_1 and _7_1_4.
                D.DeleteValue( "H05020_T_1_5_5" );
                D.DeleteValue( "H05020_T_1_6_5" );

                D.DeleteValue( "H05020_T_2_4_5" );
                D.DeleteValue( "H05020_T_2_4_6" );
                D.DeleteValue( "H05020_T_2_5_5" );
                D.DeleteValue( "H05020_T_2_5_6" );
                D.DeleteValue( "H05020_T_2_6_5" );
                D.DeleteValue( "H05020_T_2_6_6" );
                D.DeleteValue( "H05020_T_3_4_5" );
                D.DeleteValue( "H05020_T_3_5_5" );
                D.DeleteValue( "H05020_T_3_6_5" );
                D.DeleteValue( "H05020_T_4_4_5" );
                D.DeleteValue( "H05020_T_4_5_5" );
                D.DeleteValue( "H05020_T_4_6_5" );
                D.DeleteValue( "H05020_T_5_4_1" );
                D.DeleteValue( "H05020_T_5_4_2" );
                D.DeleteValue( "H05020_T_5_4_3" );
                D.DeleteValue( "H05020_T_5_4_4" );
                D.DeleteValue( "H05020_T_5_5_1" );
                D.DeleteValue( "H05020_T_5_5_2" );
                D.DeleteValue( "H05020_T_5_5_3" );
                D.DeleteValue( "H05020_T_5_5_4" );
                D.DeleteValue( "H05020_T_5_6_1" );
                D.DeleteValue( "H05020_T_5_6_2" );
                D.DeleteValue( "H05020_T_5_6_3" );
                D.DeleteValue( "H05020_T_5_6_4" );
                D.DeleteValue( "H05020_T_6_3_5" );
                D.DeleteValue( "H05020_T_6_4_1" );
                D.DeleteValue( "H05020_T_6_4_2" );
                D.DeleteValue( "H05020_T_6_4_3" );
                D.DeleteValue( "H05020_T_6_4_4" );
                D.DeleteValue( "H05020_T_6_4_5" );
                D.DeleteValue( "H05020_T_6_4_6" );
                D.DeleteValue( "H05020_T_6_5_1" );
                D.DeleteValue( "H05020_T_6_5_2" );
                D.DeleteValue( "H05020_T_6_5_3" );
                D.DeleteValue( "H05020_T_6_5_4" );
                D.DeleteValue( "H05020_T_6_5_5" );
                D.DeleteValue( "H05020_T_6_5_6" );
                D.DeleteValue( "H05020_T_6_6_1" );
                D.DeleteValue( "H05020_T_6_6_2" );
                D.DeleteValue( "H05020_T_6_6_3" );
                D.DeleteValue( "H05020_T_6_6_4" );
                D.DeleteValue( "H05020_T_6_6_5" );
                D.DeleteValue( "H05020_T_6_6_6" );
                D.DeleteValue( "H05020_T_7_1_3" );
                // 別表六（一）
                // 青色欠損金の損出:[別表五（一）Aここから]２行目９列-2行目1列=[別表六（一）Aここから]１行目８列+（空白の場合）１行目９列
                // 青色欠損金の控除:[別表五（一）Aここから]２行目５列-2行目1列=[別表六（一）Aここから]１行目４列-（空白の場合）１行目5列
                D.DeleteValue( "H06010_T_1_1_1" );
                // Only keys 1 and 8 of rows 1 and 2 go to DeleteValue; row 3 keeps all its keys,
                // and keys 2 to 4, 6 and 9 to 12 of rows 1 to 3 were protected earlier.
                D.DeleteValue( "H06010_T_1_1_8" );
                D.DeleteValue( "H06010_T_1_2_1" );
                D.DeleteValue( "H06010_T_1_2_8" );
                // 別表六（六の二）
                // 別表六（十八の三）
                D.DeleteValue( "H06020_T_1_1_7" );
                // H06020_T_2_2_2 is the one key of row T_2_2 not in this list; it was protected
                // earlier. Rows T_2_3, T_3_2 and T_3_3 are listed in full.
                D.DeleteValue( "H06020_T_1_1_8" );
                D.DeleteValue( "H06020_T_1_1_9" );
                D.DeleteValue( "H06020_T_2_2_1" );
                D.DeleteValue( "H06020_T_2_2_3" );
                D.DeleteValue( "H06020_T_2_2_4" );
                D.DeleteValue( "H06020_T_2_2_5" );
                D.DeleteValue( "H06020_T_2_2_6" );
                D.DeleteValue( "H06020_T_2_2_7" );
                D.DeleteValue( "H06020_T_2_2_8" );
                D.DeleteValue( "H06020_T_2_2_9" );
                D.DeleteValue( "H06020_T_2_2_10" );
                D.DeleteValue( "H06020_T_2_2_11" );
                D.DeleteValue( "H06020_T_2_2_12" );
                D.DeleteValue( "H06020_T_2_3_1" );
                D.DeleteValue( "H06020_T_2_3_2" );
                D.DeleteValue( "H06020_T_2_3_3" );
                D.DeleteValue( "H06020_T_2_3_4" );
                D.DeleteValue( "H06020_T_2_3_5" );
                D.DeleteValue( "H06020_T_2_3_6" );
                D.DeleteValue( "H06020_T_2_3_7" );
                D.DeleteValue( "H06020_T_2_3_8" );
                D.DeleteValue( "H06020_T_2_3_9" );
                D.DeleteValue( "H06020_T_2_3_10" );
                D.DeleteValue( "H06020_T_2_3_11" );
                D.DeleteValue( "H06020_T_2_3_12" );
                D.DeleteValue( "H06020_T_3_2_1" );
                D.DeleteValue( "H06020_T_3_2_2" );
                D.DeleteValue( "H06020_T_3_2_3" );
                D.DeleteValue( "H06020_T_3_2_4" );
                D.DeleteValue( "H06020_T_3_2_5" );
                D.DeleteValue( "H06020_T_3_2_6" );
                D.DeleteValue( "H06020_T_3_2_7" );
                D.DeleteValue( "H06020_T_3_2_8" );
                D.DeleteValue( "H06020_T_3_3_1" );
                D.DeleteValue( "H06020_T_3_3_2" );
                D.DeleteValue( "H06020_T_3_3_3" );
                D.DeleteValue( "H06020_T_3_3_4" );
                D.DeleteValue( "H06020_T_3_3_5" );
                D.DeleteValue( "H06020_T_3_3_6" );
                D.DeleteValue( "H06020_T_3_3_7" );
                D.DeleteValue( "H06020_T_3_3_8" );
                // 別表六（十八の四）
                D.DeleteValue( "H06022_T_1_1_9" );
                // Only two H06022 keys are named in the class, both here.
                D.DeleteValue( "H06022_T_2_2_5" );
                // 別表六（十三）
                D.DeleteValue( "H06480_T_2_1_1" );
                // 別表七（三の二）
                D.DeleteValue( "H07010_T_2_2_1" );
                // 別表八（一）
                D.DeleteValue( "H08000_T_1_1_2" );
                // H08000 face 2 key 2 of rows 1, 2, 4, 5 and 6 goes to DeleteValue; row 3 of face
                // 2 is not named.
                D.DeleteValue( "H08000_T_1_1_3" );
                D.DeleteValue( "H08000_T_1_2_2" );
                D.DeleteValue( "H08000_T_2_1_2" );
                D.DeleteValue( "H08000_T_2_2_2" );
                D.DeleteValue( "H08000_T_2_4_2" );
                D.DeleteValue( "H08000_T_2_5_2" );
                D.DeleteValue( "H08000_T_2_6_2" );
                // 別表十一（一の二）付表一
                D.DeleteValue( "H11012_T_1_1_1" );
                // 別表十（一）
                D.DeleteValue( "H11020_T_1_1_1" );
                // H11020 keys 1, 2, 4 and 5 of rows 1 and 2 go to DeleteValue; key 3 of each row
                // is named nowhere in the class.
                D.DeleteValue( "H11020_T_1_1_2" );
                D.DeleteValue( "H11020_T_1_1_4" );
                D.DeleteValue( "H11020_T_1_1_5" );
                D.DeleteValue( "H11020_T_1_2_1" );
                D.DeleteValue( "H11020_T_1_2_2" );
                D.DeleteValue( "H11020_T_1_2_4" );
                // 別表十六（八）
                D.DeleteValue( "H16080_T_1_1_12" );
                // Column 12 of rows 1 to 5 and row-6 keys 1 and 4 of H16080 go to DeleteValue; the
                // other columns of those rows were protected earlier.
                D.DeleteValue( "H16080_T_1_2_12" );
                D.DeleteValue( "H16080_T_1_3_12" );
                D.DeleteValue( "H16080_T_1_4_12" );
                D.DeleteValue( "H16080_T_1_5_12" );
                D.DeleteValue( "H16080_T_1_6_1" );
                D.DeleteValue( "H16080_T_1_6_4" );
                // 別表十六（九）
                D.DeleteValue( "H16100_T_2_1_1" );
                // H16100 face 2 keys are all handled here; face 1 of H16100 was only protected.
                D.DeleteValue( "H16100_T_2_1_2" );
                D.DeleteValue( "H16100_T_2_1_3" );
                D.DeleteValue( "H16100_T_2_1_4" );
                D.DeleteValue( "H16100_T_2_1_5" );
                D.DeleteValue( "H16100_T_2_2_1" );
                D.DeleteValue( "H16100_T_2_2_2" );
                D.DeleteValue( "H16100_T_2_2_3" );
                D.DeleteValue( "H16100_T_2_2_4" );
                D.DeleteValue( "H16100_T_2_2_6" );
                // 課税標準額等の内訳書
                D.DeleteValue( "HKANPU_T_1_1_2" );
                // HKANPU_T_1_1_2 to _4 go to DeleteValue; no HKANPU_T_1 key gets an attribute.
                D.DeleteValue( "HKANPU_T_1_1_3" );
                D.DeleteValue( "HKANPU_T_1_1_4" );
                // 法人事業概況
                D.DeleteValue( "HKANPU_T_2_1_3" );
                // HKANPU face 2 and 3 keys not protected earlier go here; T_2_1_5 and T_2_1_12 are
                // named in neither list.
                D.DeleteValue( "HKANPU_T_2_1_4" );
                D.DeleteValue( "HKANPU_T_2_1_6" );
                D.DeleteValue( "HKANPU_T_2_1_7" );
                D.DeleteValue( "HKANPU_T_2_1_8" );
                D.DeleteValue( "HKANPU_T_2_1_9" );
                D.DeleteValue( "HKANPU_T_2_1_10" );
                D.DeleteValue( "HKANPU_T_2_1_11" );
                D.DeleteValue( "HKANPU_T_2_1_13" );
                D.DeleteValue( "HKANPU_T_3_1_2" );
                D.DeleteValue( "HKANPU_T_3_1_3" );
                D.DeleteValue( "HKANPU_T_3_1_4" );
                // 決算書
                // 貸借対照表
                D.DeleteValue( "K01000_T_1_1_18" );
                // 付表一（一）
                D.DeleteValue( "KZDAIR_T_1_1_2" );
                // KZDAIR_T_1_1_2 to _4 and, in the next block, T_2_1_3 to _5 go to DeleteValue;
                // the keys right after them in each row were protected.
                D.DeleteValue( "KZDAIR_T_1_1_3" );
                D.DeleteValue( "KZDAIR_T_1_1_4" );
                // 付表一（二～三）
                D.DeleteValue( "KZDAIR_T_2_1_3" );
                D.DeleteValue( "KZDAIR_T_2_1_4" );
                D.DeleteValue( "KZDAIR_T_2_1_5" );

                // The KZTMP1 and KZTMP2 blocks list the same keys, 36 to 38, matching their
                // identical Protect lists.
                D.DeleteValue( "KZTMP1_T_1_1_36" );
                D.DeleteValue( "KZTMP1_T_1_1_37" );
                D.DeleteValue( "KZTMP1_T_1_1_38" );

                D.DeleteValue( "KZTMP2_T_1_1_36" );
                D.DeleteValue( "KZTMP2_T_1_1_37" );
                D.DeleteValue( "KZTMP2_T_1_1_38" );

                // Key 15 of three LITRAN_T_2 rows goes to DeleteValue; LITRAN_T_2_6_15 sits among
                // protected keys of the same row.
                D.DeleteValue( "LITRAN_T_2_1_15" );
                D.DeleteValue( "LITRAN_T_2_2_15" );
                D.DeleteValue( "LITRAN_T_2_6_15" );
                #endregion
                #region 資本金１億円で実行された場合市／県で操作された入力欄を資本金で上書される不具合のている。
                // HUKKO1_T_4_1_1 is given its own region; the only other HUKKO1 key in the class,
                // HUKKO1_T_2_1_1, is passed to DeleteValue earlier.
                D.DeleteValue( "HUKKO1_T_4_1_1" );
                #endregion
                #region 税額の計算
                // This region completes the H04000 list: together with the block above, every
                // H04000 key protected earlier is sent to DeleteValue. HUKKO2_T_1_2_1 is the one
                // HUKKO2 key not protected.
                D.DeleteValue( "H03010_T_1_1_18" );
                D.DeleteValue( "H04000_T_2_3_18" );
                D.DeleteValue( "H04000_T_2_2_19" );
                D.DeleteValue( "H04000_T_2_2_20" );
                D.DeleteValue( "H04000_T_2_2_23" );
                D.DeleteValue( "H04000_T_4_3_14" );
                D.DeleteValue( "H04000_T_4_3_15" );
                D.DeleteValue( "H04000_T_4_3_13" );
                D.DeleteValue( "H04000_T_6_3_8" );
                D.DeleteValue( "H04000_T_8_2_1" );
                D.DeleteValue( "H04000_T_8_2_2" );
                D.DeleteValue( "H04000_T_8_3_3" );
                D.DeleteValue( "H04000_T_8_3_2" );
                D.DeleteValue( "H04000_T_12_3_1" );
                D.DeleteValue( "H04000_T_12_2_2" );
                D.DeleteValue( "H04000_T_12_2_3" );
                D.DeleteValue( "H04000_T_12_2_4" );
                D.DeleteValue( "H04000_T_12_2_7" );
                D.DeleteValue( "H04000_T_12_2_5" );
                D.DeleteValue( "H04000_T_12_2_6" );
                D.DeleteValue( "HUKKO2_T_1_2_1" );
                #endregion
                #region 受取配当金の益金不算入額
                // The H06310 and H06320 keys here sit beside the few protected keys of those
                // forms; PostExecute handles three more H06310 keys through DeleteField rather
                // than DeleteValue.
                D.DeleteValue( "H06310_T_1_1_1" );
                D.DeleteValue( "H06310_T_1_1_17" );
                D.DeleteValue( "H06310_T_1_1_19" );
                D.DeleteValue( "H06310_T_1_1_21" );
                D.DeleteValue( "H06310_T_1_1_26" );
                D.DeleteValue( "H06310_T_1_1_28" );
                D.DeleteValue( "H06310_T_1_1_29" );
                D.DeleteValue( "H06310_T_2_2_1" );
                D.DeleteValue( "H06310_T_2_2_2" );
                D.DeleteValue( "H06310_T_2_2_4" );
                D.DeleteValue( "H06310_T_3_1_1" );
                D.DeleteValue( "H06320_T_1_1_1" );
                D.DeleteValue( "H06320_T_1_1_8" );
                D.DeleteValue( "H06320_T_1_1_9" );
                D.DeleteValue( "H06320_T_1_1_11" );
                D.DeleteValue( "H06320_T_1_1_16" );
                D.DeleteValue( "H06320_T_1_1_18" );
                D.DeleteValue( "H06320_T_1_1_19" );
                D.DeleteValue( "H06320_T_2_1_1" );
                // H06510_T_1_1_2 was protected earlier and is deleted here; the T_2_3 row loses
                // keys 1 to 5 while keys 6 and 7 were protected.
                D.DeleteValue( "H06510_T_1_1_2" );
                D.DeleteValue( "H06510_T_1_2_4" );
                D.DeleteValue( "H06510_T_2_3_1" );
                D.DeleteValue( "H06510_T_2_3_2" );
                D.DeleteValue( "H06510_T_2_3_3" );
                D.DeleteValue( "H06510_T_2_3_4" );
                D.DeleteValue( "H06510_T_2_3_5" );
                // H06330 and H06340 keys complete the dividend region; none of them overlaps the
                // protected keys of those forms.
                D.DeleteValue( "H06330_T_2_1_1" );
                D.DeleteValue( "H06330_T_2_2_9" );
                D.DeleteValue( "H06330_T_2_2_11" );
                D.DeleteValue( "H06340_T_1_4_7" );
                #endregion
                #region 還付税額の計算
                // Odd keys 15 to 27 of H06090 row 1 and T_2_4_5 go to DeleteValue; keys 3, 22 and
                // 29 were protected.
                D.DeleteValue( "H06090_T_1_1_15" );
                D.DeleteValue( "H06090_T_1_1_17" );
                D.DeleteValue( "H06090_T_1_1_19" );
                D.DeleteValue( "H06090_T_1_1_25" );
                D.DeleteValue( "H06090_T_1_1_27" );
                D.DeleteValue( "H06090_T_2_4_5" );
                #endregion
                #region 集計表
                // These H06260 keys do not overlap the H06260 keys protected earlier;
                // H06260_T_1_2_7 and _8 are the ones OldExecute sets to Calc.
                D.DeleteValue( "H06260_T_1_2_7" );
                D.DeleteValue( "H06260_T_1_2_5" );
                D.DeleteValue( "H06260_T_1_2_8" );
                D.DeleteValue( "H06260_T_1_4_5" );
                D.DeleteValue( "H06260_T_5_2_3" );
                D.DeleteValue( "H06260_T_5_2_11" );
                D.DeleteValue( "H06260_T_6_2_10" );
                #endregion
                #region 国外関連者役務提供に係る対価の額の計算明細書
                // H06480 keys T_3_1_6 and T_4_1_1 to 4 join T_2_1_1 from the earlier block;
                // T_3_1_3 and T_5_1_4/5 were protected.
                D.DeleteValue( "H06480_T_3_1_6" );
                D.DeleteValue( "H06480_T_4_1_1" );
                D.DeleteValue( "H06480_T_4_1_2" );
                D.DeleteValue( "H06480_T_4_1_3" );
                D.DeleteValue( "H06480_T_4_1_4" );
                #endregion
                #region 国外関連者から受けた借入金の利子の額の計算
                // Three H06490 keys go to DeleteValue; H06490_T_1_1_3 was protected.
                D.DeleteValue( "H06490_T_1_1_6" );
                D.DeleteValue( "H06490_T_1_1_11" );
                D.DeleteValue( "H06490_T_2_4_5" );
                #endregion
                #region 留保金額の計算
                // Five H06200 keys go to DeleteValue, interleaved with the six protected earlier.
                D.DeleteValue( "H06200_T_1_2_1" );
                D.DeleteValue( "H06200_T_1_4_5" );
                D.DeleteValue( "H06200_T_4_1_2" );
                D.DeleteValue( "H06200_T_4_1_3" );
                D.DeleteValue( "H06200_T_4_1_5" );
                #endregion
                #region 中小同族会社の留保金額の計算
                // 改正法人税法第67条の規定の適用対象法人のチェックをColumn “C_D1”>0⇒”C_E1”
                D.DeleteValue( "H06500_T_1_1_11" );
                #endregion
                #region 技術研究開発費額の控除額の計算
                // H07020 rows T_1_1 and T_2_1 go in full, keys 1 to 5, together with
                // H07030_T_1_2_1 to 3.
                D.DeleteValue( "H07020_T_1_1_1" );
                D.DeleteValue( "H07020_T_1_1_2" );
                D.DeleteValue( "H07020_T_1_1_3" );
                D.DeleteValue( "H07020_T_1_1_4" );
                D.DeleteValue( "H07020_T_1_1_5" );
                D.DeleteValue( "H07020_T_2_1_1" );
                D.DeleteValue( "H07020_T_2_1_2" );
                D.DeleteValue( "H07020_T_2_1_3" );
                D.DeleteValue( "H07020_T_2_1_4" );
                D.DeleteValue( "H07020_T_2_1_5" );
                D.DeleteValue( "H07030_T_1_2_1" );
                D.DeleteValue( "H07030_T_1_2_2" );
                D.DeleteValue( "H07030_T_1_2_3" );
                #endregion
                #region 外国税額控除額の計算
                // H08000 rows 1 and 2 lose keys 13 to 15 and 13, 14 and 16; key 15 of row 2 is
                // named nowhere.
                D.DeleteValue( "H08000_T_1_1_13" );
                D.DeleteValue( "H08000_T_1_1_14" );
                D.DeleteValue( "H08000_T_1_1_15" );
                D.DeleteValue( "H08000_T_1_2_13" );
                D.DeleteValue( "H08000_T_1_2_14" );
                D.DeleteValue( "H08000_T_1_2_16" );
                #endregion
                #region 寄附金額の計算に関する明細書
                // H10070 keys are only passed to DeleteValue in this class: rows 1 and 2 of faces
                // 1 and 2, keys 8 and 9 of rows 1 to 5 on face 4, and T_5_1_1.
                D.DeleteValue( "H10070_T_1_1_1" );
                D.DeleteValue( "H10070_T_1_1_2" );
                D.DeleteValue( "H10070_T_1_2_1" );
                D.DeleteValue( "H10070_T_1_2_2" );
                D.DeleteValue( "H10070_T_2_1_1" );
                D.DeleteValue( "H10070_T_2_1_2" );
                D.DeleteValue( "H10070_T_2_2_1" );
                D.DeleteValue( "H10070_T_4_1_8" );
                D.DeleteValue( "H10070_T_4_1_9" );
                D.DeleteValue( "H10070_T_4_2_8" );
                D.DeleteValue( "H10070_T_4_2_9" );
                D.DeleteValue( "H10070_T_4_3_8" );
                D.DeleteValue( "H10070_T_4_3_9" );
                D.DeleteValue( "H10070_T_4_4_8" );
                D.DeleteValue( "H10070_T_4_4_9" );
                D.DeleteValue( "H10070_T_4_5_8" );
                D.DeleteValue( "H10070_T_4_5_9" );
                D.DeleteValue( "H10070_T_5_1_1" );
                #endregion
                #region 事業概況説明書
                // CIRYOU_T_1_1_2 to 4, T_2_2_1 to 22 and T_2_4_1 to 21 without 18 go to
                // DeleteValue. FuhyoProc runs after this block, and then X_SHINKOKUKBNkubunCD
                // receives "1" through SS, from Convert.ToString(1).
                D.DeleteValue( "CIRYOU_T_1_1_2" );
                D.DeleteValue( "CIRYOU_T_1_1_3" );
                D.DeleteValue( "CIRYOU_T_1_1_4" );
                D.DeleteValue( "CIRYOU_T_2_2_1" );
                D.DeleteValue( "CIRYOU_T_2_2_2" );
                D.DeleteValue( "CIRYOU_T_2_2_3" );
                D.DeleteValue( "CIRYOU_T_2_2_4" );
                D.DeleteValue( "CIRYOU_T_2_2_5" );
                D.DeleteValue( "CIRYOU_T_2_2_6" );
                D.DeleteValue( "CIRYOU_T_2_2_7" );
                D.DeleteValue( "CIRYOU_T_2_2_8" );
                D.DeleteValue( "CIRYOU_T_2_2_9" );
                D.DeleteValue( "CIRYOU_T_2_2_10" );
                D.DeleteValue( "CIRYOU_T_2_2_11" );
                D.DeleteValue( "CIRYOU_T_2_2_12" );
                D.DeleteValue( "CIRYOU_T_2_2_13" );
                D.DeleteValue( "CIRYOU_T_2_2_14" );
                D.DeleteValue( "CIRYOU_T_2_2_15" );
                D.DeleteValue( "CIRYOU_T_2_2_16" );
                D.DeleteValue( "CIRYOU_T_2_2_17" );
                D.DeleteValue( "CIRYOU_T_2_2_18" );
                D.DeleteValue( "CIRYOU_T_2_2_19" );
                D.DeleteValue( "CIRYOU_T_2_2_20" );
                D.DeleteValue( "CIRYOU_T_2_2_21" );
                D.DeleteValue( "CIRYOU_T_2_2_22" );
                D.DeleteValue( "CIRYOU_T_2_4_1" );
                D.DeleteValue( "CIRYOU_T_2_4_2" );
                D.DeleteValue( "CIRYOU_T_2_4_3" );
                D.DeleteValue( "CIRYOU_T_2_4_4" );
                D.DeleteValue( "CIRYOU_T_2_4_5" );
                D.DeleteValue( "CIRYOU_T_2_4_6" );
                D.DeleteValue( "CIRYOU_T_2_4_7" );
                D.DeleteValue( "CIRYOU_T_2_4_8" );
                D.DeleteValue( "CIRYOU_T_2_4_9" );
                D.DeleteValue( "CIRYOU_T_2_4_10" );
                D.DeleteValue( "CIRYOU_T_2_4_11" );
                D.DeleteValue( "CIRYOU_T_2_4_12" );
                D.DeleteValue( "CIRYOU_T_2_4_13" );
                D.DeleteValue( "CIRYOU_T_2_4_14" );
                D.DeleteValue( "CIRYOU_T_2_4_15" );
                D.DeleteValue( "CIRYOU_T_2_4_16" );
                D.DeleteValue( "CIRYOU_T_2_4_17" );
                D.DeleteValue( "CIRYOU_T_2_4_19" );
                D.DeleteValue( "CIRYOU_T_2_4_20" );
                D.DeleteValue( "CIRYOU_T_2_4_21" );
                #endregion

                //20160212追加
                FuhyoProc( D );
                #region フェイク
                /* v_X1_H200_EXE 決算書種類区分 */
                D["X_SHINKOKUKBNkubunCD"].SS = Convert.ToString( 1 );
                #endregion
            } catch( Exception E ) {
                // Every exception from the try block, including ones raised inside
                // HalfYearKurikoshi and FuhyoProc, is wrapped in a LambdaException carrying the
                // message and the original as inner exception. Callers therefore see one exception
                // type for any failure in Execute, with all steps before the failing one already
                // applied to D.
                throw new LambdaException( "データ変換エラー <ConvertChukan>", E );
            }
        }
        /// <summary>
        /// FuhyoProc protects eleven HT scalar fields, zeroes one or two columns in fifteen tables,
        /// protects one attribute column in HT00341 and passes six HT0035/HT0042 keys to
        /// DeleteValue. Execute calls it after its own DeleteValue section; it is public, so it can
        /// also be called alone, in which case its errors are not wrapped.
        /// </summary>
        public static void FuhyoProc( DataManager D ) {
            try {
                // Eight of these eleven keys end in T_1_1_7 of their form; the other three are
                // HT0042_T_1_3_4/_5 and HT0035_T_1_2_2.
                D["HT0002_T_1_1_7"].A = FieldAttribute.Protect;
                D["HT0049_T_1_1_7"].A = FieldAttribute.Protect;
                D["HT0042_T_1_3_4"].A = FieldAttribute.Protect;
                D["HT0042_T_1_3_5"].A = FieldAttribute.Protect;
                D["HT0043_T_1_1_7"].A = FieldAttribute.Protect;
                D["HT0047_T_1_1_7"].A = FieldAttribute.Protect;
                D["HT0006_T_1_1_7"].A = FieldAttribute.Protect;
                D["HT0036_T_1_1_7"].A = FieldAttribute.Protect;
                D["HT0045_T_1_1_7"].A = FieldAttribute.Protect;
                D["HT0034_T_1_1_7"].A = FieldAttribute.Protect;
                D["HT0035_T_1_2_2"].A = FieldAttribute.Protect;

                // Of the sixteen table loops that follow, fourteen zero one column on every row,
                // HT00351 zeroes two, and HT00341 only protects A_C24; no loop reads a value
                // first. Several of these tables had other columns blanked by OldExecute.
                foreach( DataRow row in D.T.Tables["HT00371"].Rows ) {
                    row.BeginEdit();
                    row["C34"] = 0;
                    row.EndEdit();
                }
                // HT00231 to HT00301 appear only in FuhyoProc; each gets one column zeroed on
                // every row.
                foreach( DataRow row in D.T.Tables["HT00231"].Rows ) {
                    row.BeginEdit();
                    row["C15"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00241"].Rows ) {
                    row.BeginEdit();
                    row["C19"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00261"].Rows ) {
                    row.BeginEdit();
                    row["C17"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00271"].Rows ) {
                    row.BeginEdit();
                    row["C13"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00291"].Rows ) {
                    row.BeginEdit();
                    row["C19"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00301"].Rows ) {
                    row.BeginEdit();
                    row["C16"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00321"].Rows ) {
                    row.BeginEdit();
                    row["C17"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00331"].Rows ) {
                    row.BeginEdit();
                    row["C23"] = 0;
                    row.EndEdit();
                }
                // HT00341 is the one table in FuhyoProc whose value columns are untouched; only
                // A_C24 changes.
                foreach( DataRow row in D.T.Tables["HT00341"].Rows ) {
                    row.BeginEdit();
                    row["A_C24"] = FieldAttribute.Protect;
                    row.EndEdit();
                }
                // HT00351 has both C11 and C13 set to 0 on every row.
                foreach( DataRow row in D.T.Tables["HT00351"].Rows ) {
                    row.BeginEdit();
                    row["C11"] = 0;
                    row["C13"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00401"].Rows ) {
                    row.BeginEdit();
                    row["C13"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00411"].Rows ) {
                    row.BeginEdit();
                    row["C15"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00451"].Rows ) {
                    row.BeginEdit();
                    row["C20"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00461"].Rows ) {
                    row.BeginEdit();
                    row["C18"] = 0;
                    row.EndEdit();
                }
                foreach( DataRow row in D.T.Tables["HT00471"].Rows ) {
                    row.BeginEdit();
                    row["C19"] = 0;
                    row.EndEdit();
                }

                // HT0035_T_1_1_2 and _3 go to DeleteValue here, while OldExecute handles
                // HT0035_T_1_1_1 and HT0035_T_1_2_2 was protected above.
                D.DeleteValue( "HT0035_T_1_1_2" );
                D.DeleteValue( "HT0035_T_1_1_3" );

                // HT0042_T_1_1_1 and _1_2_1 to _4 go to DeleteValue; HT0042_T_1_3_4 and _5 were
                // protected at the start of this method.
                D.DeleteValue( "HT0042_T_1_1_1" );

                D.DeleteValue( "HT0042_T_1_2_1" );
                D.DeleteValue( "HT0042_T_1_2_2" );
                D.DeleteValue( "HT0042_T_1_2_3" );
                D.DeleteValue( "HT0042_T_1_2_4" );
            } catch( Exception e ) {
                // Called from Execute, this exception is caught there and wrapped in a
                // LambdaException; called directly, FuhyoProc passes the same exception object on
                // to its caller.
                throw e;
            }
        }
    }
}
