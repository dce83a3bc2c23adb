using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 国税地方税還付金取扱期間：都道府県（C060001）の一行ごとに一頁
    /// </summary>
    class PrintC06570 : PrintClass
    {
        public PrintC06570(string id_, DataManager dm_)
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
            return DataManager.T.Tables[DB.C060001].Select(string.Empty, "VIEWIDX");
        }
    }
}
