/*
 * Provides helpers over detail tables whose rows carry a VIEWIDX display order, amount columns
 * starting with C, and attribute columns prefixed A_. RecordCount and GetKei work on the rows a
 * filter picks, and the emptiness checks decide how far a detail prints. Title and MenuGroup look
 * up the MainMenu table of a DataManager's data set and fall back when anything is missing.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷のユーティリティ
    /// </summary>
    public static class PrintUtility
    {
        /// <summary>
        /// 明細の印刷する行数：条件に合う行（VIEWIDX 順）のうち、入力のある最後の行までの行数。
        /// </summary>
        public static int RecordCount(DataTable table_, string filter_)
        {
            // Rows are sorted by VIEWIDX before counting. For rows filled, empty, filled, empty,
            // empty the result is 3, since empty rows before the last filled one still count.
            return RecordRows(table_.Select(filter_, "VIEWIDX"));
        }

        /// <summary>
        /// 空の行（各列が既定値）
        /// </summary>
        public static DataRow GetRowEmpty(DataTable table_)
        {
            // The new row is never added to the table, so it carries only the column defaults and
            // leaves the table unchanged.
            return table_.NewRow();
        }

        /// <summary>
        /// 計の行：条件に合う行の金額列（C で始まる decimal の列）の合計。VIEWIDX は kind_（-1 頁計、-2 合計）。
        /// </summary>
        public static DataRow GetKei(DataTable table_, string filter_, int kind_)
        {
            // The total row stays detached. Columns that are not C-prefixed decimals keep their
            // default values.
            DataRow kei = table_.NewRow();
            DataRow[] rows = table_.Select(filter_);
            foreach (DataColumn column in table_.Columns)
            {
                if (column.ColumnName.StartsWith("C") && column.DataType == typeof(decimal))
                {
                    decimal sum = 0m;
                    foreach (DataRow row in rows)
                    {
                        // Values that are not decimal, such as DBNull, add 0.
                        sum += row[column] is decimal ? (decimal)row[column] : 0m;
                    }
                    kei[column] = sum;
                }
            }
            // The table must have a VIEWIDX column; the negative value marks the row as a page
            // total or grand total.
            kei["VIEWIDX"] = kind_;
            return kei;
        }

        /// <summary>
        /// 入力のある最後の行までの行数
        /// </summary>
        internal static int RecordRows(DataRow[] rows_)
        {
            // Scans from the end, so the first filled row met gives the count. Null entries count
            // as empty.
            for (int i = rows_.Length - 1; i >= 0; i--)
            {
                if (rows_[i] != null && !IsEmptyRow(rows_[i]))
                {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// 行の値（属性 A_ と VIEWIDX 以外の列）が全て空か 0 か
        /// </summary>
        internal static bool IsEmptyRow(DataRow row_)
        {
            foreach (DataColumn column in row_.Table.Columns)
            {
                if (!IsSkipColumn(column) && !IsEmptyValue(row_[column]))
                {
                    return false;
                }
            }
            return true;
        }

        internal static bool IsSkipColumn(DataColumn column_)
        {
            return column_.ColumnName == "VIEWIDX" || column_.ColumnName.StartsWith("A_");
        }

        internal static bool IsEmptyValue(object value_)
        {
            if (value_ == null || value_ is DBNull)
            {
                return true;
            }
            if (value_ is string)
            {
                return (string)value_ == "";
            }
            if (value_ is bool)
            {
                return !(bool)value_;
            }
            // A string is empty only when it is "", so "0" as text is not empty. Other convertible
            // values are empty when they equal zero, and values that are not IConvertible never
            // count as empty.
            return value_ is IConvertible && Convert.ToDecimal(value_) == 0m;
        }

        /// <summary>
        /// 帳票の名前（帳票メニューの名前、無ければ ID）
        /// </summary>
        internal static string Title(DataManager dm_, string id_)
        {
            // Looks up the full id first and then the part before its first underscore: for
            // "ABC_2" it tries "ABC_2", then "ABC".
            DataRow row = MenuRow(dm_, "MEI", id_, id_.Split('_')[0]);
            return row == null ? id_ : Convert.ToString(row["MEI"]);
        }

        /// <summary>
        /// 帳票の帳票メニューの区分（HOJIN、TIHOU など。無ければ ""）。ids_ の順に帳票メニューで探します。
        /// </summary>
        internal static string MenuGroup(DataManager dm_, params string[] ids_)
        {
            DataRow row = MenuRow(dm_, "KUBUN", ids_);
            return row == null ? "" : Convert.ToString(row["KUBUN"]);
        }

        private static DataRow MenuRow(DataManager dm_, string column_, params string[] ids_)
        {
            // A null DataManager, a missing MainMenu table or a missing column all give null.
            DataTable menu = dm_ == null ? null : dm_.T.Tables["MainMenu"];
            if (menu != null && menu.Columns.Contains(column_))
            {
                // The ids form the outer loop, so an earlier id wins even if a later id's row
                // comes first in the table.
                foreach (string id in ids_)
                {
                    foreach (DataRow row in menu.Rows)
                    {
                        if (Convert.ToString(row["ID"]) == id)
                        {
                            return row;
                        }
                    }
                }
            }
            return null;
        }
    }
}
