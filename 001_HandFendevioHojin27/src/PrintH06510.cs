/*
 * Registers one draw class for its form and adds no handlers of its own, so all drawing follows
 * the inherited HojinDrawClass logic.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06510 : PrintClass
    {
        public PrintH06510(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06510(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06510 : HojinDrawClass
        {
            public DrawH06510(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
            }
        }
    }
}
