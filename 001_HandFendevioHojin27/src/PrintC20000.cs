/*
 * Passes the id, data manager, row table DB.C200001 and an empty string to HojinRowPrintClass, and
 * adds nothing else.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 消費税申告明細・地方消費税申告明細（その１）：市町村（C200001）の一行ごとに一頁
    /// </summary>
    class PrintC20000 : HojinRowPrintClass
    {
        public PrintC20000(string id_, DataManager dm_)
            : base(id_, dm_, DB.C200001, string.Empty)
        {
        }
    }
}
