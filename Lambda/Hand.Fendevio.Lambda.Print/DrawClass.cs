/*
 * Builds and draws the pages of one print layout. Build lazily creates the layout as pages of Item
 * cells on a fixed millimetre grid. The result is cached in pages and rebuilt when DataRows,
 * MaxPageNo or the continuation link changes. DrawPage evaluates each Item into an OutRecClass
 * through OnDataManager and the zero, judge and process handlers, then draws the result scaled to
 * the device. A continuation layout asks its main layout how many detail rows it placed and starts
 * after them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 一つのレイアウト（帳票の一枚、1～n頁）を印刷します。
    /// </summary>
    /// <remarks>
    /// レイアウトファイル（HojinPrn27.dll）は無いので、レイアウトはデータ定義から作ります（A4縦、単位 mm）：
    /// 頁の上に帳票名・頁・法人名・申告区分、1頁目から帳票の項目（項目名と値、一行に三つ。一頁に載らなければ次の頁へ）と
    /// データ定義の PRINT がレイアウトに加えるレコード（印刷クラスが印字を決める基本情報の項目）、続いて明細の行（入力のある列の値、
    /// 行番号と列名付き）。明細の行は MaxPageNo の頁に分けて印刷し、MaxPageNo を設定しないときは必要な頁数になります。
    /// 続葉（ID が「主のID_n」で、主のレイアウトと同じ文書にあるもの）には、主のレイアウトの頁に載らなかった行を印刷します。
    /// 各レコードは値を入れて（OnDataManager）、0 なら 0印字条件（onJyokenZero）、続いて onJudgeJyoken、
    /// onProcessData を通し、IsPrint のものを印刷します。帳票の項目の項目名はその項目の文字のレコード
    /// （DrawCode.Moji）で、onJudgeJyoken が印字しないとしたものは印刷しません。
    /// </remarks>
    public class DrawClass
    {
        #region デリゲート

        /// <summary>
        /// 0印字条件：true なら値が 0 の項目も印刷します。
        /// </summary>
        public delegate bool JyokenZero(FieldNameClass fieldname_, DataManager dm_, int recno_);

        /// <summary>
        /// レコードごとの印字判定
        /// </summary>
        public delegate void judgeJyoken(ref OutRecClass outrec_, DataManager dm_, int recno_);

        /// <summary>
        /// 頁ごとに一行を印刷する帳票の、頁のデータ行（1 から）
        /// </summary>
        public delegate int DataRowNo();

        #endregion

        #region レイアウトの寸法（mm）

        /// <summary>
        /// The grid is in millimetres: rows start 24mm from the top and are 5mm apart, so 52 lines
        /// end at 24 + 52 × 5 = 284mm, above the footer at 288mm.
        /// </summary>
        private const float LEFT = 10f;
        private const float TOP = 24f;
        private const float PITCH = 5f;
        private const int LINES = 52;
        /// <summary>
        /// Three cells per line across 190mm makes each cell about 63.3mm wide: a 33mm caption,
        /// then a value area of about 28.3mm after a 2mm gap.
        /// </summary>
        private const int CELLS = 3;
        private const float CELL_WIDTH = 190f / CELLS;
        private const float CAPTION_WIDTH = 33f;

        /// <summary>
        /// Picks the first installed family among the three listed names, otherwise the generic
        /// sans-serif family; evaluated once per process.
        /// </summary>
        private static readonly string FontName = new InstalledFontCollection().Families.Select(f => f.Name)
            .FirstOrDefault(n => n == "IPAGothic" || n == "ＭＳ ゴシック" || n == "MS Gothic") ?? FontFamily.GenericSansSerif.Name;
        /// <summary>
        /// Sizes are in millimetres so that Draw can convert them to pixels with dotsPerMm.
        /// </summary>
        private static readonly Font TitleFont = new Font(FontName, 5f, FontStyle.Bold, GraphicsUnit.Millimeter);
        private static readonly Font NameFont = new Font(FontName, 4f, FontStyle.Regular, GraphicsUnit.Millimeter);
        private static readonly Font ValueFont = new Font(FontName, 3f, FontStyle.Regular, GraphicsUnit.Millimeter);
        private static readonly Font CaptionFont = new Font(FontName, 2.4f, FontStyle.Regular, GraphicsUnit.Millimeter);

        #endregion

        #region 変数

        /// <summary>
        /// Optional handlers, each checked for null before use. An exception thrown by one of them
        /// leaves that record unprinted instead of stopping the page.
        /// </summary>
        protected JyokenZero onJyokenZero;
        protected judgeJyoken onJudgeJyoken;
        protected DataRowNo onDataRowNo;
        protected ProcessData onProcessData;

        /// <summary>
        /// Per-layout build state. pages caches the layout and is reset to null by DataRows,
        /// MaxPageNo and Link; placedRows holds how many rows this layout placed per detail table;
        /// fieldKinds caches item kinds by key.
        /// </summary>
        private DataRow[][] dataRows;
        private int maxPageNo;
        private bool isMaxPageNoSet;
        /// <summary>
        /// Moved by Build while it lays out pages and set by DrawPage for the page being drawn;
        /// PRINT_PageNo records read it.
        /// </summary>
        private int curPageNo = 1;
        private float dotsPerMm;
        private PointF offset;
        private string documentName;
        private List<List<Item>> pages;
        private Dictionary<string, int> placedRows;
        private Dictionary<string, char> fieldKinds;
        /// <summary>
        /// The main layout and the continuation flag, both set by Link.
        /// </summary>
        private DrawClass main;
        private bool isContinued;

        #endregion

        #region コンストラクタ

        /// <param name="id_">レイアウトID</param>
        /// <param name="printdll_">レイアウトファイル名（ファイルは無く、レイアウトはデータ定義から作ります）</param>
        public DrawClass(string id_, string printdll_, DataManager dm_)
        {
            ID = id_;
            DataManager = dm_;
            if (dm_ != null)
            {
                // 既定の明細：帳票の明細テーブル（帳票ID+番号）の全行
                string form = FormId();
                // Collects detail tables named form ID plus 1, 2, … and stops at the first missing
                // number. For example, it takes H010101 and H010102 but not H010104 when H010103
                // is missing. Each table's rows are sorted by VIEWIDX.
                List<DataRow[]> rows = new List<DataRow[]>();
                for (int n = 1; dm_.T.Tables.Contains(form + n); n++)
                {
                    rows.Add(dm_.T.Tables[form + n].Select(string.Empty, "VIEWIDX"));
                }
                DataRows = rows.ToArray();
            }
        }

        /// <param name="id_">レイアウトID（データは ds_ のテーブル）</param>
        public DrawClass(string id_, string printdll_, DataSet ds_)
        {
            // Sets only the ID. DataManager and DataRows stay null, so Build produces only the
            // page-number header.
            ID = id_;
        }

        #endregion

        #region プロパティ

        public string ID { get; private set; }
        public DataManager DataManager { get; private set; }

        /// <summary>
        /// 明細の行（[番号-1][行]）
        /// </summary>
        protected DataRow[][] DataRows
        {
            get { return dataRows; }
            set
            {
                // Any change of rows discards the cached layout, so the next access rebuilds it.
                dataRows = value;
                pages = null;
            }
        }

        /// <summary>
        /// 頁数（設定しなければレイアウトに必要な頁数）
        /// </summary>
        public int MaxPageNo
        {
            // Without an explicit value, this forces a build and returns the number of pages the
            // layout needs.
            get { return isMaxPageNoSet ? maxPageNo : Pages.Count; }
            set
            {
                // A set value also fixes the page count used by Build and spreads detail rows
                // evenly over that many pages.
                maxPageNo = value;
                isMaxPageNoSet = true;
                pages = null;
            }
        }

        /// <summary>
        /// 印刷中の頁（1 から）
        /// </summary>
        protected int CurPageNo
        {
            get { return curPageNo; }
        }

        /// <summary>
        /// 印刷位置のずれ（mm）
        /// </summary>
        public PointF Margin { get; set; }

        /// <summary>
        /// 印刷の対象（1 提出用、2 控用、8 OCR）
        /// </summary>
        public int TargetFlags { get; set; }

        /// <summary>
        /// 税務署の印字項目を除くか
        /// </summary>
        public bool IsZeimu { get; set; }

        /// <summary>
        /// 帳票名（既定は帳票メニューの名前）
        /// </summary>
        public string DocumentName
        {
            // Falls back to the title from PrintUtility whenever no name has been set.
            get { return documentName ?? PrintUtility.Title(DataManager, ID); }
            set { documentName = value; }
        }

        #endregion

        #region 頁のレコードと印刷

        /// <summary>
        /// 頁を描きます（g_ の単位はピクセル、dotsPerMm_ は 1mm のピクセル数）。白紙（PrintMode.Print）には項目名も、
        /// OCR用紙（ToukiSakusei）には値だけを描きます。頁は Margin と印字設定のずれ（InjiOffset）だけずらします。
        /// </summary>
        internal void DrawPage(Graphics g_, float dotsPerMm_, int pageNo_, PrintMode mode_)
        {
            // PageItems may run Build, which moves curPageNo while laying out, so the current page
            // is set only afterwards.
            List<Item> items = PageItems(pageNo_);
            curPageNo = pageNo_;
            dotsPerMm = dotsPerMm_;
            bool withCaptions = mode_ == PrintMode.Print;
            PointF inji = InjiOffset(mode_);
            // Margin and the stored print offset add up; Draw applies this shift to every record
            // on the page.
            offset = new PointF(Margin.X + inji.X, Margin.Y + inji.Y);

            OutRecClass title = new OutRecClass(new FieldNameClass("PRINT_Title", DataKind.PRINTINFO));
            title.Range = new RectangleF(LEFT, 7f, 150f, 7f);
            title.Font = TitleFont;
            // When the document name equals the ID, only the ID is printed; otherwise the name and
            // ID are separated by a full-width space.
            title.Text[0] = DocumentName == ID ? ID : DocumentName + "　" + ID;
            // DrawHeader is consulted even on OCR forms. A false result hides the title and also
            // every header item below.
            bool isHeader = DrawHeader(ref title);
            if (isHeader && withCaptions)
            {
                Draw(g_, title);
                // Separator at 21.5mm running from 10mm to 200mm, shifted by the page offset and
                // converted to pixels.
                g_.DrawLine(Pens.Gray, (LEFT + offset.X) * dotsPerMm, (21.5f + offset.Y) * dotsPerMm, (200f + offset.X) * dotsPerMm, (21.5f + offset.Y) * dotsPerMm);
            }

            foreach (Item item in items)
            {
                if (item.IsHeader && !isHeader)
                {
                    continue;
                }
                // Items without a Name are fixed captions such as detail table titles; they
                // produce no value record.
                OutRecClass outrec = item.Name == null ? null : Evaluate(item);
                // Captions are drawn only on plain paper, and only when IsTextPrint allows them.
                if (withCaptions && item.Caption != null && IsTextPrint(item))
                {
                    OutRecClass caption = new OutRecClass(new FieldNameClass(""));
                    caption.Range = item.CaptionRect;
                    // Fixed captions use the larger value font; item captions use the small
                    // caption font.
                    caption.Font = item.Name == null ? ValueFont : CaptionFont;
                    // A value record in thousand-yen units gets the unit suffix appended to its
                    // caption.
                    caption.Text[0] = item.Caption + (outrec != null && outrec.OutFormat.切捨単位 == 1000 ? "（千円）" : "");
                    Draw(g_, caption);
                }
                if (outrec != null)
                {
                    Draw(g_, outrec);
                }
            }

            OutRecClass footer = new OutRecClass(new FieldNameClass("PRINT_Footer", DataKind.PRINTINFO));
            footer.Range = new RectangleF(LEFT, 288f, 190f, 5f);
            footer.Font = ValueFont;
            // The footer record is drawn only when a subclass's DrawFooter returns true.
            if (DrawFooter(ref footer))
            {
                Draw(g_, footer);
            }
        }

        /// <summary>
        /// 印字設定の印刷位置のずれ（mm、X は右へ・Y は下へ）：OCR用紙は帳票ごと（INJI_帳票ID_X / _Y）、
        /// 白紙は帳票メニューの区分（PRINTID で別の印刷IDで印刷する帳票はその帳票の区分）ごと（法人税 INJI_HOJIN_X / _Y、地方税 INJI_TIHOU_X / _Y）の値です。
        /// </summary>
        private PointF InjiOffset(PrintMode mode_)
        {
            // OCR forms use the ID up to its first underscore, so C06004_2 gives C06004. Plain
            // paper uses the menu group of the layout ID, its form ID and the menu forms printed
            // through this layout.
            string group = mode_ == PrintMode.ToukiSakusei ? ID.Split('_')[0]
                : PrintUtility.MenuGroup(DataManager, new[] { ID, FormId() }.Concat(PrintedMenuForms()).ToArray());
            // No DataManager or no group means no extra shift.
            if (DataManager == null || group == "")
            {
                return PointF.Empty;
            }
            return new PointF((float)DataManager["INJI_" + group + "_X"].C, (float)DataManager["INJI_" + group + "_Y"].C);
        }

        /// <summary>
        /// 帳票メニューの帳票のうち、データ定義の PRINTID の印刷IDがこのレイアウトと同じ帳票のもの
        /// （様式第二号（その1）C06002 は C06004 で印刷し、そのレイアウト C06004・C06005 は帳票 C06000 です）
        /// </summary>
        private IEnumerable<string> PrintedMenuForms()
        {
            DataTable menu = DataManager == null ? null : DataManager.T.Tables["MainMenu"];
            // A menu form counts when its print ID differs from its own ID and that print ID
            // resolves to this layout's form ID.
            return menu == null ? new string[0] : menu.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ID"]))
                .Where(m => DataManager.GetPrintId(m) != m && FormId(DataManager.GetPrintId(m)) == FormId());
        }

        /// <summary>
        /// 続葉の関係を設定します（HandDocument が文書の中で設定します）。
        /// </summary>
        internal void Link(DrawClass main_, bool isContinued_)
        {
            // Clearing pages makes the next access rebuild with the new link, since a continuation
            // skips the rows its main layout placed.
            main = main_;
            isContinued = isContinued_;
            pages = null;
        }

        private void Draw(Graphics g_, OutRecClass outrec_)
        {
            // Multi-line records are joined with line breaks and null lines are dropped. An empty
            // result, or IsPrint false, draws nothing.
            string text = string.Join("\n", outrec_.Text.Where(t => t != null));
            if (!outrec_.IsPrint || text == "")
            {
                return;
            }
            if (outrec_.IsMinus)
            {
                // Negative amounts get a triangle prefix; SetValue has already stored the absolute
                // value.
                text = "△" + text;
            }
            RectangleF range = outrec_.Range;
            // The range is shifted in millimetres first and only then converted to pixels.
            range.Offset(offset);
            range = new RectangleF(range.X * dotsPerMm, range.Y * dotsPerMm, range.Width * dotsPerMm, range.Height * dotsPerMm);
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = outrec_.Position.Alignment;
                format.LineAlignment = outrec_.Position.LineAlignment;
                format.Trimming = StringTrimming.EllipsisCharacter;
                // Single-line records never wrap; overlong text is trimmed with an ellipsis
                // instead.
                if (outrec_.Text.Length == 1)
                {
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                }
                // 文字の大きさもピクセルで（Mono は画像の解像度を文字の大きさに使わないため）
                Font font = outrec_.Font ?? ValueFont;
                // Font sizes are handled in millimetres: point sizes are converted first (10pt ≈
                // 3.53mm), then multiplied by dotsPerMm to get a pixel font.
                float size = font.Unit == GraphicsUnit.Point ? font.Size * 25.4f / 72f : font.Size;
                using (Font pixelFont = new Font(font.FontFamily, size * dotsPerMm, font.Style, GraphicsUnit.Pixel))
                {
                    // Stretch scales text horizontally, and the layout width is divided by it so
                    // the scaled text still fills the range. For example, stretch 0.8 on 50px lays
                    // out in 62.5px and draws 50px wide. A zero or negative stretch means no
                    // scaling.
                    float stretch = outrec_.Stretch > 0f ? outrec_.Stretch : 1f;
                    // Saving and restoring the graphics state keeps this record's transform from
                    // affecting the next record.
                    System.Drawing.Drawing2D.GraphicsState state = g_.Save();
                    g_.TranslateTransform(range.X, range.Y);
                    g_.ScaleTransform(stretch, 1f);
                    g_.DrawString(text, pixelFont, Brushes.Black, new RectangleF(0f, 0f, range.Width / stretch, range.Height), format);
                    g_.Restore(state);
                }
            }
        }

        #endregion

        #region 値

        /// <summary>
        /// レコードに値を入れます：明細は DataRows の行（recno_）から、それ以外は DataManager から、
        /// 頁番号（PRINT_PageNo、PRINT_MaxPageNo）は印刷中の頁から。
        /// </summary>
        public virtual void OnDataManager(ref OutRecClass outrec_, int recno_)
        {
            FieldNameClass name = outrec_.FieldName;
            // PRINT records take their text from the page being drawn; other names under PRINT get
            // no text here.
            if (name.タグ名 == "PRINT")
            {
                if (name.要素１ == "PageNo")
                {
                    outrec_.Text[0] = CurPageNo.ToString();
                    outrec_.Position.Alignment = StringAlignment.Far;
                }
                else if (name.要素１ == "MaxPageNo")
                {
                    outrec_.Text[0] = MaxPageNo.ToString();
                }
                return;
            }

            // A detail row is tried first. When none matches, including when the record number is
            // outside the rows, the value comes from DataManager by item name.
            DataRow row = FindRow(name, recno_);
            if (row != null)
            {
                SetValue(outrec_, row[name.Column], ColumnKind(row.Table.Columns[name.Column]));
            }
            else if (DataManager != null)
            {
                SetValue(outrec_, DataManager[name].S, FieldKind(name.ToString()));
            }
        }

        /// <summary>
        /// 見出し（帳票名）を印刷するか。outrec_ の文字・位置は変えられます。
        /// </summary>
        protected virtual bool DrawHeader(ref OutRecClass outrec_)
        {
            return true;
        }

        /// <summary>
        /// 頁の下端の行を印刷するか（既定は印刷しません）。
        /// </summary>
        protected virtual bool DrawFooter(ref OutRecClass outrec_)
        {
            return false;
        }

        /// <summary>
        /// 値を文字にします。金額は三桁区切り・右揃え・負は IsMinus で、データ定義で千円単位の金額（種類 k）は
        /// 千円単位（切捨単位 1000、千円未満は切り捨て）、ほかの金額は円単位にします。数値・コードは入力のまま。
        /// </summary>
        private static void SetValue(OutRecClass outrec_, object value_, char kind_)
        {
            string text = Convert.ToString(value_, CultureInfo.InvariantCulture) ?? "";
            // Text (kind s) is copied as is and left-aligned; every other kind is right-aligned
            // and treated as a number.
            outrec_.Code = kind_ == 's' ? DrawCode.文字列 : DrawCode.権代入;
            outrec_.Position.Alignment = kind_ == 's' ? StringAlignment.Near : StringAlignment.Far;
            if (kind_ == 's')
            {
                outrec_.Text[0] = text;
                return;
            }

            decimal value;
            if (value_ is bool)
            {
                value = (bool)value_ ? 1m : 0m;
            }
            else
            {
                // Text that does not parse leaves the value at 0, so it counts as zero and prints
                // as 0.
                decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
            }
            // IsZero feeds the zero-printing rule in Evaluate.
            outrec_.IsZero = value == 0m;
            if (kind_ == 'm' || kind_ == 'k')
            {
                // Thousands separators with up to ten decimals, so 1234.5 prints as 1,234.5.
                outrec_.OutFormat.FormatString = "{0:#,##0.##########}";
                outrec_.OutFormat.切捨単位 = kind_ == 'k' ? 1000 : 1;
                outrec_.IsMinus = value < 0m;
                // Amounts print as absolute values, with IsMinus carrying the sign. Thousand-yen
                // amounts are cut toward zero: -1234567 gives IsMinus true and text 1,234, and 999
                // gives 0.
                decimal shown = kind_ == 'k' ? decimal.Truncate(Math.Abs(value) / 1000m) : Math.Abs(value);
                outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, shown);
            }
            else
            {
                // Numbers and codes keep their input text, except that any zero prints as a plain
                // 0: 0.00 becomes 0, while 007 stays 007.
                outrec_.Text[0] = value == 0m ? "0" : text;
            }
        }

        /// <summary>
        /// 明細の項目（帳票ID_D_s_Cn、または テーブル名_列名）の行
        /// </summary>
        private DataRow FindRow(FieldNameClass name_, int recno_)
        {
            // No detail rows, or a name without a column, means the item is not treated as a
            // detail item.
            if (DataRows == null || name_.Column == "")
            {
                return null;
            }
            bool isDetail = name_.ToString().Contains("_D_");
            // Detail names take the table from the tag plus the first element; other names use the
            // tag itself as the table name.
            string table = isDetail ? name_.タグ名 + name_.要素１ : name_.タグ名;
            foreach (DataRow[] rows in DataRows)
            {
                // A table is identified by its first non-null row, so an all-null array never
                // matches.
                DataRow first = rows == null ? null : rows.FirstOrDefault(r => r != null);
                if (first != null && first.Table.TableName == table && first.Table.Columns.Contains(name_.Column))
                {
                    // The first matching array decides. A record number outside it returns null
                    // even if a later array could match.
                    return recno_ >= 0 && recno_ < rows.Length ? rows[recno_] : null;
                }
            }
            return null;
        }

        private static char ColumnKind(DataColumn column_)
        {
            Type type = column_.DataType;
            // decimal and double columns print as amounts and strings as text; every other type,
            // such as int or bool, prints as a number.
            return type == typeof(decimal) || type == typeof(double) ? 'm' : type == typeof(string) ? 's' : 'i';
        }

        /// <summary>
        /// 項目の種類（データ定義の m 金額、k 千円単位の金額、i 数値・コード、s 文字）
        /// </summary>
        private char FieldKind(string key_)
        {
            // The cache is filled lazily per form. A miss loads every field of the form named by
            // the key up to its first underscore, so H01010_T_1 loads H01010. Keys that are still
            // unknown fall back to text.
            if (fieldKinds == null)
            {
                fieldKinds = new Dictionary<string, char>();
            }
            char kind;
            if (!fieldKinds.TryGetValue(key_, out kind))
            {
                foreach (KeyValuePair<string, char> field in DataManager.GetFormFields(key_.Split('_')[0]))
                {
                    fieldKinds[field.Key] = field.Value;
                }
                if (!fieldKinds.TryGetValue(key_, out kind))
                {
                    kind = 's';
                }
            }
            return kind;
        }

        private int RecNo(Item item_)
        {
            // An explicit row wins. Otherwise the one-based row from onDataRowNo is turned into an
            // index, and without that handler row 0 is used.
            return item_.Row >= 0 ? item_.Row : onDataRowNo != null ? onDataRowNo() - 1 : 0;
        }

        private OutRecClass Evaluate(Item item_)
        {
            OutRecClass outrec = new OutRecClass(new FieldNameClass(item_.Name, item_.Kind));
            outrec.Range = item_.Rect;
            outrec.Font = item_.Font ?? ValueFont;
            // Only CHECK records are marked as conditional.
            outrec.Jyoken.条件あり = item_.Kind == DataKind.CHECK;
            int recno = RecNo(item_);

            OnDataManager(ref outrec, recno);
            try
            {
                // Zero form and detail values print only when onJyokenZero exists and returns
                // true; with no handler, zeros stay blank.
                if (outrec.IsZero && (item_.Kind == DataKind.帳票項目 || item_.Kind == DataKind.帳票部品))
                {
                    outrec.IsPrint = onJyokenZero != null && onJyokenZero(outrec.FieldName, DataManager, recno);
                }
                if (onJudgeJyoken != null)
                {
                    // The judge runs after the zero rule and receives its result; processing runs
                    // last, on the judged record.
                    onJudgeJyoken(ref outrec, DataManager, recno);
                }
                if (onProcessData != null)
                {
                    onProcessData(ref outrec);
                }
            }
            catch (Exception)
            {
                // ハンドラは帳票のレイアウトファイルのレコードに合わせて書かれています。データ定義から
                // 作ったレイアウトにしかないレコード（例：ハンドラが想定しない要素の項目）は印刷しません。
                outrec.IsPrint = false;
            }
            return outrec;
        }

        /// <summary>
        /// 項目名（帳票の項目の文字のレコード。頁の上の見出しは除きます）を印刷するか：onJudgeJyoken が印字しないと
        /// したものは印刷しません。
        /// </summary>
        private bool IsTextPrint(Item item_)
        {
            // Fixed captions, header captions and layouts without a judge always print their
            // caption.
            if (item_.Name == null || item_.IsHeader || onJudgeJyoken == null)
            {
                return true;
            }
            OutRecClass text = new OutRecClass(new FieldNameClass(item_.Name, item_.Kind));
            // The caption is passed to the judge as a Moji record with its own range and text, the
            // same way as a value record.
            text.Code = DrawCode.Moji;
            text.Range = item_.CaptionRect;
            text.Text[0] = item_.Caption;
            try
            {
                onJudgeJyoken(ref text, DataManager, RecNo(item_));
            }
            catch (Exception)
            {
                // If the judge throws on this record, the caption is hidden.
                return false;
            }
            return text.IsPrint;
        }

        #endregion

        #region レイアウト

        /// <summary>
        /// レイアウトの一項目：値のレコード（Name）と項目名（Caption）、または固定の文字（Caption だけ）
        /// </summary>
        private class Item
        {
            public string Name;
            public DataKind Kind;
            public string Caption;
            public RectangleF Rect;
            public RectangleF CaptionRect;
            public Font Font;
            /// <summary>
            /// -1 means the record number comes from RecNo's fallback instead of a fixed row.
            /// </summary>
            public int Row = -1;
            public bool IsHeader;
        }

        private List<List<Item>> Pages
        {
            get
            {
                // Built on first access and kept until DataRows, MaxPageNo or Link clears it.
                if (pages == null)
                {
                    pages = Build();
                }
                return pages;
            }
        }

        private List<Item> PageItems(int pageNo_)
        {
            // Page numbers outside 1..Pages.Count give an empty page, so DrawPage draws only the
            // title and footer.
            return pageNo_ >= 1 && pageNo_ <= Pages.Count ? Pages[pageNo_ - 1] : new List<Item>();
        }

        /// <summary>
        /// 主のレイアウトが印刷する明細の行数（続葉はその次の行から印刷します）
        /// </summary>
        private int PlacedRows(string table_)
        {
            int count;
            // Reading Pages runs Build when needed, which fills placedRows; tables this layout
            // never saw count as 0.
            return Pages != null && placedRows.TryGetValue(table_, out count) ? count : 0;
        }

        /// <summary>
        /// 帳票ID（レイアウトIDの初めの六文字。項目も明細も無ければ末尾を 0 にしたもの：H01012 → H01010）
        /// </summary>
        private string FormId(string layoutId_ = null)
        {
            string layout = layoutId_ ?? ID;
            // Layout IDs of six characters or fewer are used whole; H01012_2 becomes H01012.
            string id = layout.Length > 6 ? layout.Substring(0, 6) : layout;
            if (DataManager == null || id.Length < 6)
            {
                return id;
            }
            // Tries the six-character ID first, then the same ID with its last character set to 0,
            // and takes the first one that has item definitions or a first detail table. If
            // neither does, the six-character ID is kept.
            foreach (string form in new string[] { id, id.Substring(0, 5) + "0" })
            {
                if (DataManager.GetFormFields(form).Count > 0 || DataManager.T.Tables.Contains(form + "1"))
                {
                    return form;
                }
            }
            return id;
        }

        private List<List<Item>> Build()
        {
            List<List<Item>> result = new List<List<Item>>();
            // placedRows is rebuilt together with the pages.
            placedRows = new Dictionary<string, int>();
            DataRow[][] tables = DataRows ?? new DataRow[0][];
            bool isPerRecord = onDataRowNo != null;
            // 頁ごとに一行を印刷するレイアウトは続葉になりません。
            DrawClass mainDraw = isPerRecord ? null : main;
            // Page limit: an explicit MaxPageNo, or one page for per-record and continuation
            // layouts. Otherwise there is no limit, and the loop ends once everything is placed.
            int pageCount = isMaxPageNoSet ? maxPageNo : isPerRecord || isContinued ? 1 : int.MaxValue;

            // 明細ごとに：印刷する行の範囲、入力のある列、一頁の行数
            int[] next = new int[tables.Length];
            int[] end = new int[tables.Length];
            int[] perPage = new int[tables.Length];
            List<DataColumn>[] columns = new List<DataColumn>[tables.Length];
            for (int i = 0; i < tables.Length; i++)
            {
                DataRow[] rows = tables[i];
                DataRow first = rows == null ? null : rows.FirstOrDefault(r => r != null);
                if (first == null)
                {
                    continue;
                }
                // Per-record layouts may pick any row, so every row counts; otherwise
                // PrintUtility.RecordRows decides how many rows are printed.
                end[i] = isPerRecord ? rows.Length : PrintUtility.RecordRows(rows);
                // A continuation starts where its main layout stopped: if the main layout placed
                // 30 of 45 rows, this one starts at row 30. The start never exceeds end.
                next[i] = Math.Min(end[i], mainDraw == null ? 0 : mainDraw.PlacedRows(first.Table.TableName));
                DataRow[] printed = rows.Skip(next[i]).Take(end[i] - next[i]).Where(r => r != null).ToArray();
                // Only columns that are not skipped and hold a non-empty value in at least one
                // printed row become cells.
                columns[i] = first.Table.Columns.Cast<DataColumn>()
                    .Where(c => !PrintUtility.IsSkipColumn(c) && printed.Any(r => !PrintUtility.IsEmptyValue(r[c])))
                    .ToList();
                // With MaxPageNo set, rows are split evenly by ceiling, so 45 rows over 2 pages
                // gives 23 per page. Otherwise each page takes as many rows as fit, and a page
                // count of 0 also means no per-page limit.
                perPage[i] = isMaxPageNoSet && pageCount > 0 ? (end[i] - next[i] + pageCount - 1) / pageCount : int.MaxValue;
            }

            // 帳票の項目：一頁に載らない項目は次の頁へ続きます。
            List<string> fields = mainDraw != null || DataManager == null ? new List<string>()
                : DataManager.GetFormFields(FormId()).Select(f => f.Key).Concat(DataManager.GetPrintRecords(ID.Length > 6 ? ID.Substring(0, 6) : ID)).ToList();
            int nextField = 0;

            for (int page = 1; page <= pageCount; page++)
            {
                curPageNo = page;
                List<Item> items = Header();
                int cell = 0;
                bool isPlaced = false;
                // Up to 52 × 3 = 156 item cells fit on a page. nextField keeps its place across
                // pages, so the remaining items continue on the next page.
                for (; nextField < fields.Count && cell < LINES * CELLS; nextField++)
                {
                    AddCell(items, cell++, fields[nextField], DataKind.帳票項目, fields[nextField], -1);
                    isPlaced = true;
                }

                if (isPerRecord)
                {
                    // 頁ごとに一行：その行の入力のある列を項目として並べます。
                    int row = onDataRowNo() - 1;
                    for (int i = 0; i < tables.Length; i++)
                    {
                        if (columns[i] != null && row >= 0 && row < tables[i].Length && tables[i][row] != null)
                        {
                            foreach (DataColumn column in columns[i].Where(c => !PrintUtility.IsEmptyValue(tables[i][row][c])))
                            {
                                AddCell(items, cell++, CellName(column), DataKind.帳票部品, column.ColumnName, row);
                            }
                        }
                    }
                }
                else
                {
                    // 明細の行：テーブル名の行、続いて一行ずつ（列が多ければ複数行）
                    int line = (cell + CELLS - 1) / CELLS;
                    for (int i = 0; i < tables.Length; i++)
                    {
                        // Lines per detail row use ceiling division, so 8 columns take 3 lines; a
                        // table with no columns still takes one line.
                        int rowLines = columns[i] == null ? 1 : Math.Max(1, (columns[i].Count + CELLS - 1) / CELLS);
                        // A table is skipped on this page when its rows are used up, or when there
                        // is no room for its title line plus one row (capped at the page height).
                        if (next[i] >= end[i] || line + 1 + Math.Min(rowLines, LINES - 1) > LINES)
                        {
                            continue;
                        }
                        // Title line for the table. It has no Name, so DrawPage prints it as a
                        // fixed caption; with no printable columns the title is empty.
                        items.Add(new Item { Caption = columns[i].Count > 0 ? columns[i][0].Table.TableName : "", CaptionRect = Cell(line++, 0, false) });
                        for (int placed = 0; next[i] < end[i] && placed < perPage[i]; placed++, next[i]++)
                        {
                            // Stops when the next row would run past the last line, but always
                            // places at least one row so the loop keeps progressing.
                            if (line + rowLines > LINES && placed > 0)
                            {
                                break;
                            }
                            int first = line * CELLS;
                            // Cells that would run past the page grid are cut off.
                            for (int c = 0; c < columns[i].Count && first + c < LINES * CELLS; c++)
                            {
                                DataColumn column = columns[i][c];
                                // The caption is the one-based row number plus the column name, so
                                // index 4 in column C2 gives 5.C2. The item keeps the zero-based
                                // row index for FindRow.
                                AddCell(items, first + c, CellName(column), DataKind.帳票部品, (next[i] + 1) + "." + column.ColumnName, next[i]);
                            }
                            line += rowLines;
                            isPlaced = true;
                        }
                    }
                }
                result.Add(items);

                // Without MaxPageNo, the build ends after one per-record page, after a later page
                // that placed nothing, or when every item and row is placed. With MaxPageNo set,
                // exactly that many pages are made, empty ones included.
                if (!isMaxPageNoSet && (isPerRecord || (!isPlaced && page > 1) || (nextField >= fields.Count && Enumerable.Range(0, tables.Length).All(i => next[i] >= end[i]))))
                {
                    break;
                }
            }

            for (int i = 0; i < tables.Length; i++)
            {
                DataRow first = tables[i] == null ? null : tables[i].FirstOrDefault(r => r != null);
                if (first != null)
                {
                    // Stored by table name for continuation layouts, which read it through
                    // PlacedRows.
                    placedRows[first.Table.TableName] = next[i];
                }
            }
            return result;
        }

        /// <summary>
        /// 頁の上：頁番号、法人名、申告区分
        /// </summary>
        private List<Item> Header()
        {
            // Page number and total page count sit at fixed positions at the top right, with a
            // slash between them.
            List<Item> items = new List<Item>
            {
                new Item { Name = "PRINT_PageNo", Kind = DataKind.PRINTINFO, Rect = new RectangleF(168f, 7f, 12f, 7f), IsHeader = true },
                new Item { Name = "PRINT_MaxPageNo", Kind = DataKind.PRINTINFO, Rect = new RectangleF(184f, 7f, 12f, 7f), IsHeader = true,
                    Caption = "/", CaptionRect = new RectangleF(180f, 7f, 4f, 7f) },
            };
            // Company name and return type are added only when there is a DataManager to read them
            // from.
            if (DataManager != null)
            {
                items.Add(new Item { Name = "X_NOZEISHANM", Kind = DataKind.CHECK, Rect = new RectangleF(26f, 14.5f, 96f, 6f), Font = NameFont,
                    IsHeader = true, Caption = "法人名", CaptionRect = new RectangleF(LEFT, 14.5f, 16f, 6f) });
                items.Add(new Item { Name = "K01000_T_1_1_2", Kind = DataKind.DATADISP, Rect = new RectangleF(150f, 14.5f, 20f, 6f), Font = NameFont,
                    IsHeader = true, Caption = "申告区分", CaptionRect = new RectangleF(132f, 14.5f, 18f, 6f) });
            }
            return items;
        }

        private static void AddCell(List<Item> items_, int cell_, string name_, DataKind kind_, string caption_, int row_)
        {
            // Cells beyond the 156 on a page are dropped silently.
            if (cell_ < LINES * CELLS)
            {
                items_.Add(new Item { Name = name_, Kind = kind_, Caption = caption_, Row = row_,
                    CaptionRect = Cell(cell_ / CELLS, cell_ % CELLS, false), Rect = Cell(cell_ / CELLS, cell_ % CELLS, true) });
            }
        }

        private static RectangleF Cell(int line_, int column_, bool isValue_)
        {
            float x = LEFT + column_ * CELL_WIDTH;
            float y = TOP + line_ * PITCH;
            return isValue_ ? new RectangleF(x + CAPTION_WIDTH, y, CELL_WIDTH - CAPTION_WIDTH - 2f, PITCH)
                : new RectangleF(x, y, CAPTION_WIDTH, PITCH);
        }

        /// <summary>
        /// 明細の列の項目名：帳票ID_D_番号_Cn（表の名前が帳票ID+番号で列が Cn のとき）、ほかは テーブル名_列名
        /// </summary>
        private static string CellName(DataColumn column_)
        {
            string table = column_.Table.TableName;
            // Tables named with six characters plus digits, whose columns are C plus digits, get
            // the detail name form: table H010101, column C3 gives H01010_D_1_C3. Anything else,
            // such as table Foo and column Bar, gives Foo_Bar.
            if (table.Length > 6 && table.Substring(6).All(char.IsDigit) && column_.ColumnName.StartsWith("C")
                && column_.ColumnName.Substring(1).All(char.IsDigit))
            {
                return table.Substring(0, 6) + "_D_" + table.Substring(6) + "_" + column_.ColumnName;
            }
            return table + "_" + column_.ColumnName;
        }

        #endregion
    }
}
