/*
 * Prints the C200001 record table at twelve rows per page through one nested drawer. The drawer's
 * constructor loads the rows sorted by VIEWIDX and derives the page count. It then registers two
 * callbacks with the base drawer: a zero-condition check for two fields, and a rule that holds
 * total rows back until the last page.
 */
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin27 {
    class PrintLSICHO : PrintClass {
        public PrintLSICHO(string id_, DataManager dm_)
            : base(id_, dm_) {
            drawClasses.Add(new DrawLSICHO(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        class DrawLSICHO : HojinDrawClass {
            static readonly int _row = 12;

            public DrawLSICHO(string id_, string printdll_, DataManager dm_) 
                : base(id_, printdll_, dm_) {
                    string recordname = "C200001";
                    DataRows = new DataRow[1][];
                    DataRows[0] = dm_.T.Tables[recordname].Select("", "VIEWIDX");

                    // Ceiling division, so a partial page still counts: 25 records gives (25 + 11)
                    // / 12 = 3 pages. An empty table gives 0, which is raised to 1 below so the
                    // count never drops under one page.
                    MaxPageNo =
                        (PrintUtility.RecordCount(dm_.T.Tables[recordname], "") + _row - 1) / _row;
                    if (MaxPageNo < 1) {
                        MaxPageNo = 1;
                    }
                    onJyokenZero += new JyokenZero(Zero);
                    onJudgeJyoken += new judgeJyoken(JokenPrint);
            }

            /// <summary>
            /// Returns false for the two LSICHO_T_2 fields only when K01000_T_1_1_2 holds 3; every
            /// other field, and those two at any other value, get true.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_) {
                switch (fieldname_.ToString()) {
                    case "LSICHO_T_2_1_1":
                    case "LSICHO_T_2_2_1":
                        return !dm_["K01000_T_1_1_2"].I.Equals(3);
                    default:
                        return true;
                }
            }

            /// <summary>
            /// Uses the base page counters, so a row whose judgement element is 合計 prints only when
            /// the current page equals the last page computed in the constructor.
            /// </summary>
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {
                if (outrec_.Jyoken.個別判定要素.Equals("合計")) {
                    outrec_.IsPrint = (base.CurPageNo == base.MaxPageNo);
                }
            }
        }
    }
}
