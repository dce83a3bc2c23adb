/*
 * Adds a plain DrawClass, not a HojinDrawClass, built from the same id, data manager and
 * PrintHojin.PRINTDATADLL, to drawClasses.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 代表者氏名のみ
    /// </summary>
    class PrintKZDAIN : PrintClass
    {
        public PrintKZDAIN(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
