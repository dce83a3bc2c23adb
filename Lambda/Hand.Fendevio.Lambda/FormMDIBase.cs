/*
 * Base for report input screens shown as MDI children of the main form. OnLoad calls BuildScreen,
 * which collects Row and RowList controls, or generates them from the data definition when none
 * exist, then binds named editor controls to cells and wires grid events. ReDraw fills every cell
 * from DataManager D while _drawing is set, so the change events this raises are not treated as
 * input. User input goes through CommitField or CommitCell: they validate the text, let
 * FormMDIBase_BeforeCalculate veto it, write it through Write and queue a redraw of this and
 * sibling screens. EnterCell records the active cell, list and row, which drive navigation,
 * EditRow and the state events sent to the main form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票の入力画面（メイン画面の MDI 子画面）の基本。
    /// </summary>
    /// <remarks>
    /// 画面の Row（項目）と RowList（明細）のセルを申告データに結び付け、入力を DataItem.SC または明細の行に
    /// 書き込みます。続いて演算され（リアルタイム演算のとき）、画面が再表示されます。
    /// Row も RowList も持たない画面は、データ定義にあるその帳票の項目と明細テーブルで作られます。
    /// </remarks>
    public class FormMDIBase : FormBase
    {
        #region デリゲート

        public delegate void InvokeChangeState(object sender, bool state);
        public delegate void InvokeChangeRowsEditState(object sender, RowEditState state);
        public delegate void InvokeChangeCellEditState(object sender, bool isEditing);
        public delegate void InvokeChangeSaveState(object sender, bool isModified);
        /// <summary>
        /// page is 1-based as raised from the row page list: selecting its first row reports page 1
        /// of Rows.Count.
        /// </summary>
        public delegate void InvokeChangePageState(object sender, int page, int pageCount);

        #endregion

        #region イベント

        /// <summary>上書き入力の切り替え（Insert キー）</summary>
        public event InvokeChangeState ChangeOverWriteState;
        /// <summary>選択肢の入力に入った・出た</summary>
        public event InvokeChangeState ChangeSelectComboBox;
        /// <summary>行編集ができるかが変わった</summary>
        public event InvokeChangeRowsEditState ChangeRowEditState;
        /// <summary>セルの編集を始めた・終えた</summary>
        public event InvokeChangeCellEditState ChangeCellEditState;
        /// <summary>データが変更された</summary>
        public event InvokeChangeSaveState ChangeSaveState;
        /// <summary>表示する頁が変わった</summary>
        public event InvokeChangePageState ChangePageState;

        #endregion

        #region 変数

        /// <summary>
        /// 入力できないセルの背景
        /// </summary>
        private static readonly Color READONLY_COLOR = Color.FromArgb(235, 235, 235);

        /// <summary>
        /// 画面の大きさ（スクロールの範囲）を決めるコントロール
        /// </summary>
        protected Control DummyScrollControl;

        /// <summary>
        /// Filled by BuildScreen and used by ReDraw, navigation, EndCellEdit and
        /// SetContextMenuStrip; field rows and detail lists are kept apart.
        /// </summary>
        private readonly List<Row> _rows = new List<Row>();
        private readonly List<RowList> _rowLists = new List<RowList>();
        /// <summary>
        /// Editor controls keyed by the field key (FNo) of their bound cell; a later binding for
        /// the same key replaces the earlier one.
        /// </summary>
        private readonly Dictionary<string, ILaEditor> _editors = new Dictionary<string, ILaEditor>();
        /// <summary>
        /// Field kind per field key, from GetFormFields, plus a marker entry "formId_" recording
        /// that the form was loaded. KindOf treats 'm' and 'k' as amounts and any other non-'s'
        /// kind as a number, and unknown keys as 's'.
        /// </summary>
        private readonly Dictionary<string, char> _kinds = new Dictionary<string, char>();
        /// <summary>
        /// Set only in EnterCell. Outside detail rows _activeList is null and _activeRowIndex is
        /// -1.
        /// </summary>
        private Cell _activeCell;
        private RowList _activeList;
        private int _activeRowIndex = -1;
        /// <summary>
        /// ItemArray snapshot taken by EditRow CopyRow. Pasting reads it by column position and
        /// skips VIEWIDX.
        /// </summary>
        private object[] _copiedRow;
        /// <summary>
        /// True while ReDraw writes values. Every grid and editor handler checks it, so values set
        /// by the program are not committed back as input.
        /// </summary>
        private bool _drawing;
        /// <summary>
        /// Set at the end of BuildScreen; until then ReDraw returns without drawing.
        /// </summary>
        private bool _built;
        /// <summary>
        /// Toggled by the Insert key and only reported through ChangeOverWriteState.
        /// </summary>
        private bool _overWrite;
        /// <summary>
        /// Kept so that a menu set before BuildScreen can be applied to the grids created while
        /// building.
        /// </summary>
        private ContextMenuStrip _contextMenuStrip;
        private TabControl _blockTabs;
        private SplitContainer _split;
        /// <summary>
        /// Optional page list made by CreateRowPageList; _rowPageTable names the detail table it
        /// lists and _rowPageColumn the row column it shows.
        /// </summary>
        private DataGridView _rowPageList;
        private string _rowPageTable;
        private string _rowPageColumn;

        #endregion

        #region コンストラクタ

        public FormMDIBase()
        {
            // A 1x1 placeholder at the origin. Controls reaching beyond the client area widen the
            // AutoScroll range, so moving or resizing this control sets the scrollable size.
            this.DummyScrollControl = new Control { Location = new Point(0, 0), Size = new Size(1, 1), TabStop = false };
            this.Controls.Add(this.DummyScrollControl);
            this.AutoScroll = true;
            // With Teal, values of Normal attribute are drawn teal by AttributeColor; any other
            // CalcColor draws them black.
            this.CalcColor = LaColorIndex.Teal;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 申告データ
        /// </summary>
        public DataManager D { get; set; }

        /// <summary>
        /// メッセージ（製品個別）
        /// </summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>
        /// ダイアログとして表示するときのメイン画面
        /// </summary>
        public FormMainBase DialogFormMainBase { get; set; }

        /// <summary>
        /// メイン画面（メイン画面の外で表示しているときは null）
        /// </summary>
        public FormMainBase MdiParentForm
        {
            // The MDI parent wins. DialogFormMainBase is used only when the form is not an MDI
            // child of a FormMainBase.
            get { return (this.MdiParent as FormMainBase) ?? this.DialogFormMainBase; }
        }

        /// <summary>
        /// 演算された項目の色
        /// </summary>
        public LaColorIndex CalcColor { get; set; }

        /// <summary>
        /// 今いるセル（明細のセルは Rows）
        /// </summary>
        public Cell Row
        {
            get
            {
                if (_activeCell == null)
                {
                    return null;
                }
                // In a detail row this returns a new Rows wrapper carrying the row index on every
                // read; fields, headers and footers return the Cell itself.
                return _activeList != null && _activeRowIndex >= 0 ? new Rows(_activeCell, _activeRowIndex) : _activeCell;
            }
        }

        /// <summary>
        /// 画面の帳票ID（画面の名前「帳票ID_区分」の前半、名前が無ければクラス名 Table_帳票ID から）
        /// </summary>
        public virtual string FormId
        {
            get
            {
                // Examples: a form named "ABC_2" gives "ABC", and an unnamed form of class
                // Table_ABC gives "ABC". A name starting with "Table_" is ignored in favour of the
                // class name.
                string name = this.Name.StartsWith("Table_") || this.Name == "" ? this.GetType().Name.Replace("Table_", "") : this.Name;
                return name.Split('_')[0];
            }
        }

        #endregion

        #region 画面の作成

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without data nothing is built: _built stays false, so ReDraw is a no-op and
            // StateChange returns early.
            if (this.D == null)
            {
                return;
            }
            // Order matters: ReDraw needs _built, which BuildScreen sets last, and MoveFirst runs
            // after drawing so the first cell is entered with current values.
            this.BuildScreen();
            this.ReDraw();
            this.MoveFirst();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Redraws on every activation, so edits that other screens made to the shared data
            // show here.
            if (_built)
            {
                this.ReDraw();
            }
            // Raised even before the screen is built; StateChange itself returns early while D is
            // null.
            this.StateChange();
        }

        /// <summary>
        /// 画面の Row・RowList・入力コントロールを申告データに結び付けます。
        /// </summary>
        private void BuildScreen()
        {
            // FindControls does not descend into Row or RowList, so controls nested inside them
            // are not collected on their own.
            _rows.AddRange(FindControls<Row>(this));
            _rowLists.AddRange(FindControls<RowList>(this));
            // The generated layout is used only when the form holds neither a Row nor a RowList.
            if (_rows.Count == 0 && _rowLists.Count == 0)
            {
                this.BuildFromDefinition();
            }

            // 入力コントロールの名前を持つセルは、そのコントロールで入力します。
            List<Cell> editorCells = new List<Cell>();
            // Editors are indexed by control name; when several share a name only the first in
            // control-tree order is used, and unnamed editors are ignored.
            Dictionary<string, Control> named = FindControls<Control>(this).Where(c => c is ILaEditor && c.Name != "")
                .GroupBy(c => c.Name).ToDictionary(g => g.Key, g => g.First());
            // Only field, header and footer cells can use an editor; detail cells are always
            // edited in their grid.
            foreach (Cell cell in _rows.SelectMany(r => r.Cells).Concat(_rowLists.SelectMany(l => l.HeaderCells.Concat(l.FooterCells))))
            {
                Control editor;
                if (cell.Editor != "" && named.TryGetValue(cell.Editor, out editor))
                {
                    editorCells.Add(cell);
                    // BindEditor sets the editor's Cell, and the next loop uses that to tell bound
                    // editors from unbound ones.
                    this.BindEditor(cell, (ILaEditor)editor);
                }
            }

            // 項目に結び付かない入力コントロール（明細の中の入力用など）は使いません。
            foreach (Control control in named.Values)
            {
                // Buttons stay visible even when they are not bound to a cell; every other unbound
                // editor is hidden.
                if (!(control is laButton) && ((ILaEditor)control).Cell == null)
                {
                    control.Visible = false;
                }
            }
            foreach (Row row in _rows)
            {
                row.MDI = this;
                row.DataManager = this.D;
                row.Build(editorCells);
                // WireRow hooks the grid events; MoveBesideEditors then uses _editors, which the
                // binding above has filled.
                this.WireRow(row);
                this.MoveBesideEditors(row);
            }
            foreach (RowList list in _rowLists)
            {
                list.Build(editorCells);
                this.WireRow(list.Header);
                this.WireRow(list.Footer);
                this.WireMeisai(list);
            }
            // Kinds are cached for the form of every cell, detail cells included. A cell that
            // refers to another form loads that form's fields as well.
            foreach (Cell cell in _rows.SelectMany(r => r.Cells).Concat(_rowLists.SelectMany(l => l.HeaderCells.Concat(l.MeisaiCells).Concat(l.FooterCells))))
            {
                this.CacheKind(cell.FNo);
            }
            // A menu set before building is now applied to the grids that were just created.
            if (_contextMenuStrip != null)
            {
                this.SetContextMenuStrip(_contextMenuStrip);
            }
            _built = true;
        }

        /// <summary>
        /// データ定義の項目（Row）と明細テーブル（テーブルごとの RowList）で画面を作ります。
        /// 項目は一つの Row に、CreateBlockTabs のときはブロック（キーの三つ目の番号）ごとの頁の Row に入ります。
        /// </summary>
        private void BuildFromDefinition()
        {
            // Separate lists keep field parts ahead of table parts in every layout below.
            List<Control> fieldParts = new List<Control>();
            List<Control> tableParts = new List<Control>();
            IList<KeyValuePair<string, char>> fields = this.D.GetFormFields(this.FormId);
            // Without block tabs all fields share the key "" and form one Row. With tabs, a key
            // like "ABC_1_3" falls in block "3"; keys with fewer than three parts share block "".
            foreach (IGrouping<string, KeyValuePair<string, char>> block in fields.GroupBy(f => _blockTabs == null ? "" : BlockOf(f.Key)))
            {
                Row row = new Row { Dock = DockStyle.Top, Name = "row" + (_rows.Count + 1) };
                row.Cells.AddRange(block.Select(f => new Cell(f.Key, "")));
                // The caption is the form text, plus a full-width space and the block name for
                // tabbed blocks; AddPage later reuses it as the tab title.
                row.FixedCells.Add(new FixedCell { Text = block.Key == "" ? this.Text : this.Text + "　" + block.Key });
                _rows.Add(row);
                fieldParts.Add(row);
            }
            foreach (string table in this.D.GetFormTables(this.FormId))
            {
                RowList list = new RowList { Dock = DockStyle.Top, Name = "rowList" + (_rowLists.Count + 1) };
                list.DesignRowCount = this.D.GetDesignRowCount(table);
                // The part of the table name after FormId becomes the number in detail keys: table
                // "ABC01" gives keys like "ABC_D_01_C3".
                string number = table.Substring(this.FormId.Length);
                this.D.CreateInitDBRows(table, list.DesignRowCount);
                foreach (DataColumn column in this.D.T.Tables[table].Columns)
                {
                    // Only columns named C followed by digits become detail cells, so VIEWIDX and
                    // attribute columns such as "A_C3" are left out.
                    if (IsValueColumn(column.ColumnName))
                    {
                        list.MeisaiCells.Add(new Cell(this.FormId + "_D_" + number + "_" + column.ColumnName, column.Caption));
                    }
                }
                list.HeaderFixedCells.Add(new FixedCell { Text = table });
                _rowLists.Add(list);
                tableParts.Add(list);
            }

            // Three layouts: one tab page per block plus a single "明細" page for all tables; the
            // split container with fields above and tables below; or one scrolling stack on the
            // form.
            if (_blockTabs != null)
            {
                foreach (Control part in fieldParts)
                {
                    this.AddPage(((Row)part).FixedCells[0].Text, part);
                }
                if (tableParts.Count > 0)
                {
                    this.AddPage("明細", tableParts.ToArray());
                }
                // Every Layout event resizes the parts again, so their heights follow changes in
                // detail row counts.
                this.Layout += (sender, e) => this.SizeParts(fieldParts.Concat(tableParts).ToList());
            }
            else if (_split != null)
            {
                _split.Panel1.Controls.Add(NewStack(fieldParts));
                _split.Panel2.Controls.Add(NewStack(tableParts));
                this.Layout += (sender, e) => this.SizeParts(fieldParts.Concat(tableParts).ToList());
            }
            else
            {
                Panel panel = NewStack(fieldParts.Concat(tableParts).ToList());
                this.Controls.Add(panel);
                // Brought to the front so it docks last and fills only the space that other docked
                // controls, such as the row page list, leave free.
                panel.BringToFront();
                this.Layout += (sender, e) => this.SizeParts(fieldParts.Concat(tableParts).ToList());
            }
            // Form-level scrolling is turned off because each stack panel scrolls its own parts.
            this.AutoScroll = false;
            this.SizeParts(fieldParts.Concat(tableParts).ToList());
        }

        private void AddPage(string text_, params Control[] parts_)
        {
            TabPage page = new TabPage(text_);
            page.Controls.Add(NewStack(parts_.ToList()));
            _blockTabs.TabPages.Add(page);
        }

        /// <summary>
        /// 上から順に並べるパネル（Dock = Top は後から加えたものが上になるので、逆の順に加えます）
        /// </summary>
        private static Panel NewStack(List<Control> parts_)
        {
            Panel panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            // Example: for [row1, list1], list1 is added first and row1 second. row1 then docks
            // topmost, so the parts appear in list order.
            for (int i = parts_.Count - 1; i >= 0; i--)
            {
                panel.Controls.Add(parts_[i]);
            }
            return panel;
        }

        private static string BlockOf(string key_)
        {
            string[] parts = key_.Split('_');
            // "ABC_1_2" gives "2"; "ABC_1" has only two parts and gives "".
            return parts.Length > 2 ? parts[2] : "";
        }

        /// <summary>
        /// 項目をブロック（キーの三つ目の番号）ごとの頁に分けるタブを作ります（コンストラクタで呼びます）。
        /// </summary>
        protected TabControl CreateBlockTabs()
        {
            _blockTabs = new TabControl { Dock = DockStyle.Fill, Name = "tabControl1" };
            this.Controls.Add(_blockTabs);
            // Must be called from a derived constructor: BuildFromDefinition lays fields out as
            // tabs only when _blockTabs already exists.
            _blockTabs.BringToFront();
            return _blockTabs;
        }

        /// <summary>
        /// 上に項目、下に明細を置く分割を作ります（コンストラクタで呼びます）。
        /// </summary>
        protected SplitContainer CreateSplit()
        {
            _split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Name = "splitContainer1" };
            this.Controls.Add(_split);
            _split.BringToFront();
            return _split;
        }

        /// <summary>
        /// 頁ごとの帳票の、明細の行（頁）の一覧を作ります（コンストラクタで呼びます）。一覧の列 column_ には
        /// 行の sourceColumn_ の値を出し、一覧で選んだ行に移ります。
        /// </summary>
        protected DataGridView CreateRowPageList(string table_, string column_, string sourceColumn_)
        {
            // Only the table and source column are stored; column_ is just the name of the single
            // list column, whose header is fixed.
            _rowPageTable = table_;
            _rowPageColumn = sourceColumn_;
            _rowPageList = new DataGridView
            {
                Dock = DockStyle.Left, Width = 160, Name = "dataGridView1", ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            };
            _rowPageList.Columns.Add(column_, "事業所");
            _rowPageList.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _rowPageList.CurrentCellChanged += (sender, e) =>
            {
                // The detail list is looked up on each change because _rowLists is filled only
                // later, in BuildScreen.
                RowList list = _rowLists.FirstOrDefault(l => l.TableName == _rowPageTable);
                // Current-cell changes caused by ReDraw rebuilding the list are ignored, so only a
                // user's selection moves the detail cursor.
                if (!_drawing && _rowPageList.CurrentCell != null && list != null && list.MeisaiCells.Count > 0)
                {
                    // List row i is detail row i, since both are sorted by VIEWIDX; the move goes
                    // to the first detail column of that row.
                    this.MoveCell(list, list.MeisaiCells[0].FNo, _rowPageList.CurrentCell.RowIndex);
                    // Example: choosing list row 2 of 5 reports page 3 of 5.
                    this.RaisePageState(_rowPageList.CurrentCell.RowIndex + 1, _rowPageList.Rows.Count);
                }
            };
            this.Controls.Add(_rowPageList);
            return _rowPageList;
        }

        private void DrawRowPageList()
        {
            if (_rowPageList == null || !this.D.T.Tables.Contains(_rowPageTable))
            {
                return;
            }
            // Sorted by VIEWIDX, the same order DBReDraw gives the detail grid, so list row i
            // matches detail row i.
            DataRow[] rows = this.D.T.Tables[_rowPageTable].Select("", "VIEWIDX");
            // Rows are rebuilt only when the count changes; otherwise only their text is refreshed
            // and the current selection stays.
            if (_rowPageList.Rows.Count != rows.Length)
            {
                _rowPageList.Rows.Clear();
                // An empty table leaves the list empty rather than adding zero rows.
                if (rows.Length > 0)
                {
                    _rowPageList.Rows.Add(rows.Length);
                }
            }
            for (int i = 0; i < rows.Length; i++)
            {
                // Convert.ToString turns DBNull into an empty string.
                _rowPageList[0, i].Value = Convert.ToString(rows[i][_rowPageColumn]);
            }
        }

        private void SizeParts(List<Control> parts_)
        {
            foreach (Control part in parts_)
            {
                Row row = part as Row;
                if (row != null)
                {
                    row.Height = row.PreferredGridHeight;
                }
                RowList list = part as RowList;
                if (list != null)
                {
                    // Visible rows are clamped to 1..15: 3 data rows show 3, 40 show 15 and
                    // scroll, and 0 still reserve one.
                    int rows = Math.Max(1, Math.Min(list.meisai.AllRowsCount, 15));
                    // Height = header + footer + column headers + rows × template row height +
                    // horizontal scrollbar + 4 pixels of margin.
                    list.Height = list.Header.Height + list.Footer.Height + list.meisai.Grid.ColumnHeadersHeight
                        + list.meisai.Grid.RowTemplate.Height * rows + SystemInformation.HorizontalScrollBarHeight + 4;
                }
            }
        }

        private void BindEditor(Cell cell_, ILaEditor editor_)
        {
            editor_.Cell = cell_;
            _editors[cell_.FNo] = editor_;
            Control control = (Control)editor_;
            // A caption label is added only when the cell has a caption, the control has a parent,
            // and there is room: at least 80 pixels on the left or 14 above.
            if (cell_.Caption != "" && control.Parent != null && (control.Left >= 80 || control.Top >= 14))
            {
                // 見出しを持たないコントロールには、左（余地が無ければ上）に見出しを付けます。
                Label caption = new Label { Text = cell_.Caption, AutoSize = false, TextAlign = ContentAlignment.MiddleRight };
                // Example: a control at Left 200, Top 50, Height 30 gets a label at x 76, 120
                // wide, 24 high. A control at Left 40, Top 30 gets a 14-pixel label above it at y
                // 16, as wide as the control.
                caption.Bounds = control.Left >= 80
                    ? new Rectangle(Math.Max(0, control.Left - 124), control.Top, Math.Min(120, control.Left - 4), Math.Max(20, Math.Min(control.Height, 24)))
                    : new Rectangle(control.Left, control.Top - 14, control.Width, 14);
                if (control.Left < 80)
                {
                    caption.TextAlign = ContentAlignment.BottomLeft;
                }
                control.Parent.Controls.Add(caption);
                caption.BringToFront();
            }
            // Entering any editor makes it the active cell, with no list and row -1.
            control.Enter += (sender, e) => this.EnterCell(sender, cell_, null, -1);
            if (editor_ is laTextBox)
            {
                // Text boxes commit once, when focus leaves. Check boxes, combo boxes and radio
                // buttons commit on each change.
                control.Leave += (sender, e) => this.CommitEditor(editor_);
            }
            else if (editor_ is laCheckBox)
            {
                ((laCheckBox)editor_).CheckedChanged += (sender, e) => this.CommitEditor(editor_);
            }
            else if (editor_ is laComboBox)
            {
                ((laComboBox)editor_).SelectionChangeCommitted += (sender, e) => this.CommitEditor(editor_);
                // The main form learns when a combo box gains or loses focus through
                // ChangeSelectComboBox.
                control.Enter += (sender, e) => this.RaiseState(this.ChangeSelectComboBox, true);
                control.Leave += (sender, e) => this.RaiseState(this.ChangeSelectComboBox, false);
            }
            else if (editor_ is laRadioGroup)
            {
                foreach (laRadioButton button in ((laRadioGroup)editor_).RadioButton)
                {
                    // CheckedChanged fires for the button being unchecked as well; only the newly
                    // checked one commits, so one choice writes once.
                    button.CheckedChanged += (sender, e) =>
                    {
                        if (((RadioButton)sender).Checked)
                        {
                            this.CommitEditor(editor_);
                        }
                    };
                    button.Enter += (sender, e) => this.EnterCell(sender, cell_, null, -1);
                }
            }
        }

        /// <summary>
        /// 画面の設計で入力コントロールと重なる Row の表を、入力コントロールの右に置きます。
        /// </summary>
        private void MoveBesideEditors(Row row_)
        {
            // Only editors with the same parent whose bounds overlap the Row count.
            Rectangle[] bounds = _editors.Values.Select(e => (Control)e).Where(c => c.Parent == row_.Parent && c.Bounds.IntersectsWith(row_.Bounds))
                .Select(c => c.Bounds).ToArray();
            // Docked rows keep their place; only freely placed rows that overlap an editor are
            // moved.
            if (bounds.Length == 0 || row_.Dock != DockStyle.None)
            {
                return;
            }
            // Example: overlapping editors ending at x 300 and 340 put the row at x 352, at least
            // 420 wide and tall enough for its grid.
            int left = bounds.Max(b => b.Right) + 12;
            row_.Bounds = new Rectangle(left, row_.Top, Math.Max(row_.Width, 420), Math.Max(row_.Height, row_.PreferredGridHeight));
        }

        private void CommitEditor(ILaEditor editor_)
        {
            // Values set by ReDraw raise the same change events as user input; the _drawing check
            // keeps them from being written back.
            if (!_drawing)
            {
                this.CommitField(editor_.Cell.FNo, editor_.GetValue());
            }
        }

        private void WireRow(Row row_)
        {
            LaGrid grid = row_.Grid;
            grid.CellEnter += (sender, e) =>
            {
                // Each field is one grid row, so RowIndex indexes GridCells directly; events
                // raised while drawing are ignored.
                if (!_drawing && e.RowIndex >= 0 && e.RowIndex < row_.GridCells.Count)
                {
                    this.EnterCell(row_, row_.GridCells[e.RowIndex], null, -1);
                }
            };
            grid.CellBeginEdit += (sender, e) =>
            {
                // Only column 1, the value column, can be edited; other columns and read-only
                // cells cancel the edit before the edit-state event.
                e.Cancel = e.ColumnIndex != 1 || grid[e.ColumnIndex, e.RowIndex].ReadOnly;
                if (!e.Cancel)
                {
                    this.RaiseCellEdit(true);
                }
            };
            grid.CellEndEdit += (sender, e) =>
            {
                this.RaiseCellEdit(false);
                if (!_drawing && e.RowIndex >= 0 && e.RowIndex < row_.GridCells.Count)
                {
                    // The value in column 1 is turned into a string, with null becoming "", and
                    // committed for that row's field.
                    this.CommitField(row_.GridCells[e.RowIndex].FNo, Convert.ToString(grid[1, e.RowIndex].Value));
                }
            };
            // The hook gets MovingCell's result, which is true when a derived form handled the key
            // itself.
            grid.KeyHook = key => this.MovingCell(key);
        }

        private void WireMeisai(RowList list_)
        {
            LaGrid grid = list_.meisai.Grid;
            grid.CellEnter += (sender, e) =>
            {
                if (!_drawing && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    // Detail grid columns map to MeisaiCells by index; the list and row index
                    // become the active position.
                    this.EnterCell(list_, list_.MeisaiCells[e.ColumnIndex], list_, e.RowIndex);
                }
            };
            grid.CellBeginEdit += (sender, e) =>
            {
                // Any column may be edited unless DrawMeisai made its cell read-only.
                e.Cancel = grid[e.ColumnIndex, e.RowIndex].ReadOnly;
                if (!e.Cancel)
                {
                    this.RaiseCellEdit(true);
                }
            };
            grid.CellEndEdit += (sender, e) =>
            {
                this.RaiseCellEdit(false);
                if (!_drawing && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    this.CommitCell(list_, e.RowIndex, list_.MeisaiCells[e.ColumnIndex], Convert.ToString(grid[e.ColumnIndex, e.RowIndex].Value));
                }
            };
            grid.KeyHook = key => this.MovingCell(key);
        }

        private static IEnumerable<T> FindControls<T>(Control parent_) where T : Control
        {
            foreach (Control control in parent_.Controls)
            {
                if (control is T)
                {
                    // Yields depth-first in control order. Row and RowList are yielded themselves,
                    // but their children are not searched.
                    yield return (T)control;
                }
                // Row・RowList の中の表はそれぞれが扱います。
                if (!(control is Row) && !(control is RowList))
                {
                    foreach (T child in FindControls<T>(control))
                    {
                        yield return child;
                    }
                }
            }
        }

        private void CacheKind(string fNo_)
        {
            // Example: "ABC_D_01_C3" belongs to form "ABC"; that form's fields are loaded once,
            // marked by the key "ABC_".
            string formId = fNo_.Split('_')[0];
            if (!_kinds.ContainsKey(formId + "_"))
            {
                // The marker is written before loading, so a form that has no fields is not
                // queried again.
                _kinds[formId + "_"] = ' ';
                foreach (KeyValuePair<string, char> field in this.D.GetFormFields(formId))
                {
                    _kinds[field.Key] = field.Value;
                }
            }
        }

        private static bool IsValueColumn(string name_)
        {
            // "C12" counts, while "C", "CX1" and "VIEWIDX" do not.
            return name_.Length > 1 && name_[0] == 'C' && name_.Skip(1).All(char.IsDigit);
        }

        #endregion

        #region 表示

        /// <summary>
        /// 明細の行を申告データから取り直します（明細のある画面は派生クラスで書き換えます）。
        /// </summary>
        public virtual void DBReDraw()
        {
            // Default: each list with a table name gets its table's rows sorted by VIEWIDX, after
            // CreateInitDBRows is called with its design row count.
            foreach (RowList list in _rowLists)
            {
                string table = list.TableName;
                if (table != "")
                {
                    this.D.CreateInitDBRows(table, list.DesignRowCount);
                    list.meisai.DataRows = this.D.T.Tables[table].Select("", "VIEWIDX");
                }
            }
        }

        /// <summary>
        /// 画面の全ての値を表示し直します。
        /// </summary>
        public void ReDraw()
        {
            // Nested calls while drawing return at once, because setting values raises events that
            // can lead back here.
            if (this.D == null || !_built || _drawing)
            {
                return;
            }
            _drawing = true;
            try
            {
                this.DBReDraw();
                // Each list's header and footer are Rows too and are drawn like plain fields.
                foreach (Row row in _rows.Concat(_rowLists.SelectMany(l => new Row[] { l.Header, l.Footer })))
                {
                    for (int i = 0; i < row.GridCells.Count; i++)
                    {
                        string fNo = row.GridCells[i].FNo;
                        DataGridViewCell cell = row.Grid[1, i];
                        cell.Value = this.FormatField(fNo);
                        FieldAttribute attribute = this.D[fNo].A;
                        // A cell is read-only when the data is read-only, the attribute locks it,
                        // or the field is calculated; read-only cells get the grey background.
                        cell.ReadOnly = this.D.IsReadOnly || IsLocked(attribute) || this.D.IsCalculated(fNo);
                        cell.Style.BackColor = cell.ReadOnly ? READONLY_COLOR : Color.Empty;
                        cell.Style.ForeColor = this.AttributeColor(attribute);
                        // Text fields are left-aligned; numeric kinds are right-aligned.
                        cell.Style.Alignment = this.KindOf(fNo) == 's' ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleRight;
                    }
                }
                foreach (RowList list in _rowLists)
                {
                    this.DrawMeisai(list);
                }
                // Drawn after the detail grids, so the page list reflects the same rows.
                this.DrawRowPageList();
                foreach (KeyValuePair<string, ILaEditor> editor in _editors)
                {
                    // Editors get the raw string S, not the amount formatting used in the grids.
                    editor.Value.SetValue(this.D[editor.Key].S);
                    ((Control)editor.Value).Enabled = !this.D.IsReadOnly && !IsLocked(this.D[editor.Key].A);
                }
            }
            finally
            {
                // The flag is reset even when drawing throws; otherwise every later input would be
                // ignored as drawing.
                _drawing = false;
            }
        }

        private void DrawMeisai(RowList list_)
        {
            DataGridView grid = list_.meisai.Grid;
            DataRow[] rows = list_.meisai.DataRows;
            // Only rows present in both the data and the grid are drawn; extra grid rows are not
            // touched.
            for (int r = 0; r < rows.Length && r < grid.Rows.Count; r++)
            {
                for (int c = 0; c < list_.MeisaiCells.Count; c++)
                {
                    string column = list_.MeisaiCells[c].ColumnName;
                    DataGridViewCell cell = grid[c, r];
                    // A cell whose column is missing from the table becomes read-only, and its
                    // value is left unchanged.
                    if (!rows[r].Table.Columns.Contains(column))
                    {
                        cell.ReadOnly = true;
                        continue;
                    }
                    object value = rows[r][column];
                    // Decimals are shown as amounts; other values use the invariant culture, and
                    // DBNull becomes "".
                    cell.Value = value is decimal ? FormatAmount((decimal)value) : Convert.ToString(value, CultureInfo.InvariantCulture);
                    // The attribute comes from the companion column "A_" plus the name (for
                    // example "A_C3" for C3) when it holds an int; otherwise Normal.
                    FieldAttribute attribute = rows[r].Table.Columns.Contains("A_" + column) && rows[r]["A_" + column] is int
                        ? (FieldAttribute)(int)rows[r]["A_" + column] : FieldAttribute.Normal;
                    cell.ReadOnly = this.D.IsReadOnly || IsLocked(attribute) || this.D.IsCalculated(rows[r], column);
                    cell.Style.BackColor = cell.ReadOnly ? READONLY_COLOR : Color.Empty;
                    cell.Style.ForeColor = this.AttributeColor(attribute);
                    // Alignment follows the runtime value: strings left, numbers and DBNull right.
                    cell.Style.Alignment = value is string ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        private string FormatField(string fNo_)
        {
            string text = this.D[fNo_].S;
            // Only amount kinds 'm' and 'k' get digit grouping; an empty value stays empty instead
            // of showing 0.
            if ((this.KindOf(fNo_) == 'm' || this.KindOf(fNo_) == 'k') && text != "")
            {
                return FormatAmount(this.D[fNo_].C);
            }
            return text;
        }

        private static string FormatAmount(decimal value_)
        {
            // Example: 1234567.5 gives "1,234,567.5" and 1000 gives "1,000"; up to ten decimals
            // are shown, without trailing zeros.
            return value_.ToString("#,0.##########", CultureInfo.InvariantCulture);
        }

        private char KindOf(string fNo_)
        {
            char kind;
            // Unknown keys count as text 's', so input is not checked as a number and is
            // left-aligned.
            return _kinds.TryGetValue(fNo_, out kind) ? kind : 's';
        }

        private Color AttributeColor(FieldAttribute attribute_)
        {
            switch (attribute_)
            {
                case FieldAttribute.Input:
                    return Color.Blue;
                case FieldAttribute.Normal:
                    // Normal values follow CalcColor: teal by default, black otherwise.
                    return this.CalcColor == LaColorIndex.Teal ? Color.Teal : Color.Black;
                case FieldAttribute.表示色属性_水色:
                    return Color.DeepSkyBlue;
                case FieldAttribute.GRAY:
                    return Color.Gray;
                default:
                    return Color.Black;
            }
        }

        /// <summary>
        /// 入力させない属性か
        /// </summary>
        private static bool IsLocked(FieldAttribute attribute_)
        {
            switch (attribute_)
            {
                case FieldAttribute.ReadOnly:
                case FieldAttribute.Disabled:
                case FieldAttribute.INPUTDISABLE:
                case FieldAttribute.UNENABLED:
                case FieldAttribute.DONT_TOUCH:
                case FieldAttribute.Locked:
                case FieldAttribute.LockWithColor:
                case FieldAttribute.ProHibited:
                case FieldAttribute.NotEntry:
                case FieldAttribute.NotActive:
                case FieldAttribute.FIXED:
                case FieldAttribute.Output:
                case FieldAttribute.SHOW:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 画面を先頭までスクロールします。
        /// </summary>
        public void ControlScroll()
        {
            this.AutoScrollPosition = new Point(0, 0);
        }

        /// <summary>
        /// 画面の表とコントロールに右クリックのメニューを付けます。
        /// </summary>
        public void SetContextMenuStrip(ContextMenuStrip contextMenuStrip_)
        {
            // Stored so that BuildScreen can apply it to grids it creates when this is called
            // earlier.
            _contextMenuStrip = contextMenuStrip_;
            this.ContextMenuStrip = contextMenuStrip_;
            foreach (Row row in _rows)
            {
                row.Grid.ContextMenuStrip = contextMenuStrip_;
            }
            foreach (RowList list in _rowLists)
            {
                list.meisai.Grid.ContextMenuStrip = contextMenuStrip_;
                list.Header.Grid.ContextMenuStrip = contextMenuStrip_;
                list.Footer.Grid.ContextMenuStrip = contextMenuStrip_;
            }
        }

        #endregion

        #region 入力

        /// <summary>
        /// 項目への入力を申告データに書き込み、演算します（BeforeCalculate が Handled にしたときは取り消します）。
        /// </summary>
        public void CommitField(string fNo_, string text_)
        {
            // Example for a numeric field: " 1,200 " becomes "1200", while "12a" fails to parse
            // and a redraw puts the old value back.
            string text = (text_ ?? "").Trim();
            if (this.KindOf(fNo_) != 's')
            {
                // Commas are also removed from the stored text, so "1,200" is saved as "1200".
                text = text.Replace(",", "");
                decimal number;
                // Empty input is accepted for numeric fields and clears them.
                if (text != "" && !decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                {
                    this.ReDraw();
                    return;
                }
            }
            // Unchanged text skips the veto, the write and the save-state event, but still redraws
            // to restore the formatting.
            if (this.D.IsReadOnly || text == this.D[fNo_].S)
            {
                this.BeginReDraw();
                return;
            }
            // A derived form may veto through Handled; a vetoed edit is not written, and the
            // redraw restores the old value.
            CalcEventArgs e = new CalcEventArgs(fNo_, text);
            this.FormMDIBase_BeforeCalculate(e);
            if (!e.Handled)
            {
                // The write goes through Write, so the data's events stay off when real-time
                // calculation is disabled.
                this.Write(() => this.D[fNo_].SC = text);
                this.FormMDIBase_CalculatedCell(fNo_);
                this.RaiseSaveState();
            }
            // The redraw is queued to run after the current event handler has finished.
            this.BeginReDraw();
        }

        /// <summary>
        /// 明細のセルへの入力を行に書き込み、演算します。
        /// </summary>
        public void CommitCell(RowList list_, int rowIndex_, Cell cell_, string text_)
        {
            // rowIndex_ indexes DataRows, which has the same order as the grid rows.
            DataRow row = list_.meisai.DataRows[rowIndex_];
            string column = cell_.ColumnName;
            Type type = row.Table.Columns[column].DataType;
            string text = (text_ ?? "").Trim();
            object value;
            try
            {
                // Strings keep the trimmed text; empty numeric input becomes 0 of the column type;
                // otherwise commas are removed and the text is parsed in the invariant culture,
                // e.g. "1,500" stores 1500 in an int column.
                value = type == typeof(string) ? text
                    : text == "" ? Convert.ChangeType(0, type)
                    : Convert.ChangeType(decimal.Parse(text.Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture), type);
            }
            catch (Exception)
            {
                this.ReDraw();
                return;
            }
            // object.Equals compares the boxed values, so re-entering the same number is treated
            // as unchanged.
            if (this.D.IsReadOnly || object.Equals(row[column], value))
            {
                this.BeginReDraw();
                return;
            }
            CalcEventArgs e = new CalcEventArgs(cell_.FNo, text);
            this.FormMDIBase_BeforeCalculate(e);
            if (!e.Handled)
            {
                this.Write(() => row[column] = value);
                this.FormMDIBase_CalculatedCell(cell_.FNo);
                this.RaiseSaveState();
            }
            this.BeginReDraw();
        }

        /// <summary>
        /// リアルタイム演算の設定に従って書き込みます（切っているときは演算しません）。
        /// </summary>
        private void Write(Action write_)
        {
            // The previous InvokeEvent value is restored in finally, even when the write throws.
            bool invoke = this.D.InvokeEvent;
            if (!ConfigManager.GetInstance().Setting.IsRealTimeCalc)
            {
                this.D.InvokeEvent = false;
            }
            try
            {
                write_();
            }
            finally
            {
                this.D.InvokeEvent = invoke;
            }
        }

        /// <summary>
        /// 入力の後に、この画面と（メイン画面の中なら）開いている全ての画面を表示し直します。
        /// </summary>
        private void BeginReDraw()
        {
            // Inside the main form all MDI children are redrawn, this one included; outside it
            // only this form is redrawn.
            MethodInvoker redraw = () =>
            {
                if (this.MdiParentForm != null)
                {
                    this.MdiParentForm.RedrawMDIChildren();
                }
                else
                {
                    this.ReDraw();
                }
            };
            // BeginInvoke delays the redraw until the current grid event such as CellEndEdit has
            // returned. Without a window handle it cannot queue, so the redraw runs at once.
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(redraw);
            }
            else
            {
                redraw();
            }
        }

        /// <summary>
        /// 演算の前（編集された項目と新しい値）。Handled にすると編集を取り消します。
        /// </summary>
        public virtual void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
        }

        /// <summary>
        /// 項目が編集され演算された後
        /// </summary>
        public virtual void FormMDIBase_CalculatedCell(string fno_)
        {
        }

        #endregion

        #region セルの移動

        private void EnterCell(object sender_, Cell cell_, RowList list_, int rowIndex_)
        {
            // The active position is set before the derived hook and StateChange run, so both see
            // the new cell.
            _activeCell = cell_;
            _activeList = list_;
            _activeRowIndex = rowIndex_;
            this.FormMDIBase_EnterCell(sender_);
            this.StateChange();
        }

        /// <summary>
        /// セルに入ったとき
        /// </summary>
        public virtual void FormMDIBase_EnterCell(object sender)
        {
        }

        /// <summary>
        /// セルを移るキーが押されたとき。移動を済ませたら Handled にします。
        /// </summary>
        public virtual void FormMDIBase_MovingCell(MoveEventArgs e_)
        {
        }

        private bool MovingCell(Keys keyData_)
        {
            // Before any cell has been entered, keys are not intercepted and returning false
            // leaves them to the grid.
            if (_activeCell == null)
            {
                return false;
            }
            MoveEventArgs e = new MoveEventArgs(_activeCell.FNo, new KeyEventArgs(keyData_));
            this.FormMDIBase_MovingCell(e);
            return e.Handled;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Insert)
            {
                // Insert only toggles the flag and reports it; the key still goes on to normal
                // processing.
                _overWrite = !_overWrite;
                this.RaiseState(this.ChangeOverWriteState, _overWrite);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void MoveFirst()
        {
            // Goes to the first Row that has a field cell, otherwise to the first detail cell of
            // the first list, and does nothing when neither exists.
            Row row = _rows.FirstOrDefault(r => r.GridCells.Count > 0);
            if (row != null)
            {
                this.MoveFieldNo(row.GridCells[0].FNo);
            }
            else if (_rowLists.Count > 0 && _rowLists[0].MeisaiCells.Count > 0)
            {
                this.MoveFieldNo(_rowLists[0].MeisaiCells[0].FNo, 0);
            }
        }

        /// <summary>
        /// その項目のセルに移ります（明細のセルは一行目）。
        /// </summary>
        public void MoveFieldNo(string fno_)
        {
            // Detail fields are handed to the row overload.
            RowList meisai = _rowLists.FirstOrDefault(l => l.MeisaiCells.Any(c => c.FNo == fno_));
            if (meisai != null)
            {
                // 頁ごとの帳票では、一覧で選んでいる頁（行）のセルに移ります。
                bool onPage = _rowPageList != null && meisai.TableName == _rowPageTable && _rowPageList.CurrentCell != null;
                // With a page list on this table and a page selected, that page's row is used;
                // otherwise row 0.
                this.MoveFieldNo(fno_, onPage ? _rowPageList.CurrentCell.RowIndex : 0);
                return;
            }
            ILaEditor editor;
            if (_editors.TryGetValue(fno_, out editor))
            {
                Control control = (Control)editor;
                // The tab page is selected before Focus, so the control is on the visible page
                // when it takes focus.
                ShowPage(control);
                control.Focus();
                this.EnterCell(control, editor.Cell, null, -1);
                return;
            }
            foreach (Row row in _rows.Concat(_rowLists.SelectMany(l => new Row[] { l.Header, l.Footer })))
            {
                // The field is found by its grid row; a key found nowhere leaves the position
                // unchanged.
                int index = row.GridCells.FindIndex(c => c.FNo == fno_);
                if (index >= 0)
                {
                    ShowPage(row);
                    row.Grid.Focus();
                    // Column 1 is the value column of a field grid.
                    row.Grid.CurrentCell = row.Grid[1, index];
                    this.EnterCell(row, row.GridCells[index], null, -1);
                    return;
                }
            }
        }

        /// <summary>
        /// 明細のその行（0 から）のその項目のセルに移ります。移る前に画面を表示し直します（明細の行が画面の外で書き換えられたときのため）。
        /// </summary>
        public void MoveFieldNo(string fno_, int rowIndex_)
        {
            RowList list = _rowLists.FirstOrDefault(l => l.MeisaiCells.Any(c => c.FNo == fno_));
            if (list == null)
            {
                this.MoveFieldNo(fno_);
                return;
            }
            // Redraws first, so detail rows changed outside the screen are loaded before MoveCell
            // checks the row index.
            this.ReDraw();
            this.MoveCell(list, fno_, rowIndex_);
        }

        /// <summary>
        /// 明細のその項目の、最初（first_）か最後の行のセルに移ります。
        /// </summary>
        public void MoveFieldNo(RowList list_, string fno_, bool first_)
        {
            // With first_ false the target is AllRowsCount - 1; for an empty list that is -1,
            // which MoveCell rejects.
            this.MoveCell(list_, fno_, first_ ? 0 : list_.meisai.AllRowsCount - 1);
        }

        private void MoveCell(RowList list_, string fno_, int rowIndex_)
        {
            int column = list_.MeisaiCells.FindIndex(c => c.FNo == fno_);
            DataGridView grid = list_.meisai.Grid;
            // An unknown field or an out-of-range row is ignored without moving.
            if (column < 0 || rowIndex_ < 0 || rowIndex_ >= grid.Rows.Count)
            {
                return;
            }
            ShowPage(list_);
            grid.Focus();
            grid.CurrentCell = grid[column, rowIndex_];
            this.EnterCell(list_, list_.MeisaiCells[column], list_, rowIndex_);
        }

        /// <summary>
        /// コントロールがタブの頁の中にあれば、その頁を表示します。
        /// </summary>
        private static void ShowPage(Control control_)
        {
            // Walks every ancestor, so each enclosing tab control selects the page on the path.
            for (Control c = control_; c != null && c.Parent != null; c = c.Parent)
            {
                TabPage page = c as TabPage;
                if (page != null && page.Parent is TabControl)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
            }
        }

        /// <summary>
        /// 今いるセルの項目のキー（明細は 帳票ID_D_番号_C列）
        /// </summary>
        public string GetActiveFldNo()
        {
            return _activeCell == null ? "" : _activeCell.FNo;
        }

        /// <summary>
        /// 今いる明細の行（明細にいなければ null）
        /// </summary>
        public DataRow GetActiveRow()
        {
            // Returns null outside detail rows and when the index is past the rows, for example
            // after rows were deleted.
            return _activeList == null || _activeRowIndex < 0 || _activeRowIndex >= _activeList.meisai.AllRowsCount
                ? null : _activeList.meisai.DataRows[_activeRowIndex];
        }

        /// <summary>
        /// 今いる明細の行の番号（全ての行の中で 0 から。明細にいなければ -1）
        /// </summary>
        public int GetAllActiveRowIndex()
        {
            return _activeRowIndex;
        }

        /// <summary>
        /// 今いる明細の行の番号（0 から。明細にいなければ -1）
        /// </summary>
        public int GetActiveRowIndex()
        {
            return _activeRowIndex;
        }

        /// <summary>
        /// 明細の最後の行にいるか
        /// </summary>
        public bool GetIsFinalRow()
        {
            // Example: in a list of 5 rows this is true only at index 4.
            return _activeList != null && _activeRowIndex == _activeList.meisai.AllRowsCount - 1;
        }

        /// <summary>
        /// 明細の最初の行にいるか
        /// </summary>
        public bool GetIsFirstRow()
        {
            return _activeList != null && _activeRowIndex == 0;
        }

        #endregion

        #region 行編集

        /// <summary>
        /// 今いるセルでできる行編集（明細の行にいれば、挿入・削除・複写・貼付けと、端でなければ上下の移動）
        /// </summary>
        protected virtual RowEditState ChangeRowEditStateEx()
        {
            RowEditState state = new RowEditState();
            // Row editing is offered only inside detail rows of writable data; otherwise the state
            // stays as newly created.
            if (_activeList != null && _activeRowIndex >= 0 && !this.D.IsReadOnly)
            {
                state.IsLength = true;
                state.IsInsert = true;
                state.IsDelete = true;
                state.IsCopy = true;
                state.IsPaste = _copiedRow != null;
                // IsTop means the row can move up (not the first row); IsBottom means it can move
                // down (not the last).
                state.IsTop = _activeRowIndex > 0;
                state.IsBottom = _activeRowIndex < _activeList.meisai.AllRowsCount - 1;
            }
            return state;
        }

        /// <summary>
        /// 項目で作った明細の行（0～last_。index_ は今いる行で、行の項目でなければ -1）にいれば、行を上下に動かせるようにします。
        /// </summary>
        protected RowEditState FieldRowEditState(RowEditState state_, int index_, int last_)
        {
            // For forms that lay out repeating fields as rows: index 0 cannot move up and last_
            // cannot move down.
            if (index_ >= 0 && !this.D.IsReadOnly)
            {
                state_.IsTop = index_ > 0;
                state_.IsBottom = index_ < last_;
            }
            return state_;
        }

        /// <summary>
        /// 編集中のセルの入力を確定します（行編集の前に。確定しないと、行を動かした後に別の行へ書き込まれます）。
        /// </summary>
        internal void EndCellEdit()
        {
            // Commits pending edits in every field, header, footer and detail grid.
            IEnumerable<Row> rows = _rows.Concat(_rowLists.SelectMany(l => new Row[] { l.Header, l.Footer }));
            foreach (DataGridView grid in rows.Select(r => (DataGridView)r.Grid).Concat(_rowLists.Select(l => (DataGridView)l.meisai.Grid)))
            {
                if (grid.IsCurrentCellInEditMode)
                {
                    grid.EndEdit();
                }
            }
        }

        /// <summary>
        /// 今いる明細の行を編集します（挿入・削除・複写・貼付け・上下の移動）。
        /// </summary>
        public void EditRow(DBEditType type_)
        {
            // Does nothing outside detail rows, past the last row, or on read-only data.
            DataRow row = this.GetActiveRow();
            if (row == null || this.D.IsReadOnly)
            {
                return;
            }
            RowList list = _activeList;
            string fNo = _activeCell.FNo;
            int index = _activeRowIndex;
            DataRow[] rows = list.meisai.DataRows;
            DataTable table = row.Table;
            // Events are off while rows are changed, so each VIEWIDX update does not trigger
            // calculation; one ForcedInvokeCalculate follows instead.
            bool invoke = this.D.InvokeEvent;
            this.D.InvokeEvent = false;
            try
            {
                switch (type_)
                {
                    case DBEditType.InsertRow:
                        // Example: inserting at index 2 of rows with VIEWIDX 1..5 renumbers 3..5
                        // to 4..6 and adds the new row as 3, before the current row; the cursor
                        // then lands on the new row.
                        foreach (DataRow r in rows.Skip(index))
                        {
                            r["VIEWIDX"] = (int)r["VIEWIDX"] + 1;
                        }
                        DataRow added = table.NewRow();
                        added["VIEWIDX"] = index + 1;
                        table.Rows.Add(added);
                        break;
                    case DBEditType.DeleteRow:
                        table.Rows.Remove(row);
                        int viewIdx = 1;
                        // The remaining rows are renumbered 1..n in their current order, closing
                        // the gap.
                        foreach (DataRow r in rows.Where(r => r != row))
                        {
                            r["VIEWIDX"] = viewIdx++;
                        }
                        // The table is topped up again using the list's design row count.
                        this.D.CreateInitDBRows(table.TableName, list.DesignRowCount);
                        // When the last row was deleted the cursor moves to the new last row.
                        index = Math.Min(index, table.Rows.Count - 1);
                        break;
                    case DBEditType.CopyRow:
                        // ItemArray takes a snapshot, so later edits to the source row do not
                        // change what gets pasted.
                        _copiedRow = row.ItemArray;
                        break;
                    case DBEditType.PasteRow:
                        if (_copiedRow != null)
                        {
                            for (int i = 0; i < table.Columns.Count; i++)
                            {
                                // VIEWIDX is not overwritten, so the pasted row keeps its
                                // position.
                                if (table.Columns[i].ColumnName != "VIEWIDX")
                                {
                                    row[i] = _copiedRow[i];
                                }
                            }
                        }
                        break;
                    case DBEditType.MoveUpRow:
                    case DBEditType.MoveDownRow:
                        int other = type_ == DBEditType.MoveUpRow ? index - 1 : index + 1;
                        // Moving past either end returns at once: finally restores InvokeEvent,
                        // and there is no redraw or move.
                        if (other < 0 || other >= rows.Length)
                        {
                            return;
                        }
                        // The two rows swap VIEWIDX values, and the cursor follows the moved row.
                        object viewIdxOther = rows[other]["VIEWIDX"];
                        rows[other]["VIEWIDX"] = row["VIEWIDX"];
                        row["VIEWIDX"] = viewIdxOther;
                        index = other;
                        break;
                }
            }
            finally
            {
                this.D.InvokeEvent = invoke;
            }
            // Copying changes no data, so it skips recalculation, the Modified flag and the
            // redraw.
            if (type_ != DBEditType.CopyRow)
            {
                if (this.D.InvokeEvent && ConfigManager.GetInstance().Setting.IsRealTimeCalc)
                {
                    // One recalculation for the whole form, since events were off during the edit
                    // and real-time calculation is on.
                    this.D.ForcedInvokeCalculate(this.FormId);
                }
                this.D.Modified = true;
                this.ReDraw();
                this.RaiseSaveState();
            }
            // Moves to the same field in the row's new position; MoveFieldNo redraws before
            // moving.
            this.MoveFieldNo(fNo, index);
        }

        #endregion

        #region 状態の通知

        /// <summary>
        /// 行編集・保存の状態をメイン画面に知らせます。
        /// </summary>
        public void StateChange()
        {
            // Nothing is raised before data has been set.
            if (this.D == null)
            {
                return;
            }
            if (this.ChangeRowEditState != null)
            {
                // The state comes from the virtual ChangeRowEditStateEx, so derived forms can
                // change what row editing is offered.
                this.ChangeRowEditState(this, this.ChangeRowEditStateEx());
            }
            this.RaiseSaveState();
        }

        private void RaiseSaveState()
        {
            if (this.ChangeSaveState != null && this.D != null)
            {
                this.ChangeSaveState(this, this.D.Modified);
            }
        }

        private void RaiseCellEdit(bool isEditing_)
        {
            if (this.ChangeCellEditState != null)
            {
                this.ChangeCellEditState(this, isEditing_);
            }
        }

        private void RaiseState(InvokeChangeState handler_, bool state_)
        {
            if (handler_ != null)
            {
                handler_(this, state_);
            }
        }

        /// <summary>
        /// 表示する頁が変わったことを知らせます（頁ごとの帳票）。
        /// </summary>
        protected void RaisePageState(int page_, int pageCount_)
        {
            if (this.ChangePageState != null)
            {
                this.ChangePageState(this, page_, pageCount_);
            }
        }

        #endregion
    }
}
