/*
 * Prints a form whose main draw class reads a table sorted by VIEWIDX. When the table has more
 * than five rows, the constructor also adds a continuation draw class. That class reads the same
 * table and takes its page count from the static row count set here.
 */
using System;
using System.Linq;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06040 : PrintClass
    {
        /// <summary>
        /// The field is static, so every instance shares it, and the most recent construction sets
        /// its value.
        /// </summary>
        private static int _RowsCount;

        static readonly int _row1 = 5;	   //主集計行数 

        public PrintH06040(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06040(id_, PrintHojin.PRINTDATADLL, dm_));

            // This must run before the continuation object is built, because that object's
            // constructor reads _RowsCount.
            _RowsCount = PrintUtility.RecordCount(dm_.T.Tables[id_ + "1"], String.Empty);   // 行数をカウント
            if (_RowsCount > _row1)
            {
                base.drawClasses.Add(new DrawH06040_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));   // 継続行
            }
        }

        private class DrawH06040 : HojinDrawClass
        {
            public DrawH06040(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // データセット
                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables[id_ + "1"].Select(String.Empty, "VIEWIDX");
            }
        }

        private class DrawH06040_1 : HojinDrawClass
        {
            public DrawH06040_1(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // データセット
                DataRows = new DataRow[1][];
                // The continuation id carries "_1", so only its first six characters plus "1" give
                // the table name.
                DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + "1"].Select(String.Empty, "VIEWIDX");

                // 12 rows give (12 - 1) / 5 = 2 continuation pages, and 6 rows give 1.
                MaxPageNo = (_RowsCount - 1) / _row1;
            }
        }
    }
}
