/*
 * Computes the H06010 form from three row tables under D.T and a set of named D entries. Calculate
 * first zeroes the accumulated totals through ClearFields. It then walks each H060101 and H060102
 * row to set default and flag columns, derive per-row amounts, and add them into totals chosen by
 * the row's C1 text. It walks H060103 rows to split their amounts into two subtotals, and fills
 * the summary lines from those totals. A last pass copies computed and input columns of all three
 * tables into further columns; it must come last because it reads values set earlier.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// H06010計算書。
    /// </summary>
    public class CalculateH06010 : ICalculate
    {
        /// <summary>
        /// 帳票ID。
        /// </summary>
        public string FormName
        {
            get { return "H06010"; }
        }

        #region 計算
        /// <summary>
        /// 計算。
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // クリア
                ClearFields(D);

                #region H060101の計算
                // Rows are visited by index. Each row's writes are bracketed by BeginEdit and
                // EndEdit so they are applied to the row together.
                for (int i = 0; i < D.T.Tables["H060101"].Rows.Count; i++)
                {
                    DataRow rH060101 = D.T.Tables["H060101"].Rows[i];
                    rH060101.BeginEdit();

                    // 導入法トラップ
                    if (rH060101["C1"].ToString() == string.Empty)
                    { rH060101["A_C9"] = FieldAttribute.MUST_INPUT; }

                    // 欄から変更されたときのみ処理する。
                    if (eventArgs_ is DataColumnChangeEventArgs
                        && "H060101" == (eventArgs_ as DataColumnChangeEventArgs).Column.Table.TableName
                        && (eventArgs_ as DataColumnChangeEventArgs).Column.ColumnName == "C1"
                        && (eventArgs_ as DataColumnChangeEventArgs).Row.ItemArray[0].ToString() == rH060101[0].ToString()
                        )
                    {
                        // Reached only when the triggering event is a change to C1 in this table
                        // and the changed row's first column equals this row's first column. C9
                        // defaults are therefore reset only when C1 is edited, and a hand-entered
                        // C9 survives other recalculations. Any other kind of EventArgs skips this
                        // block. Two rows sharing a first-column value would both be reset.
                        switch (rH060101["C1"].ToString())
                        { 
                            // The 公 kinds lock C9 at 1 and the 投 kinds lock it at 0. Any other C1,
                            // including the 以後 kinds, reopens C9 as required input with 0.
                            case "公":
                            case "公(H28.1.1前)":
                                rH060101["A_C9"] = FieldAttribute.DONT_TOUCH;
                                rH060101["C9"] = 1;
                                break;
                            case "投":
                            case "投(H28.1.1前)":
                                rH060101["A_C9"] = FieldAttribute.DONT_TOUCH;
                                rH060101["C9"] = 0;
                                break;
                            default :
                                rH060101["A_C9"] = FieldAttribute.MUST_INPUT;
                                rH060101["C9"] = 0;
                                break;
                        }
                    }

                    // H28.1.1以後フラグ
                    switch (rH060101["C1"].ToString())
                    {
                        // C21 is 1 only for these three exact strings; 公 and the 前 variants get 0.
                        case "配(H28.1.1以後)":
                        case "投(H28.1.1以後)":
                        case "割(H28.1.1以後)":
                            rH060101["C21"] = 1;
                            break;
                        default:
                            rH060101["C21"] = 0;
                            break;
                    }

                    // C7 is C6 divided by C5, passed through Utility.RoundUp with -3, and 0 when
                    // C5 is 0 so there is no division by zero. For example, C6 3 and C5 12 give
                    // 0.25 before rounding. C5 is read as int here and in the copy pass.
                    rH060101["C7"]
                        = (int)rH060101["C5"] == 0 ? 0
                        : Utility.RoundUp(Convert.ToDecimal(rH060101["C6"]) / Convert.ToDecimal(rH060101["C5"]), -3);
                    // C8 applies the ratio to C4 and drops fractions via RoundDown with 0; for
                    // example, C4 10,000 and C7 0.25 give 2,500.
                    rH060101["C8"] = Utility.RoundDown((decimal)rH060101["C4"] * (decimal)rH060101["C7"], 0);

                    D["H06010_T_1_1_2"].C += rH060101["C1"].ToString() == "公" || rH060101["C1"].ToString() == "公(H28.1.1前)" ? (decimal)rH060101["C3"] : 0;
                    D["H06010_T_1_2_2"].C += rH060101["C1"].ToString() == "公" || rH060101["C1"].ToString() == "公(H28.1.1前)" ? (decimal)rH060101["C4"] : 0;
                    D["H06010_T_1_3_2"].C += rH060101["C1"].ToString() == "公" || rH060101["C1"].ToString() == "公(H28.1.1前)" ? (decimal)rH060101["C8"] : 0;

                    D["H06010_T_1_1_3"].C += rH060101["C1"].ToString() == "配" || rH060101["C1"].ToString() == "配(H28.1.1前)" ? (decimal)rH060101["C3"] : 0;
                    D["H06010_T_1_2_3"].C += rH060101["C1"].ToString() == "配" || rH060101["C1"].ToString() == "配(H28.1.1前)" ? (decimal)rH060101["C4"] : 0;
                    D["H06010_T_1_3_3"].C += rH060101["C1"].ToString() == "配" || rH060101["C1"].ToString() == "配(H28.1.1前)" ? (decimal)rH060101["C8"] : 0;


                    D["H06010_T_1_1_4"].C += rH060101["C1"].ToString() == "投" || rH060101["C1"].ToString() == "投(H28.1.1前)" ? (decimal)rH060101["C3"] : 0;
                    D["H06010_T_1_2_4"].C += rH060101["C1"].ToString() == "投" || rH060101["C1"].ToString() == "投(H28.1.1前)" ? (decimal)rH060101["C4"] : 0;
                    D["H06010_T_1_3_4"].C += rH060101["C1"].ToString() == "投" || rH060101["C1"].ToString() == "投(H28.1.1前)" ? (decimal)rH060101["C8"] : 0;

                    // Each 以後 string is tested against one line only, so a row is counted in at
                    // most one total line.
                    D["H06010_T_1_1_9"].C += rH060101["C1"].ToString() == "配(H28.1.1以後)" ? (decimal)rH060101["C3"] : 0;
                    D["H06010_T_1_2_9"].C += rH060101["C1"].ToString() == "配(H28.1.1以後)" ? (decimal)rH060101["C4"] : 0;
                    D["H06010_T_1_3_9"].C += rH060101["C1"].ToString() == "配(H28.1.1以後)" ? (decimal)rH060101["C8"] : 0;

                    D["H06010_T_1_1_10"].C += rH060101["C1"].ToString() == "投(H28.1.1以後)" ? (decimal)rH060101["C3"] : 0;
                    D["H06010_T_1_2_10"].C += rH060101["C1"].ToString() == "投(H28.1.1以後)" ? (decimal)rH060101["C4"] : 0;
                    D["H06010_T_1_3_10"].C += rH060101["C1"].ToString() == "投(H28.1.1以後)" ? (decimal)rH060101["C8"] : 0;

                    D["H06010_T_1_1_11"].C += rH060101["C1"].ToString() == "割(H28.1.1以後)" ? (decimal)rH060101["C3"] : 0;
                    D["H06010_T_1_2_11"].C += rH060101["C1"].ToString() == "割(H28.1.1以後)" ? (decimal)rH060101["C4"] : 0;
                    D["H06010_T_1_3_11"].C += rH060101["C1"].ToString() == "割(H28.1.1以後)" ? (decimal)rH060101["C8"] : 0;

                    rH060101.EndEdit();
                }
                #endregion

                #region H060102の計算
                for (int i = 0; i < D.T.Tables["H060102"].Rows.Count; i++)
                {
                    DataRow rH060102 = D.T.Tables["H060102"].Rows[i];
                    rH060102.BeginEdit();

                    // 導入法トラップ
                    if (rH060102["C1"].ToString() == string.Empty)
                    { rH060102["A_C11"] = FieldAttribute.MUST_INPUT; }

                    // 欄から変更されたときのみ処理する。
                    if (eventArgs_ is DataColumnChangeEventArgs
                        && "H060102" == (eventArgs_ as DataColumnChangeEventArgs).Column.Table.TableName
                        && (eventArgs_ as DataColumnChangeEventArgs).Column.ColumnName == "C1"
                        && (eventArgs_ as DataColumnChangeEventArgs).Row.ItemArray[0].ToString() == rH060102[0].ToString()
                        )
                    {
                        // Same C1-change handling as the H060101 rows, applied to C11 instead of
                        // C9.
                        switch (rH060102["C1"].ToString())
                        {
                            case "公":
                            case "公(H28.1.1前)":
                                rH060102["A_C11"] = FieldAttribute.DONT_TOUCH;
                                rH060102["C11"] = 1;
                                break;
                            case "投":
                            case "投(H28.1.1前)":
                                rH060102["A_C11"] = FieldAttribute.DONT_TOUCH;
                                rH060102["C11"] = 0;
                                break;
                            default:
                                rH060102["A_C11"] = FieldAttribute.MUST_INPUT;
                                rH060102["C11"] = 0;
                                break;
                        }
                    }

                    // H28.1.1以後フラグ
                    switch (rH060102["C1"].ToString())
                    {
                        // Same flag rule as the H060101 rows, stored in C34.
                        case "配(H28.1.1以後)":
                        case "投(H28.1.1以後)":
                        case "割(H28.1.1以後)":
                            rH060102["C34"] = 1;
                            break;
                        default:
                            rH060102["C34"] = 0;
                            break;
                    }

                    // C7 is recomputed only while its attribute is CALCULATE, so a value held
                    // under another attribute is kept. The computed value is 2 when C3 is nonzero,
                    // else 0.
                    if ((FieldAttribute)rH060102["A_C7"] == FieldAttribute.CALCULATE) { rH060102["C7"] = (decimal)rH060102["C3"] != 0 ? 2 : 0; }
                    // C8 is (C5 − C6) / C7, 0 when C7 is 0, and floored at 0. For example, C5
                    // 1,000, C6 400 and C7 2 give 300, while C6 above C5 gives 0.
                    rH060102["C8"] = Math.Max((int)rH060102["C7"] != 0 ? ((decimal)rH060102["C5"] - (decimal)rH060102["C6"]) / (int)rH060102["C7"] : 0, 0);
                    // C9 is (C6 + C8) / C5 through RoundUp with -3, and 0 when C5 is 0; continuing
                    // the example, (400 + 300) / 1,000 = 0.7.
                    rH060102["C9"] = (decimal)rH060102["C5"] != 0 ? Utility.RoundUp(((decimal)rH060102["C6"] + (decimal)rH060102["C8"]) / (decimal)rH060102["C5"], -3) : 0;
                    // Caps C9 at 1 so the ratio applied to C4 is at most 1; for example, C6 1,200
                    // and C5 1,000 give 1.2, stored as 1.
                    rH060102["C9"] = (decimal)rH060102["C9"] > 1 ? (decimal)1 : (decimal)rH060102["C9"];
                    // C10 plays the role C8 has in H060101: C4 times C9 with fractions dropped,
                    // for example 5,000 × 0.7 = 3,500.
                    rH060102["C10"] = Utility.RoundDown((decimal)rH060102["C4"] * (decimal)rH060102["C9"], 0);

                    // Added into the same total lines and C1 buckets as the H060101 rows, with C10
                    // as column 3, so both tables share these totals.
                    D["H06010_T_1_1_2"].C += rH060102["C1"].ToString() == "公" || rH060102["C1"].ToString() == "公(H28.1.1前)" ? (decimal)rH060102["C3"] : 0;
                    D["H06010_T_1_2_2"].C += rH060102["C1"].ToString() == "公" || rH060102["C1"].ToString() == "公(H28.1.1前)" ? (decimal)rH060102["C4"] : 0;
                    D["H06010_T_1_3_2"].C += rH060102["C1"].ToString() == "公" || rH060102["C1"].ToString() == "公(H28.1.1前)" ? (decimal)rH060102["C10"] : 0;

                    D["H06010_T_1_1_3"].C += rH060102["C1"].ToString() == "配" || rH060102["C1"].ToString() == "配(H28.1.1前)" ? (decimal)rH060102["C3"] : 0;
                    D["H06010_T_1_2_3"].C += rH060102["C1"].ToString() == "配" || rH060102["C1"].ToString() == "配(H28.1.1前)" ? (decimal)rH060102["C4"] : 0;
                    D["H06010_T_1_3_3"].C += rH060102["C1"].ToString() == "配" || rH060102["C1"].ToString() == "配(H28.1.1前)" ? (decimal)rH060102["C10"] : 0;

                    D["H06010_T_1_1_4"].C += rH060102["C1"].ToString() == "投" || rH060102["C1"].ToString() == "投(H28.1.1前)" ? (decimal)rH060102["C3"] : 0;
                    D["H06010_T_1_2_4"].C += rH060102["C1"].ToString() == "投" || rH060102["C1"].ToString() == "投(H28.1.1前)" ? (decimal)rH060102["C4"] : 0;
                    D["H06010_T_1_3_4"].C += rH060102["C1"].ToString() == "投" || rH060102["C1"].ToString() == "投(H28.1.1前)" ? (decimal)rH060102["C10"] : 0;

                    D["H06010_T_1_1_9"].C += rH060102["C1"].ToString() == "配(H28.1.1以後)" ? (decimal)rH060102["C3"] : 0;
                    D["H06010_T_1_2_9"].C += rH060102["C1"].ToString() == "配(H28.1.1以後)" ? (decimal)rH060102["C4"] : 0;
                    D["H06010_T_1_3_9"].C += rH060102["C1"].ToString() == "配(H28.1.1以後)" ? (decimal)rH060102["C10"] : 0;

                    D["H06010_T_1_1_10"].C += rH060102["C1"].ToString() == "投(H28.1.1以後)" ? (decimal)rH060102["C3"] : 0;
                    D["H06010_T_1_2_10"].C += rH060102["C1"].ToString() == "投(H28.1.1以後)" ? (decimal)rH060102["C4"] : 0;
                    D["H06010_T_1_3_10"].C += rH060102["C1"].ToString() == "投(H28.1.1以後)" ? (decimal)rH060102["C10"] : 0;

                    D["H06010_T_1_1_11"].C += rH060102["C1"].ToString() == "割(H28.1.1以後)" ? (decimal)rH060102["C3"] : 0;
                    D["H06010_T_1_2_11"].C += rH060102["C1"].ToString() == "割(H28.1.1以後)" ? (decimal)rH060102["C4"] : 0;
                    D["H06010_T_1_3_11"].C += rH060102["C1"].ToString() == "割(H28.1.1以後)" ? (decimal)rH060102["C10"] : 0;

                    rH060102.EndEdit();
                }
                #endregion

                #region H060103の計算
                for (int i = 0; i < D.T.Tables["H060103"].Rows.Count; i++)
                {
                    DataRow rH060103 = D.T.Tables["H060103"].Rows[i];
                    rH060103.BeginEdit();

                    // C20 splits rows on C4: values below 28 give 0, and 28 or above give 1 (27
                    // gives 0). It is overwritten on every run, so any value typed into C20 does
                    // not persist.
                    rH060103["C20"] = (int)rH060103["C4"] < 28 ? 0 : 1;

                    // C3 is derived from C4 alone: 4 when C4 is nonzero, else 0.
                    rH060103["C3"] = (int)rH060103["C4"] != 0 ? 4 : 0;

                    // C20 picks the subtotal group: 0 feeds the H06010_T_3_1 entries and 1 feeds
                    // H06010_T_3_2, each taking C7, C8 and C10 as columns 1, 2 and 3.
                    if ((int)rH060103["C20"] == 0)
                    {
                        D["H06010_T_3_1_1"].C += (decimal)rH060103["C7"];
                        D["H06010_T_3_1_2"].C += (decimal)rH060103["C8"];
                        D["H06010_T_3_1_3"].C += (decimal)rH060103["C10"];
                    }
                    else
                    {
                        D["H06010_T_3_2_1"].C += (decimal)rH060103["C7"];
                        D["H06010_T_3_2_2"].C += (decimal)rH060103["C8"];
                        D["H06010_T_3_2_3"].C += (decimal)rH060103["C10"];
                    }
                    rH060103.EndEdit();
                }
                #endregion

                D["H06010_T_1_3_1"].C = D["H06010_T_1_2_1"].C;
                D["H06010_T_1_1_6"].C = D["H06010_T_3_1_1"].C;
                D["H06010_T_1_2_6"].C = D["H06010_T_3_1_2"].C;
                D["H06010_T_1_3_6"].C = D["H06010_T_3_1_2"].C;
                D["H06010_T_1_1_7"].C = D["H06010_T_1_1_1"].C + D["H06010_T_1_1_2"].C + D["H06010_T_1_1_3"].C + D["H06010_T_1_1_4"].C + D["H06010_T_1_1_6"].C;
                D["H06010_T_1_2_7"].C = D["H06010_T_1_2_1"].C + D["H06010_T_1_2_2"].C + D["H06010_T_1_2_3"].C + D["H06010_T_1_2_4"].C + D["H06010_T_1_2_6"].C;
                D["H06010_T_1_3_7"].C = D["H06010_T_1_3_1"].C + D["H06010_T_1_3_2"].C + D["H06010_T_1_3_3"].C + D["H06010_T_1_3_4"].C + D["H06010_T_1_3_6"].C;
                D["H06010_T_1_3_8"].C = D["H06010_T_1_2_8"].C;
                D["H06010_T_1_1_12"].C = D["H06010_T_3_2_1"].C;
                D["H06010_T_1_2_12"].C = D["H06010_T_3_2_2"].C;
                D["H06010_T_1_3_12"].C = D["H06010_T_3_2_2"].C;
                if (D["K01000_T_2_1_18"].I == 1)
                {
                    D["H06010_T_1_1_13"].C = D["H06010_T_1_1_8"].C + D["H06010_T_1_1_9"].C + D["H06010_T_1_1_10"].C + D["H06010_T_1_1_11"].C + D["H06010_T_1_1_12"].C;
                    D["H06010_T_1_2_13"].C = D["H06010_T_1_2_8"].C + D["H06010_T_1_2_9"].C + D["H06010_T_1_2_10"].C + D["H06010_T_1_2_11"].C + D["H06010_T_1_2_12"].C;
                    D["H06010_T_1_3_13"].C = D["H06010_T_1_3_8"].C + D["H06010_T_1_3_9"].C + D["H06010_T_1_3_10"].C + D["H06010_T_1_3_11"].C + D["H06010_T_1_3_12"].C;
                }
                else
                {
                    D["H06010_T_1_1_13"].C = 0;
                    D["H06010_T_1_2_13"].C = 0;
                    D["H06010_T_1_3_13"].C = 0;
                }
                D["H06010_T_1_3_14"].C = D["H06010_T_1_3_7"].C + D["H06010_T_1_3_13"].C;

                #region 国税書付
                // ここからは書付のためだけの計算式
                for (int i = 0; i < D.T.Tables["H060101"].Rows.Count; i++)
                {
                    // This copy pass runs after the totals, so the C7 value copied here is the one
                    // computed above. It only mirrors columns and changes no total.
                    DataRow rH060101 = D.T.Tables["H060101"].Rows[i];
                    rH060101.BeginEdit();

                    // Text columns are copied via ToString, so DBNull becomes an empty string. The
                    // numeric casts throw InvalidCastException on DBNull, and that exception
                    // leaves Calculate.
                    rH060101["C10"] = rH060101["C1"].ToString();
                    rH060101["C11"] = rH060101["C2"].ToString();
                    rH060101["C12"] = (decimal)rH060101["C3"];
                    rH060101["C19"] = (decimal)rH060101["C18"];

                    rH060101["C14"] = (int)rH060101["C5"];
                    rH060101["C15"] = (int)rH060101["C6"];
                    rH060101["C16"] = (decimal)rH060101["C7"];

                    rH060101.EndEdit();
                }

                for (int i = 0; i < D.T.Tables["H060102"].Rows.Count; i++)
                {
                    DataRow rH060102 = D.T.Tables["H060102"].Rows[i];
                    rH060102.BeginEdit();

                    // Mirrors C1, C2, C3, C31 and C5 to C9 into other columns. C7 is copied as
                    // int, matching how the calculation reads it.
                    rH060102["C12"] = rH060102["C1"].ToString();
                    rH060102["C13"] = rH060102["C2"].ToString();
                    rH060102["C17"] = (decimal)rH060102["C3"];
                    rH060102["C32"] = (decimal)rH060102["C31"];
                    rH060102["C22"] = (decimal)rH060102["C5"];
                    rH060102["C23"] = (decimal)rH060102["C6"];
                    rH060102["C24"] = (int)rH060102["C7"];
                    rH060102["C25"] = (decimal)rH060102["C8"];
                    rH060102["C26"] = (decimal)rH060102["C9"];

                    rH060102.EndEdit();
                }

                for (int i = 0; i < D.T.Tables["H060103"].Rows.Count; i++)
                {
                    DataRow rH060103 = D.T.Tables["H060103"].Rows[i];
                    rH060103.BeginEdit();

                    // The copies include the derived C3, and C9 is copied as text.
                    rH060103["C11"] = rH060103["C1"].ToString();
                    rH060103["C12"] = rH060103["C2"].ToString();
                    rH060103["C13"] = (int)rH060103["C3"];
                    rH060103["C14"] = (int)rH060103["C4"];
                    rH060103["C15"] = (int)rH060103["C5"];
                    rH060103["C16"] = (int)rH060103["C6"];
                    rH060103["C17"] = (decimal)rH060103["C7"];
                    rH060103["C18"] = (decimal)rH060103["C10"];
                    rH060103["C19"] = rH060103["C9"].ToString();

                    rH060103.EndEdit();
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region  Utility
        /// <summary>
        /// H06010用関数。指定中のフィールドのみクリアします。
        /// </summary>
        /// <param name="D_"></param>
        private void ClearFields(DataManager D_)
        {
            D_["H06010_T_3_1_1"].C = 0;
            D_["H06010_T_3_1_2"].C = 0;
            D_["H06010_T_3_1_3"].C = 0;
            D_["H06010_T_3_2_1"].C = 0;
            D_["H06010_T_3_2_2"].C = 0;
            D_["H06010_T_3_2_3"].C = 0;

            D_["H06010_T_1_1_2"].C = 0;
            D_["H06010_T_1_2_2"].C = 0;
            D_["H06010_T_1_3_2"].C = 0;

            D_["H06010_T_1_1_3"].C = 0;
            D_["H06010_T_1_2_3"].C = 0;
            D_["H06010_T_1_3_3"].C = 0;

            D_["H06010_T_1_1_4"].C = 0;
            D_["H06010_T_1_2_4"].C = 0;
            D_["H06010_T_1_3_4"].C = 0;

            D_["H06010_T_1_1_9"].C = 0;
            D_["H06010_T_1_2_9"].C = 0;
            D_["H06010_T_1_3_9"].C = 0;

            D_["H06010_T_1_1_10"].C = 0;
            D_["H06010_T_1_2_10"].C = 0;
            D_["H06010_T_1_3_10"].C = 0;

            D_["H06010_T_1_1_11"].C = 0;
            D_["H06010_T_1_2_11"].C = 0;
            D_["H06010_T_1_3_11"].C = 0;
        }
        #endregion
    }
}
