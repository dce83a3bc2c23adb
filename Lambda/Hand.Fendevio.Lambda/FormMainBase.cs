/*
 * Provides the main MDI window shared by the derived products: it builds the menus, toolbars, form
 * tree and recent-data list in code and holds the single DataManager for the open data. New, open,
 * save and close all pass through ConfirmClose and CloseMdiChild first and end in AfterDataChange.
 * AfterDataChange rebuilds the per-category form tools from the MainMenu table, loads the schema
 * and refreshes the menu states and the title. Tool clicks, tree activation and the row-edit
 * context menu all route into ultraToolbarsManager1_ToolClick or TyouhyouShow, and the input
 * screens report their state back through the Change handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// メイン画面（MDI）の基本：メニューとツールバー、帳票のツリー、申告データの新規作成・開く・保存・閉じる、
    /// 入力画面（MDI 子画面）の管理。
    /// </summary>
    /// <remarks>
    /// 帳票のメニューとツリーは申告データの MainMenu テーブルから作ります（一行に一つ、キーは ID_KUBUN）。
    /// ツールのクリックは ultraToolbarsManager1_ToolClick が受けます。派生クラスは自分の同じ名前のメソッドを
    /// ToolClick に結び付け、その中で最初にこのメソッドを呼びます。
    /// </remarks>
    public partial class FormMainBase : FormBase
    {
        #region 定数

        /// <summary>
        /// 帳票の区分と、メニュー・ツリーでの名前
        /// </summary>
        public static readonly string[][] CATEGORIES =
        {
            new string[] { "KIHON", "基本情報" },
            new string[] { "HOJIN", "法人税" },
            new string[] { "TIHOU", "地方税" },
            new string[] { "NOFU", "納付書" },
            new string[] { "ITIRAN", "一覧" },
            new string[] { "DENSHI", "電子申告" },
        };

        /// <summary>
        /// スキーマチェックのエラーのペインのキー
        /// </summary>
        public const string SCHEMA_PANE_KEY = "SchemaCheck";

        /// <summary>
        /// 再計算のツールバーのキー
        /// </summary>
        protected const string RECALC_TOOLBAR = "再計算ツールバー";

        #endregion

        #region 変数（派生クラスの画面設計から使う部品）

        /// <summary>
        /// Owns the toolbar, tooltip, tabbed-MDI and dock managers and the row-edit context menu,
        /// so that Dispose releases them together.
        /// </summary>
        private readonly IContainer baseComponents = new Container();
        /// <summary>
        /// The manager for the open data. This class assigns it only in the constructor, and
        /// NewData, Open and CloseData change what it holds.
        /// </summary>
        protected DataManager _dataManager;
        protected ConfigManager configManager;
        protected MessageManager messageManagerLambda;
        protected MessageManager messageManagerKobetu;
        protected MainMenuDataSet mainMenuDataSet;
        protected UltraToolbarsManager ultraToolbarsManager1;
        protected UltraTree TreeTyohyo;
        protected UserControlDataList UCDataListRecentOpen;
        protected UltraGroupBox ultraGroupBox1;
        protected UltraButton ultraButtonMenuSet;
        protected UltraToolTipManager ultraToolTipManager1;
        protected UltraTabbedMdiManager ultraTabbedMdiManager1;
        protected UltraDockManager ultraDockManager1;
        protected AutoHideControl _FormMainBaseAutoHideControl;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaTop;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaBottom;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaLeft;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaRight;
        protected WindowDockingArea windowDockingArea2;
        protected DockableWindow dockableWindow1;
        protected DockableWindow dockableWindow2;
        protected Panel panel2;
        protected ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// スキーマの読込みに失敗したときのメッセージ
        /// </summary>
        protected string schemaCheckLoadErrorMessage = "";

        /// <summary>
        /// 製品名（タイトルに出します）
        /// </summary>
        protected string ProductTitle = "";

        /// <summary>
        /// 申告データを開いた直後の変換（古い版のデータの移行）
        /// </summary>
        protected Action<DataManager> ConvertOnOpen;

        private WindowDockingArea windowDockingArea1;
        private Splitter splitterLeft;
        private Splitter splitterBottom;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusMessage;
        private ToolStripStatusLabel statusPage;
        private ToolStripStatusLabel statusOverWrite;
        /// <summary>
        /// Holds the row-edit abilities last reported by the active screen. It starts as a default
        /// state, and MenuEnableSet reads it to enable the row tools.
        /// </summary>
        private RowEditState rowEditState = new RowEditState();

        #endregion

        #region コンストラクタ

        public FormMainBase()
        {
            // The managers are created before InitializeBase because CreateTools reads
            // HiddenToolbars from the settings, and the data manager is handed both message
            // managers here.
            this.configManager = ConfigManager.GetInstance();
            this.messageManagerLambda = new MessageManager();
            this.messageManagerKobetu = new MessageKobetu();
            this.mainMenuDataSet = new MainMenuDataSet();
            this._dataManager = new DataManager { MessageMan = this.messageManagerLambda, MessageManKobetu = this.messageManagerKobetu };
            this.InitializeBase();
        }

        private void InitializeBase()
        {
            this.SuspendLayout();
            // Setting IsMdiContainer creates the MdiClient that ArrangeLayout later puts into
            // docking order.
            this.IsMdiContainer = true;
            this.Text = "";
            this.Size = new Size(1100, 780);
            this.StartPosition = FormStartPosition.CenterScreen;

            this.ultraToolbarsManager1 = new UltraToolbarsManager();
            this.ultraToolTipManager1 = new UltraToolTipManager();
            this.ultraTabbedMdiManager1 = new UltraTabbedMdiManager();
            this.ultraDockManager1 = new UltraDockManager();
            this.baseComponents.Add(this.ultraToolbarsManager1);
            this.baseComponents.Add(this.ultraToolTipManager1);
            this.baseComponents.Add(this.ultraTabbedMdiManager1);
            this.baseComponents.Add(this.ultraDockManager1);

            // 帳票のツリー（左）と帳票メニューの設定のボタン
            this.TreeTyohyo = new UltraTree { Dock = DockStyle.Fill };
            // Activating a tree node opens its form; node keys are the same ID_KUBUN keys the form
            // menu tools use.
            this.TreeTyohyo.AfterActivate += (sender, e) => this.TreeNodeActivate(e.TreeNode);
            this.ultraButtonMenuSet = new UltraButton { Text = "帳票メニューの設定", Dock = DockStyle.Fill };
            this.ultraGroupBox1 = new UltraGroupBox { Dock = DockStyle.Bottom, Height = 52 };
            this.ultraGroupBox1.Controls.Add(this.ultraButtonMenuSet);
            this.dockableWindow2 = new DockableWindow { Dock = DockStyle.Fill };
            this.dockableWindow2.Controls.Add(this.TreeTyohyo);
            this.dockableWindow2.Controls.Add(this.ultraGroupBox1);
            this.windowDockingArea2 = new WindowDockingArea { Dock = DockStyle.Left, Width = 230 };
            this.windowDockingArea2.Controls.Add(this.dockableWindow2);
            this.splitterLeft = new Splitter { Dock = DockStyle.Left };

            // スキーマチェックのエラー（下、閉じた状態）
            this.panel2 = new Panel { Dock = DockStyle.Fill };
            this.dockableWindow1 = new DockableWindow { Dock = DockStyle.Fill };
            this.dockableWindow1.Controls.Add(this.panel2);
            // The schema error pane starts hidden, and the bottom splitter follows its visibility
            // through VisibleChanged so no bare splitter is left when the pane is gone.
            this.windowDockingArea1 = new WindowDockingArea { Dock = DockStyle.Bottom, Height = 180, Visible = false };
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.splitterBottom = new Splitter { Dock = DockStyle.Bottom };
            this.windowDockingArea1.VisibleChanged += (sender, e) => this.splitterBottom.Visible = this.windowDockingArea1.Visible;
            // The pane is registered under SCHEMA_PANE_KEY so that SchemaErrorDockClose can find
            // it.
            this.ultraDockManager1.ControlPanes[SCHEMA_PANE_KEY] = new DockableControlPane(this.dockableWindow1, this.windowDockingArea1);

            // The auto-hide and unpinned tab areas are kept at zero size and are hidden again in
            // ArrangeLayout.
            this._FormMainBaseAutoHideControl = new AutoHideControl { Size = Size.Empty };
            this._FormMainBaseUnpinnedTabAreaTop = new UnpinnedTabArea { Size = Size.Empty };
            this._FormMainBaseUnpinnedTabAreaBottom = new UnpinnedTabArea { Size = Size.Empty };
            this._FormMainBaseUnpinnedTabAreaLeft = new UnpinnedTabArea { Size = Size.Empty };
            this._FormMainBaseUnpinnedTabAreaRight = new UnpinnedTabArea { Size = Size.Empty };

            // データの無いときの、最近開いたデータの一覧
            this.UCDataListRecentOpen = new UserControlDataList { Dock = DockStyle.Fill };
            // DataOpen opens the selected entry's path through OpenData, which also moves that
            // path to the front of the recent list when the open succeeds.
            this.UCDataListRecentOpen.DataOpen += (sender, e) => this.OpenData(this.UCDataListRecentOpen.SelectedData.FilePath);

            this.statusStrip = new StatusStrip();
            this.statusMessage = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            this.statusPage = new ToolStripStatusLabel();
            this.statusOverWrite = new ToolStripStatusLabel { Text = "挿入" };
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.statusMessage, this.statusPage, this.statusOverWrite });

            // The add order here is not the final docking order, because ArrangeLayout sets the
            // z-order again on load.
            this.Controls.Add(this.UCDataListRecentOpen);
            this.Controls.Add(this.splitterLeft);
            this.Controls.Add(this.windowDockingArea2);
            this.Controls.Add(this.splitterBottom);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._FormMainBaseAutoHideControl);
            this.Controls.Add(this._FormMainBaseUnpinnedTabAreaTop);
            this.Controls.Add(this._FormMainBaseUnpinnedTabAreaBottom);
            this.Controls.Add(this._FormMainBaseUnpinnedTabAreaLeft);
            this.Controls.Add(this._FormMainBaseUnpinnedTabAreaRight);
            this.Controls.Add(this.statusStrip);

            // The row-edit menu looks its items up by key in Toolbars.Tools when it opens or is
            // clicked, so those keys must already be registered by CreateTools.
            this.CreateTools();
            this.contextMenuStrip1 = this.CreateRowEditMenu();
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraTabbedMdiManager1.MdiParent = this;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// メニューとツールバーのツールを作ります。
        /// </summary>
        private void CreateTools()
        {
            // Each row is one top menu: the first entry is its key and caption, "-" entries are
            // skipped, and an entry "key|caption" gives a tool a key that differs from its
            // caption. For example, データ繰越B|データ繰越 is keyed データ繰越B and shown as データ繰越.
            string[][] menus =
            {
                new string[] { "ファイル(&F)", "新規作成", "開く", "上書き保存", "名前を付けて保存", "閉じる", "-", "バックアップ", "リストア", "削除", "ステータス変更",
                    "税理士基本情報一括変更", "-", "データ繰越B|データ繰越", "修正申告データ作成", "予定申告データ作成B|予定申告データ作成", "-",
                    "テキストファイルの出力", "納付書伝送ファイル作成", "減価償却データインポート", "減価償却データ連動", "-", "終了" },
                new string[] { "編集(&E)", "処理選択", "印字設定", "-", "行挿入", "行削除", "行複写", "行貼付", "行上移動", "行下移動", "-", "再計算", "帳票メニューの設定" },
                new string[] { "印刷(&P)", "印刷プレビュー", "白紙印刷", "OCR印刷", "あて名印刷" },
                new string[] { "ツール(&T)", "設定", "デバッグ画面", "RowDataMonitor", "ＤＢデータ作成" },
                new string[] { "ヘルプ(&H)", "目次", "バージョン情報", "SystemInfo" },
            };
            UltraToolbar recalc = this.ultraToolbarsManager1.Toolbars.AddToolbar(RECALC_TOOLBAR);
            UltraToolbar standard = this.ultraToolbarsManager1.Toolbars.AddToolbar("標準");
            foreach (string[] menu in menus)
            {
                PopupMenuTool popup = new PopupMenuTool(menu[0]);
                popup.SharedProps.Caption = menu[0];
                this.ultraToolbarsManager1.Tools.Add(popup);
                for (int i = 1; i < menu.Length; i++)
                {
                    if (menu[i] == "-")
                    {
                        continue;
                    }
                    string[] keyCaption = menu[i].Split('|');
                    ButtonTool tool = new ButtonTool(keyCaption[0]);
                    // Without a '|' the split has one element, so key and caption are the same
                    // string.
                    tool.SharedProps.Caption = keyCaption[keyCaption.Length - 1];
                    this.ultraToolbarsManager1.Tools.Add(tool);
                    popup.AddTool(tool.Key);
                }
                this.ultraToolbarsManager1.MenuBarTools.Add(popup);
                // Right after the File menu, one empty popup and one tree root are added per
                // CATEGORIES entry, both keyed by the display name category[1]. SetMenuList and
                // MenuClear fill and empty them later from the data.
                if (menu[0].StartsWith("ファイル"))
                {
                    // 帳票のメニューはファイルの次に並べます。
                    foreach (string[] category in CATEGORIES)
                    {
                        PopupMenuTool categoryTool = new PopupMenuTool(category[1]);
                        categoryTool.SharedProps.Caption = category[1];
                        this.ultraToolbarsManager1.Tools.Add(categoryTool);
                        this.ultraToolbarsManager1.MenuBarTools.Add(categoryTool);
                        this.TreeTyohyo.Nodes.Add(category[1], category[1]);
                    }
                }
            }
            foreach (string key in new string[] { "新規作成", "開く", "上書き保存", "印刷プレビュー", "白紙印刷", "処理選択", "印字設定", "帳票メニューの設定" })
            {
                standard.AddTool(key);
            }
            recalc.AddTool("再計算");
            // Only the two toolbars created here can be hidden from the saved list, and other
            // saved keys are skipped; a saved 標準, for example, hides the standard bar at start-up.
            foreach (string key in this.configManager.Setting.HiddenToolbars)
            {
                if (key == standard.Key || key == recalc.Key)
                {
                    this.ultraToolbarsManager1.Toolbars[key].Visible = false;
                }
            }
        }

        /// <summary>
        /// 明細の行編集の右クリックメニュー
        /// </summary>
        private ContextMenuStrip CreateRowEditMenu()
        {
            // Created inside baseComponents, so the form's Dispose also disposes the menu.
            ContextMenuStrip menu = new ContextMenuStrip(this.baseComponents);
            foreach (string key in new string[] { "行挿入", "行削除", "行複写", "行貼付", "行上移動", "行下移動" })
            {
                ToolStripMenuItem item = new ToolStripMenuItem(key) { Name = key };
                // Each item's Name equals its tool key, so a click becomes the same ToolClick
                // event as the menu or toolbar tool and follows the same row-edit path.
                item.Click += (sender, e) => this.ultraToolbarsManager1_ToolClick(sender, new ToolClickEventArgs(this.Toolbars.Tools[((ToolStripItem)sender).Name], null));
                menu.Items.Add(item);
            }
            // Before the menu shows, each item copies the Enabled state that MenuEnableSet last
            // set on the matching tool.
            menu.Opening += (sender, e) =>
            {
                foreach (ToolStripItem item in menu.Items)
                {
                    item.Enabled = this.Toolbars.Tools[item.Name].SharedProps.Enabled;
                }
            };
            return menu;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// メニューとツールバー
        /// </summary>
        protected UltraToolbarsManager Toolbars
        {
            get { return this.ultraToolbarsManager1; }
        }

        /// <summary>
        /// 申告データ
        /// </summary>
        public DataManager DataManager
        {
            get { return _dataManager; }
        }

        #endregion

        #region 画面の表示・終了

        protected override void OnLoad(EventArgs e)
        {
            // The bounds are set to the working area before maximizing, so the restored size also
            // fills the screen.
            this.Bounds = Screen.PrimaryScreen.WorkingArea;
            this.WindowState = FormWindowState.Maximized;
            // Layout, carried-over settings and the recent list are prepared before base.OnLoad
            // raises Load, so derived Load handlers see them. Menus and title are refreshed after
            // those handlers have run.
            this.ArrangeLayout();
            this.IniFileMove();
            this.OldListMove();
            this.RecentDataListKobetuSetting();
            this.UCDataListRecentOpen.LoadFiles(this.configManager.Setting.RecentFiles);
            this.SetTooltipEnabled();
            base.OnLoad(e);
            this.MenuEnableSet();
            this.UpdateTitle();
        }

        /// <summary>
        /// ドッキングの順を決めます（上から メニュー・ツールバー、下に状態表示とエラー、左にツリー、残りに画面）。
        /// </summary>
        private void ArrangeLayout()
        {
            // ペインを隠す（自動で隠す）ことはしないので、その領域は使いません。
            foreach (Control control in new Control[] { this._FormMainBaseAutoHideControl, this._FormMainBaseUnpinnedTabAreaTop,
                this._FormMainBaseUnpinnedTabAreaBottom, this._FormMainBaseUnpinnedTabAreaLeft, this._FormMainBaseUnpinnedTabAreaRight })
            {
                control.Visible = false;
            }
            // The MdiClient takes part in the ordering only if it exists.
            Control mdiClient = this.Controls.OfType<MdiClient>().FirstOrDefault();
            List<Control> order = new List<Control> { this.UCDataListRecentOpen };
            if (mdiClient != null)
            {
                order.Add(mdiClient);
            }
            order.AddRange(new Control[] { this.splitterLeft, this.windowDockingArea2, this.splitterBottom, this.windowDockingArea1, this.statusStrip });
            // Walking backwards and moving each control to index 0 leaves order[0] at index 0:
            // UCDataListRecentOpen at 0, MdiClient at 1, splitterLeft at 2, up to statusStrip at
            // 6. WinForms docks from the highest index down, so the status strip takes the bottom
            // edge first, then the error pane and its splitter, then the tree and its splitter,
            // and the fill controls get the rest.
            for (int i = order.Count - 1; i >= 0; i--)
            {
                this.Controls.SetChildIndex(order[i], 0);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Base handlers run first, and if any of them cancelled, nothing is asked or saved.
            base.OnFormClosing(e);
            if (e.Cancel)
            {
                return;
            }
            // ConfirmClose may save the data; cancelling its message keeps the window open.
            if (!this.ConfirmClose())
            {
                e.Cancel = true;
                return;
            }
            // Toolbar visibility is copied into the settings before they are saved, so the next
            // start hides the same toolbars in CreateTools.
            this.ToolbarSettingSave();
            this.configManager.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // baseComponents is released only on a disposing call; a finalizer call leaves it
                // to base.Dispose.
                this.baseComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        private void UpdateTitle()
        {
            string title = this.ProductTitle;
            if (_dataManager.IsDataAlive)
            {
                string name = _dataManager[LambdaMainProperty.NameField].S;
                string file = _dataManager.FilePath == "" ? "（未保存）" : Path.GetFileName(_dataManager.FilePath);
                // With ProductTitle P, name N, and unsaved, modified data, the title is "P - N -
                // （未保存） *". With no name and a read-only saved file a.x, it is "P - a.x（読取専用）".
                // Without data, only ProductTitle is shown.
                title += " - " + (name == "" ? "" : name + " - ") + file + (_dataManager.Modified ? " *" : "")
                    + (_dataManager.IsReadOnly ? "（読取専用）" : "");
            }
            this.Text = title;
        }

        #endregion

        #region ツールのクリック

        /// <summary>
        /// メニュー・ツールバーのツールのクリック（データと画面の共通の処理）。知らないキーは何もしません。
        /// </summary>
        protected void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            string key = e.Tool.Key;
            // Keys with no case here, such as 開く or 設定, fall to default and do nothing unless they
            // are form keys.
            switch (key)
            {
                case "新規作成":
                    this.NewData();
                    break;
                case "上書き保存":
                    this.SaveDataAs(false);
                    break;
                case "名前を付けて保存":
                    this.SaveDataAs(true);
                    break;
                case "閉じる":
                    this.CloseData();
                    break;
                case "終了":
                    this.Close();
                    break;
                case "再計算":
                    this.RecalculationProc();
                    break;
                case "行挿入":
                case "行削除":
                case "行複写":
                case "行貼付":
                case "行上移動":
                case "行下移動":
                    // Row tools act only when the active screen is a FormMDIBase, and any open
                    // cell edit there is ended before the row operation runs.
                    FormMDIBase mdi = this.ActiveMdiChild as FormMDIBase;
                    if (mdi != null)
                    {
                        mdi.EndCellEdit();
                        this.RowEdit(mdi, RowEditType(key));
                    }
                    break;
                default:
                    // Form tools pass their ID_KUBUN key and caption, the same pair the tree
                    // passes from TreeNodeActivate.
                    if (IsFormKey(key))
                    {
                        this.TyouhyouShow(key, e.Tool.SharedProps.Caption);
                    }
                    break;
            }
        }

        private static DBEditType RowEditType(string key_)
        {
            switch (key_)
            {
                case "行挿入": return DBEditType.InsertRow;
                case "行削除": return DBEditType.DeleteRow;
                case "行複写": return DBEditType.CopyRow;
                case "行貼付": return DBEditType.PasteRow;
                case "行上移動": return DBEditType.MoveUpRow;
                // Any other key returns MoveDownRow. The caller passes only the six row keys, so
                // this case is 行下移動.
                default: return DBEditType.MoveDownRow;
            }
        }

        /// <summary>
        /// 帳票のツールのキー（ID_KUBUN）か
        /// </summary>
        private static bool IsFormKey(string key_)
        {
            // For example, 101_HOJIN ends with _HOJIN and is a form key, while 新規作成 has no
            // category suffix and is not.
            return CATEGORIES.Any(c => key_.EndsWith("_" + c[0]));
        }

        private void TreeNodeActivate(UltraTreeNode node_)
        {
            if (node_ == null)
            {
                return;
            }
            // Root nodes are the categories, and activating one only expands it. Child nodes open
            // their form under the wait cursor, which finally resets even if showing fails.
            if (node_.Parent == null)
            {
                node_.Expanded = true;
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.TyouhyouShow(node_.Key, node_.Text);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region 申告データ

        /// <summary>
        /// 新しい申告データを作ります（今のデータは閉じます）。
        /// </summary>
        public bool NewData()
        {
            // Stops if the user cancels saving or an open screen refuses to close; the current
            // data then stays open.
            if (!this.ConfirmClose() || !this.CloseMdiChild())
            {
                return false;
            }
            _dataManager.NewData();
            // Events are off while defaults are written and everything is recalculated, and
            // finally turns them back on even if either step throws.
            _dataManager.InvokeEvent = false;
            try
            {
                this.DefaultValueSet();
                _dataManager.InvokeAllCalculate(EventArgs.Empty);
            }
            finally
            {
                _dataManager.InvokeEvent = true;
            }
            // Cleared after defaults and recalculation, so fresh data is not treated as changed by
            // ConfirmClose.
            _dataManager.Modified = false;
            this.AfterDataChange();
            return true;
        }

        /// <summary>
        /// 申告データのファイルを開きます（今のデータは閉じます）。
        /// </summary>
        public bool OpenData(string filePath_)
        {
            if (!this.ConfirmClose() || !this.CloseMdiChild())
            {
                return false;
            }
            try
            {
                _dataManager.Open(filePath_);
                // As in NewData, ConvertOnOpen runs with events off, and events are turned on
                // again in finally even when the conversion throws.
                _dataManager.InvokeEvent = false;
                try
                {
                    if (this.ConvertOnOpen != null)
                    {
                        this.ConvertOnOpen(_dataManager);
                    }
                }
                finally
                {
                    _dataManager.InvokeEvent = true;
                }
            }
            catch (Exception ex)
            {
                // Debug mode, or an exception outside the listed file and data errors, rethrows.
                // The listed errors close the partly opened data, show M4 with the path and
                // message, refresh the window and return false.
                if (this.configManager.Setting.IsDebugMode || !(ex is IOException || ex is InvalidDataException || ex is System.Xml.XmlException
                    || ex is ConstraintException || ex is LambdaException || ex is UnauthorizedAccessException))
                {
                    throw;
                }
                _dataManager.CloseData();
                this.messageManagerLambda.MessageShow("M4", filePath_, ex.Message);
                this.AfterDataChange();
                return false;
            }
            // Only a successful open puts the file at the front of the recent list.
            this.AddRecentFile(filePath_);
            this.AfterDataChange();
            return true;
        }

        /// <summary>
        /// 申告データをファイルに保存します（BeforeSaveValidate が偽のときは保存しません）。
        /// </summary>
        public bool SaveData(string filePath_)
        {
            if (!_dataManager.IsDataAlive || !this.BeforeSaveValidate())
            {
                return false;
            }
            // GetFullPath lets a relative path work, and the folder is created when it is missing
            // before Save writes the file.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath_)));
            _dataManager.Save(filePath_);
            this.AddRecentFile(filePath_);
            this.UpdateTitle();
            this.RedrawMDIChildren();
            return true;
        }

        /// <summary>
        /// 上書き保存（ファイルが無いときと saveAs_ のときは保存先を聞きます）。
        /// </summary>
        protected bool SaveDataAs(bool saveAs_)
        {
            if (!_dataManager.IsDataAlive)
            {
                return false;
            }
            // A plain save of read-only data shows M3 and stops, but saving under a new name is
            // still allowed.
            if (_dataManager.IsReadOnly && !saveAs_)
            {
                this.messageManagerLambda.MessageShow("M3");
                return false;
            }
            string path = _dataManager.FilePath;
            // The save dialog appears for Save As and for data never saved (empty FilePath). New
            // data suggests its name field as the file name; saved data suggests its current file
            // name.
            if (saveAs_ || path == "")
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    // The settings folder is created first so the dialog can start in it.
                    Directory.CreateDirectory(this.configManager.Setting.SelectDirectory);
                    dialog.InitialDirectory = this.configManager.Setting.SelectDirectory;
                    dialog.Filter = "申告データ (*" + UserControlDataList.EXTENSION + ")|*" + UserControlDataList.EXTENSION;
                    dialog.DefaultExt = UserControlDataList.EXTENSION;
                    dialog.FileName = path == "" ? _dataManager[LambdaMainProperty.NameField].S : Path.GetFileName(path);
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                    path = dialog.FileName;
                }
            }
            return this.SaveData(path);
        }

        /// <summary>
        /// 申告データを閉じます（変更があれば保存するか聞きます）。
        /// </summary>
        public bool CloseData()
        {
            if (!this.ConfirmClose() || !this.CloseMdiChild())
            {
                return false;
            }
            // The manager is closed only after every screen has closed.
            _dataManager.CloseData();
            this.AfterDataChange();
            return true;
        }

        /// <summary>
        /// 変更のあるデータを閉じる前に、保存するか聞きます（取り消したら偽）。
        /// </summary>
        protected bool ConfirmClose()
        {
            // No question is asked when there is nothing to keep: no data, no change, or read-only
            // data, which a plain save refuses anyway.
            if (!_dataManager.IsDataAlive || !_dataManager.Modified || _dataManager.IsReadOnly)
            {
                return true;
            }
            // M1Yes saves in place and returns whether that worked, so cancelling the save dialog
            // also cancels the close. M1No discards the changes, and any other answer cancels.
            switch (this.messageManagerLambda.MessageShow("M1"))
            {
                case "M1Yes":
                    return this.SaveDataAs(false);
                case "M1No":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// データが作られた・開かれた・閉じられた後：メニュー、スキーマ、画面を整えます。
        /// </summary>
        protected void AfterDataChange()
        {
            // The menu is rebuilt first so the form tools match the new data, or are emptied when
            // the data was closed.
            this.LoadMenu();
            // The schema error message is cleared and set again only by a failing load. In debug
            // mode the exception is rethrown instead.
            this.schemaCheckLoadErrorMessage = "";
            if (_dataManager.IsDataAlive)
            {
                try
                {
                    this.SchemaMapFileLoad();
                }
                catch (Exception ex)
                {
                    if (this.configManager.Setting.IsDebugMode)
                    {
                        throw;
                    }
                    this.schemaCheckLoadErrorMessage = ex.Message;
                }
            }
            this.UCDataListRecentOpen.LoadFiles(this.configManager.Setting.RecentFiles);
            this.MenuEnableSet();
            this.UpdateTitle();
        }

        private void AddRecentFile(string filePath_)
        {
            List<string> recent = this.configManager.Setting.RecentFiles;
            // Full paths make the same file match however it was written. With 10 entries, a new
            // path goes first and the 11th is cut off; a path already listed is moved to the
            // front, and the count stays the same.
            string path = Path.GetFullPath(filePath_);
            recent.Remove(path);
            recent.Insert(0, path);
            if (recent.Count > 10)
            {
                recent.RemoveRange(10, recent.Count - 10);
            }
            this.configManager.Save();
        }

        /// <summary>
        /// データを開く画面を表示し、選ばれたデータを開きます（開いたら真）。
        /// </summary>
        protected bool FormOpenShowProc(FormMainPart.FormOpen f_, string title_, string helpCode_, FormMainPart.DialogPropertyEdit property_)
        {
            // The save question comes before the dialog, so cancelling it means the dialog is
            // never shown. OpenData still closes the screens before opening the chosen file.
            if (!this.ConfirmClose())
            {
                return false;
            }
            f_.Text = title_;
            f_.DataFolder = this.configManager.Setting.SelectDirectory;
            f_.PropertyDialog = property_;
            f_.DataManager = _dataManager;
            if (f_.ShowDialog(this) != DialogResult.OK || f_.SelectedFile == null)
            {
                return false;
            }
            return this.OpenData(f_.SelectedFile);
        }

        #endregion

        #region メニューとツリー

        /// <summary>
        /// 全ての区分の帳票のメニューとツリーを作り直します。
        /// </summary>
        protected void LoadMenu()
        {
            // Both controls stay in update mode for the whole rebuild and are released in finally.
            this.Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();
            try
            {
                foreach (string[] category in CATEGORIES)
                {
                    // Every category is cleared even without data, so closing data removes all
                    // form tools and tree children. They are rebuilt only when the data has a
                    // MainMenu table.
                    this.MenuClear(category[0], category[1]);
                    if (_dataManager.IsDataAlive && _dataManager.T.Tables.Contains("MainMenu"))
                    {
                        this.SetMenuList(category[0], category[1]);
                    }
                }
            }
            finally
            {
                this.Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }
        }

        /// <summary>
        /// 区分の帳票のツールとツリーのノードを消します。
        /// </summary>
        protected void MenuClear(string kubun_, string parentKey_)
        {
            // Matches are copied to a list first so the tools collection is not changed while it
            // is being enumerated. Kubun HOJIN removes 101_HOJIN but not 101_TIHOU.
            foreach (ToolBase tool in this.Toolbars.Tools.Where(t => t.Key.EndsWith("_" + kubun_)).ToList())
            {
                this.Toolbars.Tools.Remove(tool);
            }
            // The root node itself is kept; only its children are removed.
            if (this.TreeTyohyo.Nodes.Exists(parentKey_))
            {
                this.TreeTyohyo.Nodes[parentKey_].Nodes.Clear();
            }
        }

        /// <summary>
        /// 区分の帳票（MainMenu の行、SORT 順）のツールとツリーのノードを作ります。
        /// メニューで表示しない帳票も作り、隠しておきます。
        /// </summary>
        public virtual void SetMenuList(string kubun_, string ParentKey_)
        {
            // ParentKey_ is the category name, which is the key of both the popup and the tree
            // root made in CreateTools.
            PopupMenuTool popup = (PopupMenuTool)this.Toolbars.Tools[ParentKey_];
            UltraTreeNode root = this.TreeTyohyo.Nodes[ParentKey_];
            // Rows of this KUBUN come sorted by LEVEL and then SORT, which becomes the order of
            // both the menu and the tree.
            DataRow[] rows = _dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "'", "LEVEL, SORT");
            foreach (DataRow row in rows)
            {
                // ID 101 in KUBUN HOJIN gives 101_HOJIN, which IsFormKey recognizes and
                // TyouhyouShow receives as its key.
                string key = row["ID"] + "_" + kubun_;
                // A VISIBLE value that is not a bool, such as DBNull, counts as hidden.
                bool visible = row["VISIBLE"] is bool && (bool)row["VISIBLE"];
                ButtonTool tool = new ButtonTool(key);
                tool.SharedProps.Caption = Convert.ToString(row["MEI"]);
                tool.SharedProps.Visible = visible;
                this.Toolbars.Tools.Add(tool);
                popup.AddTool(key);
                UltraTreeNode node = root.Nodes.Add(key, Convert.ToString(row["MEI"]));
                node.Visible = visible;
            }
            root.Expanded = true;
        }

        /// <summary>
        /// ツールとツリーのノード（区分の名前のときはそのノード）の有効・無効を切り替えます。
        /// </summary>
        protected void MenuEnableSetSub(string key_, bool enabled_)
        {
            // Only the tool changes. A key that is not registered, such as a form key after
            // MenuClear, is ignored.
            if (this.Toolbars.Tools.Exists(key_))
            {
                this.Toolbars.Tools[key_].SharedProps.Enabled = enabled_;
            }
        }

        /// <summary>
        /// メニューの有効・無効を、データと今の画面に合わせます。
        /// </summary>
        public virtual void MenuEnableSet()
        {
            bool alive = _dataManager.IsDataAlive;
            // writable needs open data that is not read-only. Save in place, recalculation and the
            // row tools use it, while Save As and Close need only open data.
            bool writable = alive && !_dataManager.IsReadOnly;
            FormMDIBase mdi = this.ActiveMdiChild as FormMDIBase;
            this.MenuEnableSetSub("上書き保存", writable);
            this.MenuEnableSetSub("名前を付けて保存", alive);
            this.MenuEnableSetSub("閉じる", alive);
            this.MenuEnableSetSub("再計算", writable);
            foreach (string key in new string[] { "OCR印刷", "あて名印刷", "帳票メニューの設定", "納付書伝送ファイル作成" })
            {
                // These four are only ever disabled here. With data open they keep whatever state
                // they had, which this method does not set.
                if (!alive)
                {
                    this.MenuEnableSetSub(key, false);
                }
            }
            foreach (string key in new string[] { "白紙印刷", "減価償却データインポート", "ＤＢデータ作成", "デバッグ画面" })
            {
                this.MenuEnableSetSub(key, alive);
            }
            this.MenuEnableSetSub("RowDataMonitor", mdi != null);
            // Row tools also need an active FormMDIBase and the matching flag in the row state
            // that the screen last reported.
            this.MenuEnableSetSub("行挿入", writable && mdi != null && this.rowEditState.IsInsert);
            this.MenuEnableSetSub("行削除", writable && mdi != null && this.rowEditState.IsDelete);
            this.MenuEnableSetSub("行複写", writable && mdi != null && this.rowEditState.IsCopy);
            this.MenuEnableSetSub("行貼付", writable && mdi != null && this.rowEditState.IsPaste);
            this.MenuEnableSetSub("行上移動", writable && mdi != null && this.rowEditState.IsTop);
            this.MenuEnableSetSub("行下移動", writable && mdi != null && this.rowEditState.IsBottom);
            foreach (string key in new string[] { "デバッグ画面", "RowDataMonitor", "ＤＢデータ作成" })
            {
                // The indexer is used directly because these keys always exist from CreateTools;
                // they are shown only in debug mode.
                this.Toolbars.Tools[key].SharedProps.Visible = this.configManager.Setting.IsDebugMode;
            }
            this.TreeTyohyo.Enabled = alive;
            // The button under the tree follows the 帳票メニューの設定 tool, so both are enabled together.
            this.ultraButtonMenuSet.Enabled = this.Toolbars.Tools["帳票メニューの設定"].SharedProps.Enabled;
            // The recent list fills the window only while no data is open.
            this.UCDataListRecentOpen.Visible = !alive;
        }

        /// <summary>
        /// 今の画面のツリーのノードを選びます。
        /// </summary>
        protected void TreeActive()
        {
            Form child = this.ActiveMdiChild;
            if (child == null)
            {
                return;
            }
            foreach (UltraTreeNode root in this.TreeTyohyo.Nodes)
            {
                // Screen names use the ID_KUBUN key, so the first category root holding a node
                // with that key supplies the node to select.
                if (root.Nodes.Exists(child.Name))
                {
                    this.TreeTyohyo.ActiveNode = root.Nodes[child.Name];
                    return;
                }
            }
        }

        #endregion

        #region 入力画面（MDI 子画面）

        /// <summary>
        /// ツリーやメニューで帳票が選ばれたとき（キーは ID_KUBUN）
        /// </summary>
        public virtual void TyouhyouShow(string Key_, string Text_)
        {
        }

        /// <summary>
        /// 基本情報の画面を表示します。
        /// </summary>
        protected virtual void ShowKihonJohoTable()
        {
        }

        /// <summary>
        /// 帳票の画面を作って表示します（開いていれば前に出します）。
        /// </summary>
        protected virtual void MakeMdiChild(string id_, string kubun_, string text_)
        {
        }

        /// <summary>
        /// 開いている画面（名前 ID_KUBUN、無ければ null）
        /// </summary>
        public FormMDIBase SearchChildForm(string formName_)
        {
            // Disposed children are skipped. With two live screens of the same name, the first in
            // MdiChildren is returned.
            return this.MdiChildren.OfType<FormMDIBase>().FirstOrDefault(f => f.Name == formName_ && !f.IsDisposed);
        }

        /// <summary>
        /// 画面が開いているか
        /// </summary>
        protected bool IsMdiChildExistence(string formName_)
        {
            return this.SearchChildForm(formName_) != null;
        }

        /// <summary>
        /// 開いている画面を前に出します。
        /// </summary>
        protected void ActivateMdi(string formName_)
        {
            FormMDIBase form = this.SearchChildForm(formName_);
            if (form != null)
            {
                form.Activate();
            }
        }

        /// <summary>
        /// 開いている画面を閉じます。
        /// </summary>
        public void ChildFormClose(string formName_)
        {
            FormMDIBase form = this.SearchChildForm(formName_);
            if (form != null)
            {
                form.Close();
            }
        }

        /// <summary>
        /// 画面を閉じて、別の（または同じ）画面を開き直します。
        /// </summary>
        public void ChildFormChange(string closeName_, string openName_)
        {
            this.ChildFormClose(closeName_);
            // openName_ must have the ID_KUBUN form; 101_HOJIN splits into ID 101 and KUBUN HOJIN.
            string[] idKubun = openName_.Split('_');
            DataRow[] rows = _dataManager.T.Tables.Contains("MainMenu")
                ? _dataManager.T.Tables["MainMenu"].Select("ID = '" + idKubun[0] + "' AND KUBUN = '" + idKubun[1] + "'") : new DataRow[0];
            // The caption is the first matching MainMenu row's MEI, or the ID itself when there is
            // no such row or no MainMenu table.
            this.MakeMdiChild(idKubun[0], idKubun[1], rows.Length > 0 ? Convert.ToString(rows[0]["MEI"]) : idKubun[0]);
        }

        /// <summary>
        /// 開いている全ての画面を表示し直します。
        /// </summary>
        public void RedrawMDIChildren()
        {
            foreach (FormMDIBase form in this.MdiChildren.OfType<FormMDIBase>())
            {
                form.ReDraw();
            }
            this.UpdateTitle();
        }

        /// <summary>
        /// 全ての画面を閉じます（閉じるのを取り消した画面があれば偽）。
        /// </summary>
        protected bool CloseMdiChild()
        {
            // MdiChildren returns an array, so closing forms during the loop does not disturb it.
            foreach (Form form in this.MdiChildren)
            {
                form.Close();
            }
            // A screen that cancelled its closing stays visible and makes the result false. With
            // three screens where one refuses, the result is false and the other two are closed.
            return this.MdiChildren.All(f => f.IsDisposed || !f.Visible);
        }

        /// <summary>
        /// 事業所が変わったとき、使えなくなった地方税の画面を閉じます。
        /// </summary>
        public virtual void JigyosyoFormAllClose()
        {
        }

        #endregion

        #region 入力画面の状態

        protected void ChangeOverWeiteState(object sender, bool state)
        {
            // true means overwrite (上書) and false means insert (挿入), the text the label starts
            // with.
            this.statusOverWrite.Text = state ? "上書" : "挿入";
        }

        protected void ChangeSelectComboBox(object sender, bool state)
        {
            this.statusMessage.Text = state ? "選択肢から選んでください" : "";
        }

        protected void ChangeRowEditState(object sender, RowEditState state)
        {
            // A null state becomes a default state. Menus update only when the sender is the
            // active screen, so a background screen cannot change the row tools.
            this.rowEditState = state ?? new RowEditState();
            if (sender == this.ActiveMdiChild)
            {
                this.MenuEnableSet();
            }
        }

        protected void ChangeCellEditState(object sender, bool isEditing)
        {
            this.statusMessage.Text = isEditing ? "入力中" : "";
        }

        protected void ChangeSaveState(object sender, bool isModified)
        {
            // The flag is not used; UpdateTitle reads Modified from the data manager to add or
            // drop the * mark.
            this.UpdateTitle();
        }

        protected void ChangePageState(object sender, int page, int pageCount)
        {
            // Page 2 of 5 shows "2 / 5 頁", and a count of 0 clears the label.
            this.statusPage.Text = pageCount > 0 ? page + " / " + pageCount + " 頁" : "";
        }

        /// <summary>
        /// スキーマチェックのエラーのペインを閉じます。
        /// </summary>
        protected void SchemaErrorDockClose(object sender, EventArgs e)
        {
            // The pane is found by the key registered in InitializeBase.
            this.ultraDockManager1.ControlPanes[SCHEMA_PANE_KEY].Close();
        }

        #endregion

        #region 派生クラスで書き換える処理

        /// <summary>
        /// 処理選択・印字設定・印刷プレビューのツールが、その画面で使えるか
        /// </summary>
        protected virtual bool GetProcessSelectToolEnable(string processType_, string formName_)
        {
            return false;
        }

        /// <summary>
        /// 設定とツールバーの配置を既定に戻します（戻したら真）。
        /// </summary>
        protected virtual bool UltraSettingReset()
        {
            this.configManager.Reset();
            this.configManager.Save();
            // All toolbars are shown again to match the reset settings; HiddenToolbars is written
            // from their state when the window closes.
            foreach (UltraToolbar toolbar in this.Toolbars.Toolbars)
            {
                toolbar.Visible = true;
            }
            this.SetTooltipEnabled();
            return true;
        }

        /// <summary>
        /// 新しいデータの既定値を設定します。
        /// </summary>
        protected virtual void DefaultValueSet()
        {
        }

        /// <summary>
        /// 前年度版の設定ファイルを引き継ぎます。
        /// </summary>
        protected virtual void IniFileMove()
        {
        }

        /// <summary>
        /// 前年度版の最近開いたデータの一覧を引き継ぎます。
        /// </summary>
        protected virtual void OldListMove()
        {
        }

        /// <summary>
        /// 全帳票を再計算して、画面を表示し直します。
        /// </summary>
        public virtual void RecalculationProc()
        {
            // AllCalculate is set before the calculation is invoked, as in the carry-forward
            // conversion. The redraw that follows also refreshes the title.
            _dataManager.AllCalculate = true;
            _dataManager.InvokeAllCalculate(EventArgs.Empty);
            this.RedrawMDIChildren();
        }

        /// <summary>
        /// 最近開いたデータの一覧の、製品ごとの列の設定
        /// </summary>
        protected virtual void RecentDataListKobetuSetting()
        {
        }

        /// <summary>
        /// 今の画面の明細の行を編集します。
        /// </summary>
        protected virtual void RowEdit(FormMDIBase mdi_, DBEditType type_)
        {
            mdi_.EditRow(type_);
        }

        /// <summary>
        /// ツールバーの配置を保存します。
        /// </summary>
        protected virtual void ToolbarSettingSave()
        {
            // Stores the keys of the hidden toolbars. CreateTools reads them back at the next
            // start but acts only on the standard and recalculation bars.
            this.configManager.Setting.HiddenToolbars = this.Toolbars.Toolbars.Where(t => !t.Visible).Select(t => t.Key).ToList();
        }

        /// <summary>
        /// 設定に合わせてツールチップを表示するかを切り替えます。
        /// </summary>
        protected virtual void SetTooltipEnabled()
        {
            // The same setting drives both the form's SetTooltipEnable and the tooltip manager.
            this.SetTooltipEnable(this.configManager.Setting.IsTooltipShow);
            this.ultraToolTipManager1.Enabled = this.configManager.Setting.IsTooltipShow;
        }

        /// <summary>
        /// データのスキーマ（電子申告のチェック）を読み込みます（チェックできるとき真）。
        /// </summary>
        protected virtual bool SchemaMapFileLoad()
        {
            return false;
        }

        /// <summary>
        /// 保存の前のチェック（偽のときは保存しません）
        /// </summary>
        protected virtual bool BeforeSaveValidate()
        {
            return true;
        }

        #endregion
    }
}
