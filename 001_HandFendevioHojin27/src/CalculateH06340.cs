/*
 * Fills the H06340 fields of the shared DataManager from its own entries and from K01000, X_ and
 * H06310/H06320 fields, handling two parallel tables, T_1 and T_2, in the same way. It first
 * derives era display codes and per-row prorated amounts, then totals, averages and a maximum over
 * recent rows. Two compaction passes then copy the rows that pass a date cutoff into consecutive
 * output slots, number each source row, and append a current-period row straight after them. The
 * order of steps matters: _line carries from each pass into its current-period row, and T_3_1_1
 * must be set before the second pass's current row is gated on it. Date conversion failures are
 * swallowed per row or per block, so the remaining fields are still computed.
 */
using System;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// Form calculator for H06340; all of its state lives in the DataManager passed to Calculate.
    /// </summary>
    public class CalculateH06340 : ICalculate
    {
        public string FormName
        {
            get { return "H06340"; }
        }

        /// <summary>
        /// Reads and writes entries of D in place and returns nothing; later steps read fields that
        /// earlier steps in this method write.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                int i;

                //元号4桁表示
                for (i = 0; i <= 11; i++)
                {
                    // The T_x_1 fields form 12 groups of four, where group i occupies fields 1+4i
                    // to 4+4i; field 1 gets an era code computed from field 2's integer value. For
                    // example, i = 3 reads H06340_T_1_1_14 and writes H06340_T_1_1_13. Read in
                    // pairs, these groups make up six eight-field rows, each a from date and a to
                    // date.
                    D["H06340_T_1_1_" + Convert.ToString(1 + i * 4)].C = (decimal)Utility.HeiseiSet(D["H06340_T_1_1_" + Convert.ToString(2 + i * 4)].I);
                    D["H06340_T_2_1_" + Convert.ToString(1 + i * 4)].C = (decimal)Utility.HeiseiSet(D["H06340_T_2_1_" + Convert.ToString(2 + i * 4)].I);
                }

                // For each of six rows, T_x_3 holds a pair of fields (odd, even). The odd field
                // gets K01000_T_3_1_1 only when the even field is nonzero, and T_x_4_n prorates
                // T_x_2_n by odd/even. A zero even field yields 0 instead of dividing by zero.
                // Example: T_1_2_1 = 900, T_1_3_1 = 12, T_1_3_2 = 9 gives 900 * 12 / 9 = 1200.
                for (i = 0; i <= 5; i++)
                {
                    //日付０⇒２ブランク
                    D["H06340_T_1_3_" + Convert.ToString(1 + i * 2)].C = D["H06340_T_1_3_" + Convert.ToString(2 + i * 2)].C != 0 ? D["K01000_T_3_1_1"].C : 0;
                    D["H06340_T_2_3_" + Convert.ToString(1 + i * 2)].C = D["H06340_T_2_3_" + Convert.ToString(2 + i * 2)].C != 0 ? D["K01000_T_3_1_1"].C : 0;
                    D["H06340_T_1_4_" + Convert.ToString(1 + i)].C = D["H06340_T_1_3_" + Convert.ToString(2 + 2 * i)].C == 0
                        ? 0 : Utility.RoundDown(D["H06340_T_1_2_" + Convert.ToString(1 + i)].C * D["H06340_T_1_3_" + Convert.ToString(1 + 2 * i)].C / D["H06340_T_1_3_" + Convert.ToString(2 + 2 * i)].C, 0);
                    D["H06340_T_2_4_" + Convert.ToString(1 + i)].C = D["H06340_T_2_3_" + Convert.ToString(2 + 2 * i)].C == 0
                        ? 0 : Utility.RoundDown(D["H06340_T_2_2_" + Convert.ToString(1 + i)].C * D["H06340_T_2_3_" + Convert.ToString(1 + 2 * i)].C / D["H06340_T_2_3_" + Convert.ToString(2 + 2 * i)].C, 0);
                }
                //各事業年度の加算対象対象月数
                D["H06340_T_1_4_8"].C = 0;
                int _index = 0;
                // The sum covers T_1_4_1 to T_1_4_7. Only the first six are produced by the loop
                // above, so T_1_4_7 enters here as an input value.
                for (int _iPos = 1; _iPos <= 7; _iPos++)
                    D["H06340_T_1_4_8"].C += D["H06340_T_1_4_" + _iPos].C;
                //各事業年度の月数
                decimal _val = 0;
                _index = 0;
                // Counts the T_1 rows whose even T_1_3 field is nonzero, which are the same rows
                // that got a prorated amount above.
                for (int _iPos = 0; _iPos <= 5; _iPos++)
                {
                    _val = D["H06340_T_1_3_" + Convert.ToString(2 + 2 * _iPos)].C;
                    _index += _val != 0 ? 1 : 0;
                }
                // The divisor is that count plus one, so it is never zero. Example: a sum of 3600
                // with three counted rows gives 3600 / 4 = 900. CalculateH06350 reads this result
                // as H06310_T_1_1_2.
                D["H06340_T_1_4_9"].C = Utility.RoundDown(D["H06340_T_1_4_8"].C / (_index + 1), 0);
                //準備金積立対象所得基準月総数
                D["H06340_T_2_4_7"].C = 0;
                _index = 0;
                // Unlike the T_1 total, this T_2 total covers only entries 1 to 6.
                for (int _iPos = 1; _iPos <= 6; _iPos++)
                    D["H06340_T_2_4_7"].C += D["H06340_T_2_4_" + _iPos].C;
                //準備金積立対象所得基準月合計
                _val = 0;
                _index = 0;
                for (int _iPos = 0; _iPos <= 5; _iPos++)
                {
                    _val = D["H06340_T_2_3_" + Convert.ToString(2 + 2 * _iPos)].C;
                    _index += _val != 0 ? 1 : 0;
                }
                // Here the divisor is the plain row count with no plus one, so no counted rows
                // gives 0. Example: 2400 over three rows gives 800.
                D["H06340_T_2_4_8"].C = (_index == 0 ? 0 : Utility.RoundDown(D["H06340_T_2_4_7"].C / _index, 0));
                //適正所得金額5年平均額
                try
                {
                    decimal _val2 = 0;
                    // The cutoff date is the period start built from the X_JIGYONENDOFROM parts
                    // under a fixed era literal, moved back two years.
                    DateTime _dt1 = Utility.WarekiToDateTime("平成", D["X_JIGYONENDOFROMyy"].S, D["X_JIGYONENDOFROMmm"].S, D["X_JIGYONENDOFROMdd"].S);
                    _dt1 = _dt1.AddYears(-2);
                    for (_index = 0; _index < 6; _index++)
                    {
                        try
                        {
                            // Row k's from date starts at field 1+8k, with the era in the first
                            // field and year, month and day in the next three. This matches the
                            // layout of the four-field era groups above.
                            DateTime _dt2 = Utility.WarekiToDateTime(D["H06340_T_2_1_" + Convert.ToString(1 + 8 * _index)].I,
                                D["H06340_T_2_1_" + Convert.ToString(2 + 8 * _index)].S,
                                D["H06340_T_2_1_" + Convert.ToString(3 + 8 * _index)].S,
                                D["H06340_T_2_1_" + Convert.ToString(4 + 8 * _index)].S);
                            // A row counts when its date is not earlier than the cutoff. Because
                            // _val2 starts at 0, the result is 0 when no row counts and is never
                            // below 0.
                            if (!(DateTime.Compare(_dt1, _dt2) > 0))
                                _val2 = Math.Max(_val2, D["H06340_T_2_4_" + Convert.ToString(1 + _index)].C);
                        }
                        catch (Exception)
                        {
                            //作成継続
                        }
                    }
                    // This is reached only when the cutoff conversion succeeds; otherwise
                    // H06340_T_2_4_9 keeps its previous value. A row whose own date fails to
                    // convert is simply left out of the maximum.
                    D["H06340_T_2_4_9"].C = _val2;
                }
                catch (Exception)
                {
                    //作成継続
                }
                // 前期以前の基準所得・年数
                int _line = 0;
                try
                {
                    // The cutoff for this pass is the K01000_T_2_1_1..3 date moved back three
                    // years, not the two years used for the maximum above.
                    DateTime _dt = Utility.WarekiToDateTime("平成", D["K01000_T_2_1_1"].S,
                        D["K01000_T_2_1_2"].S, D["K01000_T_2_1_3"].S);
                    _dt = _dt.AddYears(-3);
                    // Each iteration clears output slot _index before any copying. Written slots
                    // always lie below _line, and _line never exceeds _index, so a clear never
                    // wipes a slot that has already been filled.
                    for (_index = 0; _index < 6; _index++)
                    {
                        D["H06340_T_1_6_" + Convert.ToString(1 + 8 * _index)].C = 0;
                        D["H06340_T_1_6_" + Convert.ToString(2 + 8 * _index)].C = 0;
                        D["H06340_T_1_6_" + Convert.ToString(3 + 8 * _index)].C = 0;
                        D["H06340_T_1_6_" + Convert.ToString(4 + 8 * _index)].C = 0;
                        D["H06340_T_1_6_" + Convert.ToString(5 + 8 * _index)].C = 0;
                        D["H06340_T_1_6_" + Convert.ToString(6 + 8 * _index)].C = 0;
                        D["H06340_T_1_6_" + Convert.ToString(7 + 8 * _index)].C = 0;
                        D["H06340_T_1_6_" + Convert.ToString(8 + 8 * _index)].C = 0;
                        D["H06340_T_1_7_" + Convert.ToString(1 + _index)].C = 0;
                        D["H06340_T_1_8_" + Convert.ToString(2 + 2 * _index)].C = 0;
                        // Only rows with a nonzero month count in T_1_2 are considered. Every
                        // other row falls through to the row number 0 set at the end of the loop.
                        if (D["H06340_T_1_2_" + Convert.ToString(1 + _index)].C != 0)
                        {
                            try
                            {
                                DateTime _dt2 = Utility.WarekiToDateTime(D["H06340_T_1_1_" + Convert.ToString(1 + 8 * _index)].I,
                                    D["H06340_T_1_1_" + Convert.ToString(2 + 8 * _index)].S,
                                    D["H06340_T_1_1_" + Convert.ToString(3 + 8 * _index)].S,
                                    D["H06340_T_1_1_" + Convert.ToString(4 + 8 * _index)].S);
                                // Rows dated before the cutoff get row number 0 and are not
                                // copied, so later rows move up into the lower slots.
                                if (DateTime.Compare(_dt, _dt2) > 0)
                                {
                                    D["H06340_T_1_5_" + Convert.ToString(1 + _index)].I = 0;
                                    continue;
                                }
                                //年期
                                D["H06340_T_1_6_" + Convert.ToString(1 + 8 * _line)].C = D["H06340_T_1_1_" + Convert.ToString(1 + 8 * _index)].C;
                                D["H06340_T_1_6_" + Convert.ToString(2 + 8 * _line)].C = D["H06340_T_1_1_" + Convert.ToString(2 + 8 * _index)].C;
                                D["H06340_T_1_6_" + Convert.ToString(3 + 8 * _line)].C = D["H06340_T_1_1_" + Convert.ToString(3 + 8 * _index)].C;
                                D["H06340_T_1_6_" + Convert.ToString(4 + 8 * _line)].C = D["H06340_T_1_1_" + Convert.ToString(4 + 8 * _index)].C;
                                D["H06340_T_1_6_" + Convert.ToString(5 + 8 * _line)].C = D["H06340_T_1_1_" + Convert.ToString(5 + 8 * _index)].C;
                                D["H06340_T_1_6_" + Convert.ToString(6 + 8 * _line)].C = D["H06340_T_1_1_" + Convert.ToString(6 + 8 * _index)].C;
                                D["H06340_T_1_6_" + Convert.ToString(7 + 8 * _line)].C = D["H06340_T_1_1_" + Convert.ToString(7 + 8 * _index)].C;
                                D["H06340_T_1_6_" + Convert.ToString(8 + 8 * _line)].C = D["H06340_T_1_1_" + Convert.ToString(8 + 8 * _index)].C;
                                // 各事業年度の月数"
                                D["H06340_T_1_7_" + Convert.ToString(1 + _line)].C = D["H06340_T_1_2_" + Convert.ToString(1 + _index)].C;
                                // 加算対象月数
                                D["H06340_T_1_8_" + Convert.ToString(2 + 2 * _line)].C = D["H06340_T_1_3_" + Convert.ToString(2 + 2 * _index)].C;
                                // The stored number is the 1-based output slot, and the same
                                // increment advances _line to the next free slot.
                                D["H06340_T_1_5_" + Convert.ToString(1 + _index)].I = ++_line;
                                //作成継続
                                if (_line > 6)
                                {
                                    _line = 0;
                                }
                                // Skips the zeroing below. If the date conversion throws, the
                                // catch also continues, so that row's T_1_5 number keeps its
                                // previous value.
                                continue;
                            }
                            catch (Exception)
                            {
                                //作成継続
                                continue;
                            }
                        }
                        D["H06340_T_1_5_" + Convert.ToString(1 + _index)].I = 0;
                    }
                }
                catch (Exception)
                {
                    //作成継続
                }
                // 当期入力罫線
                if (D["H06340_T_1_4_7"].C != 0)
                {
                    // 年期
                    D["H06340_T_1_6_" + Convert.ToString(2 + 8 * _line)].C = D["X_JIGYONENDOFROMyy"].C;
                    // The current-period row goes into slot _line, straight after the copied rows.
                    // Example: with two copied rows, it fills T_1_6_18 to T_1_6_24, T_1_7_3 and
                    // T_1_8_6. The era fields 1+8*_line and 5+8*_line are not written here.
                    D["H06340_T_1_6_" + Convert.ToString(3 + 8 * _line)].C = D["X_JIGYONENDOFROMmm"].C;
                    D["H06340_T_1_6_" + Convert.ToString(4 + 8 * _line)].C = D["X_JIGYONENDOFROMdd"].C;
                    D["H06340_T_1_6_" + Convert.ToString(6 + 8 * _line)].C = D["X_JIGYONENDOTOyy"].C;
                    D["H06340_T_1_6_" + Convert.ToString(7 + 8 * _line)].C = D["X_JIGYONENDOTOmm"].C;
                    D["H06340_T_1_6_" + Convert.ToString(8 + 8 * _line)].C = D["X_JIGYONENDOTOdd"].C;
                    // 各事業年度の月数"
                    D["H06340_T_1_7_" + Convert.ToString(1 + _line)].C = D["H06340_T_1_4_7"].C;
                    // 加算対象月数
                    D["H06340_T_1_8_" + Convert.ToString(2 + 2 * _line)].C = D["K01000_T_3_1_1"].C;
                }
                // Gives the current row its 1-based slot number, for example 3 after two copied
                // rows, or 0 when T_1_4_7 is zero. _line is reset before the T_2 pass.
                D["H06340_T_1_5_7"].C = D["H06340_T_1_4_7"].C != 0 ? ++_line : 0;
                //'基準欠損金額
                D["H06340_T_3_1_1"].C = ("選択" == D["H06310_T_5_1_1"].S ? D["H06310_T_1_1_1"].C : D["H06320_T_1_1_1"].C);
                // 年期                
                _line = 0;
                //前期以前の
                try
                {
                    // Repeats the T_1 compaction for the T_2 tables, using the same three-year
                    // cutoff and starting again from slot 0.
                    DateTime _dt2 = Utility.WarekiToDateTime("平成", D["K01000_T_2_1_1"].S,
                        D["K01000_T_2_1_2"].S, D["K01000_T_2_1_3"].S);
                    _dt2 = _dt2.AddYears(-3);
                    for (_index = 0; _index < 6; _index++)
                    {
                        // Clearing ahead of the write position works exactly as in the T_1 pass,
                        // for T_2_6, T_2_7 and T_2_8.
                        D["H06340_T_2_6_" + Convert.ToString(1 + 8 * _index)].C = 0;
                        D["H06340_T_2_6_" + Convert.ToString(2 + 8 * _index)].C = 0;
                        D["H06340_T_2_6_" + Convert.ToString(3 + 8 * _index)].C = 0;
                        D["H06340_T_2_6_" + Convert.ToString(4 + 8 * _index)].C = 0;
                        D["H06340_T_2_6_" + Convert.ToString(5 + 8 * _index)].C = 0;
                        D["H06340_T_2_6_" + Convert.ToString(6 + 8 * _index)].C = 0;
                        D["H06340_T_2_6_" + Convert.ToString(7 + 8 * _index)].C = 0;
                        D["H06340_T_2_6_" + Convert.ToString(8 + 8 * _index)].C = 0;
                        D["H06340_T_2_7_" + Convert.ToString(1 + _index)].C = 0;
                        D["H06340_T_2_8_" + Convert.ToString(2 + 2 * _index)].C = 0;
                        // Rows with a zero T_2_2 value are not copied and get row number 0.
                        if (D["H06340_T_2_2_" + Convert.ToString(1 + _index)].C != 0)
                        {
                            try
                            {
                                DateTime _dt3 = Utility.WarekiToDateTime(D["H06340_T_2_1_" + Convert.ToString(1 + 8 * _index)].I,
                                    D["H06340_T_2_1_" + Convert.ToString(2 + 8 * _index)].S,
                                    D["H06340_T_2_1_" + Convert.ToString(3 + 8 * _index)].S,
                                    D["H06340_T_2_1_" + Convert.ToString(4 + 8 * _index)].S);
                                // Rows dated before the cutoff get number 0 and are not copied, so
                                // later rows shift down into the lower slots.
                                if (DateTime.Compare(_dt2, _dt3) > 0)
                                {
                                    D["H06340_T_2_5_" + Convert.ToString(1 + _index)].I = 0;
                                    //作成継続
                                    continue;
                                }
                                // Copies the eight from/to date fields of source row _index into
                                // slot _line.
                                D["H06340_T_2_6_" + Convert.ToString(1 + 8 * _line)].C = D["H06340_T_2_1_" + Convert.ToString(1 + 8 * _index)].C;
                                D["H06340_T_2_6_" + Convert.ToString(2 + 8 * _line)].C = D["H06340_T_2_1_" + Convert.ToString(2 + 8 * _index)].C;
                                D["H06340_T_2_6_" + Convert.ToString(3 + 8 * _line)].C = D["H06340_T_2_1_" + Convert.ToString(3 + 8 * _index)].C;
                                D["H06340_T_2_6_" + Convert.ToString(4 + 8 * _line)].C = D["H06340_T_2_1_" + Convert.ToString(4 + 8 * _index)].C;
                                D["H06340_T_2_6_" + Convert.ToString(5 + 8 * _line)].C = D["H06340_T_2_1_" + Convert.ToString(5 + 8 * _index)].C;
                                D["H06340_T_2_6_" + Convert.ToString(6 + 8 * _line)].C = D["H06340_T_2_1_" + Convert.ToString(6 + 8 * _index)].C;
                                D["H06340_T_2_6_" + Convert.ToString(7 + 8 * _line)].C = D["H06340_T_2_1_" + Convert.ToString(7 + 8 * _index)].C;
                                D["H06340_T_2_6_" + Convert.ToString(8 + 8 * _line)].C = D["H06340_T_2_1_" + Convert.ToString(8 + 8 * _index)].C;
                                // Copied rows carry T_2_2 into T_2_7 and the even T_2_3 value into
                                // T_2_8.
                                D["H06340_T_2_7_" + Convert.ToString(1 + _line)].C = D["H06340_T_2_2_" + Convert.ToString(1 + _index)].C;
                                D["H06340_T_2_8_" + Convert.ToString(2 + 2 * _line)].C = D["H06340_T_2_3_" + Convert.ToString(2 + 2 * _index)].C;
                                // Records the 1-based slot number for the source row and advances
                                // _line.
                                D["H06340_T_2_5_" + Convert.ToString(1 + _index)].I = ++_line;
                                //作成継続
                                if (_line > 6)
                                {
                                    _line = 0;
                                }
                                continue;
                            }
                            catch (Exception)
                            {
                                //作成継続
                                continue;
                            }
                        }
                        // Reached only when the row's T_2_2 value is zero.
                        D["H06340_T_2_5_" + Convert.ToString(1 + _index)].I = 0;
                    }
                }
                catch (Exception)
                {
                    //作成継続
                }
                // 当期入力罫線
                if (D["H06340_T_3_1_1"].C != 0)
                {
                    // 年期
                    D["H06340_T_2_6_" + Convert.ToString(2 + 8 * _line)].C = D["X_JIGYONENDOFROMyy"].C;
                    // The current row follows the copied T_2 rows. Its T_2_7 slot takes the
                    // T_3_1_1 amount, which is chosen by comparing H06310_T_5_1_1 against a fixed
                    // string, where copied rows take T_2_2 instead.
                    D["H06340_T_2_6_" + Convert.ToString(3 + 8 * _line)].C = D["X_JIGYONENDOFROMmm"].C;
                    D["H06340_T_2_6_" + Convert.ToString(4 + 8 * _line)].C = D["X_JIGYONENDOFROMdd"].C;
                    D["H06340_T_2_6_" + Convert.ToString(6 + 8 * _line)].C = D["X_JIGYONENDOTOyy"].C;
                    D["H06340_T_2_6_" + Convert.ToString(7 + 8 * _line)].C = D["X_JIGYONENDOTOmm"].C;
                    D["H06340_T_2_6_" + Convert.ToString(8 + 8 * _line)].C = D["X_JIGYONENDOTOdd"].C;
                    // 各事業年度の月数"
                    D["H06340_T_2_7_" + Convert.ToString(1 + _line)].C = D["H06340_T_3_1_1"].C;
                    // 加算対象月数
                    D["H06340_T_2_8_" + Convert.ToString(2 + 2 * _line)].C = D["K01000_T_3_1_1"].C;
                }
                // The row number is gated on H06340_T_3_1_1, the condition used just above.
                // The two therefore agree.
                D["H06340_T_2_5_7"].C = D["H06340_T_3_1_1"].C != 0 ? ++_line : 0;
            }
            catch (Exception e)
            {
                // Any exception not caught by the inner blocks goes to the caller, and the fields
                // written before it stay in place.
                throw e;
            }
        }
    }
}
