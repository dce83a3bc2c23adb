using System;
using System.Data;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// バックアップ・リストアのログ（LOGLST テーブル）の型付きデータセット
    /// </summary>
    public class BackupDB : DataSet
    {
        public BackupDB()
        {
            this.DataSetName = "BackupDB";
            this.Tables.Add(new LOGLSTDataTable());
        }

        public LOGLSTDataTable LOGLST
        {
            get { return (LOGLSTDataTable)this.Tables["LOGLST"]; }
        }

        public class LOGLSTDataTable : DataTable
        {
            public LOGLSTDataTable() : base("LOGLST")
            {
                this.Columns.Add("KUBUN", typeof(string)).DefaultValue = "";
                this.Columns.Add("EXT1", typeof(string)).DefaultValue = "";
            }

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
                get { return this["EXT1"] as string ?? ""; }
                set { this["EXT1"] = value; }
            }
        }
    }
}
