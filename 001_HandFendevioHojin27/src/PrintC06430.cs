/*
 * Registers one draw object for the incoming id with no handlers of its own, so output follows the
 * base draw class alone.
 */
namespace Hand.Fendevio.Hojin27
{
    internal class PrintC06430 : Hand.Fendevio.Lambda.Print.PrintClass
    {
        public PrintC06430(string id_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, dm_)
        {
            this.drawClasses.Add(new DrawC06430(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawC06430 : Hand.Fendevio.Hojin27.HojinDrawClass
        {
            public DrawC06430(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, printdll_, dm_)
            {
            }
        }
    }
}
