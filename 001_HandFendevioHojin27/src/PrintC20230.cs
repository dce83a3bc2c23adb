/*
 * Builds a HojinDrawClass from the same id, data manager and PrintHojin.PRINTDATADLL and adds it
 * to the inherited drawClasses list.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 税抜き取消仕訳チェックリスト
    /// </summary>
    class PrintC20230 : PrintClass
    {
        public PrintC20230(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
