/*
 * Recomputes form H11010. It first picks a percentage from the fiscal-year start, then derives
 * each row of table H110101 and adds every row's columns into the H11010_T_1_1_* totals.
 * ClearFields must run first, because the loop adds onto those totals with +=. Row C31 is a share
 * of C19 through C22 at that percentage. It is computed only when a condition on K01000 and H05010
 * fields holds and H11010_T_3_1_1 is 0. C23 is then derived from C31, so C31 must be set before
 * C23.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// H11010の自動計算を行っています。
    /// </summary>
    public class CalculateH11010 : ICalculate
    {
        /// <summary>
        /// 計算を行うフォーム名（xx999）を出力します
        /// </summary>
        /// <value></value>
        public string FormName
        {
            get
            {
                return "H11010";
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
                // The percentage below depends on the start year and month. Month 4 of year 24
                // through month 3 of year 25 gives 75, the next twelve months give 50 and the
                // twelve after that give 25; any other start gives 0. For example, year 25 with
                // month 2 gives 75, and year 25 with month 4 gives 50.
                ClearFields(D);

                //
                // 事業年度開始日から軽減対象税率を判定
                //

                if ((D["X_JIGYONENDOFROMyy"].I == 24 && D["X_JIGYONENDOFROMmm"].I >= 4) || (D["X_JIGYONENDOFROMyy"].I == 25 && D["X_JIGYONENDOFROMmm"].I < 4))//(75%)
                    D["H11010_T_2_1_1"].C = 75m;
                else if ((D["X_JIGYONENDOFROMyy"].I == 25 && D["X_JIGYONENDOFROMmm"].I >= 4) || (D["X_JIGYONENDOFROMyy"].I == 26 && D["X_JIGYONENDOFROMmm"].I < 4))//(50%)
                    D["H11010_T_2_1_1"].C = 50m;
                else if ((D["X_JIGYONENDOFROMyy"].I == 26 && D["X_JIGYONENDOFROMmm"].I >= 4) || (D["X_JIGYONENDOFROMyy"].I == 27 && D["X_JIGYONENDOFROMmm"].I < 4))//(25%)
                    D["H11010_T_2_1_1"].C = 25m;
                else
                    D["H11010_T_2_1_1"].C = 0m;

                // H11010_T_2_1_2 records the percentage chosen above as a code: 25 gives 1, 50
                // gives 2, 75 gives 3, and anything else gives 0.
                if (D["H11010_T_2_1_1"].C == 25m)
                    D["H11010_T_2_1_2"].C = 1m;
                else if (D["H11010_T_2_1_1"].C == 50m)
                    D["H11010_T_2_1_2"].C = 2m;
                else if (D["H11010_T_2_1_1"].C == 75m)
                    D["H11010_T_2_1_2"].C = 3m;
                else
                    D["H11010_T_2_1_2"].C = 0m;

                for (int i = 0; i < D.T.Tables["H110101"].Rows.Count; i++)
                {
                    var r = D.T.Tables["H110101"].Rows[i];

                    r.BeginEdit();

                    // When H11010_T_3_1_1 is 0, the C31 attribute is forced to F1. Otherwise an F1
                    // attribute is switched to F4 and any other attribute is kept. C31 is
                    // recomputed below only for F1 or F4 rows, so rows with other attributes keep
                    // their entered C31.
                    if (D["H11010_T_3_1_1"].C == 0)
                        r["A_C31"] = FieldAttribute.F1;
                    else if ((FieldAttribute)r["A_C31"] == FieldAttribute.F1)
                        r["A_C31"] = FieldAttribute.F4;

                    // C6 becomes 4 when C7 is nonzero, and 0 otherwise.
                    r["C6"] = (int)r["C7"] != 0 ? 4 : 0;

                    r["C16"] = (decimal)r["C13"] + (decimal)r["C14"] + (decimal)r["C15"];

                    // This uses C16 as just summed from C13 through C15.
                    r["C18"] = (decimal)r["C11"] - (decimal)r["C12"] - (decimal)r["C16"] - (decimal)r["C17"];

                    // C4 chooses which of C19 through C22 receives C18, and the other three become
                    // 0; a C4 outside 1 to 4 leaves all four at 0. Codes 3 and 4 take half,
                    // rounded down. For example, C18 = 1,001 with C4 = 3 gives C21 = 500.
                    r["C19"] = (int)r["C4"] == 1 ? (decimal)r["C18"] : 0m;
                    r["C20"] = (int)r["C4"] == 2 ? (decimal)r["C18"] : 0m;
                    r["C21"] = (int)r["C4"] == 3 ? Utility.RoundDown((decimal)r["C18"] * 0.5m, 0) : 0m;
                    r["C22"] = (int)r["C4"] == 4 ? Utility.RoundDown((decimal)r["C18"] * 0.5m, 0) : 0m;

                    if ((FieldAttribute)r["A_C31"] == FieldAttribute.F1
                       || (FieldAttribute)r["A_C31"] == FieldAttribute.F4)
                    {
                        // The condition holds when K01000_T_1_1_19 is 0 and H05010_T_3_5_1 exceeds
                        // 100,000,000, or when K01000_T_1_1_21 or K01000_T_1_1_48 is 1. The same
                        // test guards C23 below.
                        if ((D["K01000_T_1_1_19"].C == 0) && (D["H05010_T_3_5_1"].C > 100000000m)
                            || (D["K01000_T_1_1_21"].C == 1
                                || D["K01000_T_1_1_48"].C == 1))
                        {
                            if (D["H11010_T_3_1_1"].C == 0)
                            {
                                // For example, C19 through C22 summing to 1,000,000 at percentage
                                // 75 gives C31 = 750,000.
                                r["C31"] = Utility.RoundDown(((decimal)r["C19"]
                                                               + (decimal)r["C20"]
                                                               + (decimal)r["C21"]
                                                               + (decimal)r["C22"]) * D["H11010_T_2_1_1"].C / 100, 0);
                            }
                            else
                            {
                                r["C31"] = 0;
                            }
                        }
                        else
                        {
                            r["C31"] = 0;
                        }
                    }

                    // When this condition holds and H11010_T_3_1_1 is 0, C23 is C10 minus C31
                    // floored at zero, even when C31 is 0. In every other case, a zero C31 makes
                    // C23 fall back to C10 minus C19 through C22, floored at zero.
                    if ((D["K01000_T_1_1_19"].C == 0 && D["H05010_T_3_5_1"].C > 100000000m)
                        || (D["K01000_T_1_1_21"].C == 1
                            || D["K01000_T_1_1_48"].C == 1))
                    {
                        if (D["H11010_T_3_1_1"].C == 0)
                        {
                            r["C23"] = Utility.NegativeToZero((decimal)r["C10"] - (decimal)r["C31"]);
                        }
                        else
                        {
                            r["C23"] = (decimal)r["C31"] != 0
                                ? Utility.NegativeToZero((decimal)r["C10"] - (decimal)r["C31"])
                                : Utility.NegativeToZero((decimal)r["C10"] - (decimal)r["C19"] - (decimal)r["C20"] - (decimal)r["C21"] - (decimal)r["C22"]);
                        }
                    }
                    else
                    {
                        r["C23"] = (decimal)r["C31"] != 0
                                 ? Utility.NegativeToZero((decimal)r["C10"] - (decimal)r["C31"])
                                 : Utility.NegativeToZero((decimal)r["C10"] - (decimal)r["C19"] - (decimal)r["C20"] - (decimal)r["C21"] - (decimal)r["C22"]);
                    }

                    // C24 is recomputed only for F4 rows, as the smaller of C10 and the sum of C19
                    // through C22.
                    if ((FieldAttribute)r["A_C24"] == FieldAttribute.F4)
                        r["C24"] = Math.Min((decimal)r["C10"], (decimal)r["C19"] + (decimal)r["C20"] + (decimal)r["C21"] + (decimal)r["C22"]);

                    // C30 copies C27 only when C28 + C29 is nonzero; the addition happens before
                    // the comparison.
                    r["C30"] = (decimal)r["C28"] + (decimal)r["C29"] != 0 ? (decimal)r["C27"] : 0m;

                    // Each total adds this row's value only after all of the row's derived columns
                    // are set. No total is kept for C26, and field 17 is not touched.
                    D["H11010_T_1_1_1"].C += (decimal)r["C10"];
                    D["H11010_T_1_1_2"].C += (decimal)r["C11"];
                    D["H11010_T_1_1_3"].C += (decimal)r["C12"];
                    D["H11010_T_1_1_4"].C += (decimal)r["C13"];
                    D["H11010_T_1_1_5"].C += (decimal)r["C14"];
                    D["H11010_T_1_1_6"].C += (decimal)r["C15"];
                    D["H11010_T_1_1_7"].C += (decimal)r["C16"];
                    D["H11010_T_1_1_8"].C += (decimal)r["C17"];
                    D["H11010_T_1_1_9"].C += (decimal)r["C18"];
                    D["H11010_T_1_1_10"].C += (decimal)r["C19"];
                    D["H11010_T_1_1_11"].C += (decimal)r["C20"];
                    D["H11010_T_1_1_12"].C += (decimal)r["C21"];
                    D["H11010_T_1_1_13"].C += (decimal)r["C22"];
                    D["H11010_T_1_1_14"].C += (decimal)r["C23"];
                    D["H11010_T_1_1_15"].C += (decimal)r["C24"];
                    D["H11010_T_1_1_16"].C += (decimal)r["C25"];
                    D["H11010_T_1_1_18"].C += (decimal)r["C27"];
                    D["H11010_T_1_1_19"].C += (decimal)r["C28"];
                    D["H11010_T_1_1_20"].C += (decimal)r["C29"];
                    D["H11010_T_1_1_21"].C += (decimal)r["C30"];
                    D["H11010_T_1_1_22"].C += (decimal)r["C31"];

                    r.EndEdit();
                }

            }
            catch (System.Exception e_)
            {
                throw e_;
            }
        }

        /// <summary>
        /// Resets to 0 every total field that the row loop adds into, so each Calculate run totals
        /// the rows from zero instead of adding them to the previous run's sums.
        /// </summary>
        private void ClearFields(DataManager D_)
        {
            D_["H11010_T_1_1_1"].C = 0m;
            D_["H11010_T_1_1_2"].C = 0m;
            D_["H11010_T_1_1_3"].C = 0m;
            D_["H11010_T_1_1_4"].C = 0m;
            D_["H11010_T_1_1_5"].C = 0m;
            D_["H11010_T_1_1_6"].C = 0m;
            D_["H11010_T_1_1_7"].C = 0m;
            D_["H11010_T_1_1_8"].C = 0m;
            D_["H11010_T_1_1_9"].C = 0m;
            D_["H11010_T_1_1_10"].C = 0m;
            D_["H11010_T_1_1_11"].C = 0m;
            D_["H11010_T_1_1_12"].C = 0m;
            D_["H11010_T_1_1_13"].C = 0m;
            D_["H11010_T_1_1_14"].C = 0m;
            D_["H11010_T_1_1_15"].C = 0m;
            D_["H11010_T_1_1_16"].C = 0m;
            D_["H11010_T_1_1_18"].C = 0m;
            D_["H11010_T_1_1_19"].C = 0m;
            D_["H11010_T_1_1_20"].C = 0m;
            D_["H11010_T_1_1_21"].C = 0m;
            D_["H11010_T_1_1_22"].C = 0m;
        }
    }
}
