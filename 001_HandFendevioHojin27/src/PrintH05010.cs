/*
 * Builds a HojinDrawClass from the same id, data manager and PrintHojin.PRINTDATADLL and adds it
 * to the inherited drawClasses list.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 125号別表五（一）
    /// </summary>
    class PrintH05010 : PrintClass
    {
        public PrintH05010(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
