/*
 * Prints a list of business-location rows. The constructor picks a layout id from two DataManager
 * flags and adds one drawing object for it. That object counts the rows of table CJIGYO1 to set
 * the page count and keeps the rows sorted by VIEWIDX. It also registers a per-field handler that
 * decides which fields print and what text they carry. Column totals appear on the last page only.
 */
using System;
using System.Linq;
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    internal class PrintCJIGYO : PrintClass
    {
        public PrintCJIGYO(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            string _printid = id_;

            // Worked cases: CKYOTU_T_3_1_2 = 2 with K01000_T_1_1_40 = 0 gives id_ + "_2", and with
            // K01000_T_1_1_40 nonzero gives "_5". Any value other than 1 or 2 with a zero flag
            // leaves id_ unchanged.
            switch (dm_["CKYOTU_T_3_1_2"].I)
            {
                case 1:

                    _printid += dm_["K01000_T_1_1_40"].I == 0 ? "_1" : "_4";
                    
                    break;

                case 2:

                    _printid += dm_["K01000_T_1_1_40"].I == 0 ? "_2" : "_5";
                    break;

                default:

                    _printid += dm_["K01000_T_1_1_40"].I == 0 ? string.Empty : "_3";
                    break;
            }

            drawClasses.Add(new DrawBusiness(_printid, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawBusiness : DrawClass
        {

            public DrawBusiness(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                if (dm_ != null)
                {
                    int cnt = PrintUtility.RecordCount(dm_.T.Tables["CJIGYO1"], string.Empty);
                    if (cnt > 0)
                    {
                        // Rows per page are 40 when K01000_T_1_1_40 is 0 and 30 otherwise. For
                        // example, 41 rows at 40 per page give (41 - 1) / 40 + 1 = 2 pages. With
                        // no rows, MaxPageNo keeps whatever the base class set.
                        int colcnt = dm_["K01000_T_1_1_40"].I == 0 ? 40 : 30;
                        MaxPageNo = (cnt - 1) / colcnt + 1;
                    }
                }
                DataRows = new DataRow[1][];
                // The handler's recno_ indexes this single VIEWIDX-sorted row set, so its order
                // fixes the record numbers and the C12 lookups below.
                DataRows[0] = dm_.T.Tables["CJIGYO1"].Select(string.Empty, "VIEWIDX");
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                object _el;
                string _str;

                if (outrec_.Jyoken.個別判定要素.Equals("合計"))
                {
                    // The sum covers the whole CJIGYO1 table, not just the current page's rows.
                    // The "#,###" format prints an empty string when the total is zero.
                    outrec_.IsPrint = CurPageNo == MaxPageNo;
                    if (outrec_.IsPrint)
                    {
                        _el = dm_.T.Tables["CJIGYO1"].Compute(string.Format("Sum({0})", outrec_.FieldName.Column), string.Empty);
                        if (dm_.T.Tables["CJIGYO1"].Columns[outrec_.FieldName.Column].DataType.Equals(Type.GetType("System.Decimal")))
                            outrec_.Text[0] = ((decimal)_el).ToString("#,###");
                        else
                            outrec_.Text[0] = ((long)_el).ToString("#,###");
                    }
                }
                else
                {
                    switch (outrec_.FieldName.ToString())
                    {
                        case "PRINT_RecordNo":
                            // recno_ is zero-based, so printed record numbers start at 1.
                            outrec_.Text[0] = (recno_ + 1).ToString();
                            break;
                        case "CJIGYO_D_1_C1":
                            // The row's C12 byte selects the layout: the "2行" variant of this
                            // field prints when C12 is 1, and the other variant prints when it is
                            // 0.
                            if (outrec_.Jyoken.個別判定要素 == "2行")
                            {
                                outrec_.IsPrint = (byte)DataRows[0][recno_]["C12"] == 1;
                            }
                            else
                            {
                                outrec_.IsPrint = (byte)DataRows[0][recno_]["C12"] == 0;
                            }
                            break;
                        case "CJIGYO_D_1_C15":
                        case "CJIGYO_D_1_C18":
                            // Only conditions without an entity are filtered here; those fields
                            // then print just for rows whose C12 is 1.
                            if (outrec_.Jyoken.実体なし)
                                outrec_.IsPrint = (byte)DataRows[0][recno_]["C12"] == 1;
                            break;

                        case "CJIGYO_D_1_C6":
                            // 住所（C６）はスペースなども含んだデータのため余計なものは出力しない
                            _str = string.Empty;
                            // Joins all text pieces into one string and replaces the array with a
                            // single element, so pieces "A" and "B" become one line "AB".
                            foreach (string strtxt in outrec_.Text)
                            {
                                _str += strtxt;
                            }
                            outrec_.Text = new string[1];
                            outrec_.Text[0] = _str;
 
                            break;
                    }
                }
            }
        }
    }
}
