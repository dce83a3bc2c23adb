/*
 * Prints the 摘要書 list, twenty rows per page, using only rows of HTEKIY1 whose C7 is nonzero,
 * ordered by C6 then VIEWIDX. GetMaxPage applies the same filter, so the page count matches the
 * loaded rows. At print time the draw class fills the page counters, narrows the reference number
 * and resizes one short text field.
 */
using System;
using System.Data;
using System.Drawing;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Microsoft.VisualBasic;

namespace Hand.Fendevio.Hojin27
{
    //摘要書の印刷クラス
    class PrintHTEKIY : PrintClass
    {
        public PrintHTEKIY(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            //事業所の控を印刷
            ID = DataManager["K01000_T_2_1_20"].I.Equals(1) ? "HTEKIY_1" : "HTEKIY";
            drawClasses.Add(new DrawHTEKIY(ID, PrintHojin.PRINTDATADLL, dm_));
        }

        /// <summary>
        /// Returns 1 for an empty table, and also when any exception occurs, since it is swallowed.
        /// Otherwise it uses ceiling division: 41 rows give (40 / 20) + 1 = 3 pages, and 20 rows
        /// give 1.
        /// </summary>
        public static int GetMaxPage(DataManager dm_)
        {
            int ret = 1;

            try
            {
                int rows = 20;                                          // １頁あたりの行数
                DataRow[] drs = dm_.T.Tables["HTEKIY1"].Select("C7 <> 0.0");	// テーブル内 金額 が「0以外」の条件に合致する行を取得
                if (drs.Length > 0)  ret = ((drs.Length - 1) / rows) + 1;
            }
            catch
            {
            }

            return ret;
        }

        class DrawHTEKIY : HojinDrawClass
        {
            public DrawHTEKIY(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {

                base.DataRows = new DataRow[1][];
                base.DataRows[0] = dm_.T.Tables["HTEKIY1"].Select("C7 <> 0.0", "C6, VIEWIDX");        // テーブル内 金額 が「0以外」の条件に合致する行を取得
                base.MaxPageNo = PrintHTEKIY.GetMaxPage(dm_);

                //条件判定
                onJudgeJyoken += JokenPrint;
                //データ処理
                onProcessData += ProcessDataEx;
                //条件zero処理
                onJyokenZero += Zero;
            }

            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "Print_Total":
                        // Both counters are left-padded to two characters, so page 3 prints as "
                        // 3".
                        outrec_.Text[0] = base.MaxPageNo.ToString().PadLeft(2);
                        break;
                    case "Print_Page":
                        outrec_.Text[0] = base.CurPageNo.ToString().PadLeft(2);
                        break;
                    //数字を半角にする
                    case "X_SEIRIBANGO":
                        // Each full-width space becomes two half-width spaces rather than the
                        // single one narrowing would give. The text is then narrowed and
                        // right-padded to 固定桁数.
                        string tmp = Strings.StrConv(outrec_.Text[0].Replace("　", "  "), VbStrConv.Narrow, 0);
                        outrec_.Text[0] = tmp.PadRight(outrec_.OutFormat.固定桁数);
                        break;
                }
            }

            private void ProcessDataEx(ref OutRecClass outrec_)
            {
                if (outrec_.FieldName.ToString() == "HTEKIY_T_1_1_1" &&
                    outrec_.Jyoken.条件あり)
                {
                    // Measured in Shift_JIS bytes, where full-width characters count two. Eleven
                    // full-width characters (22 bytes) get the 2.6 mm font; twelve (24 bytes) keep
                    // theirs.
                    int ko = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(outrec_.Text[0]);
                    if (ko < 23)  // 23バイト以上のときは変更しない
                    {
                        float fsize = 2.6F;
                        outrec_.Font = new Font(outrec_.Font.Name, fsize, outrec_.Font.Style, GraphicsUnit.Millimeter);
                    }
                }
            }

            //0印字条件
            private bool Zero(FieldNameClass fieldname_, DataManager dm_,int recno_)
            {
                switch (fieldname_.ToString())
                {
                    // Only this field name yields true.
                    case "H04000_T_13_1_1":
                        return true;
                }

                return false;
            }

        }
    }
}
