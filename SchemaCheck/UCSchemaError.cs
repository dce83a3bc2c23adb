/*
 * Shows the schema-check errors in one tab per check kind, each tab holding a read-only grid whose
 * rows carry their SchemaErrorClass in Tag. SetTabPageSetting builds the tabs and must come before
 * SetErrorList, which fills every grid from one error array by TabKey. Column widths are kept by
 * column name for all tabs alike, loaded from and saved to a text file of name=width lines.
 * ReCheck throws away the result that Execute returns, so the list changes only through a later
 * SetErrorList call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// スキーマチェックのエラーの一覧（メイン画面の下のペイン）：チェックの種類ごとのタブに、エラーを一行ずつ表示します。
    /// </summary>
    /// <remarks>
    /// 行をダブルクリックすると TyohyoOpen で、その帳票の項目を開いてもらいます。列「都道府県名」「市町村名」の値は
    /// SetCellValue に尋ねます。「再チェック」は最後と同じ種類のチェックをやり直し、「閉じる」はペインを閉じてもらいます
    /// （SchemaErrorDockClose）。同じ処理を何度つないでも、呼ばれるのは一度です（データを開くたびにつながれるため）。
    /// </remarks>
    public class UCSchemaError : UserControl
    {
        /// <summary>
        /// エラーの一覧の列
        /// </summary>
        public static readonly string[] COLUMNS = { "帳票名", "行", "都道府県名", "市町村名", "項目", "エラーの内容" };

        private readonly Panel panelTop;
        private readonly Label labelCount;
        private readonly Button buttonReCheck;
        private readonly Button buttonClose;
        private readonly TabControl tabControl1;
        private readonly ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// Widths by column name, the same for every tab; filled by the user's resizing and by
        /// GridSettingLoad, and written out by GridSettingSave.
        /// </summary>
        private readonly Dictionary<string, int> _columnWidths = new Dictionary<string, int>();
        private TyohyoOpenEventHandler _tyohyoOpen;
        private SetCellValueEventHandler _setCellValue;
        private EventHandler _schemaErrorDockClose;

        public UCSchemaError()
        {
            // Layout is suspended while the children are built; the buttons get their places from
            // the panel's Resize handler, not from fixed locations.
            this.SuspendLayout();
            this.labelCount = new Label { Name = "labelCount", AutoSize = true, Location = new Point(4, 8) };
            // Re-check starts disabled; SetErrorList enables it once the attached check has run at
            // least once.
            this.buttonReCheck = new Button { Name = "buttonReCheck", Text = "再チェック", Size = new Size(96, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right, Enabled = false };
            this.buttonClose = new Button { Name = "buttonClose", Text = "閉じる", Size = new Size(80, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            this.panelTop = new Panel { Dock = DockStyle.Top, Height = 32 };
            this.panelTop.Controls.AddRange(new Control[] { this.labelCount, this.buttonReCheck, this.buttonClose });
            this.panelTop.Resize += (sender, e) =>
            {
                // Close sits 4 px from the right edge and re-check 4 px left of it, both 3 px
                // down; e.g. a 500 px panel puts Close at x 416 and re-check at x 316.
                this.buttonClose.Location = new Point(this.panelTop.Width - this.buttonClose.Width - 4, 3);
                this.buttonReCheck.Location = new Point(this.buttonClose.Left - this.buttonReCheck.Width - 4, 3);
            };
            this.buttonReCheck.Click += (sender, e) => this.ReCheck();
            this.buttonClose.Click += (sender, e) =>
            {
                if (_schemaErrorDockClose != null)
                {
                    _schemaErrorDockClose(this, EventArgs.Empty);
                }
            };
            // The tab control is added before the top panel because docking is laid out from the
            // last-added control first, so the Top panel takes its strip and the Fill tab control
            // takes what is left.
            this.tabControl1 = new TabControl { Name = "tabControl1", Dock = DockStyle.Fill };
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelTop);
            this.toolTip1.SetToolTip(this.buttonReCheck, "最後と同じ種類のチェックをやり直します");
            this.toolTip1.SetToolTip(this.buttonClose, "エラーの一覧を閉じます");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// メッセージ（帳票を開けなかったときに使います）
        /// </summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>
        /// 再チェックに使う一括チェック
        /// </summary>
        public SchemaIkkatsuCheck IkkatsuCheck { get; set; }

        /// <summary>エラーの帳票を開く</summary>
        public event TyohyoOpenEventHandler TyohyoOpen
        {
            // Removing before adding keeps one copy of a handler, and a handler added again moves
            // to the end of the call order; removing from null or removing an absent handler
            // leaves the list unchanged.
            add { _tyohyoOpen = (TyohyoOpenEventHandler)Delegate.Combine(Delegate.Remove(_tyohyoOpen, value), value); }
            remove { _tyohyoOpen = (TyohyoOpenEventHandler)Delegate.Remove(_tyohyoOpen, value); }
        }

        /// <summary>エラーの一覧の列（都道府県名・市町村名）の値</summary>
        public event SetCellValueEventHandler SetCellValue
        {
            add { _setCellValue = (SetCellValueEventHandler)Delegate.Combine(Delegate.Remove(_setCellValue, value), value); }
            remove { _setCellValue = (SetCellValueEventHandler)Delegate.Remove(_setCellValue, value); }
        }

        /// <summary>ペインを閉じる</summary>
        public event EventHandler SchemaErrorDockClose
        {
            add { _schemaErrorDockClose = (EventHandler)Delegate.Combine(Delegate.Remove(_schemaErrorDockClose, value), value); }
            remove { _schemaErrorDockClose = (EventHandler)Delegate.Remove(_schemaErrorDockClose, value); }
        }

        /// <summary>
        /// 列の幅の設定のファイル
        /// </summary>
        public static string SettingFilePath
        {
            // Computed on every access from the configured application folder.
            get { return Path.Combine(ConfigManager.ConfigSetting.ApplicationFolder, "SchemaErrorGrid.txt"); }
        }

        /// <summary>
        /// タブ（チェックの種類）を作り直します。一覧は空になります。
        /// </summary>
        public void SetTabPageSetting(ErrorTabPage[] pages_)
        {
            // Old tabs go away with their grids, while the widths in _columnWidths stay and are
            // applied again below.
            this.tabControl1.TabPages.Clear();
            foreach (ErrorTabPage page in pages_)
            {
                // The tab's Name is the page key, which SetErrorList matches against TabKey; its
                // Tag keeps the bare title so that the count can be appended afresh each time.
                DataGridView grid = new DataGridView
                {
                    Name = "grid" + page.Key,
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    RowHeadersVisible = false,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                    MultiSelect = false,
                };
                foreach (string column in COLUMNS)
                {
                    grid.Columns.Add(column, column);
                }
                // The last column fills the remaining width, and ApplyColumnWidths never sets its
                // width.
                grid.Columns[COLUMNS[COLUMNS.Length - 1]].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                grid.CellDoubleClick += (sender, e) =>
                {
                    // RowIndex is -1 for a double-click on the header, which opens nothing.
                    if (e.RowIndex >= 0)
                    {
                        this.Open((SchemaErrorClass)grid.Rows[e.RowIndex].Tag);
                    }
                };
                // Every width change is recorded, by the user or by code, including the Fill
                // column's, which is saved but never applied.
                grid.ColumnWidthChanged += (sender, e) => _columnWidths[e.Column.Name] = e.Column.Width;
                TabPage tab = new TabPage(page.Text) { Name = page.Key, Tag = page.Text };
                tab.Controls.Add(grid);
                this.tabControl1.TabPages.Add(tab);
            }
            this.ApplyColumnWidths();
            // Ends with an empty list, so every tab shows its bare title and the count reads 0.
            this.SetErrorList(new SchemaErrorClass[0]);
        }

        /// <summary>
        /// エラーの一覧を表示します（前の一覧は消えます）。エラーのある最初のタブを選びます。
        /// </summary>
        public void SetErrorList(SchemaErrorClass[] errorList_)
        {
            foreach (TabPage tab in this.tabControl1.TabPages)
            {
                // Each tab holds its grid as its only control, put there by SetTabPageSetting.
                DataGridView grid = (DataGridView)tab.Controls[0];
                grid.Rows.Clear();
                // Errors whose TabKey matches no tab are counted in the label below but shown in
                // no grid.
                SchemaErrorClass[] errors = errorList_.Where(e => e.TabKey == tab.Name).ToArray();
                foreach (SchemaErrorClass error in errors)
                {
                    // The row column stays blank for item errors (ViewIdx 0); the third and fourth
                    // columns are asked of SetCellValue.
                    int index = grid.Rows.Add(error.TyohyoName, error.ViewIdx > 0 ? error.ViewIdx.ToString(CultureInfo.InvariantCulture) : "",
                        this.CellValue(COLUMNS[2], error), this.CellValue(COLUMNS[3], error), error.Label, error.Message);
                    grid.Rows[index].Tag = error;
                }
                // E.g. a tab titled X with 3 errors reads X（3件）, and with none it goes back to X.
                tab.Text = errors.Length > 0 ? string.Format("{0}（{1}件）", tab.Tag, errors.Length) : (string)tab.Tag;
            }
            // The first tab with any rows is selected; with no errors the current tab stays
            // selected.
            TabPage first = this.tabControl1.TabPages.Cast<TabPage>().FirstOrDefault(t => ((DataGridView)t.Controls[0]).Rows.Count > 0);
            if (first != null)
            {
                this.tabControl1.SelectedTab = first;
            }
            this.labelCount.Text = string.Format("エラー {0} 件（ダブルクリックで帳票の項目を開きます）", errorList_.Length);
            // Enabled only when a check is attached and has already run, since ReCheck needs its
            // last kinds.
            this.buttonReCheck.Enabled = this.IkkatsuCheck != null && this.IkkatsuCheck.LastTabKeys.Count > 0;
        }

        /// <summary>
        /// 保存した列の幅を読み込みます。
        /// </summary>
        public void GridSettingLoad()
        {
            // Widths in memory are dropped first, so a missing file resets them; lines that are
            // not name=positive width, or that name an unknown column, are skipped, e.g. 帳票名=120
            // is kept and 項目=0 is not.
            _columnWidths.Clear();
            if (File.Exists(SettingFilePath))
            {
                foreach (string line in File.ReadAllLines(SettingFilePath))
                {
                    string[] parts = line.Split('=');
                    int width;
                    if (parts.Length == 2 && COLUMNS.Contains(parts[0]) && int.TryParse(parts[1], out width) && width > 0)
                    {
                        _columnWidths[parts[0]] = width;
                    }
                }
            }
            // Applied to the existing grids; grids made later get them from SetTabPageSetting.
            this.ApplyColumnWidths();
        }

        /// <summary>
        /// 列の幅を保存します（幅を変えていなければ何もしません）。
        /// </summary>
        public void GridSettingSave()
        {
            if (_columnWidths.Count == 0)
            {
                return;
            }
            // The folder is created if it is missing, and the whole file is rewritten with one
            // line for every width held, loaded or changed.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingFilePath));
            File.WriteAllLines(SettingFilePath, _columnWidths.Select(w => w.Key + "=" + w.Value.ToString(CultureInfo.InvariantCulture)).ToArray());
        }

        /// <summary>
        /// ツールチップを表示するか
        /// </summary>
        public void SetTooltipEnable(bool enable_)
        {
            this.toolTip1.Active = enable_;
        }

        private void ApplyColumnWidths()
        {
            foreach (TabPage tab in this.tabControl1.TabPages)
            {
                foreach (DataGridViewColumn column in ((DataGridView)tab.Controls[0]).Columns)
                {
                    // The Fill column is skipped because its width follows the grid; setting Width
                    // raises ColumnWidthChanged, which records the same value again.
                    if (_columnWidths.ContainsKey(column.Name) && column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                    {
                        column.Width = _columnWidths[column.Name];
                    }
                }
            }
        }

        private string CellValue(string columnName_, SchemaErrorClass error_)
        {
            // With no handler, or a null answer, the cell is empty.
            return _setCellValue == null ? "" : _setCellValue(columnName_, error_.ID, error_.Row) ?? "";
        }

        private void Open(SchemaErrorClass error_)
        {
            if (_tyohyoOpen == null)
            {
                return;
            }
            try
            {
                _tyohyoOpen(error_.ID, error_.Kubun, error_.TyohyoName, error_.FieldNo, error_.ViewIdx);
            }
            catch (Exception ex)
            {
                // Without a MessageManager the exception is thrown again into the grid's
                // double-click event; with one, it is shown with the form name and the exception's
                // message.
                if (this.MessageMan == null)
                {
                    throw;
                }
                this.MessageMan.MessageShow("M64", error_.TyohyoName + "を開けませんでした。\r\n" + ex.Message);
            }
        }

        private void ReCheck()
        {
            if (this.IkkatsuCheck != null && this.IkkatsuCheck.LastTabKeys.Count > 0)
            {
                // A copy of the keys is passed because Execute replaces LastTabKeys with the list
                // it is given.
                this.IkkatsuCheck.Execute(this.IkkatsuCheck.LastTabKeys.ToList());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tooltip is not a child control, so it is disposed here.
                this.toolTip1.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
