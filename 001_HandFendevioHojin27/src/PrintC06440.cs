/*
 * Prints two lists, filtered from table H060101 (C9 = 1) and table H060102 (C11 = 1), each in
 * VIEWIDX order, with six rows per list on the main form. When a list has more rows, the
 * constructor adds an overflow draw object for it, and the main form's sixth slot for that list
 * shows a fixed message instead. The row counts live in static fields that the constructor fills.
 * The draw objects read them when an overflow object computes its page count and again when fields
 * are drawn, so they reflect the most recently constructed instance. In all three draw classes, a
 * field's 要素１ minus one selects the list: 1 gives the first, 2 the second, and non-numeric the
 * first.
 */
namespace Hand.Fendevio.Hojin27
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;
    using System.Data;

    internal class PrintC06440 : Hand.Fendevio.Lambda.Print.PrintClass
    {
        /// <summary>
        /// Rows per list on the main form: index 0 is the first list and index 1 the second.
        /// </summary>
        private static int[] _row = new int[] { 6, 6 };
        /// <summary>
        /// Filtered row counts per list. Every instance shares them, and each construction with a
        /// non-null DataManager overwrites them.
        /// </summary>
        private static int[] _RowsCount = new int[2];

        public PrintC06440(string id_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, dm_)
        {
            this.drawClasses.Add(new DrawC06440(id_, PrintHojin.PRINTDATADLL, dm_));
            // The main draw object is added before the counts are refreshed; its JyokenPrint reads
            // them only when fields are drawn. The overflow objects are created after each count
            // is set because their constructors use it.
            if (dm_ != null)
            {
                _RowsCount[0] = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["H060101"], "C9 = 1");
                // Overflow starts at seven rows; exactly six still fit on the main form.
                if (_RowsCount[0] > _row[0])
                {
                    this.drawClasses.Add(new DrawC06440Overflow1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
                }
                _RowsCount[1] = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["H060102"], "C11 = 1");
                if (_RowsCount[1] > _row[1])
                {
                    this.drawClasses.Add(new DrawC06440Overflow2(id_ + "_2", PrintHojin.PRINTDATADLL, dm_));
                }
            }
        }

        private class DrawC06440 : HojinDrawClass
        {
            public DrawC06440(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, printdll_, dm_)
            {
                // Slot 0 holds the first list and slot 1 the second, matching the index both
                // handlers derive from 要素１.
                base.DataRows = new System.Data.DataRow[2][];
                base.DataRows[0] = dm_.T.Tables["H060101"].Select("C9 = 1", "VIEWIDX");
                base.DataRows[1] = dm_.T.Tables["H060102"].Select("C11 = 1", "VIEWIDX");
                this.onJyokenZero = (JyokenZero)Delegate.Combine(this.onJyokenZero, new JyokenZero(this.Zero));
                this.onJudgeJyoken = (judgeJyoken)Delegate.Combine(this.onJudgeJyoken, new judgeJyoken(this.JyokenPrint));
            }

            /// <summary>
            /// Returns true for the listed detail fields when the row's linked amount is nonzero,
            /// in the list chosen by 要素１. The D_1 fields check C12 and the D_2 fields check C17;
            /// all other fields get false. The decimal cast throws on DBNull.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                int num;
                num = int.TryParse(fieldname_.要素１, out num) ? (num - 1) : 0;
                string str;
                if ((str = fieldname_.ToString()) != null)
                {
                    if ((str == "H06010_D_1_C13") || (str == "H06010_D_1_C16") || (str == "H06010_D_1_C17"))
                    {
                        return ((decimal)base.DataRows[num][recno_]["C12"] != 0M);
                    }
                    if ((str == "H06010_D_2_C18") || (str == "H06010_D_2_C23") || (str == "H06010_D_2_C25") || (str == "H06010_D_2_C26") || (str == "H06010_D_2_C27"))
                    {
                        return ((decimal)base.DataRows[num][recno_]["C17"] != 0M);
                    }
                }
                return false;
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                int index;
                index = int.TryParse(outrec_.FieldName.要素１, out index) ? (index - 1) : 0;
                // Applies to the sixth slot (recno_ 5) of a list with more than six rows. One
                // column of that row shows a fixed message spaced with full-width spaces, every
                // other column is hidden, and the method returns before the label rewrite below.
                if (((recno_ + 1) == PrintC06440._row[index]) && (PrintC06440._RowsCount[index] > PrintC06440._row[index]))
                {
                    switch (index)
                    {
                        case 0:
                            if (outrec_.FieldName.Column == "C11")
                            {
                                outrec_.Text[0] = "\u3000\u3000 次\u3000葉\u3000参\u3000照";
                            }
                            else
                            {
                                outrec_.IsPrint = false;
                            }
                            return;

                        case 1:
                            if (outrec_.FieldName.Column == "C13")
                            {
                                outrec_.Text[0] = "\u3000 次\u3000葉\u3000参\u3000照";
                            }
                            else
                            {
                                outrec_.IsPrint = false;
                            }
                            return;

                        default:
                            return;
                    }
                }
                // Otherwise the list's label column (C10 for the first list, C12 for the second)
                // has its two parenthesised labels shortened to their first character. Any other
                // text stays as it is.
                switch (index)
                {
                    case 0:
                        if ((outrec_.FieldName.Column == "C10") && (outrec_.Text[0] != null))
                        {
                            string str;
                            if ((str = outrec_.Text[0]) != null)
                            {
                                if (str != "公(H28.1.1前)")
                                {
                                    if (str != "投(H28.1.1前)")
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    outrec_.Text[0] = "公";
                                    return;
                                }
                                outrec_.Text[0] = "投";
                            }
                        }
                        break;

                    case 1:
                        if ((outrec_.FieldName.Column == "C12") && (outrec_.Text[0] != null))
                        {
                            string str;
                            if ((str = outrec_.Text[0]) != null)
                            {
                                if (str != "公(H28.1.1前)")
                                {
                                    if (str != "投(H28.1.1前)")
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    outrec_.Text[0] = "公";
                                    return;
                                }
                                outrec_.Text[0] = "投";
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Continuation pages for the first list, with the same filter and order and 48 rows per
        /// page.
        /// </summary>
        private class DrawC06440Overflow1 : HojinDrawClass
        {
            public DrawC06440Overflow1(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, printdll_, dm_)
            {
                base.DataRows = new System.Data.DataRow[1][];
                base.DataRows[0] = dm_.T.Tables["H060101"].Select("C9 = 1", "VIEWIDX");
                int num = 0x30;
                // This equals floor((count − 6) / 48) + 1, the pages needed for count − 5 rows.
                // That covers the sixth row onward, since the main form's sixth slot shows the
                // message. For example, 54 rows give (48 + 48) / 48 = 2 pages for 49 rows.
                base.MaxPageNo = ((PrintC06440._RowsCount[0] - PrintC06440._row[0]) + num) / num;
                this.onJyokenZero = (JyokenZero)Delegate.Combine(this.onJyokenZero, new JyokenZero(this.Zero));
                this.onJudgeJyoken = (judgeJyoken)Delegate.Combine(this.onJudgeJyoken, new judgeJyoken(this.JyokenPrint));
            }

            /// <summary>
            /// Checks only the first list's D_1 fields, against C12; D_2 fields get false here.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                int num;
                num = int.TryParse(fieldname_.要素１, out num) ? (num - 1) : 0;
                string str;
                if ((str = fieldname_.ToString()) != null)
                {
                    if ((str == "H06010_D_1_C13") || (str == "H06010_D_1_C16") || (str == "H06010_D_1_C17"))
                    {
                        return ((decimal)base.DataRows[num][recno_]["C12"] != 0M);
                    }
                }
                return false;
            }

            /// <summary>
            /// Applies only the C10 label rewrite; no slot is hidden or replaced on these pages.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if ((outrec_.FieldName.Column == "C10") && (outrec_.Text[0] != null))
                {
                    string str;
                    if ((str = outrec_.Text[0]) != null)
                    {
                        if (str != "公(H28.1.1前)")
                        {
                            if (str != "投(H28.1.1前)")
                            {
                                return;
                            }
                        }
                        else
                        {
                            outrec_.Text[0] = "公";
                            return;
                        }
                        outrec_.Text[0] = "投";
                    }
                }
            }
        }

        /// <summary>
        /// Continuation pages for the second list, 12 rows per page. DataRows[0] is left unset, so
        /// only fields whose 要素１ selects the second list can read rows.
        /// </summary>
        private class DrawC06440Overflow2 : HojinDrawClass
        {
            public DrawC06440Overflow2(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, printdll_, dm_)
            {
                base.DataRows = new System.Data.DataRow[2][];
                base.DataRows[1] = dm_.T.Tables["H060102"].Select("C11 = 1", "VIEWIDX");
                int num = 12;
                // Same formula with 12 rows per page. For example, 19 rows give (13 + 12) / 12 = 2
                // pages for the 14 rows from the sixth onward.
                base.MaxPageNo = ((PrintC06440._RowsCount[1] - PrintC06440._row[1]) + num) / num;
                this.onJyokenZero = (JyokenZero)Delegate.Combine(this.onJyokenZero, new JyokenZero(this.Zero));
                this.onJudgeJyoken = (judgeJyoken)Delegate.Combine(this.onJudgeJyoken, new judgeJyoken(this.JyokenPrint));
            }

            /// <summary>
            /// Checks only the second list's D_2 fields, against C17; D_1 fields get false here.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                int num;
                num = int.TryParse(fieldname_.要素１, out num) ? (num - 1) : 0;
                string str;
                if ((str = fieldname_.ToString()) != null)
                {
                    if ((str == "H06010_D_2_C18") || (str == "H06010_D_2_C23") || (str == "H06010_D_2_C25") || (str == "H06010_D_2_C26") || (str == "H06010_D_2_C27"))
                    {
                        return ((decimal)base.DataRows[num][recno_]["C17"] != 0M);
                    }
                }
                return false;
            }

            /// <summary>
            /// Applies only the label rewrite, on column C12.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if ((outrec_.FieldName.Column == "C12") && (outrec_.Text[0] != null))
                {
                    string str;
                    if ((str = outrec_.Text[0]) != null)
                    {
                        if (str != "公(H28.1.1前)")
                        {
                            if (str != "投(H28.1.1前)")
                            {
                                return;
                            }
                        }
                        else
                        {
                            outrec_.Text[0] = "公";
                            return;
                        }
                        outrec_.Text[0] = "投";
                    }
                }
            }
        }

    }
}
