/*
 * Adds one HojinDrawClass, built from the same id, data manager and PrintHojin.PRINTDATADLL, to
 * the inherited drawClasses list.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 125号別表四
    /// </summary>
    class PrintH04000 : PrintClass
    {
        public PrintH04000(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
