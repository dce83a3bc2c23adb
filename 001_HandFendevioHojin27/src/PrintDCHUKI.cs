/*
 * Builds a flat, printable copy of the XBRLNT notes table and prints it at 60 rows per page. The
 * constructor fills the static TBLXBRLNT before it creates DrawDCHUKI, whose constructor reads
 * that table for its rows and page count, so the two steps must stay in that order. A heading is
 * written only above a row that has a value, and long value lines are wrapped into several rows.
 * While printing, the page counter is filled in, and for declaration kind 2 the period-end date
 * fields are read from other source fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;

namespace Hand.Fendevio.Hojin27
{
    class PrintDCHUKI : PrintClass
    {
        /// <summary>
        /// Rows per printed page, used in the ceiling division for MaxPageNo.
        /// </summary>
        private static readonly int _row1 = 60;
        /// <summary>
        /// Shared with the nested draw class and rebuilt on each PrintDCHUKI construction, so a
        /// later instance replaces what an earlier one prepared.
        /// </summary>
        private static System.Data.DataTable TBLXBRLNT;
        public PrintDCHUKI(string id_, Hand.Fendevio.Lambda.DataManager dm_)
            : base(id_, dm_)
        {
            TempTableCreate(dm_);
            drawClasses.Add(new DrawDCHUKI(id_, PrintHojin.PRINTDATADLL, dm_));
        }
        private void TempTableCreate(Hand.Fendevio.Lambda.DataManager dm_)
        {

            DataTable XBRLNT = new DataTable();
            XBRLNT = dm_.T.Tables["XBRLNT"].Copy();

            TBLXBRLNT = new DataTable();
            TBLXBRLNT = XBRLNT.Clone();

            // Holds the pending heading for each level and is indexed by the row's level, so
            // levels must be 0 to 10. A larger level throws, and the catch below then leaves the
            // table only partly filled.
            var t = new string[11];
            try
            {
                foreach (var row in XBRLNT.Select(string.Empty, "VIEWIDX"))
                {
                    t[(int)row["level"]] = row["LabelValue"].ToString().TrimEnd();
                    // Setting a level's heading clears all deeper slots, so sub-headings left from
                    // a previous branch are not printed above this row.
                    for (int i = (int)row["level"] + 1; i < t.Length; i++)
                    {
                        t[i] = string.Empty;
                    }
                    // Only a row with a value flushes the pending headings, top level first. Each
                    // heading is cleared after it is written, so it appears once even when several
                    // value rows follow under it.
                    if (!string.IsNullOrEmpty(row["Value"].ToString()))
                    {
                        for (int i = 0; i < t.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(t[i]))
                            {
                                SetValue(i, t[i], string.Empty);
                                t[i] = string.Empty;
                            }
                        }
                        // Each CRLF-separated line of the value becomes one or more output rows at
                        // the row's level.
                        var b1 = row["Value"].ToString().Split(new string[1] { "\r\n" }, StringSplitOptions.None);
                        for (int j = 0; j < b1.Length; j++)
                        {
                            var newline = b1[j];
                            // オーバー時折り返し
                            if (Encoding.GetEncoding("Shift_JIS").GetByteCount(newline) > 80)
                            {
                                newline = string.Empty;
                                // Characters are added one at a time, and a row is written once
                                // the Shift_JIS byte count reaches 80. A double-byte character can
                                // bring a chunk to 81 bytes. For example, 85 single-byte
                                // characters give one 80-character row, and the call below writes
                                // the 5-character remainder.
                                for (int k = 0; k < b1[j].Length; k++)
                                {
                                    newline += b1[j].Substring(k, 1);
                                    if (Encoding.GetEncoding("Shift_JIS").GetByteCount(newline) >= 80)
                                    {
                                        SetValue((int)row["level"], string.Empty, newline);
                                        newline = string.Empty;
                                    }
                                }
                            }
                            SetValue((int)row["level"], string.Empty, newline);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is shown to the user and swallowed, so printing goes on with the
                // rows added so far.
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void SetValue(int level_, string label_, string value_)
        {
            DataRow row = TBLXBRLNT.NewRow();
            row = TBLXBRLNT.NewRow();
            // Rows are numbered 1, 2, 3 in insertion order, which is also the print order.
            row["VIEWIDX"] = TBLXBRLNT.Rows.Count + 1;
            // A label row drops the first character of its label, and a value row gets an empty
            // label.
            row["LabelValue"] = string.IsNullOrEmpty(label_) ? string.Empty : label_.Remove(0, 1);
            row["Value"] = value_;
            TBLXBRLNT.Rows.Add(row);
        }
        class DrawDCHUKI : DrawClass
        {
            public DrawDCHUKI(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new System.Data.DataRow[1][];
                DataRows[0] = TBLXBRLNT.Select(string.Empty, string.Empty);
                // Ceiling of rows/60 with a minimum of one page: 0 rows gives 1, 60 gives 1 and 61
                // gives 2.
                MaxPageNo = TBLXBRLNT.Rows.Count > 0 ? (TBLXBRLNT.Rows.Count + _row1 - 1) / _row1 : 1;
                onJudgeJyoken += new judgeJyoken(JokenPrint);
            }
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.要素１)
                {
                    case "PageCount":
                        // Printed as current/total, for example 2/3.
                        outrec_.Text[0] = string.Format("{0}/{1}", CurPageNo, MaxPageNo);
                        break;
                }
            }
            public override void OnDataManager(ref OutRecClass outrec_, int recno_)
            {
                // For declaration kind 2, the year, month and day fields are read from
                // K01000_T_1_1_8, 9 and 10 before the base class resolves them.
                if (DataManager["X_SHINKOKUKBNkubunCD"].I.Equals(2))
                {
                    switch (outrec_.FieldName.ToString())
                    {
                        case "X_JIGYONENDOTOyy":
                            outrec_.FieldName = new Lambda.Print.FieldNameClass("K01000_T_1_1_8");
                            break;
                        case "X_JIGYONENDOTOmm":
                            outrec_.FieldName = new Lambda.Print.FieldNameClass("K01000_T_1_1_9");
                            break;
                        case "X_JIGYONENDOTOdd":
                            outrec_.FieldName = new Lambda.Print.FieldNameClass("K01000_T_1_1_10");
                            break;
                        default:
                            break;
                    }
                }
                base.OnDataManager(ref outrec_, recno_);
            }
        }
    }
}
