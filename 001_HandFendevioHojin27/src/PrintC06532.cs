/*
 * Prints this report through one HojinDrawClass built from its ID, the print data library and the
 * given data.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 税額計算書
    /// </summary>
    class PrintC06532 : PrintClass
    {
        public PrintC06532(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
