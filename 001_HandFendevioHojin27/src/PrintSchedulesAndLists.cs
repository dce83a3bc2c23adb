/*
 * Builds the print layouts for several tax forms and two lists by attaching draw classes to a
 * PrintClass and hooking their per-field callbacks. For PrintHUKKO2, the constructor counts the
 * nonzero rows of three tables into the shared static _RowsCount. It then adds a continuation draw
 * class only for each section whose count exceeds its capacity in _row, and builds the renumbered
 * copy _その他抽出後Table that the section-three handlers sum with DataTable.Compute. Each HUKKO2 draw
 * class loads the same three filtered row arrays, so DataRows[n] matches section n+1, and its
 * onJyokenZero and onJudgeJyoken handlers rewrite labels, overflow markers and totals per field.
 * The list classes derive MaxPageNo from a fixed rows-per-page count and print a current/total
 * page footer, while the remaining classes adjust one field's text or gate fields on DataManager
 * values.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 法人２様式
    /// </summary>
    class PrintHUKKO2 : PrintClass
    {
        #region 変数

        /// <summary>
        /// 各様式の印刷行数
        /// </summary>
        private static readonly int[] _row = new int[]{ 6
                                                      , 6
                                                      , 5
                                                      };

        /// <summary>
        /// Static, so every PrintHUKKO2 instance and all nested draw classes share it, and each
        /// construction overwrites the three counts. Index 0, 1 and 2 hold the nonzero-row counts
        /// of H060101, H060102 and H060103, matching the capacities in _row. The continuation draw
        /// classes read these counts in their constructors and in JyokenPrint.
        /// </summary>
        private static int[] _RowsCount = new int[3];

        #endregion

        #region コンストラクタ

        /// <summary>
        /// イニシャライザ
        /// </summary>
        /// <param name="id_">印刷ID</param>
        /// <param name="dm_">DataManager</param>
        public PrintHUKKO2(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // The main sheet is always added first, even when all three tables are empty;
            // continuation sheets are appended after it only when needed.
            this.DrawClasses.Add(new DrawHUKKO2(id_, PrintHojin.PRINTDATADLL, dm_));

            // Each count must be stored before the matching continuation class is constructed,
            // because that constructor computes MaxPageNo from _RowsCount. Only rows whose C18 is
            // nonzero are counted, the same filter DrawHUKKO2 uses when it selects them.
            _RowsCount[0] = PrintUtility.RecordCount(dm_.T.Tables["H060101"], "C18 <> 0");
            // Overflow test against the capacity of 6: a count of 6 fits on the main sheet and
            // adds nothing, while 7 adds the continuation sheet for section one.
            if (_RowsCount[0] > _row[0])
            {
                // The continuation id is the main id plus a section suffix, so each of the three
                // sections has its own layout id.
                this.DrawClasses.Add(new DrawHUKKO2_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
            }

            _RowsCount[1] = PrintUtility.RecordCount(dm_.T.Tables["H060102"], "C31 <> 0");
            if (_RowsCount[1] > _row[1])
            {
                // Section two's continuation sheet, added only when more than 6 rows have a
                // nonzero C31.
                this.DrawClasses.Add(new DrawHUKKO2_2(id_ + "_2", PrintHojin.PRINTDATADLL, dm_));
            }

            _RowsCount[2] = PrintUtility.RecordCount(dm_.T.Tables["H060103"], "C10 <> 0");
            if (_RowsCount[2] > _row[2])
            {
                // Section three's continuation sheet; its capacity is 5, so a sixth nonzero row
                // adds it.
                this.DrawClasses.Add(new DrawHUKKO2_3(id_ + "_3", PrintHojin.PRINTDATADLL, dm_));
            }

            #region 印刷用のデータを作成する

            // Clone copies only the schema, so the new table starts empty and receives only the
            // filtered rows below.
            _その他抽出後Table = dm_.T.Tables["H060103"].Clone();
            DataRow tmpRow = null;
            // Renumbering starts at 1, so after the loop VIEWIDX runs 1 to n with no gaps,
            // whatever the source values were. The VIEWIDX range filters in the section-three
            // totals rely on this numbering.
            int viewIDX = 1;
            // This Select sorts by VIEWIDX, like the DataRows selects. The renumbering follows
            // the order Select returns.
            foreach (var row in dm_.T.Tables["H060103"].Select("C10 <> 0", "VIEWIDX"))
            {
                tmpRow = _その他抽出後Table.NewRow();
                // Copies every column by position, which works because the target was cloned from
                // the same table and has the same column order.
                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    tmpRow[i] = row[i];
                }
                // Overwrites the copied VIEWIDX. Example: filtered source rows with VIEWIDX 3, 8
                // and 9 become 1, 2 and 3, so the row at array index k has VIEWIDX k + 1.
                tmpRow["VIEWIDX"] = viewIDX++;
                _その他抽出後Table.Rows.Add(tmpRow);
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// 別表２(一)４の抽出後データ(次葉合計・小計の計算に使用する)
        /// </summary>
        private static DataTable _その他抽出後Table;

        /// <summary>
        /// 別表２(一)
        /// </summary>
        class DrawHUKKO2 : HojinDrawClass
        {
            #region コンストラクタ

            /// <summary>
            /// イニシャライザ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="dm_"></param>
            public DrawHUKKO2(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // All three sections are loaded so that DataRows[n] is section n+1, and the index
                // derived from 要素１ can pick the array directly. The filters match the counting
                // filters in PrintHUKKO2, so each array's length equals the corresponding
                // _RowsCount entry.
                this.DataRows = new DataRow[3][];
                this.DataRows[0] = dm_.T.Tables["H060101"].Select("C18 <> 0", "VIEWIDX");
                this.DataRows[1] = dm_.T.Tables["H060102"].Select("C31 <> 0", "VIEWIDX");
                this.DataRows[2] = dm_.T.Tables["H060103"].Select("C10 <> 0", "VIEWIDX");

                // Zero is hooked to onJyokenZero and JyokenPrint to onJudgeJyoken; both receive
                // recno_ as an index into the DataRows array of the field's section.
                this.onJyokenZero += Zero;
                this.onJudgeJyoken += JyokenPrint;
            }

            #endregion

            #region 判定メソッド

            /// <summary>
            /// 印刷対象かどうかを判定する
            /// </summary>
            /// <param name="fieldname_">フィールド名</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            /// <returns></returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // Only fields of the form-specific individual data kind are checked; every other
                // kind falls through to false.
                switch (fieldname_._データ種類)
                {
                    case DataKind.H30_帳票固有_個別:
                        int no;
                        // 要素１ holds the 1-based section number and is turned into a DataRows
                        // index; a value that does not parse falls back to index 0. Example: "2"
                        // gives no = 1, which selects the H060102 rows.
                        no = (int.TryParse(fieldname_.要素１, out no) ? no - 1 : 0);
                        switch (fieldname_.ToString())
                        {
                            // 別表２(一)２　寄附金の額
                            case "H06010_D_1_C16":              // 特定公益増進法人等に対する寄附金
                            case "H06010_D_1_C20":              // 一般寄附金
                                // For the two donation amount fields, the result depends on the
                                // same row's C12, not on the field's own column. The value is
                                // unboxed as decimal, so C12 must hold a decimal.
                                return (decimal)this.DataRows[no][recno_]["C12"] != 0;

                            case "H06010_D_2_C23":  // 特別試験研究費等の額に係る控除額の計算に関する明細書 1.特定新規事業実施法人の指定の有無

                            case "H06010_D_2_C25":  // 特別試験研究費等の額に係る控除額の計算に関する明細書 2.特別新事業開拓事業者の指定の有無

                            case "H06010_D_2_C26":  // 特別試験研究費等の額に係る控除額の計算に関する明細書 3.特定新事業活動として行う試験研究の区分

                            case "H06010_D_2_C33":  // 所得金額又は税額の特別控除の経過措置に関する明細書 2.受取配当等の額
                                // These four fields share one test on column C17 of the row in the
                                // section picked by 要素１.
                                return (decimal)this.DataRows[no][recno_]["C17"] != 0;
                        }
                        break;
                }
                // Also reached by individual fields that match none of the cases, through the
                // break out of the inner switch.
                return false;
            }

            /// <summary>
            /// 条件を判定する
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // 改ページ(最後の行以外は禁止)
                if (outrec_.FieldName._データ種類.Equals(DataKind.H30_帳票固有_個別))
                {
                    int no;
                    no = (int.TryParse(outrec_.FieldName.要素１, out no) ? no - 1 : 0);
                    // True only on the last slot of the main sheet for this section. Example:
                    // section index 0 has capacity 6, so recno_ 5 is the slot that gets replaced
                    // when the section overflows.
                    if (recno_ + 1 == _row[no])
                    {
                        // When the section fits, its last slot prints as an ordinary detail row
                        // and control drops to the label rewrites below.
                        if (_RowsCount[no] > _row[no])
                        {
                            switch (no)
                            {
                                case 0:     // 別表２(一)２　寄附金の額
                                    // 要素３ is the field's column number and must parse as an
                                    // integer here, or int.Parse throws. Column 11 carries the
                                    // overflow label, and every other field on this slot is
                                    // hidden.
                                    int no1 = int.Parse(outrec_.FieldName.要素３);
                                    if (no1 == 11)
                                    {
                                        outrec_.Text[0] = "次　葉　参　照";
                                        // Keeps only Y and height from the layout and replaces X
                                        // and width with fixed values; the label is then centered
                                        // in a 2.5 mm Mincho font with stretch 1.
                                        outrec_.Range = new RectangleF(28.1f, outrec_.Range.Y, 30.7f, outrec_.Range.Height);
                                        outrec_.Position.Alignment = StringAlignment.Center;
                                        outrec_.Font = new Font("ＭＳ 明朝", 2.5f, FontStyle.Regular, GraphicsUnit.Millimeter, 1, false);
                                        outrec_.Stretch = 1f;
                                    }
                                    else
                                    {
                                        // Every other field in the overflow slot is suppressed, so
                                        // no detail data prints beside the label.
                                        outrec_.IsPrint = false;
                                    }
                                    break;
                                case 1:     // 別表２(一)３　特別試験研究費等の額に係る控除額の計算に関する明細書
                                    int no2 = int.Parse(outrec_.FieldName.要素３);
                                    if (no2 == 13)
                                    {
                                        outrec_.Text[0] = "次　葉　参　照";
                                        outrec_.Range = new RectangleF(28.1f, outrec_.Range.Y, 30.7f, outrec_.Range.Height);
                                        outrec_.Position.Alignment = StringAlignment.Center;
                                        outrec_.Font = new Font("ＭＳ 明朝", 2.5f, FontStyle.Regular, GraphicsUnit.Millimeter, 1, false);
                                        outrec_.Stretch = 1f;
                                    }
                                    else
                                    {
                                        outrec_.IsPrint = false;
                                    }
                                    break;
                                case 2:     // 別表２(一)４　次に掲げる所得金額又は税額の特別控除額の計算に関する明細書
                                    int no3 = int.Parse(outrec_.FieldName.要素３);
                                    // Section three uses the overflow slot for a total instead of
                                    // a reference: column 11 gets the total label, and computed
                                    // columns get the sum of every row moved to the continuation
                                    // sheet.
                                    if (no3 == 11)
                                    {
                                        outrec_.Text[0] = "次　葉　合　計";
                                        outrec_.Range = new RectangleF(23.5f, outrec_.Range.Y, 89.78f, outrec_.Range.Height);
                                        outrec_.Position.Alignment = StringAlignment.Center;
                                        outrec_.Font = new Font("ＭＳ 明朝", 2.5f, FontStyle.Regular, GraphicsUnit.Millimeter, 1, false);
                                        outrec_.Stretch = 1f;
                                    }
                                    else
                                    {
                                        if (outrec_.Code == DrawCode.権代入)
                                        {
                                            // Builds an aggregate such as Sum(C16) over the
                                            // field's own column, taken from 要素３.
                                            string formula = string.Format("Sum(C{0})", int.Parse(outrec_.FieldName.要素３));
                                            // _row[2] is 5, so this sums renumbered rows 5 and up.
                                            // Example: with 12 nonzero rows, rows 1 to 4 print on
                                            // the main sheet, and this slot shows the sum of rows
                                            // 5 to 12, the rows printed on the continuation sheet.
                                            object ret = _その他抽出後Table.Compute(formula, string.Format("VIEWIDX >= {0}", _row[no]));
                                            // Compute returns DBNull when no row matches the
                                            // filter, which is treated as zero.
                                            decimal value = (ret != DBNull.Value ? (decimal)ret : 0);

                                            // Only the magnitude is formatted, using the field's
                                            // own format string.
                                            outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(value));
                                            // A zero total prints nothing rather than a zero.
                                            if (value == 0)
                                            {
                                                outrec_.IsPrint = false;
                                            }
                                        }
                                        else
                                        {
                                            // Fields on a section-three overflow slot that are not
                                            // computed are hidden.
                                            outrec_.IsPrint = false;
                                        }
                                    }
                                    break;
                            }
                            // Returning here skips the label abbreviation below, so the text of an
                            // overflow slot is not rewritten again.
                            return;
                        }
                    }
                    // Ordinary rows: the category label column of the first two sections is
                    // shortened. Section three has no case and keeps its text.
                    switch (no)
                    {
                        case 0:     // 別表２(一)２　寄附金の額
                            switch (outrec_.FieldName.Column)
                            {
                                case "C10":
                                    // Each listed label drops its parenthesized qualifier and
                                    // keeps its single leading character; any other text,
                                    // including an already short label, passes through unchanged.
                                    switch (outrec_.Text[0])
                                    {
                                        case "公(H28.1.1前)": outrec_.Text[0] = "公"; break;
                                        case "配(H28.1.1前)": outrec_.Text[0] = "配"; break;
                                        case "配(H28.1.1以後)": outrec_.Text[0] = "配"; break;
                                        case "投(H28.1.1前)": outrec_.Text[0] = "投"; break;
                                        case "投(H28.1.1以後)": outrec_.Text[0] = "投"; break;
                                        case "割(H28.1.1以後)": outrec_.Text[0] = "割"; break;
                                    }
                                    break;
                            }
                            break;
                        case 1:     // 別表２(一)３　特別試験研究費等の額に係る控除額の計算に関する明細書
                            switch (outrec_.FieldName.Column)
                            {
                                case "C12":
                                    // Same abbreviation as section one, but this section keeps its
                                    // label in column C12.
                                    switch (outrec_.Text[0]) {
                                        case "公(H28.1.1前)": outrec_.Text[0] = "公"; break;
                                        case "配(H28.1.1前)": outrec_.Text[0] = "配"; break;
                                        case "配(H28.1.1以後)": outrec_.Text[0] = "配"; break;
                                        case "投(H28.1.1前)": outrec_.Text[0] = "投"; break;
                                        case "投(H28.1.1以後)": outrec_.Text[0] = "投"; break;
                                        case "割(H28.1.1以後)": outrec_.Text[0] = "割"; break;
                                    }
                                    break;
                            }
                            break;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 別表２(一)２　寄附金の額
        /// </summary>
        class DrawHUKKO2_1 : HojinDrawClass
        {
            /// <summary>
            /// Rows per continuation page for section one, used only for the page count.
            /// </summary>
            private int _rowJiyo = 40;

            #region コンストラクタ

            /// <summary>
            /// イニシャライザ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="dm_"></param>
            public DrawHUKKO2_1(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                int i = 0;
                // Page count is the rows left after the five detail rows kept on the main sheet
                // (capacity 6 minus the reference slot), divided by 40 and rounded up. Example: 50
                // rows give (50 - 5 + 39) / 40 = 2 pages.
                this.MaxPageNo = (_RowsCount[i] - (_row[i] - 1) + (_rowJiyo - 1)) / _rowJiyo;

                // All three arrays are loaded as in DrawHUKKO2, so indices stay aligned, although
                // this class's Zero reads only DataRows[0].
                this.DataRows = new DataRow[3][];
                this.DataRows[0] = dm_.T.Tables["H060101"].Select("C18 <> 0", "VIEWIDX");
                this.DataRows[1] = dm_.T.Tables["H060102"].Select("C31 <> 0", "VIEWIDX");
                this.DataRows[2] = dm_.T.Tables["H060103"].Select("C10 <> 0", "VIEWIDX");

                this.onJyokenZero += Zero;
                this.onJudgeJyoken += JyokenPrint;
            }

            #endregion

            #region 判定メソッド

            /// <summary>
            /// 印刷対象かどうかを判定する
            /// </summary>
            /// <param name="fieldname_">フィールド名</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            /// <returns></returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // No data-kind or 要素１ check here: matching is by full field name alone, and the
                // test always reads section one.
                switch (fieldname_.ToString())
                {
                    case "H06010_D_1_C16":              // 特定公益増進法人等に対する寄附金
                    case "H06010_D_1_C20":              // 一般寄附金
                        // Tests C12 of the row at recno_, the same rule the main sheet applies to
                        // these two fields.
                        return (decimal)this.DataRows[0][recno_]["C12"] != 0;
                }
                return false;
            }

            /// <summary>
            /// 条件を判定する
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Every row here is a detail row, so the C10 label is shortened on each row
                // without any overflow check.
                switch (outrec_.FieldName.Column)
                {
                    case "C10":
                        switch (outrec_.Text[0])
                        {
                            case "公(H28.1.1前)": outrec_.Text[0] = "公"; break;
                            case "配(H28.1.1前)": outrec_.Text[0] = "配"; break;
                            case "配(H28.1.1以後)": outrec_.Text[0] = "配"; break;
                            case "投(H28.1.1前)": outrec_.Text[0] = "投"; break;
                            case "投(H28.1.1以後)": outrec_.Text[0] = "投"; break;
                            case "割(H28.1.1以後)": outrec_.Text[0] = "割"; break;
                        }
                        break;
                }
            }

            #endregion
        }

        /// <summary>
        /// 別表２(一)３　特別試験研究費等の額に係る控除額の計算に関する明細書
        /// </summary>
        class DrawHUKKO2_2 : HojinDrawClass
        {
            /// <summary>
            /// Rows per continuation page for section two.
            /// </summary>
            private int _rowJiyo = 40;

            #region コンストラクタ

            /// <summary>
            /// イニシャライザ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="dm_"></param>
            public DrawHUKKO2_2(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                int i = 1;
                // Same formula as section one with capacity 6, so 5 rows stay on the main sheet.
                // Example: 7 rows give (7 - 5 + 39) / 40 = 1 page, and 46 rows give (41 + 39) / 40
                // = 2.
                this.MaxPageNo = (_RowsCount[i] - (_row[i] - 1) + (_rowJiyo - 1)) / _rowJiyo;

                this.DataRows = new DataRow[3][];
                this.DataRows[0] = dm_.T.Tables["H060101"].Select("C18 <> 0", "VIEWIDX");
                this.DataRows[1] = dm_.T.Tables["H060102"].Select("C31 <> 0", "VIEWIDX");
                this.DataRows[2] = dm_.T.Tables["H060103"].Select("C10 <> 0", "VIEWIDX");

                this.onJyokenZero += Zero;
                this.onJudgeJyoken += JyokenPrint;
            }

            #endregion

            #region 判定メソッド

            /// <summary>
            /// 印刷対象かどうかを判定する
            /// </summary>
            /// <param name="fieldname_">フィールド名</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            /// <returns></returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                int no;
                // 要素１ picks the DataRows array, so a field on this sheet can test a row of any
                // loaded section; an unparsable value falls back to section one.
                no = (int.TryParse(fieldname_.要素１, out no) ? no - 1 : 0);
                switch (fieldname_.ToString())
                {
                    case "H06010_D_2_C23":  // 特別試験研究費等の額に係る控除額の計算に関する明細書 1.特定新規事業実施法人の指定の有無

                    case "H06010_D_2_C25":  // 特別試験研究費等の額に係る控除額の計算に関する明細書 2.特別新事業開拓事業者の指定の有無

                    case "H06010_D_2_C26":  // 特別試験研究費等の額に係る控除額の計算に関する明細書 3.特定新事業活動として行う試験研究の区分

                    case "H06010_D_2_C33":  // 所得金額又は税額の特別控除の経過措置に関する明細書 2.受取配当等の額
                        // Tests C17 of the selected row, as the main sheet does for the same four
                        // fields.
                        return (decimal)this.DataRows[no][recno_]["C17"] != 0;
                }
                return false;
            }

            /// <summary>
            /// 条件を判定する
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Column C12 holds this section's category label, shortened on every row.
                switch (outrec_.FieldName.Column)
                {
                    case "C12":
                        switch (outrec_.Text[0])
                        {
                            case "公(H28.1.1前)": outrec_.Text[0] = "公"; break;
                            case "配(H28.1.1前)": outrec_.Text[0] = "配"; break;
                            case "配(H28.1.1以後)": outrec_.Text[0] = "配"; break;
                            case "投(H28.1.1前)": outrec_.Text[0] = "投"; break;
                            case "投(H28.1.1以後)": outrec_.Text[0] = "投"; break;
                            case "割(H28.1.1以後)": outrec_.Text[0] = "割"; break;
                        }
                        break;
                }
            }

            #endregion
        }

        /// <summary>
        /// 別表２(一)４-その他
        /// </summary>
        class DrawHUKKO2_3 : HojinDrawClass
        {
            /// <summary>
            /// Rows per continuation page for section three, one fewer than the other two sections.
            /// </summary>
            private int _rowJiyo = 39;

            #region コンストラクタ

            /// <summary>
            /// イニシャライザ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="dm_"></param>
            public DrawHUKKO2_3(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                int i = 2;
                // MaxPageNo is set only when the rows beyond the four kept on the main sheet
                // exceed one page of 39, that is, with more than 43 rows; otherwise it stays as
                // the base constructor left it.
                if (_RowsCount[i] > _row[i] - 1 + _rowJiyo)
                {
                    // Equals (count - 4) / 39 + 1 in integer division. Example: 44 rows give 2
                    // pages, 81 rows give (77 + 39) / 39 = 2, and 82 rows give (78 + 39) / 39 = 3.
                    this.MaxPageNo = (_RowsCount[i] - (_row[i] - 1) + _rowJiyo) / _rowJiyo;
                }

                this.DataRows = new DataRow[3][];
                this.DataRows[0] = dm_.T.Tables["H060101"].Select("C18 <> 0", "VIEWIDX");
                this.DataRows[1] = dm_.T.Tables["H060102"].Select("C31 <> 0", "VIEWIDX");
                this.DataRows[2] = dm_.T.Tables["H060103"].Select("C10 <> 0", "VIEWIDX");

                this.onJyokenZero += Zero;
                this.onJudgeJyoken += JyokenPrint;
            }

            #endregion

            #region 判定メソッド

            /// <summary>
            /// 印刷対象かどうかを判定する
            /// </summary>
            /// <param name="fieldname_">フィールド名</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            /// <returns></returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                int no;
                // Same section lookup as the other sheets; an unparsable 要素１ gives index 0.
                no = (int.TryParse(fieldname_.要素１, out no) ? no - 1 : 0);
                switch (fieldname_.ToString())
                {
                    case "H06010_D_3_C18":
                        // The single field checked here tests C17 of the selected row.
                        return (decimal)this.DataRows[no][recno_]["C17"] != 0;
                }
                return false;
            }

            /// <summary>
            /// 条件を判定する
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                int no;
                // For a field whose 要素１ is 3, no is 2 and _row[no] is 5, the values used in the
                // examples below.
                no = (int.TryParse(outrec_.FieldName.要素１, out no) ? no - 1 : 0);

                // 合計・小計の判定
                SubtotalKind kei = SubtotalKind.明細;

                // A field marked 計 is the sheet's total line: on the last page it shows the total
                // of all continuation rows, and on earlier pages a subtotal of that page.
                if (outrec_.Jyoken.個別判定要素 == "計")
                {
                    if (this.CurPageNo == this.MaxPageNo)
                    {
                        kei = SubtotalKind.次葉合計;
                    }
                    else
                    {
                        kei = SubtotalKind.小計;
                        // Points recno_ at the VIEWIDX of the last row on the current page, so
                        // that the subtotal range below covers that page. Example with _row[no] =
                        // 5: page 1 gives 39 + 4 = 43, for a range of 5 to 43; page 2 gives 82,
                        // for a range of 44 to 82.
                        recno_ = (this.CurPageNo * this._rowJiyo) + _row[no] - 1;
                    }
                }
                else if ((recno_ - (_row[no]-1)) % this._rowJiyo == this._rowJiyo - 1 && this.CurPageNo > 1 && this.CurPageNo == this.MaxPageNo)
                {
                    // A detail slot that is the 39th row of its page becomes a subtotal, but only
                    // on the last page and only when that page is not the first. Example on page
                    // 2: recno_ 81 gives (81 - 4) % 39 = 38, so this applies, and its range below
                    // is VIEWIDX 44 to 81, the rows before this slot.
                    kei = SubtotalKind.小計;
                }

                if (kei != SubtotalKind.明細)
                {
                    // Column 11 takes the label; 要素３ must be numeric, or int.Parse throws.
                    int no2 = int.Parse(outrec_.FieldName.要素３);
                    if (no2 == 11)
                    {
                        outrec_.Text[0] = (kei == SubtotalKind.次葉合計 ? "次　葉　合　計" : "小　　　　　計");
                        // Only X is fixed at 67; width, Y and height stay as the layout set them.
                        outrec_.Range = new RectangleF(67f, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                    }
                    else
                    {
                        if (outrec_.Code == DrawCode.権代入)
                        {
                            string formula = string.Format("Sum(C{0})", int.Parse(outrec_.FieldName.要素３));

                            // Totals sum every renumbered row from _row[no] on. Subtotals sum from
                            // the page's first row up to recno_, where the lower bound is recno_
                            // minus its offset within the page: recno_ 43 gives 43 - 38 = 5.
                            object ret = (kei == SubtotalKind.次葉合計 ?
                                            _その他抽出後Table.Compute(formula, string.Format("VIEWIDX >= {0}", _row[no])) :
                                            _その他抽出後Table.Compute(formula, string.Format("(VIEWIDX >= {0})and(VIEWIDX <= {1})", recno_ - (recno_ - _row[no]) % this._rowJiyo, recno_)));

                            // An empty range gives DBNull, which becomes zero.
                            decimal value = (ret != DBNull.Value ? (decimal)ret : 0);

                            // The sign goes to IsMinus and only the magnitude is formatted, so a
                            // subtotal of -1200 is formatted as 1200 with IsMinus true.
                            outrec_.IsMinus = (value < 0);
                            outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(value));
                            // A zero total or subtotal prints nothing.
                            if (value == 0)
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        else
                        {
                            // Fields on a total or subtotal slot that are not computed are hidden.
                            outrec_.IsPrint = false;
                        }
                    }
                }
            }

            /// <summary>
            /// 合計
            /// </summary>
            private enum SubtotalKind
            {
                /// <summary>
                /// The enum values are used only in comparisons within this class; 明細 is the
                /// default for a plain detail row.
                /// </summary>
                次葉合計 = 0,
                小計 = 1,
                明細 = 2,
            }
            #endregion
        }
    }

    /// <summary>
    /// 法人３様式
    /// </summary>
    class PrintHUKKO3 : PrintClass
    {
        #region コンストラクタ

        /// <summary>
        /// イニシャライザ
        /// </summary>
        /// <param name="id_"></param>
        /// <param name="dm_"></param>
        public PrintHUKKO3(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // Adds a single draw class whose only handler is the JyokenPrint below.
            this.drawClasses.Add(new DrawHUKKO3(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        #endregion

        class DrawHUKKO3 : HojinDrawClass
        {
            #region コンストラクタ

            public DrawHUKKO3(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                this.onJudgeJyoken += JyokenPrint;
            }

            #endregion

            #region 千円単位で切り捨てる場合は末尾にカンマを付ける
            /// <summary>
            /// Runs for every field but changes only HUKKO3_T_1_2_6.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "HUKKO3_T_1_2_6":
                        if (outrec_.OutFormat.切捨単位.Equals(1000))
                        {
                            // Empty text stays empty, so a blank value never prints a lone comma.
                            // Example: 12,345 becomes 12,345, with a trailing comma.
                            outrec_.Text[0] += (String.IsNullOrEmpty(outrec_.Text[0]) ? String.Empty : ",");
                        }
                        break;
                }
            }
            #endregion
        }
    }

    /// <summary>
    /// データリスト
    /// </summary>
    class PrintDATLST : PrintClass
    {
        #region コンストラクタ

        /// <summary>
        /// イニシャライザ
        /// </summary>
        /// <param name="id_">印刷ID</param>
        /// <param name="ds_">DataSet</param>
        public PrintDATLST(string id_, DataSet ds_)
            : base(id_, ds_)
        {
            // Built from a DataSet rather than a DataManager; TargetFlags is set on
            // drawClasses[0], which is the DrawDATLST just added.
            this.drawClasses.Add(new DrawDATLST(id_, PrintHojin.PRINTDATADLL, ds_));
            ((DrawClass)this.drawClasses[0]).TargetFlags = 1;
        }

        #endregion

        public DataSet datasetManager;

        /// <summary>
        /// コンテナ
        /// </summary>
        class DrawDATLST : DrawClass
        {
            #region コンストラクタ

            /// <summary>
            /// イニシャライザ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="ds_"></param>
            public DrawDATLST(string id_, string printdll_, DataSet ds_)
                : base(id_, printdll_, ds_)
            {
                // Fixed number of rows per page for the data list.
                int rows = 30;
                // The table is looked up by the print id, so the DataSet must contain a table
                // named id_.
                int recs = ds_.Tables[id_].Rows.Count;

                if (recs > 0)
                {
                    // Ceiling of recs / 30. Example: 61 rows give (61 + 29) / 30 = 3 pages. With
                    // no rows, MaxPageNo is left as the base constructor set it.
                    this.MaxPageNo = (recs + (rows - 1)) / rows;
                }

                this.DataRows = new DataRow[1][];
                // Select() with no filter or sort returns every row of the table.
                this.DataRows[0] = ds_.Tables[id_].Select();
                this.onJudgeJyoken += JokenPrint;
            }

            #endregion

            #region イベントメソッド

            /// <summary>
            /// 条件を判定する
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            /// <remarks>
            /// 対象フォルダの文字数によって、Stretchを調整する。
            /// </remarks>
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                int byteCnt;

                switch (outrec_.FieldName.ToString())
                {
                    case "DATLST_Folder":
                        // The folder field ignores the row data and shows the configured selected
                        // directory, passed through Utility.GetEllipsisString with 100.
                        outrec_.Text[0] = Utility.GetEllipsisString(ConfigManager.GetInstance().Setting.SelectDirectory, 100);
                        // Width is judged by Shift_JIS byte count, where a full-width character
                        // takes two bytes, so 150 full-width characters count as 300.
                        byteCnt = Encoding.GetEncoding("Shift_JIS").GetByteCount(outrec_.Text[0]);
                        // Under 300 bytes widens the text to 1.2, 300 to 399 keeps 1, and 400 or
                        // more narrows it to 0.85.
                        if (byteCnt < 300)
                        {
                            outrec_.Stretch = 1.2f;
                        }
                        else if (byteCnt < 400)
                        {
                            outrec_.Stretch = 1f;
                        }
                        else
                        {
                            outrec_.Stretch = 0.85f;
                        }
                        break;

                    default:
                        break;
                }
            }

            /// <summary>
            /// ヘッダ出力イベントメソッド
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <returns></returns>
            protected override bool DrawHeader(ref OutRecClass outrec_)
            {
                // Returns false for every header record, with no change to outrec_.
                return false;
            }

            /// <summary>
            /// フッタ出力イベントメソッド
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <returns></returns>
            protected override bool DrawFooter(ref OutRecClass outrec_)
            {
                outrec_.Position.Alignment |= StringAlignment.Center;
                // Footer text is the current page over the page count, for example 2/3; Center is
                // OR-ed into the existing alignment rather than assigned.
                outrec_.Text[0] = string.Format("{0}/{1}", this.CurPageNo, this.MaxPageNo);
                return true;
            }

            #endregion
        }
    }

    /// <summary>
    /// アクセスログリスト
    /// </summary>
    class PrintLOGLST : PrintClass
    {
        #region コンストラクタ

        /// <summary>
        /// イニシャライザ
        /// </summary>
        /// <param name="id_">印刷ID</param>
        /// <param name="ds_">DataSet</param>
        public PrintLOGLST(string id_, DataSet ds_)
            : base(id_, ds_)
        {
            // Same setup as the data list: one draw class over the table named id_, with
            // TargetFlags set on it.
            this.drawClasses.Add(new DrawLOGLST(id_, PrintHojin.PRINTDATADLL, ds_));
            ((DrawClass)this.drawClasses[0]).TargetFlags = 1;
        }

        #endregion

        public DataSet datasetManager;

        /// <summary>
        /// コンテナ
        /// </summary>
        class DrawLOGLST : DrawClass
        {
            #region コンストラクタ

            /// <summary>
            /// イニシャライザ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="ds_"></param>
            public DrawLOGLST(string id_, string printdll_, DataSet ds_)
                : base(id_, printdll_, ds_)
            {
                // Twenty rows per page. Example: 41 rows give (41 + 19) / 20 = 3 pages; with no
                // rows, MaxPageNo stays as the base set it.
                int rows = 20;
                int recs = ds_.Tables[id_].Rows.Count;

                if (recs > 0)
                {
                    this.MaxPageNo = (recs + (rows - 1)) / rows;
                }

                this.DataRows = new DataRow[1][];
                this.DataRows[0] = ds_.Tables[id_].Select();
                this.onJudgeJyoken += JokenPrint;
            }

            #endregion

            #region イベントメソッド

            /// <summary>
            /// 条件を判定する
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Matches on 要素１, not on the full field name, so any field whose first element is
                // INDEX gets the number.
                switch (outrec_.FieldName.要素１)
                {
                    case "INDEX":
                        // Turns the array index into a 1-based number: recno_ 0 prints 1.
                        outrec_.Text[0] = (recno_ + 1).ToString();
                        break;

                    default:
                        break;
                }
            }

            /// <summary>
            /// ヘッダ出力イベントメソッド
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <returns></returns>
            protected override bool DrawHeader(ref OutRecClass outrec_)
            {
                // No header text is drawn from this class.
                return false;
            }

            /// <summary>
            /// フッタ出力イベントメソッド
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <returns></returns>
            protected override bool DrawFooter(ref OutRecClass outrec_)
            {
                outrec_.Position.Alignment |= StringAlignment.Center;
                // Same page footer as the data list, for example 1/3.
                outrec_.Text[0] = string.Format("{0}/{1}", this.CurPageNo, this.MaxPageNo);
                return true;
            }

            #endregion
        }
    }

    /// <summary>
    /// Adds one draw class that registers no handlers and sets no DataRows or page count of its
    /// own.
    /// </summary>
    class PrintLITRAN : PrintClass
    {
        #region コンストラクタ

        /// <summary>
        /// イニシャライザ
        /// </summary>
        /// <param name="id_"></param>
        /// <param name="dm_"></param>
        public PrintLITRAN(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            this.drawClasses.Add(new DrawLITRAN(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        #endregion

        class DrawLITRAN : HojinDrawClass
        {
            #region コンストラクタ

            public DrawLITRAN(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
            }

            #endregion
        }
    }

    /// <summary>
    /// Same construction as the other forms: one DataManager-based draw class.
    /// </summary>
    class PrintLFUKEN : PrintClass
    {
        #region コンストラクタ

        /// <summary>
        /// イニシャライザ
        /// </summary>
        /// <param name="id_"></param>
        /// <param name="dm_"></param>
        public PrintLFUKEN(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            this.drawClasses.Add(new DrawLFUKEN(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        #endregion

        class DrawLFUKEN : HojinDrawClass
        {
            /// <summary>
            /// Rows per page for this form.
            /// </summary>
            private static readonly int _row = 5;

            #region コンストラクタ

            public DrawLFUKEN(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                string table = "C060001";

                this.DataRows = new DataRow[1][];
                // An empty filter selects every row of C060001, sorted by VIEWIDX.
                this.DataRows[0] = dm_.T.Tables[table].Select("", "VIEWIDX");
                // Ceiling of the record count over 5. Example: 12 rows give (12 + 4) / 5 = 3
                // pages.
                this.MaxPageNo = (PrintUtility.RecordCount(dm_.T.Tables[table], "") + (_row - 1)) / _row;
                // An empty table gives 0 pages, raised to 1 so the form still has a page.
                if (this.MaxPageNo == 0)
                {
                    this.MaxPageNo = 1;
                }
                this.onJyokenZero += Zero;
                this.onJudgeJyoken += JokenPrint;
            }

            #endregion
            #region 判定メソッド

            /// <summary>
            /// 印刷対象かどうかを判定する
            /// </summary>
            /// <param name="fieldname_">フィールド名</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            /// <returns></returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // 事業区分ごとに印刷項目を制御
                int index = dm_["K01000_T_1_1_2"].I;
                // A value of 3 from K01000_T_1_1_2 selects the first field set; every other value,
                // including 0, selects the second.
                if (index.Equals( 3) )
                {
                    switch (fieldname_.ToString())
                    {
                        case "LFUKEN_T_2_3_1":
                        case "LFUKEN_T_2_3_4":
                        case "LFUKEN_T_2_3_5":
                        case "LFUKEN_T_2_3_6":
                        case "LFUKEN_T_2_3_8":
                        case "LFUKEN_T_2_3_10":
                            return true;
                        case "LFUKEN_T_2_3_2":
                        case "LFUKEN_T_2_3_3":
                            // These two fields depend on whether CKYOTU_T_6_1_1 holds exactly the
                            // enum name of 外形標準課税法人, compared as a string.
                            return dm_["CKYOTU_T_6_1_1"].S.Equals(JigyozeiKubun.外形標準課税法人.ToString());
                    }
                }
                else
                {
                    switch (fieldname_.ToString())
                    {
                        case "LFUKEN_T_2_1_2":
                        case "LFUKEN_T_2_1_6":
                        case "LFUKEN_T_2_3_1":
                        case "LFUKEN_T_2_3_10":
                        case "LFUKEN_T_2_3_5":
                            return true;
                        case "LFUKEN_T_2_1_4":
                            // True only when CKYOTU_T_3_1_2 is 0.
                            return dm_["CKYOTU_T_3_1_2"].I.Equals(0);

                        case "LFUKEN_T_2_3_2":
                        case "LFUKEN_T_2_3_3":
                            return dm_["CKYOTU_T_6_1_1"].S.Equals(JigyozeiKubun.外形標準課税法人.ToString());
                    }
                }
                // Fields not listed for the selected set return false.
                return false;
            }

            /// <summary>
            /// 条件を判定する
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">DataRows()のインデックス</param>
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // A field marked 合計 prints only on the last page, so a three-page form shows it
                // once, on page 3; other fields are left unchanged.
                if (outrec_.Jyoken.個別判定要素.Equals("合計") == true)
                {
                    outrec_.IsPrint = (this.CurPageNo == this.MaxPageNo);
                }
            }
            #endregion
        }
    }
}
