/*
 * Wires the LKURIC print class to one HojinDrawClass-based drawer built from the shared print data
 * source, with no paging or field callbacks of its own.
 */
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27 {
    class PrintLKURIC : PrintClass {
        public PrintLKURIC(string id_, DataManager dm_)
            : base(id_, dm_) {
            drawClasses.Add(new DrawLKURIC(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        class DrawLKURIC : HojinDrawClass {
            public DrawLKURIC(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_) {
        }
    }
}
}
