/*
 * Startup part of the main window. It declares the designer-held parts, builds the window, and
 * plugs this product's behaviour into the shared FormMainBase. The constructor first runs
 * InitializeComponent, then hooks menu clicks, loads the data definition into _dataManager and the
 * form menu into mainMenuDataSet, and installs the open-time converter and the print loader as
 * delegates. The Load handler sets the title, the help file and the version numbers shown in the
 * version dialog. The Shown handler brings the window to the front. Two schema fields keep the
 * loaded schema and the all-forms checker as state of the window.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.FormMainPart;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// メイン画面：コンストラクタ、画面設計の部品、表示時の処理
    /// </summary>
    public partial class FormMain : FormMainBase
    {
        #region 画面設計の部品

        /// <summary>
        /// Designer container for components that are disposed together with the window.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Schema error display part from the SchemaCheck library, held as a field of the window.
        /// </summary>
        private Hand.Fendevio.SchemaCheck.UCSchemaError ucSchemaError;
        /// <summary>
        /// Designer-declared MessageSetting parts, one field per item; the trailing number only
        /// tells them apart.
        /// </summary>
        private Hand.Fendevio.Lambda.MessageSetting messageSetting1;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting2;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting3;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting4;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting5;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting6;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting7;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting8;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting9;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting10;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting11;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting12;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting13;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting14;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting15;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting16;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting17;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting18;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting19;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting20;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting21;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting22;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting23;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting24;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting25;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting26;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting27;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting28;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting29;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting30;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting31;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting32;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting33;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting34;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting35;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting36;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting37;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting38;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting39;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting40;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting41;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting42;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting43;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting44;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting45;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting46;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting47;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting48;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting49;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting50;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting51;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting52;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting53;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting54;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting55;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting56;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting57;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting58;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting59;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting60;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting61;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting62;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting63;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting64;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting65;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting66;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting67;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting68;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting69;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting70;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting71;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting72;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting73;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting74;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting75;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting76;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting77;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting78;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting79;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting80;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting81;
        /// <summary>
        /// Designer-declared MessageButton parts, numbered one to thirty-three in the same style as
        /// the settings above.
        /// </summary>
        private Hand.Fendevio.Lambda.MessageButton messageButton1;
        private Hand.Fendevio.Lambda.MessageButton messageButton2;
        private Hand.Fendevio.Lambda.MessageButton messageButton3;
        private Hand.Fendevio.Lambda.MessageButton messageButton4;
        private Hand.Fendevio.Lambda.MessageButton messageButton5;
        private Hand.Fendevio.Lambda.MessageButton messageButton6;
        private Hand.Fendevio.Lambda.MessageButton messageButton7;
        private Hand.Fendevio.Lambda.MessageButton messageButton8;
        private Hand.Fendevio.Lambda.MessageButton messageButton9;
        private Hand.Fendevio.Lambda.MessageButton messageButton10;
        private Hand.Fendevio.Lambda.MessageButton messageButton11;
        private Hand.Fendevio.Lambda.MessageButton messageButton12;
        private Hand.Fendevio.Lambda.MessageButton messageButton13;
        private Hand.Fendevio.Lambda.MessageButton messageButton14;
        private Hand.Fendevio.Lambda.MessageButton messageButton15;
        private Hand.Fendevio.Lambda.MessageButton messageButton16;
        private Hand.Fendevio.Lambda.MessageButton messageButton17;
        private Hand.Fendevio.Lambda.MessageButton messageButton18;
        private Hand.Fendevio.Lambda.MessageButton messageButton19;
        private Hand.Fendevio.Lambda.MessageButton messageButton20;
        private Hand.Fendevio.Lambda.MessageButton messageButton21;
        private Hand.Fendevio.Lambda.MessageButton messageButton22;
        private Hand.Fendevio.Lambda.MessageButton messageButton23;
        private Hand.Fendevio.Lambda.MessageButton messageButton24;
        private Hand.Fendevio.Lambda.MessageButton messageButton25;
        private Hand.Fendevio.Lambda.MessageButton messageButton26;
        private Hand.Fendevio.Lambda.MessageButton messageButton27;
        private Hand.Fendevio.Lambda.MessageButton messageButton28;
        private Hand.Fendevio.Lambda.MessageButton messageButton29;
        private Hand.Fendevio.Lambda.MessageButton messageButton30;
        private Hand.Fendevio.Lambda.MessageButton messageButton31;
        private Hand.Fendevio.Lambda.MessageButton messageButton32;
        private Hand.Fendevio.Lambda.MessageButton messageButton33;

        #endregion

        #region スキーマチェック

        /// <summary>
        /// データのスキーマ（読めないときは null）
        /// </summary>
        private SchemaCheckClass _schemaClass;

        /// <summary>
        /// 全帳票の一括チェック
        /// </summary>
        private SchemaIkkatsuCheck _schemaIkkatsu;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Order matters here: the designer parts must exist before the handler and data setup
        /// below use them.
        /// </summary>
        public FormMain()
        {
            // Builds every designer part, including the toolbar whose ToolClick is hooked next.
            InitializeComponent();
            // メニューのクリックはこの画面の処理が受けます（最初に基本の処理を呼びます）。
            this.ultraToolbarsManager1.ToolClick += ultraToolbarsManager1_ToolClick;

            // 製品のデータ定義と既定の帳票メニュー、開いたデータの移行
            _dataManager.Edition = Program.CHRISTIAN_ERA;
            // The product version is set on the data manager before the data definition is loaded
            // into it.
            _dataManager.Version = Program.VERSION;
            // Loads this product's data definition into _dataManager. Every dialog in the program
            // reads and writes values through this manager by item key.
            HojinUtility.LoadDataDefinition(_dataManager);
            // Fills mainMenuDataSet with the default form menu.
            HojinUtility.LoadMenu(mainMenuDataSet);
            // Stored as a delegate, so ConvertMain.Open does not run now but each time data is
            // opened.
            ConvertOnOpen = ConvertMain.Open;
            // List printing and print preview get the same loader, so both load print data through
            // PrintHojin.Load in the same way.
            ListPrint.Loader = PrintHojin.Load;
            PrintPreviewDialog.Loader = PrintHojin.Load;
        }

        #endregion

        #region 表示

        /// <summary>
        /// Runs after the constructor and before the window first appears, so the title and help
        /// file are set before the user sees anything.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Title, help file and program version all come from Program constants, so the window
            // shows the same values as the rest of the program.
            ProductTitle = Program.PRODUCTNAME;
            ShowHelp.HelpFileName = Program.HELP_FILENAME;
            // バージョン情報・システム情報に出す版（部品はそれを持つアセンブリの版）
            FormVersionInfo.ProgramVersion = Program.VERSION;
            // Version.ToString gives every defined part of the version, so a four-part version
            // appears as, for example, 1.2.3.4.
            FormVersionInfo.LambdaDLLVersion = typeof(FormMainBase).Assembly.GetName().Version.ToString();
            FormVersionInfo.PrintDLLVersion = typeof(Hand.Fendevio.Lambda.Print.PrintClass).Assembly.GetName().Version.ToString();
            FormVersionInfo.DenshiMasterDLLVersion = typeof(Hand.Fendevio.Athena.DenshiMaster2.MasterFileLibrary).Assembly.GetName().Version.ToString();
            FormVersionInfo.MahoujinCommonDLLVersion = typeof(Hand.Fendevio.MahoujinShared27.MahoujinShared).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// Shown fires only once, on the window's first display.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // スプラッシュの後ろに隠れないよう前に出します。
            this.Activate();
        }

        #endregion
    }
}
