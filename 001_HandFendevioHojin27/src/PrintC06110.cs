/*
 * Prints this report by adding one HojinDrawClass for the given ID and declaration data to its
 * draw classes.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 月次試算表一覧
    /// </summary>
    class PrintC06110 : PrintClass
    {
        public PrintC06110(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
