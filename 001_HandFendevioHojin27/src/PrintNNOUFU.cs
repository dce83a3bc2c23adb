using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 返信用封筒（NFUKE1）・事業の状況調（NSICHO）：都道府県（NFUKE1 は C060001）・市町村（NSICHO は C200001）の一行ごとに一頁
    /// </summary>
    class PrintNNOUFU : PrintClass
    {
        public PrintNNOUFU(string id_, DataManager dm_)
            : base(id_, dm_)
        {
        }

        /// <summary>
        /// item_ は行の VIEWIDX（-1 は全ての行）
        /// </summary>
        public override void SetSelectedItems(int item_)
        {
            drawClasses.Add(new HojinRowDrawClass(ID, PrintHojin.PRINTDATADLL, DataManager,
                Rows().Where(r => item_ < 1 || (int)r["VIEWIDX"] == item_).ToArray()));
        }

        /// <summary>
        /// items_[i] は i 番目の行を印刷するか（最後の一つは合計の分で、行はありません）
        /// </summary>
        public override void SetSelectedItems(bool[] items_)
        {
            drawClasses.Add(new HojinRowDrawClass(ID, PrintHojin.PRINTDATADLL, DataManager,
                Rows().Where((r, i) => i < items_.Length && items_[i]).ToArray()));
        }

        private DataRow[] Rows()
        {
            return DataManager.T.Tables[ID == "NSICHO" ? DB.C200001 : DB.C060001].Select(string.Empty, "VIEWIDX");
        }
    }
}
