/*
 * Prints one of the XBRL financial statement tables, chosen by the form id, at 30 rows per page.
 * The constructor decides which rows are shown and stores their count in the static _RowsCount.
 * For DSIHON it copies rows that have amounts, plus headings with amounts below them, into the
 * static DSIHONTable. For other ids it builds a row filter, which GetInputLevelCondition2 widens
 * for DBSHYO and DPLSYO so that the headings above entered rows are kept. DrawDZAIMU then rebuilds
 * the same selection for its rows, so both places must select the rows that were counted. While
 * printing, an empty amount falls back to the computed value, printed without its sign, and each
 * label loses its first character.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Windows.Forms;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    class PrintDZAIMU : PrintClass
    {
        /// <summary>
        /// Rows per printed page.
        /// </summary>
        private static readonly int _row1 = 30;
        /// <summary>
        /// Selects rows that have a user-entered amount, or Attribute 0 or 3 rows that have a
        /// computed current or previous amount.
        /// </summary>
        private static readonly string _filter = "((UserPrevValue <> '') OR (UserValue <> '')) OR (((Attribute = 0) OR (Attribute = 3)) AND ((PrevValue <> '') OR (Value <> '')))";
        /// <summary>
        /// Same as _filter but also admits Attribute 1; only DPLSYO uses it.
        /// </summary>
        private static readonly string _filter2 = "((UserPrevValue <> '') OR (UserValue <> '')) OR (((Attribute = 0) OR (Attribute = 1) OR (Attribute = 3)) AND ((PrevValue <> '') OR (Value <> '')))";
        /// <summary>
        /// Row count set by the constructor and read by DrawDZAIMU for MaxPageNo. Because it is
        /// static, the draw class must be created right after it is set, as the constructor does.
        /// </summary>
        private static int _RowsCount = 1;
        /// <summary>
        /// Filtered copy of the XBRLSE rows for DSIHON, shared with the draw class.
        /// </summary>
        private static DB.XBRLSEDataTable DSIHONTable;
        public PrintDZAIMU(string id_, Hand.Fendevio.Lambda.DataManager dm_)
            : base(id_, dm_)
        {
            if (id_ == "DSIHON")
            {
                DSIHONTable = new DB.XBRLSEDataTable();
                DataRow[] drs = dm_.T.Tables[_TableName(id_)].Select("", "VIEWIDX");
                for (int i = 0; i < drs.Length; i++)
                {
                    // A stringItemType row is a heading, and it is kept only if it, or a later row
                    // deeper in its subtree, has an amount. The scan starts at the heading itself
                    // and stops at the first following row that is not deeper. Example: a level 1
                    // heading followed by level 2 rows, the second of which has a Value, adds the
                    // heading once.
                    if (drs[i]["DataType"].ToString() == "stringItemType")
                    {
                        int LEVEL = (int)drs[i]["Level"];
                        for (int l = i; l < drs.Length; l++)
                        {
                            if (l != i && LEVEL >= (int)drs[l]["Level"])
                                break;
                            if (IsInput(drs[l]))
                            {
                                DSIHONTable.Rows.Add(drs[i].ItemArray);
                                break;
                            }
                        }
                    }
                    else if (IsInput(drs[i]))
                    {
                        DSIHONTable.Rows.Add(drs[i].ItemArray);
                    }
                }
                _RowsCount = DSIHONTable.Select("", "VIEWIDX").Length;
            }
            else
            {
                // DPLSYO uses _filter2. For DBSHYO and DPLSYO the clause from
                // GetInputLevelCondition2 is appended as an OR, so the headings above entered rows
                // are counted too.
                string Filter = (id_.Equals("DPLSYO") ? _filter2 : _filter) + (id_.Equals("DBSHYO") || id_.Equals("DPLSYO") ? GetInputLevelCondition2(_TableName(id_), dm_, dm_["DZAIMU_T_3_1_1"].I.Equals(1)) : "");

                _RowsCount = dm_.T.Tables[_TableName(id_)].Select(Filter, "VIEWIDX").Length;
            }
            drawClasses.Add(new DrawDZAIMU(id_, PrintHojin.PRINTDATADLL, dm_));
        }
        /// <summary>
        /// True when PrevValue or Value is non-empty; any exception, such as a missing column,
        /// gives false.
        /// </summary>
        protected static bool IsInput(DataRow row_)
        {
            bool r = false;
            try
            {
                if (!string.IsNullOrEmpty(row_["PrevValue"].ToString()) || !string.IsNullOrEmpty(row_["Value"].ToString()))
                {
                    r = true;
                }
            }
            catch
            {
            }
            return r;
        }
        /// <summary>
        /// Maps form ids to table names; any other id, DSIHON included, uses XBRLSE.
        /// </summary>
        protected static string _TableName(string id_)
        {
            switch (id_)
            {
                case "DBSHYO":
                    return "XBRLBS";
                case "DPLSYO":
                    return "XBRLPL";
                case "DCRSYO":
                    return "XBRLSC";
                default:
                    return "XBRLSE";
            }
        }
        /// <summary>
        /// Returns an " OR VIEWIDX IN(...)" clause listing each entered row and the Attribute 2
        /// rows above it. Returns empty when the table is missing or no row matches.
        /// </summary>
        private static string GetInputLevelCondition2(string tableName_, Hand.Fendevio.Lambda.DataManager D_, bool isNotExtended_)
        {
            if (D_.T.Tables[tableName_] == null)
                return string.Empty;

            List<int> viewIdxs = new List<int>();
            // Entered rows are those with Attribute up to 3, or 9, that have a computed amount,
            // and Attribute 4 rows that have a user amount. For XBRLPL with isNotExtended_ set, a
            // row whose Extended is non-empty must also have a computed amount.
            string condition = "(((Attribute <= 3 OR Attribute = 9) AND (Value <> '' OR PrevValue <> '')) OR (Attribute = 4 AND (UserValue <> '' OR UserPrevValue <> '')))"
                + (tableName_ == "XBRLPL" && isNotExtended_ ? " AND (Extended = '' OR (Value <> '' OR PrevValue <> ''))" : "");
            foreach (DataRow row in D_.T.Tables[tableName_].Select(condition, "VIEWIDX"))
            {
                int level = (int)row["Level"];
                int viewIdx = (int)row["VIEWIDX"];
                viewIdxs.Add(viewIdx);
                List<int> pending = new List<int>();
                // Walks the earlier rows upward. Each row shallower than the current level becomes
                // the new level, so only the chain of ancestors is considered. Ancestors without
                // Attribute 2 wait in pending and are added only when an Attribute 2 ancestor
                // above them is reached; if none is reached, they are dropped. Example: entered
                // row VIEWIDX 10 at level 3, row 8 at level 2 with Attribute 0, and row 5 at level
                // 1 with Attribute 2 give 10, 5 and 8.
                foreach (DataRow parent in D_.T.Tables[tableName_].Select("VIEWIDX < " + viewIdx, "VIEWIDX DESC"))
                {
                    if (parent["Attribute"].ToString() == "2")
                    {
                        if ((int)parent["Level"] < level)
                        {
                            if (!viewIdxs.Contains((int)parent["VIEWIDX"]))
                                viewIdxs.Add((int)parent["VIEWIDX"]);
                            foreach (int idx in pending)
                            {
                                if (!viewIdxs.Contains(idx))
                                    viewIdxs.Add(idx);
                            }
                            pending.Clear();
                            level = (int)parent["Level"];
                        }
                    }
                    else if ((int)parent["Level"] < level)
                    {
                        pending.Add((int)parent["VIEWIDX"]);
                        level = (int)parent["Level"];
                    }
                }
            }
            if (viewIdxs.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(" OR VIEWIDX IN(");
                foreach (int idx in viewIdxs)
                {
                    sb.Append(idx + ",");
                }
                // Drops the trailing comma before closing the list.
                sb.Remove(sb.Length - 1, 1).Append(")");
                return sb.ToString();
            }
            return string.Empty;
        }
        class DrawDZAIMU : DrawClass
        {
            public DrawDZAIMU(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                DataRows = new System.Data.DataRow[1][];
                if (id_ == "DSIHON")
                {
                    DataRows[0] = DSIHONTable.Select("", "VIEWIDX");
                }
                else
                {
                    // Same filter as in the outer constructor, so that DataRows matches
                    // _RowsCount. The table name comes from the first six characters of id_.
                    string Filter = (id_.Equals("DPLSYO") ? _filter2 : _filter) + (id_.Equals("DBSHYO") || id_.Equals("DPLSYO") ? GetInputLevelCondition2(_TableName(id_.Substring(0, 6)), dm_, dm_["DZAIMU_T_3_1_1"].I.Equals(1)) : "");

                    DataRows[0] = dm_.T.Tables[_TableName(id_.Substring(0, 6))].Select(Filter, "VIEWIDX");
                }
                // Ceiling of _RowsCount/30, at least 1: 30 rows give 1 page and 31 give 2.
                MaxPageNo = _RowsCount > 0 ? (_RowsCount + _row1 - 1) / _row1 : 1;
                onJudgeJyoken += new judgeJyoken(JokenPrint);
            }
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.要素１)
                {
                    case "LabelValue":
                        // Drops the first character of the label.
                        outrec_.Text[0] = outrec_.Text[0].Substring(1);
                        break;
                    case "UserPrevValue":
                        // Only an empty output is filled. A non-empty UserPrevValue column is used
                        // as it is. Otherwise a PrevValue on an Attribute 0, 1, 2, 3 or 9 row is
                        // printed as its absolute value with thousands separators, and IsMinus
                        // carries the sign: -1234567 prints 1,234,567 with IsMinus true. The
                        // Equals checks match only when Attribute is stored as Int32.
                        if (string.IsNullOrEmpty(outrec_.Text[0]))
                        {
                            if (string.IsNullOrEmpty(DataRows[0][recno_]["UserPrevValue"].ToString()))
                            {
                                if (!string.IsNullOrEmpty(DataRows[0][recno_]["PrevValue"].ToString()) && (DataRows[0][recno_]["Attribute"].Equals(0) || DataRows[0][recno_]["Attribute"].Equals(1) || DataRows[0][recno_]["Attribute"].Equals(2) || DataRows[0][recno_]["Attribute"].Equals(9) || DataRows[0][recno_]["Attribute"].Equals(3)))
                                {
                                    decimal d = Convert.ToDecimal(DataRows[0][recno_]["PrevValue"]);
                                    outrec_.IsMinus = d < 0;
                                    d = Math.Abs(d);
                                    outrec_.Text[0] = d.ToString("#,##0");
                                }
                            }
                            else
                            {
                                outrec_.Text[0] = DataRows[0][recno_]["UserPrevValue"].ToString();
                            }
                        }
                        break;
                    case "UserValue":
                        // Same fallback as UserPrevValue, applied to the current-period Value.
                        if (string.IsNullOrEmpty(outrec_.Text[0]))
                        {
                            if (string.IsNullOrEmpty(DataRows[0][recno_]["UserValue"].ToString()))
                            {
                                if (!string.IsNullOrEmpty(DataRows[0][recno_]["Value"].ToString()) && (DataRows[0][recno_]["Attribute"].Equals(0) || DataRows[0][recno_]["Attribute"].Equals(1) || DataRows[0][recno_]["Attribute"].Equals(2) || DataRows[0][recno_]["Attribute"].Equals(9) || DataRows[0][recno_]["Attribute"].Equals(3)))
                                {
                                    decimal d = Convert.ToDecimal(DataRows[0][recno_]["Value"]);

                                    outrec_.IsMinus = d < 0;
                                    d = Math.Abs(d);
                                    outrec_.Text[0] = d.ToString("#,##0");
                                }
                            }
                            else
                            {
                                outrec_.Text[0] = DataRows[0][recno_]["UserValue"].ToString();
                            }
                        }
                        break;
                    case "PageCount":
                        outrec_.Text[0] = string.Format("{0}/{1}", CurPageNo, MaxPageNo);
                        break;
                    default:
                        // For declaration kind 2, the form title element gets the prefix 中間.
                        if (outrec_.Jyoken.個別判定要素.Equals("帳票名"))
                        {
                            if (DataManager["X_SHINKOKUKBNkubunCD"].I.Equals(2))
                                outrec_.Text[0] = "中間" + outrec_.Text[0];
                        }
                        break;
                }
            }
            public override void OnDataManager(ref OutRecClass outrec_, int recno_)
            {
                // For declaration kind 2, the period-end year, month and day are read from
                // K01000_T_1_1_8, 9 and 10 before the base class resolves the field.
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
