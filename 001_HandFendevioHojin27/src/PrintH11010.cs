/*
 * Adds one HojinDrawClass, built from the same id, data manager and PrintHojin.PRINTDATADLL, to
 * the inherited drawClasses list.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表十一（一）
    /// </summary>
    class PrintH11010 : PrintClass
    {
        public PrintH11010(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
