/*
 * Registers one draw class for its form and adds no handlers of its own, so every field follows
 * the inherited HojinDrawClass behaviour.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06022 : PrintClass
    {
        public PrintH06022(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06022(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH06022 : HojinDrawClass
        {
            public DrawH06022(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
            }
        }
    }
}
