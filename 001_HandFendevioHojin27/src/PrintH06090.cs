/*
 * Prints a form whose main draw class reads a table sorted by VIEWIDX and adds a zero-test handler
 * for nine fields. A continuation draw class is added when dm_ is not null and the table has more
 * than five rows. The static row count links the outer constructor to the continuation's page
 * count, so the count must be set before that class is built.
 */
using System;
using System.Linq;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintH06090 : PrintClass
    {
        /// <summary>
        /// The field is static and shared by every instance, holding the count from the latest
        /// construction that had a non-null dm_.
        /// </summary>
        private static int _RowsCount;

        static readonly int _row1 = 5;	   //主集計行数 

        public PrintH06090(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH06090(id_, PrintHojin.PRINTDATADLL, dm_));

            // 継続行カウント
            if (dm_ != null)
            {
                _RowsCount = PrintUtility.RecordCount(dm_.T.Tables[id_ + "1"], String.Empty);   // 行数をカウント
                if (_RowsCount > _row1)
                {
                    base.drawClasses.Add(new DrawH06090_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));   // 継続行
                }
            }
        }

        private class DrawH06090 : HojinDrawClass
        {
            public DrawH06090(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // データセット
                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables[id_ + "1"].Select(string.Empty, "VIEWIDX");

                // 出力抑制項目に添付別表６（２）、7欄金額０判定用の
                // 参照先の編集フィールドを追加
                onJyokenZero += Zero;
            }

            /// <summary>
            /// Only rows 2 to 4 of element two 4, columns 1 to 3, are answered here; every other
            /// field gives false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "H06090_T_2_4_1":
                    case "H06090_T_2_4_2":
                    case "H06090_T_2_4_3":
                    case "H06090_T_3_4_1":
                    case "H06090_T_3_4_2":
                    case "H06090_T_3_4_3":
                    case "H06090_T_4_4_1":
                    case "H06090_T_4_4_2":
                    case "H06090_T_4_4_3":
                        // For column n the handler adds the C values of element two 2 at column
                        // n+1 and element two 3 at column n+2 in the same row. H06090_T_3_4_2
                        // checks H06090_T_3_2_3 + H06090_T_3_3_4, and two values that cancel to
                        // zero give false.
                        return dm_[string.Format("H06090_T_{0}_2_{1}", fieldname_.要素１, int.Parse(fieldname_.要素３) + 1)].C + dm_[string.Format("H06090_T_{0}_3_{1}", fieldname_.要素１, int.Parse(fieldname_.要素３) + 2)].C != 0;


                    default: return false;
                }
            }

            
        }

        // ２枚目用
        private class DrawH06090_1 : HojinDrawClass
        {
            public DrawH06090_1(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // データセット
                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + "1"].Select(String.Empty, "VIEWIDX");

                // 8 rows give (8 - 1) / 5 = 1 continuation page.
                MaxPageNo = (_RowsCount - 1) / _row1;     
            }
        }
    }
}
