/*
 * Adds a single HojinDrawClass for this report's ID, so printing uses the common layout with the
 * declaration data.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 源泉所得税データ集計
    /// </summary>
    class PrintC09200 : PrintClass
    {
        public PrintC09200(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
