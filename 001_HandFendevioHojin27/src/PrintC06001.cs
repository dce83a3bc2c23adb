/*
 * Sets the layout ID to C06003 and adds one draw object, built with the incoming id, that lists
 * every C060001 row in VIEWIDX order, eight rows to a page.
 */
namespace Hand.Fendevio.Hojin27
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;

    internal class PrintC06001 : PrintClass
    {
        private static readonly int _row1 = 8;

        public PrintC06001(string id_, DataManager dm_) : base(id_, dm_)
        {
            base.ID = "C06003";
            this.drawClasses.Add(new DrawC06001(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawC06001 : HojinDrawClass
        {
            public DrawC06001(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                base.DataRows = new System.Data.DataRow[1][];
                base.DataRows[0] = dm_.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");
                int num = PrintUtility.RecordCount(dm_.T.Tables["C060001"], string.Empty);
                // Ceiling division by 8 with a minimum of one page. For example, 17 rows give (17
                // + 7) / 8 = 3 pages, and zero rows still give 1.
                base.MaxPageNo = (num > 0) ? ((num + (PrintC06001._row1 - 1)) / PrintC06001._row1) : 1;
            }
        }
    }
}
