/*
 * Adds a single HojinDrawClass for this report's ID, with no per-item selection, so the whole form
 * prints as laid out.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 確付計算書（Ｃ－４ー５）
    /// </summary>
    class PrintC06524 : PrintClass
    {
        public PrintC06524(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
