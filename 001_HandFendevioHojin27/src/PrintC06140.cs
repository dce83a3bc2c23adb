using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 通常科目出力項目情報：所得割の超過税率の都道府県（C060001 の C150 が 1）の一行ごとに一頁
    /// </summary>
    class PrintC06140 : HojinRowPrintClass
    {
        public PrintC06140(string id_, DataManager dm_)
            : base(id_, dm_, DB.C060001, "C150 = 1")
        {
        }
    }
}
