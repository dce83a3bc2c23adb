/*
 * Adds one HojinDrawClass, built from the same id, data manager and PrintHojin.PRINTDATADLL, to
 * the inherited drawClasses list.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 125号別表六（一）
    /// </summary>
    class PrintH06010 : PrintClass
    {
        public PrintH06010(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
