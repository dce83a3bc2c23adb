/*
 * Typed DataSet holding a single MainMenu table whose rows are MainMenuRow objects. The table
 * defines its columns and a primary key of ID and KUBUN, and overrides the DataTable factory
 * methods so that new, cloned and loaded tables and rows keep these typed classes.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票メニュー（MainMenu テーブル）の型付きデータセット。MenuData.xml / MenuData_Yotei.xml を ReadXml で読みます。
    /// </summary>
    public class MainMenuDataSet : DataSet
    {
        public MainMenuDataSet()
        {
            DataSetName = "MainMenuDataSet";
            Tables.Add(new MainMenuDataTable());
        }

        /// <summary>
        /// MainMenu テーブル
        /// </summary>
        public MainMenuDataTable MainMenu
        {
            get { return (MainMenuDataTable)Tables["MainMenu"]; }
        }

        /// <summary>
        /// 帳票メニューの表（主キー ID, KUBUN）
        /// </summary>
        public class MainMenuDataTable : DataTable
        {
            public MainMenuDataTable() : base("MainMenu")
            {
                DataColumn id = Columns.Add("ID", typeof(string));
                DataColumn kubun = Columns.Add("KUBUN", typeof(string));
                Columns.Add("MEI", typeof(string));
                Columns.Add("VISIBLE", typeof(bool));
                Columns.Add("LEVEL", typeof(int));
                Columns.Add("SORT", typeof(int));
                // The parent columns default to an empty string, so a row added without a parent
                // holds "" rather than DBNull.
                Columns.Add("PARENT_ID", typeof(string)).DefaultValue = "";
                Columns.Add("PARENT_KUBUN", typeof(string)).DefaultValue = "";
                // With this key, adding a second row with the same ID and KUBUN raises a
                // constraint error, and Rows.Find can look up rows by those two values.
                PrimaryKey = new DataColumn[] { id, kubun };
            }

            /// <summary>
            /// ID と区分で行を探します（無ければ null）。
            /// </summary>
            public MainMenuRow FindByIDKUBUN(string ID, string KUBUN)
            {
                // Rows.Find takes the key values in PrimaryKey order, ID then KUBUN; a miss gives
                // null, which the cast passes through.
                return (MainMenuRow)Rows.Find(new object[] { ID, KUBUN });
            }

            protected override DataTable CreateInstance()
            {
                // Returning the typed table makes Clone and Copy produce a MainMenuDataTable
                // instead of a plain DataTable.
                return new MainMenuDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(MainMenuRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Makes NewRow and loaded data create MainMenuRow instances, so the cast in
                // FindByIDKUBUN holds.
                return new MainMenuRow(builder);
            }
        }

        /// <summary>
        /// 帳票メニューの行
        /// </summary>
        public class MainMenuRow : DataRow
        {
            internal MainMenuRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// 帳票名
            /// </summary>
            public string MEI
            {
                // DBNull is not a string, so an unset name reads as an empty string.
                get { return this["MEI"] as string ?? ""; }
                set { this["MEI"] = value; }
            }
        }
    }
}
