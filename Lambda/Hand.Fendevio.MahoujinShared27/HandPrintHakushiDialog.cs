/*
 * Builds the blank-form print dialog. The constructor creates seven tab pages, each holding one
 * grid, and SetHandGridView fills a grid with the forms of one menu group from the MainMenu table.
 * OnPrintOut walks every grid on every tab and turns each checked 提出用 or 控用 cell into the draw
 * classes of a freshly loaded print class, then prints them all as one HandDocument. Derived
 * classes decide which forms can print (IsID), which need a row range (IsRange, registering in
 * RangeItems and DBTableName), and how a print class is loaded (LoadPrintClass).
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Print;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

namespace Hand.Fendevio.MahoujinShared27
{
    /// <summary>
    /// 白紙印刷ダイアログの基本：帳票の一覧（タブごとの表）で提出用・控用を選び、まとめて印刷します。
    /// </summary>
    /// <remarks>
    /// 表の列：0 番号、1 帳票名、2 範囲（ボタン）、3 提出用、4 入力、5 控用、6 カラー、7 区分、8 帳票ID。
    /// 帳票は帳票メニュー（MainMenu）の区分の帳票を、その帳票を印刷する印刷クラスのID（データ定義の PRINTID、無ければ
    /// 帳票のID）で並べ、IsID が false のものは選べなくします。
    /// </remarks>
    public class HandPrintHakushiDialog : HandPrintDialogBase
    {
        /// <summary>
        /// Raised from the range button with the form ID and the form name, and only for IDs
        /// registered in RangeItems.
        /// </summary>
        public event RangeButtonClick onRangeButtonClick;
        /// <summary>
        /// Called by reference just before printing, so a handler may change or replace the
        /// document.
        /// </summary>
        public event BeforePrint onBeforePrint;

        protected UltraTabControl tabPrintList;
        protected UltraTabPageControl tabPage1, tabPage2, tabPage3, tabPage4, tabPage5, tabPage6, tabPage7;
        protected HandDataGridView handDataGridView1, handDataGridView2, handDataGridView3, handDataGridView4,
            handDataGridView5, handDataGridView6, handDataGridView7;
        protected Panel panel4;
        protected UltraCheckEditor checkBoxExceptColor;
        protected Button buttonAllSelect;
        protected Button buttonHikaeSelect;
        protected Button buttonTeishutsuSelect;
        private readonly ToolTip toolTip = new ToolTip();
        /// <summary>
        /// The same seven grids as handDataGridView1 to 7, kept as an array so that printing can
        /// loop over all tabs.
        /// </summary>
        private readonly HandDataGridView[] grids;

        public HandPrintHakushiDialog()
        {
            Text = "白紙印刷";
            DBTableName = new Hashtable();
            RangeItems = new Hashtable();
            tabPrintList = new UltraTabControl { Dock = DockStyle.Fill };
            UltraTabPageControl[] pages = new UltraTabPageControl[7];
            grids = new HandDataGridView[7];
            for (int i = 0; i < 7; i++)
            {
                pages[i] = new UltraTabPageControl();
                grids[i] = new HandDataGridView();
                grids[i].CellContentClick += OnGridCellContentClick;
                pages[i].Controls.Add(grids[i]);
                tabPrintList.Controls.Add(pages[i]);
            }
            tabPrintList.Tabs.AddRange(pages.Select(p => new UltraTab { TabPage = p }).ToArray());
            tabPage1 = pages[0]; tabPage2 = pages[1]; tabPage3 = pages[2]; tabPage4 = pages[3];
            tabPage5 = pages[4]; tabPage6 = pages[5]; tabPage7 = pages[6];
            handDataGridView1 = grids[0]; handDataGridView2 = grids[1]; handDataGridView3 = grids[2]; handDataGridView4 = grids[3];
            handDataGridView5 = grids[4]; handDataGridView6 = grids[5]; handDataGridView7 = grids[6];

            buttonAllSelect = new Button { Text = "全選択", Width = 90 };
            buttonHikaeSelect = new Button { Text = "控用選択", Width = 90, Visible = false };
            buttonTeishutsuSelect = new Button { Text = "提出用選択", Width = 90, Visible = false };
            checkBoxExceptColor = new UltraCheckEditor { Text = "カラーの帳票を除く", AutoSize = true };
            panel4 = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            panel4.Controls.AddRange(new Control[] { buttonTeishutsuSelect, buttonHikaeSelect, buttonAllSelect, checkBoxExceptColor });
            panel3.Controls.Add(tabPrintList);
            panel3.Controls.Add(panel4);
            // Docking follows the z-order, so bringing the Fill tab control to the front lets it
            // take the space left above the bottom panel.
            tabPrintList.BringToFront();
            buttonAllSelect.Click += (sender, e) => SelectAll();
            Width = 780;
            Height = 580;
        }

        /// <summary>レイアウトファイル名</summary>
        public string PRINTDATADLL { get; set; }

        /// <summary>範囲を選ぶ帳票の明細テーブル名（帳票ID → テーブル名）</summary>
        protected Hashtable DBTableName { get; private set; }

        /// <summary>範囲を選ぶ帳票の印刷する行（帳票ID → bool[]）</summary>
        protected Hashtable RangeItems { get; private set; }

        public void SetTooltip(Control control_, string text_, string title_)
        {
            toolTip.SetToolTip(control_, title_ + "\n" + text_);
        }

        public void SetTooltipEnable(bool enabled_)
        {
            toolTip.Active = enabled_;
        }

        /// <summary>
        /// 帳票メニューの区分（基本情報、法人税、特別償却、復興税、地方税、納付書、一覧表、電子申告）の
        /// 印刷できる帳票を表に加えます。
        /// </summary>
        public void SetHandGridView(HandDataGridView grid_, string group_)
        {
            // Columns are added only the first time, so filling the same grid again appends rows
            // without duplicating columns.
            if (grid_.Columns.Count == 0)
            {
                grid_.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "No.", Width = 36, ReadOnly = true });
                grid_.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "帳票名", Width = 240, ReadOnly = true });
                grid_.Columns.Add(new DataGridViewButtonColumn { HeaderText = "範囲", Width = 50 });
                grid_.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "提出用", Width = 60, CellTemplate = new DataGridViewDisableCheckBoxCell() });
                grid_.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "入力", Width = 40, ReadOnly = true });
                grid_.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "控用", Width = 60, CellTemplate = new DataGridViewDisableCheckBoxCell() });
                grid_.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "カラー", Width = 60, CellTemplate = new DataGridViewDisableCheckBoxCell() });
                grid_.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "区分", Visible = false });
                grid_.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "帳票ID", Visible = false });
            }
            DataTable menu = DataManager.T.Tables["MainMenu"];
            // Rows are taken in SORT order and kept only when IsGroup maps their KUBUN to this
            // group.
            foreach (DataRow row in menu.Select(string.Empty, "SORT").Where(r => IsGroup(r, group_)))
            {
                // 印刷できない帳票（IsID が false）も並べ、選べないようにします。
                string id = DataManager.GetPrintId(Convert.ToString(row["ID"]));
                bool isPrintable = IsID(id, group_);
                // IsRange is asked only for printable forms that are not registered yet, so a form
                // already in RangeItems is not registered twice.
                bool isRange = isPrintable && (RangeItems.ContainsKey(id) || IsRange(id));
                // Values follow the column order: a number continuing after the existing rows, the
                // name, the range text, 提出用 off, ○ in 入力 when MahoujinShared.IsSelect is true, 控用
                // off, カラー on, then the group and the ID.
                int index = grid_.Rows.Add(grid_.Rows.Count + 1, Convert.ToString(row["MEI"]), isRange ? "範囲" : "", false,
                    MahoujinShared.IsSelect(DataManager, id) ? "○" : "", false, true, group_, id);
                if (!isPrintable)
                {
                    grid_.Rows[index].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
                    // A non-printable row has its text greyed, its 提出用, 控用 and カラー cells made
                    // read-only and its check marks hidden; the casts hold because those columns
                    // use DataGridViewDisableCheckBoxCell as their template.
                    foreach (int column in new int[] { 3, 5, 6 })
                    {
                        ((DataGridViewDisableCheckBoxCell)grid_.Rows[index].Cells[column]).EnabledCell = false;
                        ((DataGridViewDisableCheckBoxCell)grid_.Rows[index].Cells[column]).VisibleCell = false;
                    }
                }
            }
        }

        private static bool IsGroup(DataRow row_, string group_)
        {
            string id = Convert.ToString(row_["ID"]);
            switch (Convert.ToString(row_["KUBUN"]))
            {
                case "KIHON": return group_ == "基本情報";
                // HOJIN rows are split by ID prefix: an ID starting with HT goes to 特別償却, one
                // starting with HUKKO goes to 復興税, and the rest go to 法人税.
                case "HOJIN": return group_ == (id.StartsWith("HT") ? "特別償却" : id.StartsWith("HUKKO") ? "復興税" : "法人税");
                case "TIHOU": return group_ == "地方税";
                case "NOFU": return group_ == "納付書";
                case "ITIRAN": return group_ == "一覧表";
                case "DENSHI": return group_ == "電子申告";
                default: return false;
            }
        }

        /// <summary>
        /// 帳票を印刷できるか
        /// </summary>
        protected virtual bool IsID(string ID_, string form_)
        {
            // By default every form prints, so no row is greyed.
            return true;
        }

        /// <summary>
        /// 帳票の印刷する範囲を選ぶか（選ぶなら DBTableName と RangeItems に登録して true）
        /// </summary>
        protected virtual bool IsRange(string ID_)
        {
            return false;
        }

        /// <summary>
        /// 帳票の印刷クラス
        /// </summary>
        protected virtual PrintClass LoadPrintClass(string ID_)
        {
            // A derived class must override this before any checked row reaches OnPrintOut.
            throw new NotImplementedException();
        }

        /// <summary>
        /// 選んだ帳票（提出用 TargetFlags 1、控用 2）を一つの文書にして印刷します。
        /// </summary>
        protected override int OnPrintOut()
        {
            HandDocument document = new HandDocument { PrintMode = PrintMode.Print, DocumentName = Text };
            document.PrinterSettings = Printer.PrinterSettings;
            // Rows are collected from all tabs, not only from the tab on screen.
            foreach (DataGridViewRow row in grids.SelectMany(g => g.Rows.Cast<DataGridViewRow>()))
            {
                // With カラーの帳票を除く checked, a row is skipped when its カラー cell is on and that column
                // is visible; when the カラー column is hidden, no row counts as colour.
                if (checkBoxExceptColor.Checked && true.Equals(row.Cells[6].Value) && row.Cells[6].OwningColumn.Visible)
                {
                    continue;
                }
                foreach (int column in new int[] { 3, 5 })
                {
                    DataGridViewDisableCheckBoxCell cell = row.Cells[column] as DataGridViewDisableCheckBoxCell;
                    // Only checked cells that are still enabled print, so greyed rows never print
                    // even if their value changed.
                    if (cell == null || !true.Equals(cell.Value) || !cell.EnabledCell)
                    {
                        continue;
                    }
                    string id = Convert.ToString(row.Cells[8].Value);
                    // A new print class is loaded for each checked column, so a row with both 提出用
                    // and 控用 checked adds two sets of draw classes.
                    PrintClass print = LoadPrintClass(id);
                    if (RangeItems.ContainsKey(id))
                    {
                        // The row selection chosen through the range button is applied before the
                        // draw classes are read.
                        print.SetSelectedItems((bool[])RangeItems[id]);
                    }
                    foreach (DrawClass draw in print.DrawClasses)
                    {
                        draw.TargetFlags = column == 3 ? 1 : 2;
                        document.DrawClassList.Add(draw);
                    }
                }
            }
            // When nothing is selected, a notice is shown and 2 is returned without printing.
            if (document.DrawClassList.Count == 0)
            {
                MessageBox.Show("印刷する帳票を選択してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 2;
            }
            if (onBeforePrint != null)
            {
                onBeforePrint(ref document);
            }
            document.Print();
            // Returns 0 after a completed print and 2 when the print was aborted.
            return document.IsAbort ? 2 : 0;
        }

        /// <summary>
        /// 全選択：選んでいるタブの表の、印刷できる帳票の提出用・控用（表示している列）を全て選びます。もう一度押すと外します。
        /// 選んだかは表の Tag（選んだら "True"、外したら null）に持ち、派生クラスはそれを提出用選択・控用選択の状態にします。
        /// </summary>
        private void SelectAll()
        {
            // The tab page's first control is its grid, which is the only control the constructor
            // adds to the page.
            DataGridView grid = (DataGridView)tabPrintList.SelectedTab.TabPage.Controls[0];
            bool isSelect = grid.Tag == null;
            foreach (DataGridViewRow row in grid.Rows)
            {
                foreach (int column in new int[] { 3, 5 })
                {
                    DataGridViewDisableCheckBoxCell cell = row.Cells[column] as DataGridViewDisableCheckBoxCell;
                    if (cell != null && cell.EnabledCell && cell.OwningColumn.Visible)
                    {
                        // For example, the first press finds Tag null and checks every eligible
                        // cell, and the second press finds "True" and clears them; checking cells
                        // by hand does not change Tag.
                        cell.Value = isSelect;
                    }
                }
            }
            grid.Tag = isSelect ? "True" : null;
        }

        private void OnGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Header clicks (row -1) and clicks outside the 範囲 button column are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != 2)
            {
                return;
            }
            string id = Convert.ToString(grid[8, e.RowIndex].Value);
            if (onRangeButtonClick != null && RangeItems.ContainsKey(id))
            {
                onRangeButtonClick(id, Convert.ToString(grid[1, e.RowIndex].Value));
            }
        }
    }
}
