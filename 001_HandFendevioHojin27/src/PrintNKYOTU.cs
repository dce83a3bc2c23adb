/*
 * Wires the NKYOTU print class to one drawer derived directly from DrawClass rather than
 * HojinDrawClass, with no paging or field callbacks of its own.
 */
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27 {
    class PrintNKYOTU : PrintClass {
        public PrintNKYOTU(string id_, DataManager dm_)
            : base(id_, dm_) {
            drawClasses.Add(new DrawNKYOTU(id_, PrintHojin.PRINTDATADLL, dm_));
        }
        class DrawNKYOTU : DrawClass {
            public DrawNKYOTU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_) {}
        }
    }
}
