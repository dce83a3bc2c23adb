/*
 * Prints this report through one HojinDrawClass built from its ID, the print data library and the
 * declaration data.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 決済状況の集計
    /// </summary>
    class PrintC06900 : PrintClass
    {
        public PrintC06900(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
