/*
 * Lays out selected detail rows one per page: the single row group given at construction sets the
 * page count, and the current page number picks the row to draw.
 */
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 明細の選んだ行を一行ごとに一頁に印刷するレイアウト（都道府県・市町村ごとの帳票）
    /// </summary>
    internal class HojinRowDrawClass : HojinDrawClass
    {
        public HojinRowDrawClass(string id_, string printdll_, DataManager dm_, DataRow[] rows_)
            : base(id_, printdll_, dm_)
        {
            // All rows form one group, so row indexes from onDataRowNo refer to rows_. An empty
            // array gives zero pages.
            DataRows = new DataRow[][] { rows_ };
            MaxPageNo = rows_.Length;
            // The base class asks for the row index through this event. Returning CurPageNo makes
            // page n draw row n.
            onDataRowNo += new DataRowNo(GetDataRowNo);
        }

        private int GetDataRowNo()
        {
            return CurPageNo;
        }
    }
}
