/*
 * Adds one HojinDrawClass for this report's ID and the declaration data, so printing follows the
 * common layout for that ID.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 地方税基本情報
    /// </summary>
    class PrintC06540 : PrintClass
    {
        public PrintC06540(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
