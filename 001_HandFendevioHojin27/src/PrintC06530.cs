/*
 * Prints this report through one HojinDrawClass that combines the report ID, the print data
 * library and the declaration data.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 税額計算書（Ｃ－５）
    /// </summary>
    class PrintC06530 : PrintClass
    {
        public PrintC06530(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new HojinDrawClass(id_, PrintHojin.PRINTDATADLL, dm_));
        }
    }
}
