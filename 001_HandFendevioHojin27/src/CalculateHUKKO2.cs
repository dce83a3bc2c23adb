/*
 * Computes the second sheet of the form named HUKKO2. It first writes a rounded product column
 * into each row of tables H060101 and H060102. It then sums those rows into three groups chosen by
 * a category text, and sums H060103 into its own pair of fields. Each group fills one row across
 * three columns, and a final step adds rows 1 to 5 of each column into HUKKO2_T_1_1_6,
 * HUKKO2_T_1_2_6 and HUKKO2_T_1_3_6. CalculateHUKKO1 reads HUKKO2_T_1_3_6 as its deduction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 復興特別法人税 別表
    /// </summary>
    public class CalculateHUKKO2 : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// Identifies the form through ICalculate by returning the fixed text HUKKO2, the prefix of
        /// the scalar fields this class writes.
        /// </summary>
        public string FormName
        {
            get
            {
                return "HUKKO2";
            }
        }

        /// <summary>
        /// The row products must be written before the grouping loops, because those loops add up
        /// C20 and C33. A DBNull cell makes a (decimal) unboxing throw InvalidCastException, which
        /// the catch below rethrows.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // 法人復興特別法人税計算書 別表(2枚目)
                for (int i = 0; i < D.T.Tables["H060101"].Rows.Count; i++)
                {
                    DataRow r = D.T.Tables["H060101"].Rows[i];
                    r.BeginEdit();
                    // C20 is C19 times C16, passed through Utility.RoundDown with 0. BeginEdit and
                    // EndEdit hold back the row's change events until the edit ends.
                    r["C20"] = Utility.RoundDown((decimal)r["C19"] * (decimal)r["C16"], 0);
                    r.EndEdit();
                }

                for (int i = 0; i < D.T.Tables["H060102"].Rows.Count; i++)
                {
                    DataRow r = D.T.Tables["H060102"].Rows[i];
                    r.BeginEdit();
                    // Computes the same product for H060102: C32 times C26 into C33.
                    r["C33"] = Utility.RoundDown((decimal)r["C32"] * (decimal)r["C26"], 0);
                    r.EndEdit();
                }

                // T_2_1_1	所得税 所得税額合計
                decimal specialTaxRegulationKoukyoSum = 0;
                // T_2_1_2	所得税 税額控除額合計
                decimal specialTaxRegulationKoukyoSum2 = 0;

                // Sums C17 only over rows whose C18 is nonzero, and C18 over all rows. For
                // example, rows (C17 100, C18 10) and (C17 50, C18 0) give 100 and 10.
                for (int i = 0; i < D.T.Tables["H060103"].Rows.Count; i++)
                {
                    DataRow r = D.T.Tables["H060103"].Rows[i];
                    if ((decimal)r["C18"] != 0)
                    {
                        specialTaxRegulationKoukyoSum += (decimal)r["C17"];
                    }

                    specialTaxRegulationKoukyoSum2 += (decimal)r["C18"];
                }

                D["HUKKO2_T_2_1_1"].C = specialTaxRegulationKoukyoSum;
                D["HUKKO2_T_2_1_2"].C = specialTaxRegulationKoukyoSum2;

                if (D["HUKKO2_T_1_2_1"].C != 0)
                {
                    D["HUKKO2_T_1_1_1"].C = D["K01000_T_2_1_18"].C == 1 ? D["H06010_T_1_1_1"].C + D["H06010_T_1_1_8"].C : D["H06010_T_1_1_1"].C;
                }
                else
                {
                    D["HUKKO2_T_1_1_1"].C = 0;
                }
                D["HUKKO2_T_1_3_1"].C = D["HUKKO2_T_1_2_1"].C;

                // The plain, _2 and _3 suffixes hold the three category groups. In each group, h1
                // sums the amount column only for rows whose multiplier is nonzero, h2 sums the
                // multiplier, and h3 sums the product.
                decimal h1 = 0;
                decimal h2 = 0;
                decimal h3 = 0;

                decimal h1_2 = 0;
                decimal h2_2 = 0;
                decimal h3_2 = 0;

                decimal h1_3 = 0;
                decimal h2_3 = 0;
                decimal h3_3 = 0;


                for (int i = 0; i < D.T.Tables["H060101"].Rows.Count; i++)
                {
                    DataRow r = D.T.Tables["H060101"].Rows[i];
                    // Category text in C10 is compared exactly after ToString, so a value matching
                    // none of the nine strings adds to no group. The three string sets do not
                    // overlap, so a row counts in at most one group. Here C12 is the amount, C19
                    // the multiplier and C20 the product.
                    if (r["C10"].ToString() == "公" || r["C10"].ToString() == "公(H28.1.1前)" || r["C10"].ToString() == "割(H28.1.1以後)")
                    {
                        if ((decimal)r["C19"] != 0)
                        {
                            h1 += (decimal)r["C12"];
                        }
                    }
                    if (r["C10"].ToString() == "公" || r["C10"].ToString() == "公(H28.1.1前)" || r["C10"].ToString() == "割(H28.1.1以後)")
                    {
                        h2 += (decimal)r["C19"];
                    }
                    if (r["C10"].ToString() == "公" || r["C10"].ToString() == "公(H28.1.1前)" || r["C10"].ToString() == "割(H28.1.1以後)")
                    {
                        h3 += (decimal)r["C20"];
                    }

                    if (r["C10"].ToString() == "配" || r["C10"].ToString() == "配(H28.1.1前)" || r["C10"].ToString() == "配(H28.1.1以後)")
                    {
                        if ((decimal)r["C19"] != 0)
                        {
                            h1_2 += (decimal)r["C12"];
                        }
                    }
                    if (r["C10"].ToString() == "配" || r["C10"].ToString() == "配(H28.1.1前)" || r["C10"].ToString() == "配(H28.1.1以後)")
                    {
                        h2_2 += (decimal)r["C19"];
                    }
                    if (r["C10"].ToString() == "配" || r["C10"].ToString() == "配(H28.1.1前)" || r["C10"].ToString() == "配(H28.1.1以後)")
                    {
                        h3_2 += (decimal)r["C20"];
                    }
                    if (r["C10"].ToString() == "投" || r["C10"].ToString() == "投(H28.1.1前)" || r["C10"].ToString() == "投(H28.1.1以後)")
                    {
                        if ((decimal)r["C19"] != 0)
                        {
                            h1_3 += (decimal)r["C12"];
                        }
                    }
                    if (r["C10"].ToString() == "投" || r["C10"].ToString() == "投(H28.1.1前)" || r["C10"].ToString() == "投(H28.1.1以後)")
                    {
                        h2_3 += (decimal)r["C19"];
                    }
                    if (r["C10"].ToString() == "投" || r["C10"].ToString() == "投(H28.1.1前)" || r["C10"].ToString() == "投(H28.1.1以後)")
                    {
                        h3_3 += (decimal)r["C20"];
                    }
                }

                // H060102 is grouped the same way, but its category text sits in C12, and its
                // amount, multiplier and product are C17, C32 and C33.
                for (int i = 0; i < D.T.Tables["H060102"].Rows.Count; i++)
                {
                    DataRow r = D.T.Tables["H060102"].Rows[i];

                    if (r["C12"].ToString() == "公" || r["C12"].ToString() == "公(H28.1.1前)" || r["C12"].ToString() == "割(H28.1.1以後)")
                    {
                        if ((decimal)r["C32"] != 0)
                        {
                            h1 += (decimal)r["C17"];
                        }
                    }
                    if (r["C12"].ToString() == "公" || r["C12"].ToString() == "公(H28.1.1前)" || r["C12"].ToString() == "割(H28.1.1以後)")
                    {
                        h2 += (decimal)r["C32"];
                    }
                    if (r["C12"].ToString() == "公" || r["C12"].ToString() == "公(H28.1.1前)" || r["C12"].ToString() == "割(H28.1.1以後)")
                    {
                        h3 += (decimal)r["C33"];
                    }
                    if (r["C12"].ToString() == "配" || r["C12"].ToString() == "配(H28.1.1前)" || r["C12"].ToString() == "配(H28.1.1以後)")
                    {
                        if ((decimal)r["C32"] != 0)
                        {
                            h1_2 += (decimal)r["C17"];
                        }
                    }
                    if (r["C12"].ToString() == "配" || r["C12"].ToString() == "配(H28.1.1前)" || r["C12"].ToString() == "配(H28.1.1以後)")
                    {
                        h2_2 += (decimal)r["C32"];
                    }
                    if (r["C12"].ToString() == "配" || r["C12"].ToString() == "配(H28.1.1前)" || r["C12"].ToString() == "配(H28.1.1以後)")
                    {
                        h3_2 += (decimal)r["C33"];
                    }
                    if (r["C12"].ToString() == "投" || r["C12"].ToString() == "投(H28.1.1前)" || r["C12"].ToString() == "投(H28.1.1以後)")
                    {
                        if ((decimal)r["C32"] != 0)
                        {
                            h1_3 += (decimal)r["C17"];
                        }
                    }
                    if (r["C12"].ToString() == "投" || r["C12"].ToString() == "投(H28.1.1前)" || r["C12"].ToString() == "投(H28.1.1以後)")
                    {
                        h2_3 += (decimal)r["C32"];
                    }
                    if (r["C12"].ToString() == "投" || r["C12"].ToString() == "投(H28.1.1前)" || r["C12"].ToString() == "投(H28.1.1以後)")
                    {
                        h3_3 += (decimal)r["C33"];
                    }
                }

                // 公・割
                D["HUKKO2_T_1_1_2"].C = h1;
                // Together with the line above, each group fills one row across the three columns:
                // amount sums into T_1_1, multiplier sums into T_1_2 and product sums into T_1_3.
                D["HUKKO2_T_1_2_2"].C = h2;
                D["HUKKO2_T_1_3_2"].C = h3;

                // 配
                D["HUKKO2_T_1_1_3"].C = h1_2;
                D["HUKKO2_T_1_2_3"].C = h2_2;
                D["HUKKO2_T_1_3_3"].C = h3_2;

                // 投
                D["HUKKO2_T_1_1_4"].C = h1_3;
                D["HUKKO2_T_1_2_4"].C = h2_3;
                D["HUKKO2_T_1_3_4"].C = h3_3;

                // その他
                D["HUKKO2_T_1_1_5"].C = D["HUKKO2_T_2_1_1"].C;
                // Row 5 takes the H060103 sums: T_1_1_5 gets the C17 sum, and both T_1_2_5 and
                // T_1_3_5 get the C18 sum. The three totals below each add rows 1 to 5 of one
                // column.
                D["HUKKO2_T_1_2_5"].C = D["HUKKO2_T_2_1_2"].C;
                D["HUKKO2_T_1_3_5"].C = D["HUKKO2_T_2_1_2"].C;

                // 計--1
                D["HUKKO2_T_1_1_6"].C = D["HUKKO2_T_1_1_1"].C + D["HUKKO2_T_1_1_2"].C + D["HUKKO2_T_1_1_3"].C + D["HUKKO2_T_1_1_4"].C + D["HUKKO2_T_1_1_5"].C;
                // 計--2
                D["HUKKO2_T_1_2_6"].C = D["HUKKO2_T_1_2_1"].C + D["HUKKO2_T_1_2_2"].C + D["HUKKO2_T_1_2_3"].C + D["HUKKO2_T_1_2_4"].C + D["HUKKO2_T_1_2_5"].C;
                // 計--3
                D["HUKKO2_T_1_3_6"].C = D["HUKKO2_T_1_3_1"].C + D["HUKKO2_T_1_3_2"].C + D["HUKKO2_T_1_3_3"].C + D["HUKKO2_T_1_3_4"].C + D["HUKKO2_T_1_3_5"].C;
            }
            catch (Exception ex)
            {
                // Rethrows to the caller. Rows and fields written before the failure keep their
                // new values.
                throw ex;
            }
        }

        #endregion
    }
}
