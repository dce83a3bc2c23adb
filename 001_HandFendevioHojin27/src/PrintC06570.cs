/*
 * Prints one page per row of table C060001. The empty filter means every row qualifies, before
 * selection narrows them.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 国税地方税還付金取扱期間：都道府県（C060001）の一行ごとに一頁
    /// </summary>
    class PrintC06570 : HojinRowPrintClass
    {
        public PrintC06570(string id_, DataManager dm_)
            : base(id_, dm_, DB.C060001, string.Empty)
        {
        }
    }
}
