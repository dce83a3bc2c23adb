/*
 * For every table that GetDefinedTables returns, in that order, passes the table name and its
 * design row count to CreateInitDBRows.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 申告データの表（明細テーブル）の転記の管理
    /// </summary>
    public static class TenkiManager
    {
        /// <summary>
        /// 新しいデータに、定義された明細テーブルを設計行数で用意します（既にある行はそのままです）。
        /// </summary>
        public static void SetDefaultTable(DataManager D_)
        {
            foreach (string table in D_.GetDefinedTables())
            {
                D_.CreateInitDBRows(table, D_.GetDesignRowCount(table));
            }
        }
    }
}
