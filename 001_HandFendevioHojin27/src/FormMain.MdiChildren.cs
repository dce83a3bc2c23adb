/*
 * Creates and configures the child windows of the main form, keeps its menus and toolbar tools in
 * step with the loaded data and the active child, and closes child windows whose conditions no
 * longer hold. A caller gets a new instance from GetMdiChildInstance by form identifier, then
 * passes it to SettingMdi to open it inside the main window or to SettingMdiDialog to prepare it
 * as a dialog. Every child receives the same _dataManager, and several constructor choices read
 * values from it, so the class opened for an identifier can change with the data. Both setting
 * methods name the child id_ + "_" + kubun_ (for example "C06002_TIHOU"), and
 * GetProcessSelectToolEnable and JigyosyoFormAllClose find children only by those names.
 * MenuEnableSet runs whenever a child is activated and after a successful settings reset.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Hojin27.Properties;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.VisualBasic;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 法人27メインフォーム
    /// </summary>
    public partial class FormMain : FormMainBase
    {
        #region Begin
        /// <summary>帳票定義クラスのインスタンスを得る</summary>
        /// <param name="id_">識別子</param>
        private FormMDIBase GetMdiChildInstance(string id_)
        {
            // Stays null for any identifier the switch does not list, so the caller receives null
            // rather than an exception and must check it.
            FormMDIBase mdi = null;

            // Identifiers are matched exactly and are case-sensitive. Most cases map one
            // identifier to one class, and every constructor is given the same _dataManager
            // instance.
            switch (id_)
            {	// 入力系
                case "K01000": mdi = new Table_K01000(_dataManager); break;
                case "KYOTEI": mdi = new Table_KYOTEI(_dataManager); break;
                case "KZKIHO": mdi = new Table_KZKIHO(_dataManager); break;
                case "KZDAIS": mdi = new Table_KZDAIS(_dataManager); break;
                case "KZTMP1": mdi = new Table_KZTMP1(_dataManager); break;
                case "KZTMP2": mdi = new Table_KZTMP2(_dataManager); break;
                case "MEMO00": mdi = new Table_MEMO(_dataManager); break;
                case "H01010": mdi = new Table_H01010(_dataManager); break;
                case "H01011": mdi = new Table_H01011(_dataManager); break;
                case "H01012": mdi = new Table_H01012(_dataManager); break;
                case "H01020": mdi = new Table_H01020(_dataManager); break;
                case "H01021": mdi = new Table_H01021(_dataManager); break;
                case "H01022": mdi = new Table_H01022(_dataManager); break;
                case "HUKKO1": mdi = new Table_HUKKO1(_dataManager); break;
                case "H02000": mdi = new Table_H02000(_dataManager); break;
                case "H03010": mdi = new Table_H03010(_dataManager); break;
                case "H04000": mdi = new Table_H04000(_dataManager); break;
                case "H05010": mdi = new Table_H05010(_dataManager); break;
                case "H05020": mdi = new Table_H05020(_dataManager); break;
                case "H06012": mdi = new Table_H06012(_dataManager); break;
                case "H06013": mdi = new Table_H06013(_dataManager); break;
                case "H06010": mdi = new Table_H06010(_dataManager); break;
                case "H06011": mdi = new Table_H06011(_dataManager); break;
                case "HUKKO2": mdi = new Table_HUKKO2(_dataManager); break;
                case "H06020": mdi = new Table_H06020(_dataManager); break;
                case "H06022": mdi = new Table_H06022(_dataManager); break;
                case "H06030": mdi = new Table_H06030(_dataManager); break;
                case "H06031": mdi = new Table_H06031(_dataManager); break;
                case "H06040": mdi = new Table_H06040(_dataManager); break;
                case "H06042": mdi = new Table_H06042(_dataManager); break;
                case "H06060": mdi = new Table_H06060(_dataManager); break;
                case "H06070": mdi = new Table_H06070(_dataManager); break;
                case "H06260": mdi = new Table_H06260(_dataManager); break;
                case "H06261": mdi = new Table_H06261(_dataManager); break;
                case "H06262": mdi = new Table_H06262(_dataManager); break;
                case "H06480": mdi = new Table_H06480(_dataManager); break;
                case "H06490": mdi = new Table_H06490(_dataManager); break;
                case "H06500": mdi = new Table_H06500(_dataManager); break;
                case "H06340": mdi = new Table_H06340(_dataManager); break;
                case "H06350": mdi = new Table_H06350(_dataManager); break;
                case "H06370": mdi = new Table_H06370(_dataManager); break;
                case "H06510": mdi = new Table_H06510(_dataManager); break;
                case "H06380": mdi = new Table_H06380(_dataManager); break;
                case "H06390": mdi = new Table_H06390(_dataManager); break;
                case "H06256": mdi = new Table_H06256(_dataManager); break;
                case "H06200": mdi = new Table_H06200(_dataManager); break;
                case "H07010": mdi = new Table_H07010(_dataManager); break;
                case "H07020": mdi = new Table_H07020(_dataManager); break;
                case "H07030": mdi = new Table_H07030(_dataManager); break;
                case "H08000": mdi = new Table_H08000(_dataManager); break;
                case "H08020": mdi = new Table_H08020(_dataManager); break;
                case "H10070": mdi = new Table_H10070(_dataManager); break;
                case "H11010": mdi = new Table_H11010(_dataManager); break;
                case "H11012": mdi = new Table_H11012(_dataManager); break;
                case "H11020": mdi = new Table_H11020(_dataManager); break;
                case "H14020": mdi = new Table_H14020(_dataManager); break;
                case "H14040": mdi = new Table_H14040(_dataManager); break;
                case "H15000": mdi = new Table_H15000(_dataManager); break;
                case "H16010": mdi = new Table_H16010(_dataManager); break;
                case "H16020": mdi = new Table_H16020(_dataManager); break;
                case "H16040": mdi = new Table_H16040(_dataManager); break;
                case "H16060": mdi = new Table_H16060(_dataManager); break;
                case "H16070": mdi = new Table_H16070(_dataManager); break;
                case "H16080": mdi = new Table_H16080(_dataManager); break;
                case "H16090": mdi = new Table_H16090(_dataManager); break;
                case "H16100": mdi = new Table_H16100(_dataManager); break;
                case "H18000": mdi = new Table_H18000(_dataManager); break;
       	        case "HKANPU": mdi = new Table_HKANPU(_dataManager); break;
       	        case "HTEKIY": mdi = new Table_HTEKIY(_dataManager); break;
       	        case "HSAIEK": mdi = new Table_HSAIEK(_dataManager); break;
                case "HUKKO3": mdi = new Table_HUKKO3(_dataManager); break;
                case "HT0037": mdi = new Table_HT0037(_dataManager); break;
                case "HT0002": mdi = new Table_HT0002(_dataManager); break;
                case "HT0046": mdi = new Table_HT0046(_dataManager); break;
                case "HT0038": mdi = new Table_HT0038(_dataManager); break;
                case "HT0049": mdi = new Table_HT0049(_dataManager); break;
                case "HT0042": mdi = new Table_HT0042(_dataManager); break;
                case "HT0043": mdi = new Table_HT0043(_dataManager); break;
                case "HT0047": mdi = new Table_HT0047(_dataManager); break;
                case "HT0006": mdi = new Table_HT0006(_dataManager); break;
                case "HT0048": mdi = new Table_HT0048(_dataManager); break;
                case "HT0007": mdi = new Table_HT0007(_dataManager); break;
                case "HT0015": mdi = new Table_HT0015(_dataManager); break;
                case "HT0036": mdi = new Table_HT0036(_dataManager); break;
                case "HT0044": mdi = new Table_HT0044(_dataManager); break;
                case "HT0018": mdi = new Table_HT0018(_dataManager); break;
                case "HT0045": mdi = new Table_HT0045(_dataManager); break;
                case "HT0019": mdi = new Table_HT0019(_dataManager); break;
                case "HT0023": mdi = new Table_HT0023(_dataManager); break;
                case "HT0024": mdi = new Table_HT0024(_dataManager); break;
                case "HT0026": mdi = new Table_HT0026(_dataManager); break;
                case "HT0035": mdi = new Table_HT0035(_dataManager); break;
                case "HT0027": mdi = new Table_HT0027(_dataManager); break;
                case "HT0040": mdi = new Table_HT0040(_dataManager); break;
                case "HT0029": mdi = new Table_HT0029(_dataManager); break;
                case "HT0030": mdi = new Table_HT0030(_dataManager); break;
                case "HT0041": mdi = new Table_HT0041(_dataManager); break;
                case "HT0032": mdi = new Table_HT0032(_dataManager); break;
                case "HT0033": mdi = new Table_HT0033(_dataManager); break;
                case "HT0034": mdi = new Table_HT0034(_dataManager); break;
                // 地方税
                case "CKYOTU":
                    // The class is chosen from "X_SHINKOKUKBNkubunCD": a value of 3 opens
                    // Table_CKYOTU_1, any other value opens Table_CKYOTU_0. The same value of 3
                    // also changes tool enabling in GetProcessSelectToolEnable.
                    if (_dataManager["X_SHINKOKUKBNkubunCD"].I == 3)
                    {
                        mdi = new Table_CKYOTU_1(_dataManager);
                    }
                    else
                    {
                        mdi = new Table_CKYOTU_0(_dataManager);
                    }
                    break;

                case "CJIGYO":
                    // Six-way choice from two values: "K01000_T_1_1_40" equal to 1 selects the
                    // _3/_4/_5 group, any other value the _0/_1/_2 group, and "CKYOTU_T_3_1_2"
                    // then picks within the group. For example 1 and 2 give Table_CJIGYO_5, while
                    // 0 and 3 give Table_CJIGYO_0.
                    if (_dataManager["K01000_T_1_1_40"].C == 1)
                    {
                        if (_dataManager["CKYOTU_T_3_1_2"].C == 1) //従前地
                        {
                            mdi = new Table_CJIGYO_4(_dataManager);
                        }
                        else if (_dataManager["CKYOTU_T_3_1_2"].C == 2) //今黒地
                        {
                            mdi = new Table_CJIGYO_5(_dataManager);
                        }
                        else
                        {
                            mdi = new Table_CJIGYO_3(_dataManager);
                        }
                    }
                    else
                    {
						if(_dataManager["CKYOTU_T_3_1_2"].C == 1 )		//従前地
						{
							mdi = new Table_CJIGYO_1(_dataManager);
						}
						else if(_dataManager["CKYOTU_T_3_1_2"].C == 2 ) //今黒地
						{
							mdi = new Table_CJIGYO_2(_dataManager);
						}
						else
						{
							mdi = new Table_CJIGYO_0(_dataManager);
						}
                    }
                    break;

                case "C06002": mdi = new Table_C06002(_dataManager); break;
                case "C06003": mdi = new Table_C06003(_dataManager); break;
                case "C06100": mdi = new Table_C06100(_dataManager); break;
                case "C06110": mdi = new Table_C06110(_dataManager); break;
                case "C06230": mdi = new Table_C06230(_dataManager); break;
                // C20230 uses the same class as C06230. Because the window name is built from id_,
                // it becomes "C20230_TIHOU", which is the name JigyosyoFormAllClose matches.
                case "C20230": mdi = new Table_C06230(_dataManager); break;
                case "C06430": mdi = new Table_C06430(_dataManager); break;
                case "C06440": mdi = new Table_C06440(_dataManager); break;
                case "C06500": mdi = new Table_C06500(_dataManager); break;
                case "C06520": mdi = new Table_C06520(_dataManager); break;
                case "C06522": mdi = new Table_C06522(_dataManager); break;
                case "C06523": mdi = new Table_C06523(_dataManager); break;
                case "C06524": mdi = new Table_C06524(_dataManager); break;
                case "C06530": mdi = new Table_C06530(_dataManager); break;
                case "C06532": mdi = new Table_C06532(_dataManager); break;
                case "C06540": mdi = new Table_C06540(_dataManager); break;
                case "C06550": mdi = new Table_C06550(_dataManager); break;
                case "C06560": mdi = new Table_C06560(_dataManager); break;
                case "C06570": mdi = new Table_C06570(_dataManager); break;
                case "C06900": mdi = new Table_C06900(_dataManager); break;
                case "C06140": mdi = new Table_C06140(_dataManager); break;
                case "C07001": mdi = new Table_C07001(_dataManager); break;
                case "C09200": mdi = new Table_C09200(_dataManager); break;

                // When "K01000_T_1_1_40" equals 1, C10000 and C10001 both open Table_C10002
                // instead of their own class.
                case "C10000":
                    //母体であれば入力しない
                    if (_dataManager["K01000_T_1_1_40"].C != 1)
                    { mdi = new Table_C10000(_dataManager); }
                    else
                    { mdi = new Table_C10002(_dataManager); }
                    break;
                case "C10001":
                    if (_dataManager["K01000_T_1_1_40"].C != 1 )
                    { mdi = new Table_C10001(_dataManager); }
                    else
                    { mdi = new Table_C10002(_dataManager); }
                    break;
                case "C20000": mdi = new Table_C20000(_dataManager); break;
                case "C20001": mdi = new Table_C20001(_dataManager); break;
                // Same rule as C10000: a value of 1 in "K01000_T_1_1_40" opens Table_C22021
                // instead of Table_C22020.
                case "C22020":
                    //母体であれば入力しない
                    if (_dataManager["K01000_T_1_1_40"].C != 1)
                    { mdi = new Table_C22020(_dataManager); }
                    else
                    { mdi = new Table_C22021(_dataManager); }
                    break;
                case "C20300": mdi = new Table_C20300(_dataManager); break;
                case "CIRYOU": mdi = new Table_CIRYOU(_dataManager); break;

                // 納付
                case "NKYOTU": mdi = new Table_NKYOTU(_dataManager); break;
                case "NFUKE1": mdi = new Table_NFUKE1(_dataManager); break;
                case "NSICHO": mdi = new Table_NSICHO(_dataManager); break;

                // 一覧
                case "LITRAN": mdi = new Table_LITRAN(_dataManager); break;
                case "LFUKEN": mdi = new Table_LFUKEN(_dataManager); break;
                case "LSICHO": mdi = new Table_LSICHO(_dataManager); break;
                case "LKURIC": mdi = new Table_LKURIC(_dataManager); break; 

                // 電子申告
                case "DKIHON": mdi = new Table_DKIHON(_dataManager); break; 
                case "DORGNZ": mdi = new Table_DORGNZ(_dataManager); break; 
                case "DZAIMU": mdi = new Table_DZAIMU(_dataManager); break; 
                case "DSOUFU": mdi = new Table_DSOUFU(_dataManager); break;
            }

            // A new instance is created on every call. Nothing here reuses an open window with the
            // same identifier.
            return mdi;
        }

        /// <summary>
        /// Prepares a child for use as a dialog. Unlike SettingMdi, it sets DialogFormMainBase
        /// instead of MdiParent, takes the main form's Icon whatever kubun_ is, and neither shows
        /// nor activates the form.
        /// </summary>
        public void SettingMdiDialog(FormMDIBase mdi_, string id_, string kubun_, string text_)
        {
            try
            {
                // At a DPI other than 96, the title label of a Dialog_C06000JIgyoZeiMenjyo is
                // undocked while the form is set up and docked to Top again at the end. For any
                // other type the "as" cast yields null, the access throws, and the empty catch
                // skips the step.
                if (Lambda.Controls.ControlsManager.GetInstance().DPI != 96)
                {
                    ((mdi_ as Dialog_C06000JIgyoZeiMenjyo).titleLabel as Control).Dock = DockStyle.None;
                }
            }
            catch { }

            // Layout stays suspended until ResumeLayout at the end, so the steps in between run
            // without relayout.
            mdi_.SuspendLayout();
            mdi_.ControlScroll();
            // This name, for example "H07010" with "HOJIN" giving "H07010_HOJIN", is the key that
            // the tool enabling and form closing code compare against.
            mdi_.Name = id_ + "_" + kubun_;
            mdi_.Text = text_;
            mdi_.DialogFormMainBase = this;
            mdi_.MessageMan = messageManagerKobetu;
            // Each call adds another subscription with +=, so configuring the same instance twice
            // would make every event reach the main form's handlers twice.
            mdi_.ChangeOverWriteState += new FormMDIBase.InvokeChangeState(ChangeOverWeiteState);
            mdi_.ChangeSelectComboBox += new FormMDIBase.InvokeChangeState(ChangeSelectComboBox);
            mdi_.ChangeRowEditState += new FormMDIBase.InvokeChangeRowsEditState(ChangeRowEditState);
            mdi_.ChangeCellEditState += new FormMDIBase.InvokeChangeCellEditState(ChangeCellEditState);
            mdi_.ChangeSaveState += new FormMDIBase.InvokeChangeSaveState(ChangeSaveState);
            mdi_.ChangePageState += new FormMDIBase.InvokeChangePageState(ChangePageState);
            mdi_.Icon = Icon;

            //コンテキストメニューを追加
            mdi_.CalcColor = configManager.Setting.ColorIndex;
            mdi_.SetContextMenuStrip(contextMenuStrip1);
            try
            {
                if (Lambda.Controls.ControlsManager.GetInstance().DPI != 96)
                {
                    ((mdi_ as Dialog_C06000JIgyoZeiMenjyo).titleLabel as Control).Dock = DockStyle.Top;
                }
            }
            catch { }
            mdi_.ResumeLayout();
        }

        /// <summary>
        /// Opens a child inside the main window. Layout is suspended, the child is parented and
        /// wired to the main form's handlers, then shown, given its context menu, re-laid out and
        /// activated.
        /// </summary>
        void SettingMdi(FormMDIBase mdi_, string id_, string kubun_, string text_)
        {
            mdi_.SuspendLayout();
            try
            {
                // At a DPI other than 96, the docked tab or split container of six specific forms
                // is undocked before scrolling setup and Show, and set back to Fill afterwards.
                // The casts match the classes GetMdiChildInstance creates for those identifiers;
                // any exception is swallowed and setup continues.
                if (Lambda.Controls.ControlsManager.GetInstance().DPI != 96)
                {
                    switch (id_)
                    {
                        case "KZTMP1":
                            (mdi_ as Table_KZTMP1).tabControl1.Dock = DockStyle.None;
                            break;

                        case "KZTMP2":
                            (mdi_ as Table_KZTMP2).tabControl1.Dock = DockStyle.None;
                            break;

                        case "H14040":
                            (mdi_ as Table_H14040).splitContainer1.Dock = DockStyle.None;
                            break;

                        case "H16010":
                            (mdi_ as Table_H16010).splitContainer1.Dock = DockStyle.None;
                            break;

                        case "H16020":
                            (mdi_ as Table_H16020).splitContainer1.Dock = DockStyle.None;
                            break;

                        case "H16040":
                            (mdi_ as Table_H16040).splitContainer1.Dock = DockStyle.None;
                            break;

                    }
                }
            }
            catch { }
            // ControlScroll runs while layout is suspended and, for the six forms above, while
            // their container is undocked.
            mdi_.ControlScroll();
            mdi_.Name = id_ + "_" + kubun_;
            mdi_.Text = text_;
            // Setting MdiParent before Show makes the form open inside the main window instead of
            // as a top-level window.
            mdi_.MdiParent = this;
            mdi_.MessageMan = messageManagerKobetu;
            mdi_.ChangeOverWriteState += new FormMDIBase.InvokeChangeState(ChangeOverWeiteState);
            mdi_.ChangeSelectComboBox += new FormMDIBase.InvokeChangeState(ChangeSelectComboBox);
            mdi_.ChangeRowEditState += new FormMDIBase.InvokeChangeRowsEditState(ChangeRowEditState);
            mdi_.ChangeCellEditState += new FormMDIBase.InvokeChangeCellEditState(ChangeCellEditState);
            mdi_.ChangeSaveState += new FormMDIBase.InvokeChangeSaveState(ChangeSaveState);
            mdi_.ChangePageState += new FormMDIBase.InvokeChangePageState(ChangePageState);

            //区分によってアイコンを設定する。
            if (kubun_ == "KIHON") mdi_.Icon = Properties.Resources.Kihon;
            else if (kubun_ == "HOJIN") mdi_.Icon = Properties.Resources.Hojinzei;
            else if (kubun_ == "TIHOU") mdi_.Icon = Properties.Resources.Tihouzei;
            else if (kubun_ == "NOFU") mdi_.Icon = Properties.Resources.Nofusho;
            else if (kubun_ == "ITIRAN") mdi_.Icon = Properties.Resources.Itiran;
            else if (kubun_ == "DENSHI") mdi_.Icon = Properties.Resources.Denshi;
            // The form is shown before its colour and context menu are set and before layout
            // resumes, so those later steps apply to a visible window.
            mdi_.Show();

            //コンテキストメニューを追加
            mdi_.CalcColor = configManager.Setting.ColorIndex;
            mdi_.SetContextMenuStrip(contextMenuStrip1);

            try
            {
                // Restores Fill docking on the same containers undocked above, under the same DPI
                // test.
                if (Lambda.Controls.ControlsManager.GetInstance().DPI != 96)
                {
                    switch (id_)
                    {
                        case "KZTMP1":
                            (mdi_ as Table_KZTMP1).tabControl1.Dock = DockStyle.Fill;
                            break;

                        case "KZTMP2":
                            (mdi_ as Table_KZTMP2).tabControl1.Dock = DockStyle.Fill;
                            break;

                        case "H14040":
                            (mdi_ as Table_H14040).splitContainer1.Dock = DockStyle.Fill;
                            break;

                        case "H16010":
                            (mdi_ as Table_H16010).splitContainer1.Dock = DockStyle.Fill;
                            break;

                        case "H16020":
                            (mdi_ as Table_H16020).splitContainer1.Dock = DockStyle.Fill;
                            break;

                        case "H16040":
                            (mdi_ as Table_H16040).splitContainer1.Dock = DockStyle.Fill;
                            break;
                    }
                }
            }
            catch { }
            // ResumeLayout is paired with the SuspendLayout at the start of the method.
            mdi_.ResumeLayout();
            // Activate makes the new child the active MDI child, which the toolbar rules read
            // through ActiveMdiChild.
            mdi_.Activate();
        }

        #endregion

        #region Events
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        #region メニューの制御
        /// <summary>メニューの有効/無効を切り替える</summary>
        public override void MenuEnableSet()
        {
            // Most menu items simply follow whether data is loaded.
            bool b = _dataManager.IsDataAlive;
            // Both updates are ended in finally, so the toolbar and tree leave update mode even if
            // reading a data value throws.
            Toolbars.BeginUpdate();
            TreeTyohyo.BeginUpdate();
            try
            {
                MenuEnableSetSub("あて名印刷", b);
                MenuEnableSetSub("基本情報", b);
                MenuEnableSetSub("法人税", b);
                MenuEnableSetSub("地方税", b);
                MenuEnableSetSub("納付書", b);
                MenuEnableSetSub("一覧", b);
                MenuEnableSetSub("電子申告", b);
                MenuEnableSetSub("納付書伝送ファイル作成", b);
                // The whole || chain is evaluated before ?:, so the item is disabled when the code
                // is 27, the status string equals DataStatusType.置換え, or the data is read-only.
                // Otherwise it follows b. For example, code 5 with status not 置換え and writable
                // data on a loaded file gives true.
                MenuEnableSetSub("減価償却データ連動", _dataManager["X_SHINKOKUKBNkubunCD"].I == 27 || _dataManager["X_STATUS"].S == DataStatusType.置換え.ToString() || _dataManager.IsReadOnly ? false : b);
                MenuEnableSetSub("テキストファイルの出力", _dataManager["X_SHINKOKUKBNkubunCD"].I == 27 || _dataManager["X_STATUS"].S == DataStatusType.置換え.ToString() || _dataManager.IsReadOnly ? false : b);

                // These two items ignore whether data is loaded: they are disabled only when the
                // code is 27.
                MenuEnableSetSub("帳票メニューの設定", _dataManager["X_SHINKOKUKBNkubunCD"].I == 27 ? false : true);

                MenuEnableSetSub("OCR印刷", _dataManager["X_SHINKOKUKBNkubunCD"].I == 27 ? false : true);

                // ツールバーの有効/無効
                b = ((ActiveMdiChild == null) ? (false) : (GetProcessSelectToolEnable("処理選択", ActiveMdiChild.Name)));
                MenuEnableSetSub("処理選択", b);
                b = ((ActiveMdiChild == null) ? (false) : (GetProcessSelectToolEnable("印字設定", ActiveMdiChild.Name)));
                MenuEnableSetSub("印字設定", b);
                b = ((ActiveMdiChild == null) ? (false) : (GetProcessSelectToolEnable("印刷プレビュー", ActiveMdiChild.Name)));
                MenuEnableSetSub("印刷プレビュー", b);
            }
            finally
            {
                Toolbars.EndUpdate();
                TreeTyohyo.EndUpdate();
            }

            // The base implementation runs after these settings and last.
            base.MenuEnableSet();
        }

        /// <summary>
        /// 個別ツール項目の有効/無効取得
        /// </summary>
        protected override bool GetProcessSelectToolEnable(string processType_, string formName_)
        {
            // Defaults to false, so an empty form name, an unknown process type, or a name not
            // listed in a switch disables the tool.
            bool ret = false;
            if (string.IsNullOrEmpty(formName_))
            {
                return ret;
            }

            //処理選択は申告書選択なら有効。
            if (processType_ == "処理選択")
            {
                // The names compared are the id_ + "_" + kubun_ strings given by SettingMdi.
                switch (formName_)
                {	// 法人計算
                    case "H03010_HOJIN":			// 受ける配当等の額等の計算
                    case "H04000_HOJIN":            // 固定資産税等
                    case "H05010_HOJIN":			// 寄附金等
                    case "H11010_HOJIN":			// 同族会社の行為計算の否認
                    case "H11012_HOJIN":			// 同族会社の行為計算の否認管理
                    case "H06380_HOJIN":            // 租特透過計算
                    case "H06261_HOJIN":			// 令和3年2月以前取得用 環境対応建物機械装置
                    case "H06262_HOJIN":			// 令和3年3月以降取得用 環境対応建物機械装置
                    case "H07010_HOJIN":			// 所得税額の税額控除（個別入力）
                    case "H07030_HOJIN":            // 所得税額の税額控除（特定増加）
                    case "H08000_HOJIN":			// 外国税額の控除
                    case "H14010_HOJIN":			// 事業概況書
                    case "H16010_HOJIN":			// 取引金額の計算(売上高計算書)
                    case "H16020_HOJIN":			// 棚卸高の計算(売上原価の計算)
                    case "H16040_HOJIN":            // 製造原価の計算
                    case "H16060_HOJIN":			// 人件費の内訳書
                        ret = true;
                        break;
                    
                    case "C06002_TIHOU":			// 令和3年以前都道府県　分割基準計算
                    case "C06003_TIHOU":			// 令和3年以前都道府県　分割基準計算
                        // Enabled except when the code is 3.
                        ret = (_dataManager["X_SHINKOKUKBNkubunCD"].I == 3 ? false : true);
                        break;
                    
                    case "C20000_TIHOU":			// 令和3年以前市町村　分割基準計算
                    case "C20001_TIHOU":			// 令和3年以前市町村　分割基準計算
                        // When the code is 3, enabled only if "K01000_T_2_1_12" equals 1. Every
                        // other code enables it.
                        ret = (_dataManager["X_SHINKOKUKBNkubunCD"].I == 3 ? (_dataManager["K01000_T_2_1_12"].I == 1) : true);
                        break;

                    case "H06350_HOJIN":        // 試験研究 増加試験研
                    case "H06370_HOJIN":        // 試験研究 高水準研究開発
                        // Enabled only when both H06350 and H06370 are selected. If H06350 is not
                        // selected, H06370 is not checked.
                        ret = ((Lambda.MenuUtility.IsFormSelected(_dataManager, "H06350", "HOJIN") == true) ? (Lambda.MenuUtility.IsFormSelected(_dataManager, "H06370", "HOJIN") == true) : (false));
                        break;

                    case "H06260_HOJIN":        // 準備金等　地域未来投資促進（適用開始前）
                        // The two forms depend on each other's selection: H06260 needs H06200
                        // selected, while H06200 needs H06260 or H06261 selected.
                        ret = (Lambda.MenuUtility.IsFormSelected(_dataManager, "H06200", "HOJIN") == true);
                        break;

                    case "H06200_HOJIN":        // 準備金等　地域未来投資促進（適用開始後）
                        ret = (Lambda.MenuUtility.IsFormSelected(_dataManager, "H06260", "HOJIN") == true || Lambda.MenuUtility.IsFormSelected(_dataManager, "H06261", "HOJIN") == true);
                        break;
                }
            }
            else if (processType_ == "印字設定")
            {
                // Switches on this.ActiveMdiChild.Name rather than formName_. MenuEnableSet passes
                // that same name, so both agree there.
                switch (this.ActiveMdiChild.Name)
                {
                    case "C06002_TIHOU":          // 令和3年以前都道府県　分割基準計算
                    case "C20000_TIHOU":          // 令和3年以前市町村　分割基準計算
                    case "H01010_HOJIN":
                    case "H01011_HOJIN":
                    case "H01020_HOJIN":
                    case "H01021_HOJIN":
                    case "HUKKO1_HOJIN":
                    case "H07010_HOJIN":
                    case "HKANPU_HOJIN":
                    case "C07001_TIHOU":          //納付書計算
                    case "C20300_TIHOU":          //納付書計算
                    case "C06520_TIHOU":          //国間計算
                    case "C06523_TIHOU":          //個別対応項目①
                    case "C06900_TIHOU":          //申告税額
                        ret = true;
                        break;
                }
            }
            else if (processType_ == "印刷プレビュー")
            {
                // An opt-out list: the named forms disable preview and every other active child
                // enables it.
                switch (this.ActiveMdiChild.Name)
                {
                    case "KZKIHO_KIHON":            // 申告関係情報
                    case "CKYOTU_TIHOU":            // 地方税共通
                    case "NKYOTU_NOFU":             // 納付書共通
                    case "DKIHON_DENSHI":           // 電子申告基本
                    case "H06060_HOJIN":            // 各事業年度の所得金額又は欠損金額の計算に関する明細書
                    case "H06070_HOJIN":            // 控除税額等の計算及び納付税額の計算に関する明細書
                    case "H06256_HOJIN":            // 各事業年度の準備金等の増減及び準備金積立金取り崩しに関する明細書
                    case "MEMO00_KIHON":            // メモ
                        ret = false;
                        break;
                    default:
                        ret = true;
                        break;
                }
            }

            return ret;
        }

        private void FormMain_MdiChildActivate(object sender, EventArgs e)
        {
            // Menus are refreshed before the tree, each time the active child changes.
            MenuEnableSet();
            TreeActive();
        }
        #endregion
        #endregion

        #region Events
        #region "帳票メニューの設定"
        /// <summary>
        /// 帳票メニューの設定
        /// </summary>
        private void ultraButtonMenuSet_Click(object sender, System.EventArgs e)
        {
            // Passes the click to the toolbar handler with a built ToolClickEventArgs for the
            // "帳票メニューの設定" tool, so the button and the menu share one handling path.
            ultraToolbarsManager1_ToolClick(sender, new ToolClickEventArgs(Toolbars.Tools["帳票メニューの設定"], null));
        }
        #endregion
        #endregion

        #region Common

        /// <summary>初期設定ファイルを再生成する</summary>
        protected override bool UltraSettingReset()
        {
            // The base result decides only whether menus are refreshed. The file steps below run
            // whatever it returns.
            bool ret = base.UltraSettingReset();

            // Opening with append set to false truncates the column setting file and writes
            // nothing, leaving it empty.
            using (StreamWriter writer = new StreamWriter(UserControlGenkaImport1.COLUMNSETTING_FILENAME, false))
            {
                writer.Write("");
            }

            // The dialog is created only to call SettingFileReset and is disposed by using without
            // being shown.
            using (FormBackupLog dialog = new FormBackupLog())
            {
                dialog.SettingFileReset();
            }

            // Menus are refreshed only when the base reset reports success.
            if (ret == true)
            {
                MenuEnableSet();
            }
            return ret;
        }

        /// <summary>共通 新規事業所で選択肢4以外ならば、該当フォームを閉じる</summary>
        public override void JigyosyoFormAllClose()
        {
            // Each test that fails closes the listed windows by name. A window listed under
            // several tests, such as C06003_TIHOU, C20001_TIHOU or C06570_TIHOU, closes if any one
            // of them applies.
            if (CalculateCJIGYO.IsExistPrefecture(_dataManager) == false)
            {
                ChildFormClose("C06002_TIHOU");	// 令和3年以前都道府県　分割基準計算
                ChildFormClose("C06003_TIHOU");	// 令和3年以前都道府県　分割基準計算
                ChildFormClose("C06570_TIHOU");	// 控除前所得（分割法人）
                ChildFormClose("C10000_TIHOU");	// 地方税・課税標準の計算
                ChildFormClose("C10001_TIHOU");	// 地方税・課税標準の計算
                ChildFormClose("C07001_TIHOU");	// 税額の計算（事業税）
                ChildFormClose("NFUKE1_NOFU");	// 納付書（都道府県）
                ChildFormClose("LFUKEN_ITIRAN");	// 一覧表（都道府県）
            }
            if (CalculateCJIGYO.IsExistCity(_dataManager) == false)
            {
                ChildFormClose("C20000_TIHOU");	// 令和3年以前市町村　分割基準計算
                ChildFormClose("C20001_TIHOU");	// 令和3年以前市町村　分割基準計算
                ChildFormClose("C22020_TIHOU");	// 地方税・課税標準の計算
                ChildFormClose("C20230_TIHOU");	// 課税標準の計算
                ChildFormClose("C20300_TIHOU");	// 納付書計算
                ChildFormClose("NSICHO_NOFU");	// 納付書（市町村）
                ChildFormClose("LSICHO_ITIRAN");	// 一覧表（市町村）
            }
            // This test covers C06003_TIHOU alone, so it can close that window even when a
            // prefecture exists.
            if (CalculateCKKISO.IsBunkatuHojinPrefecture(_dataManager) == false)
            {
                ChildFormClose("C06003_TIHOU");	// 令和3年以前都道府県　分割基準計算
            }
            // This test covers C20001_TIHOU alone, so it can close that window even when a city
            // exists.
            if (CalculateCKKISO.IsBunkatuHojinCity(_dataManager) == false)
            {
                ChildFormClose("C20001_TIHOU");	// 令和3年以前市町村　分割基準計算
            }
            // These C065xx forms are closed together when IsGaikeiHyojun returns false.
            if (CalculateCKYOTU.IsGaikeiHyojun(_dataManager) == false)
            {
                ChildFormClose("C06520_TIHOU");
                ChildFormClose("C06522_TIHOU");
                ChildFormClose("C06523_TIHOU");	// 個別対応項目①
                ChildFormClose("C06524_TIHOU");
                ChildFormClose("C06530_TIHOU");	// 所得金額
                ChildFormClose("C06532_TIHOU");
                ChildFormClose("C06540_TIHOU");	// 国税額計算
                ChildFormClose("C06550_TIHOU");	// 控除対象還付法人税額
                ChildFormClose("C06560_TIHOU");	// 控除対象個別帰属調整額
                ChildFormClose("C06570_TIHOU");	// 控除前所得 → 各控除前
            }
            if (CalculateCKKISO.IsExistTokyoTokubetuku(_dataManager) == false)
            {
                ChildFormClose("C06430_TIHOU");	// 法人税額の計算
            }
            // The && short-circuits, so IsSyotokuwariTyoka is evaluated only when a window named
            // "C06140_TIHOU" is open.
            if (SearchChildForm("C06140_TIHOU") != null && PrefectureSubtotalCalculator.IsSyotokuwariTyoka(_dataManager) == false)
            {
                ChildFormClose("C06140_TIHOU");
            }
        }
        #endregion

    }
}
