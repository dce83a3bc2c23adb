/*
 * Builds one-row-per-page reports from a table given by name and a row filter. Rows are always
 * read through Rows(), filtered and sorted by VIEWIDX. Each SetSelectedItems call narrows them to
 * the chosen rows and adds one HojinRowDrawClass, so calling it twice adds two draw classes.
 */
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 明細（都道府県・市町村）の選んだ行を一行ごとに一頁に印刷する帳票
    /// </summary>
    class HojinRowPrintClass : PrintClass
    {
        private readonly string tableName;
        private readonly string filter;

        /// <param name="tableName_">行のテーブル</param>
        /// <param name="filter_">印刷の対象にする行の条件</param>
        public HojinRowPrintClass(string id_, DataManager dm_, string tableName_, string filter_)
            : base(id_, dm_)
        {
            tableName = tableName_;
            filter = filter_;
        }

        /// <summary>
        /// item_ は行の VIEWIDX（-1 は全ての行）
        /// </summary>
        public override void SetSelectedItems(int item_)
        {
            // Any item_ below 1 selects every row, not only -1. Otherwise rows match on VIEWIDX,
            // which must hold a boxed int for the cast to succeed.
            drawClasses.Add(new HojinRowDrawClass(ID, PrintHojin.PRINTDATADLL, DataManager,
                Rows().Where(r => item_ < 1 || (int)r["VIEWIDX"] == item_).ToArray()));
        }

        /// <summary>
        /// items_[i] は i 番目の行を印刷するか
        /// </summary>
        public override void SetSelectedItems(bool[] items_)
        {
            // Indexes follow the VIEWIDX-sorted, filtered order. Rows past the end of items_ are
            // left out: with four rows and {true, false, true}, rows 0 and 2 print.
            drawClasses.Add(new HojinRowDrawClass(ID, PrintHojin.PRINTDATADLL, DataManager,
                Rows().Where((r, i) => i < items_.Length && items_[i]).ToArray()));
        }

        private DataRow[] Rows()
        {
            // An empty filter selects every row of the table.
            return DataManager.T.Tables[tableName].Select(filter, "VIEWIDX");
        }
    }
}
