/*
 * Handles the main form's toolbar and menu clicks, and checks the data before a save. The click
 * handler first passes each click to the base handler. It then switches on the tool key and opens
 * the matching dialog, MDI child, print job or debug screen. Most branches work on the shared
 * _dataManager; some also change ConfigManager settings or the static PrintHojin.IsActived flag,
 * and put them back in finally blocks. Menu editing swaps the MainMenu table, closes children that
 * are now hidden, deletes the data of removed forms and recalculates everything.
 * BeforeSaveValidate sets the X_eLTAX flag and returns false when the user chooses to go and
 * correct a field.
 */
using Hand.Fendevio.Lambda.FormMainPart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.FormZeirishiIkkatu;
using Infragistics.Win.UltraWinToolbars;
using Hand.Fendevio.Athena;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// フォームメイン部（法人）
    /// </summary>
    public partial class FormMain : FormMainBase
    {
        #region イベント

        /// <summary>
        /// MDIマネージャ  ツール押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The wait cursor covers every branch. The outer finally puts back the default cursor
            // even when a dialog or calculation throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {

                //----------------------------------
                // メニュー選択時の子画面の表示
                //----------------------------------
                base.ultraToolbarsManager1_ToolClick(sender, e);

                //フォームを開く
                switch (e.Tool.Key)
                {
                    #region "メニュー選択によるフォーム表示"
                    case "新規作成":        //新規作成

                        // Resets the data manager to its default tables before the basic
                        // information table is shown, so the view starts from fresh defaults.
                        TenkiManager.SetDefaultTable(_dataManager);
                        ShowKihonJohoTable();                                           //基本情報テーブルの表示
                        break;

                    case "開く":            //開く
                        // Both dialogs are disposed when the using blocks end. The basic
                        // information table is shown only when FormOpenShowProc returns true, so a
                        // cancelled open leaves the current view as it is.
                        using (FormOpen f = new FormOpen())
                        using (DialogPropertyEdit Property = new DialogPropertyEdit())
                            if (FormOpenShowProc(f, "データを開く", "02", Property))
                            {
                                //基本情報テーブルの表示
                                ShowKihonJohoTable();
                            }

                        break;

                    case "バックアップ":    //バックアップ
                        // The third constructor argument true puts the backup form in backup mode.
                        // The restore branch below builds the same form with false and wires it
                        // the same way.
                        using (FormBackup f = new FormBackup(_dataManager, messageManagerLambda, true))
                        using (FormSearch search = new FormSearch())
                        using (FormBackupLog log = new FormBackupLog())
                        {
                            // The search and log forms are attached before the show proc runs.
                            // They are disposed together with the backup form when the using
                            // blocks end.
                            f.SearchForm = search;
                            f.BackupLogForm = log;
                            FormBackUpShowProc(f, "バックアップ");
                        }
                        break;

                    case "リストア":        //リストア
                        // Restore uses the same form and helper forms as backup; the mode argument
                        // (false) and the title are the only differences.
                        using (FormBackup f = new FormBackup(_dataManager, messageManagerLambda, false))
                        using (FormSearch search = new FormSearch())
                        using (FormBackupLog log = new FormBackupLog())
                        {
                            f.SearchForm = search;
                            f.BackupLogForm = log;
                            FormBackUpShowProc(f, "リストア");
                        }
                        break;
                    case "削除":            //削除
                        // Delete and status change share DeleteStatusFormShowProc. Only the form
                        // type passed in differs between them.
                        using (FormDelete f = new FormDelete())
                        using (DialogPropertyEdit Property = new DialogPropertyEdit())
                        {
                            DeleteStatusFormShowProc(f, Property);
                        }
                        break;

                    case "ステータス変更":  //ステータス変更
                        using (FormStatusEdit f = new FormStatusEdit())
                        using (DialogPropertyEdit Property = new DialogPropertyEdit())
                        {
                            DeleteStatusFormShowProc(f, Property);
                        }
                        break;

                    case "税理士基本情報一括変更":        //税理士基本情報一括変更

                        // This using has no braces, so its scope is only the next statement; the
                        // search form is disposed as soon as ZeirishiIkkatuProc returns.
                        using (FormSearch f = new FormSearch())
                            // 税理士基本情報一括変更プロシージャ呼び出し
                            ZeirishiIkkatuProc(f, formZeirishiIkkatu_DataListColumnSet);

                        break;

                    case "データ繰越B":    //データ繰越B
                        using (FormKurikoshi f = new FormKurikoshi())
                        using (DialogPropertyEdit Property = new DialogPropertyEdit())
                        {
                            // The current real-time calculation setting is kept in cu so it can be
                            // put back afterwards.
                            var cu = ConfigManager.GetInstance().Setting.IsRealTimeCalc;
                            try
                            {
                                // Real-time calculation is forced on and saved before the
                                // carry-over runs. The finally block restores the old value and
                                // saves again, even if the proc throws, so the stored setting ends
                                // as it was before.
                                ConfigManager.GetInstance().Setting.IsRealTimeCalc = true;
                                ConfigManager.GetInstance().Save();
                                // The modified-return and scheduled-return branches below repeat
                                // this pattern. Only the form type, the ConvertMain value, the
                                // title and the code string differ.
                                FormKurikoshiShowProc(f, ConvertMain.Kurikoshi, "データ繰越", "04-1", Property);

                            }
                            finally
                            {
                                ConfigManager.GetInstance().Setting.IsRealTimeCalc = cu;
                                ConfigManager.GetInstance().Save();
                            }
                        }
                        break;

                    case "修正申告データ作成":    //修正申告データ作成
                        using (FormSyusei f = new FormSyusei())
                        using (DialogPropertyEdit Property = new DialogPropertyEdit())
                        {
                            // Same save, force and restore of IsRealTimeCalc as in the carry-over
                            // branch, here wrapped around the modified-return data creation.
                            var cu = ConfigManager.GetInstance().Setting.IsRealTimeCalc;
                            try
                            {
                                ConfigManager.GetInstance().Setting.IsRealTimeCalc = true;
                                ConfigManager.GetInstance().Save();
                                FormKurikoshiShowProc(f, ConvertMain.Syusei, "修正申告データ作成", "04-3", Property);

                            }
                            finally
                            {
                                ConfigManager.GetInstance().Setting.IsRealTimeCalc = cu;
                                ConfigManager.GetInstance().Save();
                            }
                        }
                        break;

                    case "予定申告データ作成B":    //予定申告データ作成B
                        using (FormYotei f = new FormYotei())
                        using (DialogPropertyEdit Property = new DialogPropertyEdit())
                        {
                            // Same save, force and restore of IsRealTimeCalc, here wrapped around
                            // the scheduled-return data creation.
                            var cu = ConfigManager.GetInstance().Setting.IsRealTimeCalc;
                            try
                            {
                                ConfigManager.GetInstance().Setting.IsRealTimeCalc = true;
                                ConfigManager.GetInstance().Save();
                                FormKurikoshiShowProc(f, ConvertMain.Yotei, "予定申告データ作成", "04-4", Property);

                            }
                            finally
                            {
                                ConfigManager.GetInstance().Setting.IsRealTimeCalc = cu;
                                ConfigManager.GetInstance().Save();
                            }
                        }
                        break;
                    case "テキストファイルの出力":  //テキストファイルの出力

                        // The DZAIMU_DENSHI child is closed before the import dialog opens. It is
                        // reopened through MakeMdiChild only when the flag cell reads "1"
                        // afterwards.
                        base.ChildFormClose("DZAIMU_DENSHI");
                        // The DZAIMU_T_999_999_999 cell is used as a flag. It is cleared before
                        // the dialog and read after it, then cleared again so no value is left
                        // behind for later calls.
                        _dataManager["DZAIMU_T_999_999_999"].SS = string.Empty;
                        using (FormXBRLImport Dialog = new FormXBRLImport(_dataManager, messageManagerLambda, messageManagerKobetu))
                            Dialog.ShowDialog();
                        if (_dataManager["DZAIMU_T_999_999_999"].S == "1")
                        {                            
                            MakeMdiChild("DZAIMU", "DENSHI", "財務諸表");
                        }
                        _dataManager["DZAIMU_T_999_999_999"].SS = string.Empty;
                        break;

                    case "白紙印刷":        //白紙印刷
                    case "OCR印刷":         //OCR印刷
                    case "あて名印刷":      //あて名印刷
                    case "印刷プレビュー":  //印刷プレビュー

                        // PrintHojin.IsActived works as a re-entry guard shared by the type. A
                        // print click that arrives while another print is running leaves without
                        // printing. The finally resets the flag, so a failed print does not block
                        // later ones.
                        if(PrintHojin.IsActived == true)
                        {
                            break;
                        }
                        PrintHojin.IsActived = true;
                        try
                        {
                            // All four print tools share one PrintHojin built from the data
                            // manager. The inner switch repeats the tool key to choose which print
                            // method runs.
                            using (PrintHojin p = new PrintHojin(_dataManager))
                            {
                                switch (e.Tool.Key)
                                {
                                    case "白紙印刷":        //白紙印刷
                                        //帳票印刷印刷白紙(設定してた様式/法人用  決め打ち)
                                        p.Hakushi();
                                        break;
                                    case "OCR印刷":        //OCR印刷
                                        //帳票印刷OCR(設定してた様式/法人用  決め打ち)
                                        p.OCR();
                                        break;
                                    case "あて名印刷":        //あて名印刷

                                        //帳票印刷あて名(設定してた様式/法人用  決め打ち)
                                        p.Atena();

                                        break;
                                    case "印刷プレビュー":                //印刷プレビュー

                                        // The first part of the active child's name, split on '_',
                                        // is its form ID; a child named "C06002_HOJIN" gives
                                        // "C06002". This branch needs an active MDI child.
                                        String[] name = base.ActiveMdiChild.Name.Split('_');

                                        // The preview's two option buttons call back into
                                        // ProcessSelect through the handlers at the end of this
                                        // region. Whether each button is enabled comes from
                                        // GetProcessSelectToolEnable for the active child.
                                        p.Option1_Click += new PrintPreviewDialog.EventHandlerButtonClick(PreviewDialogOption1Click);   //「処理選択」ボタンイベント

                                        //  「処理選択」ボタンの表示・非表示
                                        p.ProcessSelectButtonEnabled = this.GetProcessSelectToolEnable("処理選択", base.ActiveMdiChild.Name);

                                        p.Option2_Click += new PrintPreviewDialog.EventHandlerButtonClick(PreviewDialogOption2Click);   //「印字設定」ボタンイベント

                                        //  「印字設定」ボタンの表示・非表示
                                        p.PrintSettingButtonEnabled = this.GetProcessSelectToolEnable("印字設定", base.ActiveMdiChild.Name);

                                        // idx stays -1 for any form ID not in the list. For a
                                        // listed ID it becomes that child's ViewIdx, and Preview
                                        // receives it together with the form ID.
                                        int idx = -1;
                                        switch (name[0])
                                        {
                                            case "C06002":
                                                idx = (ActiveMdiChild as Table_C06002).ViewIdx;
                                                break;
                                            case "C06570":
                                                idx = (ActiveMdiChild as Table_C06570).ViewIdx;
                                                break;
                                            case "C06140":
                                                idx = (ActiveMdiChild as Table_C06140).ViewIdx;
                                                break;
                                            case "C20000":
                                                idx = (ActiveMdiChild as Table_C20000).ViewIdx;
                                                break;
                                            case "C07001":
                                                idx = (ActiveMdiChild as Table_C07001).ViewIdx;
                                                break;
                                            case "C20300":
                                                idx = (ActiveMdiChild as Table_C20300).ViewIdx;
                                                break;
                                            case "DZAIMU":
                                                idx = (ActiveMdiChild as Table_DZAIMU).ViewIdx;
                                                break;
                                        }
                                        p.Preview(name[0], idx);
                                        break;
                                }
                            }
                        }
                        finally
                        {
                            PrintHojin.IsActived = false;
                        }
                        break;

                    case "帳票メニューの設定":      //帳票メニューの設定
                        // The menu editor works on the data manager's T data set, and it gets the
                        // read-only flag and the message manager before it is shown.
                        using (FormMenuEdit f = new FormMenuEdit(_dataManager.T))
                        {
                            f.IsReadOnly = _dataManager.IsReadOnly;
                            f.MessageMan = messageManagerKobetu;
                            // Changes are applied only when the dialog returns OK and the data is
                            // not read-only; in any other case the menu stays untouched.
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                if (!_dataManager.IsReadOnly)
                                {
                                    // DefaultValueSetProc runs with both the edited and the
                                    // current table before the swap. The old table is kept in
                                    // menuTable so GetDeleteFormList can still receive it after it
                                    // has been removed from the data set.
                                    DefaultValueSetProc(f.dataSet.Tables["MainMenu"], _dataManager.T.Tables["MainMenu"]);
                                    DataTable menuTable = _dataManager.T.Tables["MainMenu"];
                                    // The current table is removed and a copy of the edited one is
                                    // added. A DataTable can belong to only one DataSet, so adding
                                    // the dialog's own table without Copy would throw.
                                    _dataManager.T.Tables.Remove("MainMenu");
                                    _dataManager.T.Tables.Add(f.dataSet.Tables["MainMenu"].Copy());
                                    // LoadMenuEx gets all four change flags. Sort order is rebuilt
                                    // only for the HOJIN and TIHOU groups, and only when they
                                    // changed.
                                    LoadMenuEx(f.IsHOJINChange, f.IsTIHOUChange, f.IsNOFUChange, f.IsITIRANChange);//メニューのメニューを書き換える

                                    if (f.IsHOJINChange)
                                        RebuildingMenuSort("HOJIN");

                                    if (f.IsTIHOUChange)
                                        RebuildingMenuSort("TIHOU");

                                    // delList is filled by GetDeleteFormList from the old menu
                                    // table. It then decides which form data is deleted further
                                    // down.
                                    List<string> delList = new List<string>();
                                    MenuUtility.GetDeleteFormList(_dataManager, menuTable, delList);
                                    // Each open child whose ID and KUBUN row is now not VISIBLE is
                                    // closed. The empty catch keeps the loop going when a name has
                                    // no '_', no row matches, or VISIBLE is not a bool; that child
                                    // simply stays open.
                                    foreach (Form childForm in this.MdiChildren)
                                    {
                                        try
                                        {
                                            string[] name = childForm.Name.Split('_'); //フォーム名から表のＩＤ番号を選択

                                            DataRow[] rows = _dataManager.T.Tables["MainMenu"].Select("ID = '" + name[0] + "' AND " +
                                                                                                      "KUBUN = '" + name[1] + "'");
                                            if (!(bool)rows[0]["VISIBLE"])
                                            {
                                                childForm.Close();
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    //リスト調整
                                    if (delList.Count > 0)
                                    {
                                        // The five ID pairs are checked against delList by
                                        // CheckPairIDsFromDelList, one call per pair, before the
                                        // special cases below.
                                        MenuUtility.CheckPairIDsFromDelList(_dataManager, delList, "H06310", "H06350");
                                        MenuUtility.CheckPairIDsFromDelList(_dataManager, delList, "H06320", "H06370");
                                        MenuUtility.CheckPairIDsFromDelList(_dataManager, delList, "H06330", "H06380");
                                        MenuUtility.CheckPairIDsFromDelList(_dataManager, delList, "H06090", "H06390");
                                        MenuUtility.CheckPairIDsFromDelList(_dataManager, delList, "H06220", "H06410");
                                    }


                                    // The next steps adjust delList before the final deletion.
                                    // C06100 clears C06110 data kinds 1 and 2 without touching the
                                    // database. C06110 clears kinds 3 and 4 and is then taken out
                                    // of the list, so DeleteFormIdDatas does not remove it as a
                                    // whole.
                                    if (delList.Count > 0)
                                    {
                                        if (delList.Contains("C06100"))
                                        {
                                            _dataManager.DeleteFormIdDatasNonDB("C06110", "1");
                                            _dataManager.DeleteFormIdDatasNonDB("C06110", "2");
                                        }
                                        if (delList.Contains("C06110"))
                                        {
                                            _dataManager.DeleteFormIdDatasNonDB("C06110", "3");
                                            _dataManager.DeleteFormIdDatasNonDB("C06110", "4");

                                            delList.Remove("C06110");
                                        }

                                        // H06260 is in the list but H06261 is not. If H06261 is
                                        // still visible, H06260 is taken off the list and its data
                                        // is kept.
                                        if (delList.Contains("H06260") && !delList.Contains("H06261"))
                                        {
                                            DataRow[] rows1 = _dataManager.T.Tables["MainMenu"].Select("ID = 'H06261' AND " +
                                                                                                       "KUBUN = 'HOJIN'");
                                            if (rows1.Length > 0 && (bool)rows1[0]["VISIBLE"])
                                            {
                                                delList.Remove("H06260");
                                            }
                                        }

                                        // The reverse case: H06261 is deleted but H06260 is not. A
                                        // visible H06260 loses only data kinds 4 to 7. A hidden
                                        // H06260 is added to the list, so all its data is deleted
                                        // with the rest.
                                        if (!delList.Contains("H06260") && delList.Contains("H06261"))
                                        {
                                            DataRow[] rows2 = _dataManager.T.Tables["MainMenu"].Select("ID = 'H06260' AND " +
                                                                                                       "KUBUN = 'HOJIN'");
                                            if (rows2.Length > 0)
                                            {
                                                if ((bool)rows2[0]["VISIBLE"])
                                                {
                                                    _dataManager.DeleteFormIdDatasNonDB("H06260", "4");
                                                    _dataManager.DeleteFormIdDatasNonDB("H06260", "5");
                                                    _dataManager.DeleteFormIdDatasNonDB("H06260", "6");
                                                    _dataManager.DeleteFormIdDatasNonDB("H06260", "7");
                                                }
                                                else
                                                {
                                                    delList.Add("H06260");
                                                }
                                            }
                                        }

                                        // Deletes the data of every form ID left in the adjusted
                                        // list.
                                        _dataManager.DeleteFormIdDatas(delList);
                                    }
                                    // With no active child, the && stops before the child's name
                                    // is read, and the tool is disabled.
                                    bool processSelect = base.ActiveMdiChild != null &&
                                                         GetProcessSelectToolEnable("処理選択", base.ActiveMdiChild.Name);
                                    
                                    base.MenuEnableSetSub("処理選択", processSelect);

                                    // Events are switched off while everything is recalculated.
                                    // The finally turns them back on even if AllExecute throws.
                                    _dataManager.InvokeEvent = false;
                                    try
                                    {
                                        CalculateMain.AllExecute(_dataManager, new EventArgs());
                                    }
                                    finally
                                    {
                                        _dataManager.InvokeEvent = true;
                                    }

                                    // 表示データは変更します。
                                    _dataManager.Modified = true;

                                    // レイアウトを再計算します
                                    ActiveChildRedraw();
                                }
                            }
                        }
                        break;

                    case "納付書伝送ファイル作成":
                        // When IsExistPrefecture finds nothing, only message HOJIN009 is shown and
                        // no dialog opens.
                        if (CalculateCJIGYO.IsExistPrefecture(_dataManager) == false)
                        {
                            messageManagerKobetu.MessageShow("HOJIN009");
                        }
                        else
                        {

                            using (var eLTAXDialogue = new DialogSelectFolder())
                            using (var dialogue = new FolderBrowserDialog())
                            {
                                // デフォルトのフォルダを指定する
                                dialogue.SelectedPath = configManager.Setting.OutputDirectory;
                                // The folder dialog starts at the stored output directory. A
                                // chosen folder is written back to the setting, and only then does
                                // the transmission dialog open; cancelling skips both.
                                if (dialogue.ShowDialog() == DialogResult.OK)
                                {
                                    // 出力ディレクトリを設定ファイルに保存しておく
                                    configManager.Setting.OutputDirectory = dialogue.SelectedPath;

                                    using (var noufushoDensoDialog = new Dialog_NoufushoDenso(_dataManager, ""))
                                    {
                                        noufushoDensoDialog.ShowDialog();
                                    }
                                }
                            }
                        }
                        break;

                    case "処理選択":        //処理選択　
                    case "印字設定":        //印字設定

                        // The form ID is the first part of the active child's name, and it is
                        // passed to ProcessSelect together with the clicked key. When
                        // ProcessSelect returns false, the layout is not recalculated.
                        String frmName = base.ActiveMdiChild.Name.Split('_')[0];
                        if (this.ProcessSelect(frmName, e.Tool.Key) == false)
                        {
                            break;
                        }
                        ActiveChildRedraw(); // レイアウトを再計算します
                        break;

                    case "設定":            //設定

                        using (FormOptionSetting f = new FormOptionSetting())
                        {
                            OptionFormShowProc(f);
                        }

                        break;

                    case "デバッグ画面":    //デバッグ画面

                        // Opened modeless with Show, so it stays open after this handler returns
                        // and is not placed in a using block.
                        FormDebug f_dbg = new FormDebug(_dataManager);
                        f_dbg.Show();

                        break;

                    case "RowDataMonitor":  //RowDataMonitor
                        // The row monitor opens only for an active child that is a FormMDIBase,
                        // because its constructor takes that type.
                        if (base.ActiveMdiChild != null &&
                            base.ActiveMdiChild is FormMDIBase)
                        {
                            using (RowDebugForm mDataF = new RowDebugForm((FormMDIBase)ActiveMdiChild))
                                mDataF.ShowDialog();
                        }
                        break;

                    case "ＤＢデータ作成":    //ＤＢデータ作成
                        // Every MDI child is redrawn after the debug data dialog closes, so all
                        // views show the data it created.
                        using (DebugDataCreateForm mDataF = new DebugDataCreateForm(_dataManager))
                        {
                            mDataF.ShowDialog();
                            RedrawMDIChildren();
                        }
                        break;

                    case "減価償却データインポート":
                    case "減価償却データ連動":
                        #region "減価償却データインポート処理"
                        // Both the import key and the link key run the same GenkaDataImport.
                        GenkaDataImport();
                        #endregion
                        break;

                    case "バージョン情報":  //バージョン情報

                        using (FormVersionInfo f = new FormVersionInfo())
                        {
                            f.DM = this._dataManager;
                            f.ShowDialog();
                        }

                        break;

                    case "SystemInfo":
                        #region "System情報情報作成"
                        {
                            // Each line is a name, a comma and a version, with blank lines between
                            // the module, environment, processor and display groups.
                            string text = "Hojin27.exe," + FormVersionInfo.ProgramVersion + System.Environment.NewLine;
                            text += "Lambda2.dll," + FormVersionInfo.LambdaDLLVersion + System.Environment.NewLine;
                            text += "Print.dll," + FormVersionInfo.PrintDLLVersion + System.Environment.NewLine;
                            text += "DenshiMaster2.dll," + FormVersionInfo.DenshiMasterDLLVersion + System.Environment.NewLine;
                            text += "MahoujinCommon2.dll," + FormVersionInfo.MahoujinCommonDLLVersion + System.Environment.NewLine;
                            text += "Master.xml," + Hand.Fendevio.Athena.DenshiMaster2.MasterFileLibrary.GetMasterFileVersion() + System.Environment.NewLine;
                            text += System.Environment.NewLine;//改行

                            text += "Windows," + Environment.OSVersion.VersionString + System.Environment.NewLine;
                            text += ".Net Framework," + Environment.Version.ToString() + System.Environment.NewLine;
                            text += System.Environment.NewLine;//改行

                            // Win32_Processor returns one instance per processor, so each
                            // processor adds its own pair of lines. WMI is Windows only (Mono
                            // throws NotImplementedException): then the processor lines are left out.
                            try
                            {
                                ManagementClass management = new ManagementClass("Win32_Processor");
                                ManagementObjectCollection processors = management.GetInstances();
                                foreach (ManagementObject processor in processors)
                                {
                                    text += "Processor Name," + processor["Name"].ToString() + System.Environment.NewLine;
                                    text += "Processor ClockSpeed," + processor["MaxClockSpeed"].ToString() + System.Environment.NewLine;
                                }
                            }
                            catch (NotImplementedException)
                            {
                            }

                            text += System.Environment.NewLine;//改行


                            // The resolution comes from the primary screen's bounds, and the DPI
                            // is the horizontal DpiX of a Graphics made from this form's handle.
                            // The DPI line is the last one and has no trailing newline.
                            text += "Resolution," + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString() + "×" + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString() + System.Environment.NewLine;
                            text += "DPI," +  System.Drawing.Graphics.FromHwnd(this.Handle).DpiX.ToString();
                            // The clipboard copy has each newline replaced by "&br;", so it
                            // becomes a single line. The message box shows the original text with
                            // its line breaks.
                            string clipboardText = text.Replace(System.Environment.NewLine, "&br;");
                            System.Windows.Forms.Clipboard.SetText(clipboardText);
                            Hand.Fendevio.Lambda.MessageManager.SimpleMessageShow("システム情報", "システム情報", text,"",MessageIconType.Information);
                        }
                        #endregion
                        break;

                    case "目次":            //目次
                        #region "目次メニューの表示"
                        // Page 0 is passed to the PDF help viewer when the contents item is
                        // clicked.
                        int pageNo = 0;
                        ShowHelp.ShowPDFHelp(pageNo);
                        #endregion
                        break;
                    #endregion

                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Renumbers SORT for the top-level (LEVEL = 1) menu rows of one KUBUN. Visible rows keep
        /// their order and get 1 to n. Hidden rows take the SORT of their default row and are then
        /// numbered from n+1 in that order. With visible SORT 2, 5, 9 and hidden rows whose
        /// defaults are 7 and 4, the result is 1, 2, 3 and then 4 (default 4) and 5 (default 7).
        /// </summary>
        private void RebuildingMenuSort(string kubun_)
        {
            //------------
            //順再設定
            //------------
            DataRow[] visibleRows = _dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND " +
                                                                             "VISIBLE = 'true' AND LEVEL = 1", "SORT");
            // sortNum keeps counting across both loops, so hidden rows always come after every
            // visible row.
            int sortNum = 1;
            foreach (DataRow visibleRow in visibleRows)
            {
                visibleRow["SORT"] = sortNum;
                sortNum++;
            }


            visibleRows = _dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND " +
                                                                   "VISIBLE = 'false' AND LEVEL = 1", "SORT");
            // The defaults are the rows of mainMenuDataSet's MainMenu table. A match needs the
            // same ID and KUBUN. A hidden row with no match keeps its current SORT for the
            // ordering that follows.
            var defaultRows = mainMenuDataSet.Tables["MainMenu"].Select();
            foreach (DataRow visibleRow in visibleRows)
            { 
                foreach (DataRow defaultRow in defaultRows)
                {
                    if (visibleRow["ID"].ToString() == defaultRow["ID"].ToString() && visibleRow["KUBUN"].ToString() == defaultRow["KUBUN"].ToString())
                    {
                        visibleRow["SORT"] = defaultRow["SORT"]; ;

                        break;
                    }
                }
            }

            // The hidden rows are selected again because their SORT values have just changed. This
            // selection sorts them by the default values before they are numbered.
            visibleRows = _dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND " +
                                                                    "VISIBLE = 'false' AND LEVEL = 1", "SORT");
            foreach (DataRow visibleRow in visibleRows)
            {
                visibleRow["SORT"] = sortNum;
                sortNum++;
            }


        }
        /// <summary>
        /// プレビュー画面で処理選択が押下された場合
        /// </summary>
        /// <param name="sender">呼出し元のオブジェクト</param>
        /// <param name="id_">画面のCode</param>
        /// <returns></returns>
        private bool PreviewDialogOption1Click(object sender, string id_)
        {
            // Forwards the form ID with the same key the toolbar uses, so the preview's
            // process-select button behaves like the toolbar tool. ProcessSelect's result goes
            // back to the preview dialog.
            return ProcessSelect(id_, "処理選択");
        }


        /// <summary>
        /// プレビュー画面で印字設定が押下された場合
        /// </summary>
        /// <param name="sender">呼出し元のオブジェクト</param>
        /// <param name="id_">画面のCode</param>
        /// <returns></returns>
        private bool PreviewDialogOption2Click(object sender, string id_)
        {
            // Same as the process-select callback, but sends the print-settings key.
            return ProcessSelect(id_, "印字設定");
        }
        #endregion

        #region "保存前のチェック"
        /// <summary>
        /// 保存前のチェック処理
        /// </summary>
        protected override bool BeforeSaveValidate()
        {
            // Starts as true and becomes false only when the user chooses to jump to a field that
            // needs correcting; a false return stops the save.
            bool BeforeSave = true;
            try
            {
                //地方団体コードのチェック
                if (_dataManager["K01000_T_1_1_40"].C != 1)
                {
                    _dataManager["X_eLTAX"].I = 0;
                }
                else
                {
                    // A negative result means no error was found. A value of 0 or more is the row
                    // index that MoveFieldNo receives; a result of 2 moves the cursor to row 2 of
                    // CJIGYO_D_1_C22.
                    int a = Table_CJIGYO_0.LocalPublicGroupCodeCheck(_dataManager, this.messageManagerKobetu);
                    if (a < 0)
                    {
                        //エラー項目無し
                        _dataManager["X_eLTAX"].I = 1;
                    }
                    else
                    {
                        // Yes switches to the CJIGYO_TIHOU child, moves to the faulty row and
                        // stops the save. No sets X_eLTAX to 0 and lets the save go on.
                        if (messageManagerKobetu.MessageShow("HOJIN017").Equals("HOJIN017Yes") == true)
                        {
                            //事業者情報事業者0書式の事業者細目別情報の団体番号の欄に移動
                            base.ChildFormChange("CJIGYO_TIHOU", "CJIGYO_TIHOU");
                            FormMDIBase frm = base.SearchChildForm("CJIGYO_TIHOU");
                            (frm as FormMDIBase).MoveFieldNo("CJIGYO_D_1_C22", a);
                            BeforeSave = false;
                        }
                        else
                        {
                            _dataManager["X_eLTAX"].I = 0;
                        }
                    }

                    //事業者事業者0の事業者細目別情報の全着を見る
                    if ((BeforeSave == true) && (!_dataManager.IsReadOnly))
                    {
                        // Rows with an empty C401 or C402 are gathered in VIEWIDX order. The
                        // empty-field checks run only when the save is still going ahead and the
                        // data is not read-only.
                        DataRow[] tblC060 = _dataManager.T.Tables["C060001"].Select("C401 = ''", "VIEWIDX");
                        DataRow[] tblC200 = _dataManager.T.Tables["C200001"].Select("C402 = ''", "VIEWIDX");
                        if (tblC060.Length > 0 || tblC200.Length > 0)
                        {
                            // On Yes, the cursor moves to the first empty C060001 row. C200001 is
                            // used only when C060001 has none. Each foreach breaks after its first
                            // row, and the save is stopped.
                            if (messageManagerKobetu.MessageShow("HOJIN068").Equals("HOJIN068Yes") == true)
                            {
                                if (tblC060.Length > 0)
                                {
                                    foreach (DataRow r in tblC060)
                                    {
                                        base.ChildFormChange("DORGNZ_DENSHI", "DORGNZ_DENSHI");
                                        FormMDIBase frm = base.SearchChildForm("DORGNZ_DENSHI");
                                        // VIEWIDX is reduced by one before MoveFieldNo, so a row
                                        // with VIEWIDX 3 is passed as 2.
                                        frm.MoveFieldNo("C06000_D_1_C401", Convert.ToInt32(r["VIEWIDX"]) - 1);
                                        BeforeSave = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    foreach (DataRow r in tblC200)
                                    {
                                        base.ChildFormChange("DORGNZ_DENSHI", "DORGNZ_DENSHI");
                                        FormMDIBase frm = base.SearchChildForm("DORGNZ_DENSHI");
                                        frm.MoveFieldNo("C20000_D_1_C402", Convert.ToInt32(r["VIEWIDX"]) - 1);
                                        BeforeSave = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                //第二十号様式
                if (BeforeSave == true)
                {
                    // This warning runs only when the save is still going ahead,
                    // X_SHINKOKUKBNkubunCD is not 27 and K01000_T_2_1_12 is 1.
                    if (_dataManager["X_SHINKOKUKBNkubunCD"].I != 27)
                    {
                        if (_dataManager["K01000_T_2_1_12"].I == 1)
                        {

                            // C200001 rows with C28 or C29 above 12.1 trigger message HOJIN071.
                            // This is only a warning: BeforeSave stays true and the save
                            // continues.
                            DataRow[] tblC200 = _dataManager.T.Tables["C200001"].Select("(C28 > 12.1) OR (C29 > 12.1)", "VIEWIDX");
                            if (tblC200.Length > 0)
                            {
                                messageManagerKobetu.MessageShow("HOJIN071");//合併合併後存続合併グループ法人及び関連組織新設分割子法人が２以上あります。
                            }
                        }
                    }
                }
            }
            catch { }
            // The empty catch above swallows any exception from the checks. The method then
            // returns whatever BeforeSave held at that point, which is true unless the user had
            // already chosen to correct a field.
            return BeforeSave;
        }
        #endregion
    }
}
