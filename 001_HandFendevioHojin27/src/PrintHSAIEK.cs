/*
 * Prints a list of four rows per page from the table named by the first six characters of the ID
 * plus '1'. It also overwrites the text of one fixed label field before output.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintHSAIEK : PrintClass
    {
        public PrintHSAIEK(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawHSAIEK(id_, PrintHojin.PRINTDATADLL, dm_));

        }

        private static readonly int _row1 = 4;

        class DrawHSAIEK : HojinDrawClass
        {
            public DrawHSAIEK(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                int sts = PrintUtility.RecordCount(dm_.T.Tables[id_.Substring(0, 6) + '1'], string.Empty);
                if (dm_ != null && sts > 0)
                {
                    // Ceiling division: 5 rows give (5 + 3) / 4 = 2 pages. With no rows, MaxPageNo
                    // keeps whatever the base class set.
                    MaxPageNo = (sts + (_row1 - 1)) / _row1;
                }
                base.DataRows = new DataRow[1][];
                base.DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + '1'].Select(string.Empty, "VIEWIDX");


                //データ処理
                onProcessData += UnicodeChar;

            }

            private void UnicodeChar(ref OutRecClass outrec_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "UNICOD_T_1_1_18":
                        // Replaces the field's text with these two fixed strings, whatever the
                        // data held.
                        outrec_.Text = new string[] { "同上のうち保険金等", "により補塡された金額" };
                        break;
                }
            }
        }
    }
}
