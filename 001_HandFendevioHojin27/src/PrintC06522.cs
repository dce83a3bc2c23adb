/*
 * Registers one draw object for the incoming id with no handlers of its own, so output follows the
 * base draw class alone.
 */
namespace Hand.Fendevio.Hojin27
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;

    internal class PrintC06522 : PrintClass
    {
        public PrintC06522(string id_, DataManager dm_) : base(id_, dm_)
        {
            this.drawClasses.Add(new DrawC06522(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawC06522 : HojinDrawClass
        {
            public DrawC06522(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
            }
        }
    }
}
