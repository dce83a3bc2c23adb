/*
 * Builds a HojinDrawClass from the same id, data manager and PrintHojin.PRINTDATADLL and adds it
 * to the inherited drawClasses list.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表十一（一）の二
    /// </summary>
    class PrintH11012 : PrintClass
    {
        public PrintH11012(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
