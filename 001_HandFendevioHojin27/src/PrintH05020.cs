/*
 * Adds one HojinDrawClass, made from the same id, data manager and PrintHojin.PRINTDATADLL, to the
 * inherited drawClasses.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表五（二）
    /// </summary>
    class PrintH05020 : PrintClass
    {
        public PrintH05020(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
