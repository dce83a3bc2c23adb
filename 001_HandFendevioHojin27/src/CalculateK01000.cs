/*
 * Runs the K01000 form's calculation on a DataManager that holds all of the form's fields.
 * Calculate reads the business-year start and end date parts and writes derived dates, month
 * counts, flags and field attributes back into the same DataManager. T_1_1_2 chooses the path: a C
 * of 3 runs the consolidated (連結申告) branch, and any other value runs the general branch. Both
 * branches use the static CalcEndDay helper for month lengths. Later steps read fields that
 * earlier steps wrote, such as T_1_1_8 and T_1_1_9 feeding T_1_1_10, so the statement order
 * matters.
 */
using Hand.Fendevio.Lambda;
using System;
using System.Linq;

namespace Hand.Fendevio.Hojin27 {
    /// <summary>
    /// K01000のロジック
    /// </summary>
    public class CalculateK01000 : ICalculate {

        #region ICalculate メンバ

        /// <summary>
        /// フォーム名を取得する際に提供します。
        /// </summary>
        public string FormName {
            get {
                return "K01000";
            }
        }

        /// <summary>
        /// 計算を実行する際に提供します。
        /// </summary>
        /// <param name="D">計算の実行に関わるフォームの全てのデータを提供します。</param>
        /// <param name="eventArgs_">
        /// イベントで発生した場合はイベント情報、計算演算ロジックから提供がある場合はIF文である判定条件を提供します。
        /// </param>
        public void Calculate(DataManager D, EventArgs eventArgs_) {
            try {
                #region 申告書１・８・２「付表」P3(89%)－０４年０４以降終了課税期間用

                // Any value other than 3 takes this branch. The filing category becomes T_1_1_2.I
                // + 1, so an input of 1 gives category 2, and category 2 drives most of the
                // shortened-period fields below.
                if(D[T.K01000_T_1_1_2].C != 3) {
                    //そのほか
                    D[T.X_SHINKOKUKBNkubunCD].I = D[T.K01000_T_1_1_2].I + 1;

                    //事業年度 自 開始
                    if(D[T.X_SHINKOKUKBNkubunCD].I == 2) {
                        //短縮事由(明 大 昭 平)
                        if(D[T.K01000_T_1_1_8].A == FieldAttribute.NORMAL) {
                            // Only NORMAL fields are switched to INPUTDISABLE, so a field already
                            // in another state keeps it. Outside category 2, all three fields are
                            // forced back to NORMAL.
                            D[T.K01000_T_1_1_8].A = FieldAttribute.INPUTDISABLE;
                        }
                        //短縮事由(明 大 昭 平)
                        if(D[T.K01000_T_1_1_9].A == FieldAttribute.NORMAL) {
                            // Same rule as T_1_1_8: the attribute changes only when it is
                            // currently NORMAL.
                            D[T.K01000_T_1_1_9].A = FieldAttribute.INPUTDISABLE;
                        }
                        //短縮事由(明 大 昭 平)
                        if(D[T.K01000_T_1_1_10].A == FieldAttribute.NORMAL) {
                            // Same rule again for the third shortened-period field.
                            D[T.K01000_T_1_1_10].A = FieldAttribute.INPUTDISABLE;
                        }
                    } else {
                        //短縮事由(明 大 昭 平)
                        D[T.K01000_T_1_1_8].A = FieldAttribute.NORMAL;
                        //短縮事由(明 大 昭 平)
                        D[T.K01000_T_1_1_9].A = FieldAttribute.NORMAL;
                        //短縮事由(明 大 昭 平)
                        D[T.K01000_T_1_1_10].A = FieldAttribute.NORMAL;
                    }

                    //対象期間 自
                    D[T.X_JIGYONENDOFROMyy].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOFROMyy].C));
                    // Each start-date part is passed through Utility.NegativeToZero and stored as
                    // text in SS. This keeps the text form in step with the numeric value before
                    // the later comparisons run.
                    D[T.X_JIGYONENDOFROMmm].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOFROMmm].C));
                    D[T.X_JIGYONENDOFROMdd].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOFROMdd].C));
                    //対象期間 至
                    D[T.X_JIGYONENDOTOyy].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOTOyy].C));
                    // Same refresh for the end-date month and day.
                    D[T.X_JIGYONENDOTOmm].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOTOmm].C));
                    D[T.X_JIGYONENDOTOdd].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOTOdd].C));

                    //事業年度 自
                    D[T.X_JIGYONENDOFROMera].C = D[T.X_JIGYONENDOFROMyy].C != 0 ? 4 : 0;
                    //事業年度 至
                    D[T.X_JIGYONENDOTOera].C = D[T.X_JIGYONENDOTOyy].C != 0 ? 4 : 0;
                    //提出 日
                    D[T.X_TEISYUTSUDAYera].C = D[T.X_TEISYUTSUDAYyy].C != 0 ? 4 : 0;
                    //(1)
                    D[T.K01000_T_1_1_3].C = D[T.X_SHINKOKUKBNkubunCD].I == 2 ? 4 : 0;

                    //自
                    D[T.K01000_T_1_1_4].C = 0;
                    //自
                    D[T.K01000_T_1_1_5].C = 0;
                    //自
                    D[T.K01000_T_1_1_6].C = 0;
                    // T_1_1_4 to T_1_1_6 were zeroed just above. They receive the start date only
                    // in category 2, so every other category leaves them at 0.
                    if(D[T.X_SHINKOKUKBNkubunCD].I == 2) {
                        D[T.K01000_T_1_1_4].C = D[T.X_JIGYONENDOFROMyy].C;
                        D[T.K01000_T_1_1_5].C = D[T.X_JIGYONENDOFROMmm].C;
                        D[T.K01000_T_1_1_6].C = D[T.X_JIGYONENDOFROMdd].C;
                    }
                    //(1)
                    D[T.K01000_T_1_1_7].C = D[T.X_SHINKOKUKBNkubunCD].I == 2 ? 4 : 0;
                    //事業年度開始日が　1　日 : or : 　２日　以降　の場合
                    decimal dd = 0;
                    //自
                    D[T.K01000_T_1_1_8].C = 0;
                    if(D[T.X_SHINKOKUKBNkubunCD].I == 2) {
                        // The offset is 5 months when the start day is 1 and 6 months otherwise.
                        // For example, start month 8 and day 1 gives 8+5=13, which is over 12, so
                        // the year moves on by one.
                        dd = D[T.X_JIGYONENDOFROMdd].C == 1 ? 5 : 6;
                        //適法に定められた事業年度開始日が　1　日 : or: 　２日　以降　の場合
                        if(D[T.X_JIGYONENDOFROMmm].C + dd > 12) {
                            D[T.K01000_T_1_1_8].C = D[T.X_JIGYONENDOFROMyy].C + 1;
                        } else {
                            D[T.K01000_T_1_1_8].C = D[T.X_JIGYONENDOFROMyy].C;
                        }
                    }
                    //自
                    D[T.K01000_T_1_1_9].C = 0;
                    // The month is also computed only in category 2, and only when a start month
                    // is present. Example: start month 8, day 15 gives 8+6=14, which is over 12,
                    // so month 14−12=2. Start month 3, day 1 gives month 8.
                    if(D[T.X_SHINKOKUKBNkubunCD].I == 2 && D[T.X_JIGYONENDOFROMmm].C != 0) {
                        dd = D[T.X_JIGYONENDOFROMdd].C == 1 ? 5 : 6;
                        if(D[T.X_JIGYONENDOFROMmm].C + dd > 12) {
                            D[T.K01000_T_1_1_9].C = D[T.X_JIGYONENDOFROMmm].C + dd - 12;
                        } else {
                            D[T.K01000_T_1_1_9].C = D[T.X_JIGYONENDOFROMmm].C + dd;
                        }
                    }
                    decimal ee = 0;
                    //自
                    D[T.K01000_T_1_1_10].C = 0;
                    // The day uses the year and month just written to T_1_1_8 and T_1_1_9, so
                    // those assignments must come first.
                    if(D[T.X_SHINKOKUKBNkubunCD].I == 2 && D[T.X_JIGYONENDOFROMdd].C != 0) {
                        ee = CalcEndDay(D[T.K01000_T_1_1_8].C, D[T.K01000_T_1_1_9].C);
                        //適法に定められた事業年度開始日が　1　日 : or :　末日　の場合
                        if(D[T.X_JIGYONENDOFROMdd].C == 1) {
                            D[T.K01000_T_1_1_10].C = ee;
                        } else {
                            // For a start day other than 1, the result is the start day minus 1,
                            // capped at the target month's length. Example: start day 31 with a
                            // target month of 2 in a non-leap year gives min(30, 28) = 28.
                            D[T.K01000_T_1_1_10].C = D[T.X_JIGYONENDOFROMdd].C - 1 > ee ? ee : D[T.X_JIGYONENDOFROMdd].C - 1;
                        }
                    }
                    // ff is the whole-month distance between the start and end dates, ignoring
                    // days. Example: start 27/4/1 and end 28/3/31 give (28−27)×12 + 3 − 4 = 11.
                    decimal ff = (D[T.X_JIGYONENDOTOyy].C - D[T.X_JIGYONENDOFROMyy].C) * 12 + D[T.X_JIGYONENDOTOmm].C - D[T.X_JIGYONENDOFROMmm].C;
                    //提出法人事業年度開始日に応当する日から　30　日以内
                    if(D[T.X_JIGYONENDOTOdd].C != 0) {
                        D[T.K01000_T_1_1_11].C = ff;
                        // An end day on or after the start day counts the partial month as a full
                        // one, so the example above becomes 12. A negative result is clamped to 0,
                        // and a missing end day gives 0.
                        if(D[T.X_JIGYONENDOTOdd].C >= D[T.X_JIGYONENDOFROMdd].C) {
                            D[T.K01000_T_1_1_11].C = D[T.K01000_T_1_1_11].C + 1;
                        }
                        if(D[T.K01000_T_1_1_11].C < 0) {
                            D[T.K01000_T_1_1_11].C = 0;
                        }
                    } else {
                        D[T.K01000_T_1_1_11].C = 0;
                    }
                    //提出法人事業年度開始日の月応当日から前後　１　月以内　それ
                    if(D[T.X_JIGYONENDOTOdd].C != 0) {
                        D[T.K01000_T_1_1_12].C = ff;
                        // When the period starts on day 1 and ends on the last day of its month,
                        // one month is added. The 27/4/1 to 28/3/31 example gives 11+1=12.
                        if(D[T.X_JIGYONENDOFROMdd].C == 1 && D[T.X_JIGYONENDOTOdd].C == CalcEndDay(D[T.X_JIGYONENDOTOyy].C, D[T.X_JIGYONENDOTOmm].C)) {
                            D[T.K01000_T_1_1_12].C = D[T.K01000_T_1_1_12].C + 1;
                        }
                        // When neither end is a boundary day and the start day exceeds the end day
                        // by more than one, a month is taken off. Example: 27/4/15 to 28/4/10
                        // gives ff=12, and 15 > 11, so the result is 11.
                        if(D[T.X_JIGYONENDOFROMdd].C != 1 && D[T.X_JIGYONENDOTOdd].C != CalcEndDay(D[T.X_JIGYONENDOTOyy].C, D[T.X_JIGYONENDOTOmm].C) && D[T.X_JIGYONENDOFROMdd].C > D[T.X_JIGYONENDOTOdd].C + 1) {
                            D[T.K01000_T_1_1_12].C = D[T.K01000_T_1_1_12].C - 1;
                        }
                        // A result of 0 is raised to 1, so a short period still counts one month.
                        // Only a negative result becomes 0.
                        if(D[T.K01000_T_1_1_12].C == 0) {
                            D[T.K01000_T_1_1_12].C = 1;
                        } else if(D[T.K01000_T_1_1_12].C < 0) {
                            D[T.K01000_T_1_1_12].C = 0;
                        }
                    } else {
                        D[T.K01000_T_1_1_12].C = 0;
                    }
                    //非営利型(6)と非営利型以外(19)の時
                    if(D[T.K01000_T_1_1_19].C == 0) {
                        //） ※法人は再掲していません。
                        D[T.K01000_T_1_1_48].A = FieldAttribute.DISABLE;
                        // A T_1_1_19 of 0 disables these four fields. Any other value re-enables
                        // them and zeroes their values, so they hold 0 whenever they are enabled
                        // by this step.
                        D[T.K01000_T_1_1_20].A = FieldAttribute.DISABLE;
                        D[T.K01000_T_1_1_21].A = FieldAttribute.DISABLE;
                        D[T.K01000_T_1_1_41].A = FieldAttribute.DISABLE;
                    } else {
                        D[T.K01000_T_1_1_48].A = FieldAttribute.NORMAL;
                        D[T.K01000_T_1_1_20].A = FieldAttribute.NORMAL;
                        D[T.K01000_T_1_1_21].A = FieldAttribute.NORMAL;
                        D[T.K01000_T_1_1_41].A = FieldAttribute.NORMAL;
                        D[T.K01000_T_1_1_48].C = 0;
                        D[T.K01000_T_1_1_20].C = 0;
                        D[T.K01000_T_1_1_21].C = 0;
                        D[T.K01000_T_1_1_41].C = 0;
                    }
                    //公益法人等と一般社団法人等の時
                    if(D[T.K01000_T_1_1_19].C == 1) {
                        // A T_1_1_19 of 1 disables T_1_1_42 and T_1_1_43. Any other value enables
                        // them and resets them to 0.
                        D[T.K01000_T_1_1_42].A = FieldAttribute.DISABLE;
                        D[T.K01000_T_1_1_43].A = FieldAttribute.DISABLE;
                    } else {
                        D[T.K01000_T_1_1_42].A = FieldAttribute.NORMAL;
                        D[T.K01000_T_1_1_43].A = FieldAttribute.NORMAL;
                        D[T.K01000_T_1_1_42].C = 0;
                        D[T.K01000_T_1_1_43].C = 0;
                    }
                    //その他(7)の時
                    if(D[T.K01000_T_1_1_19].C == 2) {
                        // A T_1_1_19 of 2 disables T_1_1_22. Any other value enables it and resets
                        // it to 0.
                        D[T.K01000_T_1_1_22].A = FieldAttribute.DISABLE;
                    } else {
                        D[T.K01000_T_1_1_22].A = FieldAttribute.NORMAL;
                        D[T.K01000_T_1_1_22].C = 0;
                    }

                    if(D[T.X_JIGYONENDOTOmm].C == 12 && D[T.X_JIGYONENDOTOdd].C == 31) {
                        // The day after the period's end rolls into the next year only when the
                        // period ends on month 12, day 31.
                        D[T.K01000_T_2_1_1].C = D[T.X_JIGYONENDOTOyy].C + 1;
                    } else {
                        D[T.K01000_T_2_1_1].C = D[T.X_JIGYONENDOTOyy].C;
                    }
                    // When the end day is its month's last day, the next date is the first of the
                    // following month, with month 13 wrapped to 1. Otherwise the day is simply
                    // incremented. A year of 0 makes CalcEndDay return 0, so an end day of 0 also
                    // takes the first path.
                    if(D[T.X_JIGYONENDOTOdd].C == CalcEndDay(D[T.X_JIGYONENDOTOyy].C, D[T.X_JIGYONENDOTOmm].C)) {
                        D[T.K01000_T_2_1_2].C = D[T.X_JIGYONENDOTOmm].C + 1;
                        if(D[T.K01000_T_2_1_2].C > 12) {
                            D[T.K01000_T_2_1_2].C = 1;
                        }
                        D[T.K01000_T_2_1_3].C = 1;
                    } else {
                        D[T.K01000_T_2_1_2].C = D[T.X_JIGYONENDOTOmm].C;
                        D[T.K01000_T_2_1_3].C = D[T.X_JIGYONENDOTOdd].C + 1;
                    }
                    // The one-year-later date keeps the end month and adds one to the year. A
                    // month-end day is recomputed for that year. Example: end day 28 in month 2 of
                    // year 27 gives CalcEndDay(28, 2) = 29, because 1988+28 is a leap year.
                    D[T.K01000_T_2_1_4].C = D[T.X_JIGYONENDOTOyy].C + 1;
                    D[T.K01000_T_2_1_5].C = D[T.X_JIGYONENDOTOmm].C;
                    if(D[T.X_JIGYONENDOTOdd].C == CalcEndDay(D[T.X_JIGYONENDOTOyy].C, D[T.X_JIGYONENDOTOmm].C)) {
                        D[T.K01000_T_2_1_6].C = CalcEndDay(D[T.K01000_T_2_1_4].C, D[T.K01000_T_2_1_5].C);
                    } else {
                        D[T.K01000_T_2_1_6].C = D[T.X_JIGYONENDOTOdd].C;
                    }
                    // Each flag below is 1 when its date falls on or after a year/month threshold
                    // and 0 otherwise. This one tests the start date against year 27, month 4.
                    if(D[T.X_JIGYONENDOFROMyy].C > 27 || D[T.X_JIGYONENDOFROMyy].C == 27 && D[T.X_JIGYONENDOFROMmm].C >= 4) {
                        D[T.K01000_T_2_1_7].C = 1;
                    } else {
                        D[T.K01000_T_2_1_7].C = 0;
                    }
                    if(D[T.X_JIGYONENDOTOyy].C > 27 || D[T.X_JIGYONENDOTOyy].C == 27 && D[T.X_JIGYONENDOTOmm].C >= 4) {
                        D[T.K01000_T_2_1_8].C = 1;
                    } else {
                        D[T.K01000_T_2_1_8].C = 0;
                    }

                    // The old value is saved before the flag is recomputed, so the comparison
                    // below can tell when the end year crosses 27.
                    var ff02 = D[T.K01000_T_2_1_18].I;
                    if(D[T.X_JIGYONENDOTOyy].I > 27) {
                        D[T.K01000_T_2_1_18].I = 1;
                    } else {
                        D[T.K01000_T_2_1_18].I = 0;
                    }
                    // When the flag has changed, every row of tables H060101 and H060102 is reset:
                    // C1 is emptied, the attribute is set to NORMAL and the amount is set to 0.
                    // When the flag is unchanged, the rows are left as they are.
                    if(ff02 != D[T.K01000_T_2_1_18].I) {
                        //添付書類見直し（領収書),消費税改正（6/3～）H2501
                        foreach(System.Data.DataRow datarow in D.T.Tables["H060101"].Rows) {
                            // BeginEdit and EndEdit group each row's three writes into one edit.
                            datarow.BeginEdit();
                            datarow["C1"] = String.Empty;
                            datarow["A_C9"] = FieldAttribute.NORMAL;
                            datarow["C9"] = 0;
                            datarow.EndEdit();
                        }
                        foreach(System.Data.DataRow datarow in D.T.Tables["H060102"].Rows) {
                            datarow.BeginEdit();
                            datarow["C1"] = String.Empty;
                            datarow["A_C11"] = FieldAttribute.NORMAL;
                            datarow["C11"] = 0;
                            datarow.EndEdit();
                        }
                    }

                    if(D[T.X_JIGYONENDOTOyy].C > 27 || D[T.X_JIGYONENDOTOyy].C == 27 && D[T.X_JIGYONENDOTOmm].C >= 10) {
                        D[T.K01000_T_2_1_19].C = 1;
                    } else {
                        D[T.K01000_T_2_1_19].C = 0;
                    }
                    if(D[T.X_JIGYONENDOFROMyy].C > 26 || D[T.X_JIGYONENDOFROMyy].C == 26 && D[T.X_JIGYONENDOFROMmm].C >= 10) {
                        D[T.K01000_T_2_1_12].C = 1;
                    } else {
                        D[T.K01000_T_2_1_12].C = 0;
                    }
                    if(D[T.X_JIGYONENDOFROMyy].C > 27 || D[T.X_JIGYONENDOFROMyy].C == 27 && D[T.X_JIGYONENDOFROMmm].C >= 10) {
                        D[T.K01000_T_2_1_13].C = 1;
                    } else {
                        D[T.K01000_T_2_1_13].C = 0;
                    }
                    // Month and day are folded into month×31+day for a single comparison. For
                    // example, month 9 day 30 gives 309 and sets the flag, while month 9 day 29
                    // gives 308 and does not.
                    if(D[T.X_JIGYONENDOTOyy].C > 26 || D[T.X_JIGYONENDOTOyy].C == 26 && D[T.X_JIGYONENDOTOmm].C * 31 + D[T.X_JIGYONENDOTOdd].C >= 309) {
                        D[T.K01000_T_2_1_14].C = 1;
                    } else {
                        D[T.K01000_T_2_1_14].C = 0;
                    }
                    if(D[T.X_JIGYONENDOTOyy].C > 27 || D[T.X_JIGYONENDOTOyy].C == 27 && D[T.X_JIGYONENDOTOmm].C * 31 + D[T.X_JIGYONENDOTOdd].C >= 309) {
                        D[T.K01000_T_2_1_15].C = 1;
                    } else {
                        D[T.K01000_T_2_1_15].C = 0;
                    }
                    // The flag is 1 from start year 28 onward, whatever the month.
                    D[T.K01000_T_2_1_20].I = D[T.X_JIGYONENDOFROMyy].I < 28 ? 0 : 1;

                    // For end year 27, the flag turns on from month 8, day 10. End months 9
                    // through 12 and any later year also qualify.
                    if(D[T.X_JIGYONENDOTOyy].I > 27 || (D[T.X_JIGYONENDOTOyy].I == 27 && D[T.X_JIGYONENDOTOmm].I >= 9) || (D[T.X_JIGYONENDOTOyy].I == 27 && D[T.X_JIGYONENDOTOmm].I == 8 && D[T.X_JIGYONENDOTOdd].I >= 10)) {
                        D[T.K01000_T_2_1_21].I = 1;
                    } else {
                        D[T.K01000_T_2_1_21].I = 0;
                    }

                    // Category 2 fixes both month counts at 6. Every other category copies the
                    // counts computed earlier in T_1_1_11 and T_1_1_12.
                    if(D[T.X_SHINKOKUKBNkubunCD].I == 2) {
                        D[T.K01000_T_3_1_1].C = 6;
                    } else {
                        D[T.K01000_T_3_1_1].C = D[T.K01000_T_1_1_11].C;
                    }
                    if(D[T.X_SHINKOKUKBNkubunCD].I == 2) {
                        D[T.K01000_T_3_1_2].C = 6;
                    } else {
                        D[T.K01000_T_3_1_2].C = D[T.K01000_T_1_1_12].C;
                    }
                    // The T_1_1_19 choice is copied into X_HOJINKUBUN for use outside this form.
                    D[T.X_HOJINKUBUN].C = D[T.K01000_T_1_1_19].C;
                } else {
                    //連結申告
                    D[T.X_SHINKOKUKBNkubunCD].I = 27;

                    //対象期間 自
                    D[T.X_JIGYONENDOFROMyy].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOFROMyy].C));
                    // The consolidated branch refreshes the text date parts in the same way as the
                    // general branch, and it fixes the category at 27.
                    D[T.X_JIGYONENDOFROMmm].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOFROMmm].C));
                    D[T.X_JIGYONENDOFROMdd].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOFROMdd].C));
                    //対象期間 至
                    D[T.X_JIGYONENDOTOyy].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOTOyy].C));
                    D[T.X_JIGYONENDOTOmm].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOTOmm].C));
                    D[T.X_JIGYONENDOTOdd].SS = Convert.ToString(Utility.NegativeToZero(D[T.X_JIGYONENDOTOdd].C));

                    // T_1_1_52 is T_1_1_25 plus T_1_1_50 minus T_1_1_51. It feeds the maximum
                    // taken below.
                    D[T.K01000_T_1_1_52].C = D[T.K01000_T_1_1_25].C + D[T.K01000_T_1_1_50].C - D[T.K01000_T_1_1_51].C;
                    //政令で定める経過措置の規定の適用に係る課税事業年度開始日(平27.4.1) ＞ ②適法な事業年度開始日 の時
                    if(D[T.X_JIGYONENDOFROMyy].I < 27 || (D[T.X_JIGYONENDOFROMyy].I == 27 && D[T.X_JIGYONENDOFROMmm].I < 4)) {
                        //⑧の額⑮の額
                        D[T.K01000_T_1_1_53].C = D[T.K01000_T_1_1_25].C;
                    } else {
                        //②課税対象期間開始日(平27.4.1) ≦ ⑦課税要件を満たす欠損金額に係る事業年度の開始日 AND ②課税対象期間開始日(平27.4.1) ≧ ②適法な事業年度開始日
                        if((D[T.K01000_T_1_1_27].I < 27 || (D[T.K01000_T_1_1_27].I == 27 && D[T.K01000_T_1_1_28].I < 4)) && (D[T.X_JIGYONENDOFROMyy].I > 27 || (D[T.X_JIGYONENDOFROMyy].I == 27 && D[T.X_JIGYONENDOFROMmm].I >= 4))) {
                            //⑧の額
                            D[T.K01000_T_1_1_53].C = D[T.K01000_T_1_1_25].C;
                        } else {
                            //⑮の額
                            D[T.K01000_T_1_1_53].C = Math.Max(D[T.K01000_T_1_1_49].C, D[T.K01000_T_1_1_52].C);
                        }
                    }

                    //事業年度 自
                    D[T.X_JIGYONENDOFROMera].C = D[T.X_JIGYONENDOFROMyy].C != 0 ? 4 : 0;
                    //事業年度 至
                    D[T.X_JIGYONENDOTOera].C = D[T.X_JIGYONENDOTOyy].C != 0 ? 4 : 0;
                    //提出 日
                    D[T.X_TEISYUTSUDAYera].C = D[T.X_TEISYUTSUDAYyy].C != 0 ? 4 : 0;
                    //(1)
                    D[T.K01000_T_1_1_3].C = 4;

                    //自
                    D[T.K01000_T_1_1_4].C = D[T.X_JIGYONENDOFROMyy].C;
                    //自
                    D[T.K01000_T_1_1_5].C = D[T.X_JIGYONENDOFROMmm].C;
                    //自
                    D[T.K01000_T_1_1_6].C = D[T.X_JIGYONENDOFROMdd].C;
                    //(1)
                    D[T.K01000_T_1_1_7].C = 4;
                    //事業年度開始日が　1　日 : or : 　２日　以降　の場合
                    decimal D82 = 0;
                    // Unlike the general branch, these fields are computed without checking the
                    // category or whether the date parts are zero. A start year of 0 therefore
                    // makes CalcEndDay return 0 for the end day.
                    D82 = D[T.X_JIGYONENDOFROMdd].C == 1 ? 5 : 6;
                    //適法に定められた事業年度開始日が　1　日 : or: 　２日　以降　の場合
                    if(D[T.X_JIGYONENDOFROMmm].C + D82 > 12) {
                        D[T.K01000_T_1_1_8].C = D[T.X_JIGYONENDOFROMyy].C + 1;
                    } else {
                        D[T.K01000_T_1_1_8].C = D[T.X_JIGYONENDOFROMyy].C;
                    }
                    D82 = D[T.X_JIGYONENDOFROMdd].C == 1 ? 5 : 6;
                    // Same month offset as the general branch. Example: start month 10, day 1
                    // gives 10+5−12 = month 3 of the next year.
                    if(D[T.X_JIGYONENDOFROMmm].C + D82 > 12) {
                        D[T.K01000_T_1_1_9].C = D[T.X_JIGYONENDOFROMmm].C + D82 - 12;
                    } else {
                        D[T.K01000_T_1_1_9].C = D[T.X_JIGYONENDOFROMmm].C + D82;
                    }
                    decimal D85 = 0;
                    // D85 is the length of the target month. Its year and month must already be
                    // written to T_1_1_8 and T_1_1_9.
                    D85 = CalcEndDay(D[T.K01000_T_1_1_8].C, D[T.K01000_T_1_1_9].C);
                    //適法に定められた事業年度開始日が　1　日 : or :　末日　の場合
                    if(D[T.X_JIGYONENDOFROMdd].C == 1) {
                        D[T.K01000_T_1_1_10].C = D85;
                    } else {
                        // As in the general branch, the day is the start day minus 1, capped at
                        // the target month's length.
                        D[T.K01000_T_1_1_10].C = D[T.X_JIGYONENDOFROMdd].C - 1 > D85 ? D85 : D[T.X_JIGYONENDOFROMdd].C - 1;
                    }
                    // T_1_1_26 and T_1_1_30 become 4 only when their paired year fields are
                    // nonzero.
                    D[T.K01000_T_1_1_26].C = D[T.K01000_T_1_1_27].C != 0 ? 4 : 0;
                    D[T.K01000_T_1_1_30].C = D[T.K01000_T_1_1_31].C != 0 ? 4 : 0;
                    if(D[T.X_JIGYONENDOFROMyy].C > 27 || D[T.X_JIGYONENDOFROMyy].C == 27 && D[T.X_JIGYONENDOFROMmm].C >= 4) {
                        D[T.K01000_T_2_1_7].C = 1;
                    } else {
                        D[T.K01000_T_2_1_7].C = 0;
                    }
                    // This flag tests the date in T_1_1_27/T_1_1_28 against year 20, month 10, not
                    // the period start.
                    if(D[T.K01000_T_1_1_27].C > 20 || D[T.K01000_T_1_1_27].C == 20 && D[T.K01000_T_1_1_28].C >= 10) {
                        D[T.K01000_T_2_1_11].C = 1;
                    } else {
                        D[T.K01000_T_2_1_11].C = 0;
                    }
                    if(D[T.X_JIGYONENDOFROMyy].C > 26 || D[T.X_JIGYONENDOFROMyy].C == 26 && D[T.X_JIGYONENDOFROMmm].C >= 10) {
                        D[T.K01000_T_2_1_12].C = 1;
                    } else {
                        D[T.K01000_T_2_1_12].C = 0;
                    }
                    if(D[T.X_JIGYONENDOFROMyy].C > 27 || D[T.X_JIGYONENDOFROMyy].C == 27 && D[T.X_JIGYONENDOFROMmm].C >= 10) {
                        D[T.K01000_T_2_1_13].C = 1;
                    } else {
                        D[T.K01000_T_2_1_13].C = 0;
                    }
                    // Another flag on T_1_1_27/T_1_1_28, this time at year 26, month 10.
                    if(D[T.K01000_T_1_1_27].C > 26 || D[T.K01000_T_1_1_27].C == 26 && D[T.K01000_T_1_1_28].C >= 10) {
                        D[T.K01000_T_2_1_17].C = 1;
                    } else {
                        D[T.K01000_T_2_1_17].C = 0;
                    }
                    D[T.K01000_T_2_1_20].I = D[T.X_JIGYONENDOFROMyy].I < 28 ? 0 : 1;
                    // This branch does not write the next-period dates or the later flags set in
                    // the general branch, so those fields keep whatever values they already held.
                    if(D[T.X_JIGYONENDOTOyy].C > 27 || D[T.X_JIGYONENDOTOyy].C == 27 && D[T.X_JIGYONENDOTOmm].C >= 4) {
                        D[T.K01000_T_2_1_8].C = 1;
                    } else {
                        D[T.K01000_T_2_1_8].C = 0;
                    }
                }
                #endregion
            } catch(Exception ex) {
                throw ex;
            }
        }




        /// <summary>
        /// 計算に伴う演算の実行内容を記載する場合に使用します。
        /// </summary>
        public static decimal CalcEndDay(decimal Ye_, decimal Mo_) {//桁取扱外
            // A year of zero or below returns 0. Callers use that 0 to stand for "no date".
            if(Ye_ <= 0) {
                return 0;
            } else if(Mo_ == 1 || Mo_ == 3 || Mo_ == 5 || Mo_ == 7 || Mo_ == 8 || Mo_ == 10 || Mo_ == 12) {
                return 31;
            } else if(Mo_ == 4 || Mo_ == 6 || Mo_ == 9 || Mo_ == 11) {
                return 30;
            } else if(System.DateTime.IsLeapYear(1988 + (int)Ye_)) {
                return 29;
            } else {
                return 28;
            }
        }

        #endregion
    }
}
