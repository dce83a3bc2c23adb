/*
 * Sets up the common-section print job with one drawing object and defines the shared base drawing
 * class. The base class hooks ProcessData into every output record. By data kind and field name it
 * does the following: it shrinks a long name to fit, and it hides or re-centres the tax-accountant
 * lines depending on per-form flags and whether an office name exists. It also formats the phone
 * number in full width, pads and widens a katakana name from table C060001, maps a return-type
 * code to its heading, and fills in page numbers. Subclasses can set IsHonshaInherit to change the
 * flag tests. They can also call H16SyuruiStringAdjust to split a type name over two lines.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    internal class PrintCKYOTU : PrintClass
    {

        public PrintCKYOTU(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // The id is passed through unchanged, unlike PrintCJIGYO, which appends a variant
            // suffix.
            drawClasses.Add(new DrawCKYOTU(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        /// <summary>
        /// Adds no behaviour of its own; all field handling comes from HojinDrawClass.
        /// </summary>
        private class DrawCKYOTU : HojinDrawClass
        {
            public DrawCKYOTU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
            }
        }
    }

    internal class HojinDrawClass : DrawClass
    {
        /// <summary>
        /// Defaults to false, so the "flag is 2 and not inherited" tests below pass unless a
        /// subclass sets it.
        /// </summary>
        private bool isHonshaInherit;

        public HojinDrawClass(string id_, string printdll_, DataManager dm_)
            : base(id_, printdll_, dm_)
        {
            // Registered in the constructor so that every record drawn by this instance, or by a
            // subclass, passes through ProcessData.
            onProcessData += new ProcessData(ProcessData);
        }

        private void ProcessData(ref OutRecClass outrec_)
        {
            // Starts true, so a 個別判定要素 value missing from the switch lists below counts as
            // printable.
            bool isPrintTekiyo = true;
            int strLen;
            float newSize;

            switch (outrec_.FieldName._データ種類)
            {
                case DataKind.CHECK:
                    switch (outrec_.FieldName.ToString())
                    {
                        case "X_NOZEISHANM":

                            if (outrec_.Jyoken.条件あり)
                            {
                                //文字列分の印字幅をチェック
                                strLen = Encoding.GetEncoding("Shift_JIS").GetByteCount(outrec_.Text[0]);

                                if (strLen > 24)
                                {
                                    // Scales the font down in proportion to fit 24 byte widths.
                                    // For example, size 4 with 30 bytes gives 4 * 24 / 30 = 3.2.
                                    // The replacement font is always in millimetres.
                                    newSize = (outrec_.Font.Size * 24) / strLen;
                                    outrec_.Font = new System.Drawing.Font(outrec_.Font.Name, newSize, outrec_.Font.Style, System.Drawing.GraphicsUnit.Millimeter);
                                }
                            }
                            return;

                        case "X_ZEIRISHIKATAGAKI":
                            // Each form id reads its own flag. For C06000 and C20000, the line is
                            // printable when the flag is 0, or when it is 2 and IsHonshaInherit is
                            // false. For example, flag 2 with IsHonshaInherit false gives true,
                            // and flag 1 gives false.
                            switch (outrec_.Jyoken.個別判定要素)
                            {
                                case "H01010":
                                case "H01011":
                                    isPrintTekiyo = DataManager["H01010_T_6_1_5"].I == 0;
                                    break;

                                case "H01020":
                                case "H01021":
                                    isPrintTekiyo = DataManager["H01020_T_5_1_5"].I == 0;
                                    break;

                                case "HUKKO1":
                                    isPrintTekiyo = DataManager["HUKKO1_T_5_1_5"].I == 0;
                                    break;

                                case "C06000":
                                case "C06000_1":
                                    isPrintTekiyo = DataManager["C06000_T_1_1_7"].I == 0 ||
                                        (DataManager["C06000_T_1_1_7"].I == 2 && !IsHonshaInherit);
                                    break;

                                case "C20000":
                                    isPrintTekiyo = DataManager["C20000_T_1_1_7"].I == 0 ||
                                        (DataManager["C20000_T_1_1_7"].I == 2 && !IsHonshaInherit);
                                    break;

                            }

                            // The field is left as is when an office name exists and isPrintTekiyo
                            // holds. Otherwise it is centred: vertical text on Alignment,
                            // horizontal text on LineAlignment. The five-box placeholder text
                            // returns unchanged.
                            if (!(string.IsNullOrEmpty(DataManager["X_ZEIRISHIJIMUSYONM"].S) || !isPrintTekiyo))
                                break;

                            // 適用・摘要
                            if (outrec_.IsVert)
                                outrec_.Position.Alignment = System.Drawing.StringAlignment.Center;
                            else if(outrec_.Text[0]=="□□□□□")
                                return;
                            else
                                outrec_.Position.LineAlignment = System.Drawing.StringAlignment.Center;
                            break;

                        // For the name field, up to three adjustments can stack. The first centres
                        // the field when there is no office name or the line is not printable, and
                        // also sets a 3.5 mm font for unlisted forms. The second shifts the field
                        // when the title field is empty. The third sets a 3.5 mm font for the
                        // listed forms in that empty-title case.
                        case "X_ZEIRISHINM":
                            switch (outrec_.Jyoken.個別判定要素)
                            {
                                case "H01010":
                                case "H01011":
                                    isPrintTekiyo = DataManager["H01010_T_6_1_5"].I == 0;
                                    break;

                                case "H01020":
                                case "H01021":
                                    isPrintTekiyo = DataManager["H01020_T_5_1_5"].I == 0;
                                    break;

                                case "HUKKO1":
                                    isPrintTekiyo = DataManager["HUKKO1_T_5_1_5"].I == 0;
                                    break;

                                case "C06000":
                                case "C06000_1":
                                    isPrintTekiyo = DataManager["C06000_T_1_1_7"].I == 0 ||
                                        (DataManager["C06000_T_1_1_7"].I == 2 && !IsHonshaInherit);
                                    break;

                                case "C20000":
                                    isPrintTekiyo = DataManager["C20000_T_1_1_7"].I == 0 ||
                                        (DataManager["C20000_T_1_1_7"].I == 2 && !IsHonshaInherit);
                                    break;

                            }

                            // 摘要2
                            if (string.IsNullOrEmpty(DataManager["X_ZEIRISHIJIMUSYONM"].S) || !isPrintTekiyo)
                            {
                                // This block repeats the centring used for the title field. The
                                // horizontal placeholder here is eight boxes rather than five, and
                                // it stops all further adjustment.
                                if (outrec_.IsVert)
                                    outrec_.Position.Alignment = System.Drawing.StringAlignment.Center;
                                else if (outrec_.Text[0]=="□□□□□□□□")
                                    return;
                                else
                                    outrec_.Position.LineAlignment = System.Drawing.StringAlignment.Center;

                                // 特定入力用
                                switch (outrec_.Jyoken.個別判定要素)
                                {
                                    case "H01010":
                                    case "H01011":
                                    case "H01020":
                                    case "H01021":
                                    case "HUKKO1":
                                    case "C06000_1":
                                        break;

                                    default:
                                        // Forms not in the list above get a 3.5 mm regular font
                                        // here. The listed forms keep their font until the
                                        // empty-title branch below.
                                        outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 3.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter);
                                        break;
                                }
                            }

                            // 氏名
                            if (string.IsNullOrEmpty(DataManager["X_ZEIRISHIKATAGAKI"].S))
                            {
                                if (outrec_.IsVert)
                                    outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X, outrec_.Range.Y - 9f, outrec_.Range.Width, outrec_.Range.Height);
                                else if (outrec_.Text[0] == "□□□□□□□□")
                                    return;
                                else
                                    outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X - 9f, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);

                                // 特定入力用
                                switch (outrec_.Jyoken.個別判定要素)
                                {
                                    case "H01010":
                                    case "H01011":
                                    case "H01020":
                                    case "H01021":
                                    case "HUKKO1":
                                    case "C06000_1":

                                        // This list matches the one above, so a listed form gets
                                        // the smaller font only when the title is empty.
                                        outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 3.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter);
                                        break;
                                }
                            }
                            break;

                        case "X_ZEIRISHITYOKUSETUZYUNIN":
                            switch (outrec_.Jyoken.個別判定要素)
                            {
                                case "H01010":
                                case "H01011":
                                    isPrintTekiyo = DataManager["H01010_T_6_1_5"].I == 0;
                                    break;

                                case "H01020":
                                case "H01021":
                                    isPrintTekiyo = DataManager["H01020_T_5_1_5"].I == 0;
                                    break;

                                case "HUKKO1":
                                    isPrintTekiyo = DataManager["HUKKO1_T_5_1_5"].I == 0;
                                    break;

                                case "C06000":
                                case "C06000_1":
                                    isPrintTekiyo = DataManager["C06000_T_1_1_7"].I == 0 ||
                                        (DataManager["C06000_T_1_1_7"].I == 2 && !IsHonshaInherit);
                                    break;

                                case "C20000":
                                    isPrintTekiyo = DataManager["C20000_T_1_1_7"].I == 0 ||
                                        (DataManager["C20000_T_1_1_7"].I == 2 && !IsHonshaInherit);
                                    break;

                            }

                            // Same centring rule as the title field, using this field's own
                            // placeholder check.
                            if (!(string.IsNullOrEmpty(DataManager["X_ZEIRISHIJIMUSYONM"].S) || !isPrintTekiyo))
                                break;

                            // 摘要2
                            if (outrec_.IsVert)
                                outrec_.Position.Alignment = System.Drawing.StringAlignment.Center;
                            else if (outrec_.Text[0] == "□□□□□")
                                return;
                            else
                                outrec_.Position.LineAlignment = System.Drawing.StringAlignment.Center;
                            break;

                        case "X_ZEIRISHITELtel1":
                            // 摘要3 [税理士情報]TEL不備対応
                            if (string.IsNullOrEmpty(
                                DataManager["X_ZEIRISHITELtel1"].S
                                + DataManager["X_ZEIRISHITELtel2"].S
                                + DataManager["X_ZEIRISHITELtel3"].S)
                                )
                            {
                                outrec_.IsPrint = false;
                            }
                            else
                            {
                                // For example, parts "03", "1234" and "5678" become "03" padded to
                                // 6 characters, a full-width space, "1234" padded to 4 with 局, and
                                // "5678" padded to 4 with 番. StrConv Wide then turns the digits
                                // and padding spaces into full-width characters.
                                outrec_.Text[0] = Microsoft.VisualBasic.Strings.StrConv(string.Format("{0,-6}　{1,-4}局　{2,-4}番",
                                    DataManager["X_ZEIRISHITELtel1"].S,
                                    DataManager["X_ZEIRISHITELtel2"].S,
                                    DataManager["X_ZEIRISHITELtel3"].S),
                                    Microsoft.VisualBasic.VbStrConv.Wide, 0);
                            }
                            break;
                    }
                    break;

                case DataKind.PRINTDATA:

                    // 摘要3 税理士情報 かたかな対応
                    switch (outrec_.FieldName.タグ名)
                    {
                        case "C06000":
                            // 税理士代表者カタカナ名
                            if (outrec_.Jyoken.実体なし)
                            {
                                // Only the first row in VIEWIDX order is read. The record's own
                                // column name picks the value.
                                DataRow[] dr = DataManager.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");
                                String Str = dr[0][outrec_.FieldName.Column].ToString();
                                //全角空白を半角空白2文字に変換し、全角に変換後印字。
                                outrec_.Text[0] = Microsoft.VisualBasic.Strings.StrConv(
                                    Str.Replace("　", "  ").PadRight(outrec_.OutFormat.固定桁数), Microsoft.VisualBasic.VbStrConv.Wide, 0);
                                // Forced to print, since the text was built here rather than taken
                                // from the record.
                                outrec_.IsPrint = true;
                            }
                            break;
                        }
                    break;

                case DataKind.DATADISP:

                    switch (outrec_.FieldName.ToString())
                    {
                        case "K01000_T_1_1_2":
                            // The two-box placeholder is left untouched.
                            if (outrec_.Text[0] == "□□")
                                return;

                            // Code 1 maps to 中間, except that the "地方" variant shows it only when
                            // K01000_T_2_1_13 is 1 and is blank otherwise. Code 2 maps to 修正 and 3
                            // to 予定. Any other code, including 0, maps to 確定.
                            switch (DataManager["K01000_T_1_1_2"].I)
                            {
                                case 1:

                                    // 通知後法人の場合は見出しが異なる
                                    if (outrec_.Jyoken.個別判定要素 == "地方")
                                        outrec_.Text[0] = DataManager["K01000_T_2_1_13"].I == 1 ? "中間" : "";
                                    else
                                        outrec_.Text[0] = "中間";

                                    break;
                                case 2:
                                    outrec_.Text[0] = "修正";
                                    break;
                                case 3:
                                    outrec_.Text[0] = "予定";
                                    break;
                                default:
                                    outrec_.Text[0] = "確定";
                                    break;
                            }
                            break;
                    }
                    break;

                case DataKind.PRINTINFO:

                    switch (outrec_.FieldName.タグ名)
                    {
                        case "PRINT":

                            switch(outrec_.FieldName.要素１)
                            {
                                case "PageNo":
                                    // Page numbers come from the base class paging state, which
                                    // subclasses such as the business list set through MaxPageNo.
                                    outrec_.Text[0] = CurPageNo.ToString();
                                    break;
                                case "MaxPageNo":
                                    outrec_.Text[0] = MaxPageNo.ToString();
                                    break;
                                }
                            break;
                        }
                    break;
                }
            }

        protected bool IsHonshaInherit
        {
            get { return isHonshaInherit; }
            set { isHonshaInherit = value; }
        }

        /// <summary>
        /// Splits syuruiStr_ into a first line of at most 12 half-width units and a second line
        /// holding the rest. A full-width character counts as 2. Because strCnt only grows, once a
        /// character passes 12, every later character also goes to line two. For example, seven
        /// full-width characters reach 14 at the seventh, so six go on line one and one on line
        /// two.
        /// </summary>
        protected void H16SyuruiStringAdjust(ref OutRecClass outrec_, string syuruiStr_)
        {
            int strCnt = 0;
            string str1l = "";
            string str2l = "";

            for (int index = 0; index < syuruiStr_.Length; index++)
            {
                if (Row.IsHalfWidth(syuruiStr_[index].ToString()) == true)
                    strCnt += 1;
                else
                    strCnt += 2;

                if (strCnt > 12)
                    str2l += syuruiStr_[index];
                else
                    str1l += syuruiStr_[index];
            }

            // Variant "1" prints only when the string fits on one line, and variant "2" prints two
            // lines only when it overflows. Any other 個別判定要素 value leaves IsPrint and Text as they
            // were.
            if (str2l != "")
            {
                if (outrec_.Jyoken.個別判定要素 == "1")
                    outrec_.IsPrint = false;
                else if (outrec_.Jyoken.個別判定要素 == "2")
                {
                    outrec_.IsPrint = true;
                    // Replaces the text array with two elements so the drawing step outputs both
                    // lines.
                    outrec_.Text = new string[2];
                    outrec_.Text[0] = str1l;
                    outrec_.Text[1] = str2l;
                    return;
                }
            }
            else
            {
                if (outrec_.Jyoken.個別判定要素 == "1")
                {
                    outrec_.IsPrint = true;
                    // Writes into the existing text array, which keeps its current length.
                    outrec_.Text[0] = str1l;
                    return;
                }
                else if (outrec_.Jyoken.個別判定要素 == "2")
                    outrec_.IsPrint = false;
            }
        }
    }
}
