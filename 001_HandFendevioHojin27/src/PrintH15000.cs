/*
 * Adds one HojinDrawClass, made from the same id, data manager and PrintHojin.PRINTDATADLL, to the
 * inherited drawClasses.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表十五
    /// </summary>
    class PrintH15000 : PrintClass
    {
        public PrintH15000(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
