/*
 * Adds one HojinDrawClass, built from the same id, data manager and PrintHojin.PRINTDATADLL, to
 * the inherited drawClasses list.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 保存文書リスト
    /// </summary>
    class PrintC22020 : PrintClass
    {
        public PrintC22020(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
