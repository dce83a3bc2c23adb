/*
 * Prints a form whose main draw class reads a table sorted by VIEWIDX. When dm_ is not null and
 * the table has more than five rows, a continuation draw class is added as well. That class reads
 * the same table and uses the static row count to set its page count.
 */
using System;
using System.Linq;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06042 : PrintClass
    {
        /// <summary>
        /// The field is static and shared by all instances, so it keeps the count from the last
        /// construction that had a non-null dm_.
        /// </summary>
        private static int _RowsCount;

        static readonly int _row1 = 5;	   //主集計行数 

        public PrintH06042(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06042(id_, PrintHojin.PRINTDATADLL, dm_));

            // 継続行カウント
            if (dm_ != null)
            {
                _RowsCount = PrintUtility.RecordCount(dm_.T.Tables[id_ + "1"], String.Empty);   // 行数をカウント
                if (_RowsCount > _row1)
                {
                    base.drawClasses.Add(new DrawH06042_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));   // 継続行
                }
            }
        }


        private class DrawH06042 : HojinDrawClass
        {
            public DrawH06042(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // データセット
                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables[id_ + "1"].Select(String.Empty, "VIEWIDX");
            }
        }

        private class DrawH06042_1 : HojinDrawClass
        {
            public DrawH06042_1(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // データセット
                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + "1"].Select(String.Empty, "VIEWIDX");

                // 11 rows give (11 - 1) / 5 = 2 continuation pages, and 6 rows give 1.
                MaxPageNo = (_RowsCount - 1) / _row1;
            }
        }
    }
}
