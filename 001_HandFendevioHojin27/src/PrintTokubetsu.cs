/*
 * Prints several special-deduction detail tables through one shared drawer keyed by id. The
 * constructor picks rows per page from the id, derives the page count from the id's record table,
 * and loads the rows sorted by VIEWIDX. It then registers two callbacks with the base drawer. The
 * zero check answers false for every field. The print judgement appends article, table or item
 * numbers from row columns to specific detail fields and limits other total fields to the first
 * page.
 */
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    class PrintTokubetsu : PrintClass
    {
        public PrintTokubetsu(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawTokubetsu(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        class DrawTokubetsu : HojinDrawClass
        {
            public DrawTokubetsu(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                // HT0034 gets 2 rows per page, HT0035 gets 5 and every other id gets 3; the value
                // only feeds the page-count division below.
                int _row;
                switch (id_)
                {
                    case "HT0034":// 所得税額控除額の計算に関する明細書（関係法人間取引情報等）（様式第52）
                        _row = 2;
                        break;
                    case "HT0035":// 包括的な租税回避行為防止規定の適用を受ける法人の計算書（別表十七（二の九）付表七）
                        _row = 5;
                        break;
                    default:
                        _row = 3;
                        break;
                }

                // Counts records in the table named by the full id plus "1". With 7 records and
                // the default 3 rows, (7 + 2) / 3 = 3 pages. When the count is 0, the page count
                // the base set is left unchanged.
                int MaxOption = PrintUtility.RecordCount(dm_.T.Tables[id_ + "1"], string.Empty);
                if (dm_ != null && MaxOption > 0)
                {
                    MaxPageNo = (MaxOption + _row - 1) / _row;
                }

                DataRows = new DataRow[1][];
                // The row table name uses only the first six characters of the id, so the id must
                // be at least six characters long or Substring throws; for HT0034 the table is
                // HT00341. This single row set is what JokenPrint indexes.
                DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + '1'].Select(string.Empty, "VIEWIDX");

                onJyokenZero += new JyokenZero(Zero);
                onJudgeJyoken += new judgeJyoken(JokenPrint);
            }

            /// <summary>
            /// Answers false for every field, since the switch has only a default branch.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Appends numbers only when the field already has text, so blank entries stay blank.
            /// The values come from columns of the row at recno_ in the selected row set.
            /// </summary>
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Treats the field's first element as a one-based index into DataRows and converts
                // it to zero-based; non-numeric text falls back to the first row set.
                int n = 0;
                if (int.TryParse(outrec_.FieldName.要素１, out n))
                {
                    --n;
                }
                else
                {
                    n = 0;
                }

                string hyouNo;
                string gouNo;
                switch (outrec_.FieldName.ToString())
                {
                    case "HT0037_D_1_C1":
                        // 固定資産交換の特例
                        if (outrec_.Text[0].Length > 0)
                        {
                            // The {0,1} alignment pads each value to at least one character, so an
                            // empty cell still leaves a space inside the brackets. With C2 = 3 and
                            // C3 = 2, this appends (3)号(2).
                            outrec_.Text[0] += string.Format("({0,1})号({1,1})"
                                , DataRows[n][recno_]["C2"], DataRows[n][recno_]["C3"]);
                        }
                        break;
                    case "HT0026_D_1_C1":
                    case "HT0032_D_1_C1": // 合併差益からの特別控除額
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("({0,1})号", DataRows[n][recno_]["C2"]);
                        }
                        break;
                    case "HT0006_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            if (DataRows[n][recno_]["C2"].ToString() != string.Empty)
                            {
                                outrec_.Text[0] += string.Format("表({0})号", DataRows[n][recno_]["C2"]);
                            }
                            else
                            {
                                outrec_.Text[0] += string.Format("表({0})号", "　");
                            }
                        }
                        break;
                    case "HT0018_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            if (outrec_.Text[0].Equals("45条第1項") || outrec_.Text[0].Equals("旧45条第1項"))
                            {
                                hyouNo = DataRows[n][recno_]["C2"].ToString() != string.Empty ? DataRows[n][recno_]["C2"].ToString() : "　";
                                gouNo = DataRows[n][recno_]["C3"].ToString() != string.Empty ? DataRows[n][recno_]["C3"].ToString() : "　";
                                outrec_.Text[0] += string.Format("表({0,1})号({1,1})", hyouNo, gouNo);
                            }
                            else
                            {
                                outrec_.Text[0] = string.Empty;
                            }
                        }
                        break;
                    case "HT0019_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            switch (outrec_.Text[0])
                            {
                                // These two texts print unchanged; every other non-empty text gets
                                // the item number from C29 appended.
                                case "45条の2第1項":
                                case "68条の29第1項":
                                    break;
                                default:
                                    outrec_.Text[0] += string.Format("第({0,1})号", DataRows[n][recno_]["C29"]);
                                    break;
                            }
                        }
                        break;
                    case "HT0033_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            // Appends item numbers for both paragraphs, taken from C44 and C45 of
                            // the same row.
                            outrec_.Text[0] += string.Format("1項({0,1})号･2項({1,1})号"
                                , DataRows[n][recno_]["C44"], DataRows[n][recno_]["C45"]);
                        }
                        break;
                    case "HT0035_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("表({0,1})号"
                                , DataRows[n][recno_]["C34"]);
                        }
                        break;
                    case "HT0045_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("表({0,1})号"
                                , DataRows[n][recno_]["C2"]);
                        }
                        break;
                    case "HT0046_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("({0,1})号({1,1})"
                                , DataRows[n][recno_]["C2"], DataRows[n][recno_]["C3"]);
                        }
                        break;
                    case "HT0044_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("第({0,1})項", DataRows[n][recno_]["C23"]);
                        }
                        break;
                    case "HT0048_D_1_C1":
                        if (outrec_.Text[0].Length > 0)
                        {
                            outrec_.Text[0] += string.Format("第({0,1})項", DataRows[n][recno_]["C2"]);
                        }
                        break;
                    default:
                        // Fields not listed above keep their text; those whose data kind is 合計
                        // print only on page 1.
                        if (outrec_.FieldName._データ種類 == DataKind.合計)
                        {
                            outrec_.IsPrint = CurPageNo.Equals(1);
                        }
                        break;
                }
            }
        }
    }
}
