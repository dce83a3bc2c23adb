using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 消費税申告明細・地方消費税申告明細（その１）：市町村（C200001）の一行ごとに一頁
    /// </summary>
    class PrintC20000 : PrintClass
    {
        public PrintC20000(string id_, DataManager dm_)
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
        /// items_[i] は i 番目の行を印刷するか
        /// </summary>
        public override void SetSelectedItems(bool[] items_)
        {
            drawClasses.Add(new HojinRowDrawClass(ID, PrintHojin.PRINTDATADLL, DataManager,
                Rows().Where((r, i) => i < items_.Length && items_[i]).ToArray()));
        }

        private DataRow[] Rows()
        {
            return DataManager.T.Tables[DB.C200001].Select(string.Empty, "VIEWIDX");
        }
    }
}
