/*
 * Prints this report through a single HojinDrawClass built from its ID, the print data library and
 * the declaration data.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 年間印刷一覧
    /// </summary>
    class PrintC06100 : PrintClass
    {
        public PrintC06100(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
