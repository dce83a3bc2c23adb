/*
 * Prints these check reports through one HojinDrawClass built from the report ID, the print data
 * library and the data.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 科目明細チェック・原資料チェック・科目明細末尾５口座明細
    /// </summary>
    class PrintC10000 : PrintClass
    {
        public PrintC10000(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
