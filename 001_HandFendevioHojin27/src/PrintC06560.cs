/*
 * Adds one HojinDrawClass for this report; there is no selection override, so the full form prints
 * from the declaration data.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 軽減税率基本情報
    /// </summary>
    class PrintC06560 : PrintClass
    {
        public PrintC06560(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
