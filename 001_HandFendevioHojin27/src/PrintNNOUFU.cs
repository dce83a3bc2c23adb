/*
 * Chooses the row table from the id before calling HojinRowPrintClass: "NSICHO" gets DB.C200001,
 * and every other id, NFUKE1 included, gets DB.C060001.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 返信用封筒（NFUKE1）・事業の状況調（NSICHO）：都道府県（NFUKE1 は C060001）・市町村（NSICHO は C200001）の一行ごとに一頁（白紙印刷の範囲の最後の一つは合計の分で、行はありません）
    /// </summary>
    class PrintNNOUFU : HojinRowPrintClass
    {
        public PrintNNOUFU(string id_, DataManager dm_)
            : base(id_, dm_, id_ == "NSICHO" ? DB.C200001 : DB.C060001, string.Empty)
        {
        }
    }
}
