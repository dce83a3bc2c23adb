/*
 * Keeps the log of backup and restore runs as a DataSet with one LOGLST table, whose columns come
 * from COLUMNS, and stores it as XML without a schema. Load and Save are the only file access, and
 * Load always returns a usable set. The typed table and row overrides make every new row a
 * LOGLSTRow.
 */
using System;
using System.Data;
using System.IO;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// バックアップ・リストアのログ（LOGLST テーブル）の型付きデータセット。
    /// ログは利用者のアプリケーションデータのフォルダの BackupLog.xml に保存します。
    /// </summary>
    public class BackupDB : DataSet
    {
        /// <summary>
        /// ログの列（キーと見出し）。EXT で始まる列は製品ごとの列で、既定では表示しません。
        /// </summary>
        public static readonly string[][] COLUMNS =
        {
            new string[] { "INDEX", "No." },
            new string[] { "DATE", "日時" },
            new string[] { "KUBUN", "処理" },
            new string[] { "NAME", "法人名" },
            new string[] { "KIKAN", "事業年度" },
            new string[] { "SHINKOKU", "申告の種類" },
            new string[] { "STATUS", "ステータス" },
            new string[] { "FILE", "ファイル" },
            new string[] { "FOLDER", "フォルダ" },
            new string[] { "EXT1", "EXT1" },
        };

        public BackupDB()
        {
            this.DataSetName = "BackupDB";
            // The table builds its columns from COLUMNS, so an entry added there becomes a column
            // of every log.
            this.Tables.Add(new LOGLSTDataTable());
        }

        /// <summary>
        /// ログのファイル
        /// </summary>
        public static string FilePath
        {
            get { return Path.Combine(ConfigManager.ConfigSetting.ApplicationFolder, "BackupLog.xml"); }
        }

        public LOGLSTDataTable LOGLST
        {
            get { return (LOGLSTDataTable)this.Tables["LOGLST"]; }
        }

        /// <summary>
        /// 保存したログを読みます（無いときと読めないときは空のログ）。
        /// </summary>
        public static BackupDB Load()
        {
            BackupDB db = new BackupDB();
            if (File.Exists(FilePath))
            {
                try
                {
                    // IgnoreSchema reads the file's data into the columns defined here, so
                    // elements the table does not know are dropped.
                    db.ReadXml(FilePath, XmlReadMode.IgnoreSchema);
                }
                catch (System.Xml.XmlException)
                {
                    // A read that fails part way can leave some rows behind, so the table is
                    // cleared to give an empty log. Errors other than XmlException reach the
                    // caller.
                    db.LOGLST.Clear();
                }
            }
            return db;
        }

        /// <summary>
        /// ログを保存します。
        /// </summary>
        public void Save()
        {
            // Creates the folder on the first save; WriteXml then overwrites any earlier log.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            this.WriteXml(FilePath, XmlWriteMode.IgnoreSchema);
        }

        public class LOGLSTDataTable : DataTable
        {
            public LOGLSTDataTable() : base("LOGLST")
            {
                foreach (string[] column in COLUMNS)
                {
                    // INDEX is an int defaulting to 0, and every other column is a string
                    // defaulting to "".
                    this.Columns.Add(column[0], column[0] == "INDEX" ? typeof(int) : typeof(string)).DefaultValue = column[0] == "INDEX" ? (object)0 : "";
                }
            }

            /// <summary>
            /// 新しいログの行（番号は続きの番号）
            /// </summary>
            public LOGLSTRow NewLOGLSTRow()
            {
                LOGLSTRow row = (LOGLSTRow)this.NewRow();
                // The number follows the current row count: with 3 rows the new one gets 4. The
                // row is not added here; the caller adds it.
                row["INDEX"] = this.Rows.Count + 1;
                return row;
            }

            /// <summary>
            /// With these three overrides, NewRow, Copy and Clone produce the typed table and row,
            /// which the cast in NewLOGLSTRow relies on.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new LOGLSTDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(LOGLSTRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LOGLSTRow(builder);
            }
        }

        public class LOGLSTRow : DataRow
        {
            internal LOGLSTRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string EXT1
            {
                // The as cast turns DBNull into "".
                get { return this["EXT1"] as string ?? ""; }
                set { this["EXT1"] = value; }
            }
        }
    }
}
