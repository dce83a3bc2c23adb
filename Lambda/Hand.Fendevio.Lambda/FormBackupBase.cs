/*
 * Runs a four-step wizard that copies chosen return data files from the data folder into a backup
 * folder, or from a backup folder back into the data folder. One form serves both directions:
 * IsBackup, fixed by the constructor, picks the source and destination, the captions and the log
 * labels. DataFolder and MessageMan are read from step 1 on, and dataManager guards restore. Each
 * step shows one panel; Next validates input and loads the next list, while Execute copies the
 * files, appends a log row per copy and shows only this run's rows. Derived forms add their own
 * log columns through ExtLogSet and LogHeaderSet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.FormMainPart;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 申告データのバックアップ・リストア（手順を追う画面）。
    /// </summary>
    /// <remarks>
    /// 手順1 フォルダ（バックアップ先、リストアではバックアップしたフォルダ）、手順2 データの選択
    /// （バックアップはデータのフォルダの、リストアは選んだフォルダのデータ）、手順3 選んだデータの確認と実行、
    /// 手順4 結果（今回のログ）。バックアップは選んだデータのファイルをフォルダにコピーし、リストアは
    /// データのフォルダにコピーします（同じ名前のファイルがあれば置き換えるか聞きます）。
    /// 一件ごとにバックアップのログ（BackupDB）に記録します。
    /// </remarks>
    public class FormBackupBase : FormBase
    {
        /// <summary>
        /// Step 2 list, with check boxes; its CheckedDatas decide what moves on to step 3.
        /// </summary>
        private readonly UserControlDataList _dataList = new UserControlDataList { Dock = DockStyle.Fill, CheckUse = true };
        /// <summary>
        /// Step 3 list; Execute copies exactly the data it holds.
        /// </summary>
        private readonly UserControlDataList _dataListStep3 = new UserControlDataList { Dock = DockStyle.Fill };
        private readonly UltraGrid _gridResult = new UltraGrid { Name = "gridResult", Dock = DockStyle.Fill };
        private readonly Label _labelStep = new Label { Dock = DockStyle.Top, Height = 36, Padding = new Padding(8, 10, 0, 0) };
        private readonly TextBox _textFolder = new TextBox { Name = "textBoxFolder", Width = 520 };
        /// <summary>
        /// Indexed by step minus one: folder, list, confirm, result.
        /// </summary>
        private readonly Panel[] _panels;
        private readonly Button _buttonBack = new Button { Name = "buttonBack", Text = "＜ 戻る", Width = 90 };
        private readonly Button _buttonNext = new Button { Name = "buttonNext", Text = "次へ ＞", Width = 90 };
        private readonly Button _buttonExecute = new Button { Name = "buttonExecute", Text = "実行", Width = 90 };
        private readonly Button _buttonClose = new Button { Name = "buttonClose", Text = "キャンセル", DialogResult = DialogResult.Cancel, Width = 90 };
        /// <summary>
        /// Current step, 1 to 4, changed only through ShowStep.
        /// </summary>
        private int _step;

        public FormBackupBase()
        {
            this.Size = new Size(900, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            FlowLayoutPanel folder = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(10) };
            Button browse = new Button { Text = "参照...", Width = 90 };
            browse.Click += (sender, e) => this.BrowseFolder();
            // The folder text is read only when leaving step 1 and again in Execute, so edits made
            // in between are not revalidated.
            folder.Controls.AddRange(new Control[] { new Label { Text = "フォルダ", AutoSize = true, Anchor = AnchorStyles.Left }, _textFolder, browse });

            Panel list = new Panel { Dock = DockStyle.Fill };
            Button search = new Button { Name = "buttonSearch", Text = "検索", Width = 90 };
            search.Click += (sender, e) => _dataList.Search(this, this.SearchForm);
            FlowLayoutPanel listButtons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            listButtons.Controls.Add(search);
            list.Controls.Add(_dataList);
            // Fill controls are added before the docked Top and Bottom ones so that docking gives
            // the fill only the space left over; the same order is used for the form's panels
            // below.
            list.Controls.Add(listButtons);

            Panel confirm = new Panel { Dock = DockStyle.Fill };
            confirm.Controls.Add(_dataListStep3);
            Panel result = new Panel { Dock = DockStyle.Fill };
            FormBackupLog.SetGridStyle(_gridResult);
            result.Controls.Add(_gridResult);
            _panels = new Panel[] { folder, list, confirm, result };

            Button log = new Button { Name = "buttonLog", Text = "ログ", Width = 90 };
            log.Click += (sender, e) => this.ShowLog();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            // With RightToLeft flow the first control added is rightmost, so Close sits at the
            // right edge and Log at the left.
            buttons.Controls.AddRange(new Control[] { _buttonClose, _buttonExecute, _buttonNext, _buttonBack, log });
            this.Controls.AddRange(_panels);
            this.Controls.Add(_labelStep);
            this.Controls.Add(buttons);
            this.CancelButton = _buttonClose;
            // Back at step 3 returns to step 2 without reloading the list, so earlier check marks
            // stay.
            _buttonBack.Click += (sender, e) => this.ShowStep(_step - 1);
            _buttonNext.Click += (sender, e) => this.Next();
            _buttonExecute.Click += (sender, e) => this.Execute();
        }

        /// <summary>
        /// Chains to the parameterless constructor for the layout, then fixes the mode, which has
        /// no public setter afterwards.
        /// </summary>
        public FormBackupBase(DataManager dataManager_, MessageManager messageManager_, bool isBackup_)
            : this()
        {
            this.dataManager = dataManager_;
            this.MessageMan = messageManager_;
            this.IsBackup = isBackup_;
            this.Text = isBackup_ ? "バックアップ" : "リストア";
        }

        /// <summary>
        /// メイン画面のデータ（開いているデータはリストアで置き換えません）
        /// </summary>
        protected DataManager dataManager;

        public MessageManager MessageMan { get; set; }

        /// <summary>
        /// 真のときバックアップ、偽のときリストア
        /// </summary>
        public bool IsBackup { get; private set; }

        /// <summary>
        /// データのフォルダ
        /// </summary>
        public string DataFolder { get; set; }

        public FormSearch SearchForm { get; set; }

        public FormBackupLog BackupLogForm { get; set; }

        /// <summary>
        /// データを選ぶ一覧（手順2）
        /// </summary>
        public UserControlDataList GetDataListControl()
        {
            return _dataList;
        }

        /// <summary>
        /// 選んだデータの確認の一覧（手順3）
        /// </summary>
        public UserControlDataList GetDataListControlStep3()
        {
            return _dataListStep3;
        }

        /// <summary>
        /// バックアップのログの、製品ごとの列を設定します。
        /// </summary>
        protected virtual void ExtLogSet(BackupDB.LOGLSTRow row_, FendevioData fendevioData_)
        {
        }

        /// <summary>
        /// バックアップのログの表の見出しを設定します。
        /// </summary>
        protected virtual void LogHeaderSet(UltraGrid _grid)
        {
            FormBackupLog.DefaultHeaderSet(_grid);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Every load starts the wizard at step 1.
            this.ShowStep(1);
        }

        private void ShowStep(int step_)
        {
            _step = step_;
            for (int i = 0; i < _panels.Length; i++)
            {
                // Exactly one panel is visible, the one at index step_ - 1.
                _panels[i].Visible = i == step_ - 1;
            }
            string name = this.IsBackup ? "バックアップ" : "リストア";
            string[] captions =
            {
                this.IsBackup ? "バックアップ先のフォルダを選択してください。" : "バックアップしたデータのあるフォルダを選択してください。",
                name + "するデータを選択してください。",
                "次のデータを" + (this.IsBackup ? "バックアップ" : "データのフォルダにリストア") + "します。［実行］を押してください。",
                name + "の結果",
            };
            // step_ must be 1 to 4 or indexing captions throws; Back is enabled only at steps 2
            // and 3, so it never goes below 1.
            _labelStep.Text = "手順" + step_ + "：" + captions[step_ - 1];
            _buttonBack.Enabled = step_ == 2 || step_ == 3;
            // Next is usable only at steps 1 and 2, so Next handles only those two cases.
            _buttonNext.Enabled = step_ <= 2;
            _buttonExecute.Enabled = step_ == 3;
            _buttonClose.Text = step_ == 4 ? "閉じる" : "キャンセル";
        }

        private void Next()
        {
            if (_step == 1)
            {
                string folder = _textFolder.Text.Trim();
                // The chosen folder may not be the data folder itself, since copying would then
                // overwrite each file with itself; a null or empty DataFolder skips that check.
                if (folder == "" || !Directory.Exists(folder) || IsSamePath(folder, this.DataFolder))
                {
                    this.MessageMan.MessageShow("M202");
                    return;
                }
                // The panel is shown before the list loads; backup lists the data folder, restore
                // lists the folder just chosen.
                this.ShowStep(2);
                _dataList.LoadFolder(this.IsBackup ? this.DataFolder : folder);
            }
            else
            {
                // Reached only from step 2; an empty selection keeps the user on that step.
                List<FendevioData> datas = _dataList.CheckedDatas;
                if (datas.Count == 0)
                {
                    this.MessageMan.MessageShow("M201", this.IsBackup ? "バックアップ" : "リストア");
                    return;
                }
                this.ShowStep(3);
                _dataListStep3.LoadFiles(datas.ConvertAll(d => d.FilePath));
            }
        }

        /// <summary>
        /// 選んだデータをコピーし、ログに記録します。
        /// </summary>
        private void Execute()
        {
            // Backup writes into the chosen folder and restore writes into the data folder;
            // CreateDirectory does nothing if it already exists.
            string folder = this.IsBackup ? _textFolder.Text.Trim() : this.DataFolder;
            Directory.CreateDirectory(folder);
            // log holds the whole stored history and receives the new rows, while result starts
            // empty and collects only this run's rows for the step 4 grid and count.
            BackupDB log = BackupDB.Load();
            BackupDB result = new BackupDB();
            List<string> errors = new List<string>();
            foreach (FendevioData data in _dataListStep3.Datas)
            {
                string file = Path.GetFileName(data.FilePath);
                string target = Path.Combine(folder, file);
                // On restore, a file that would replace the data currently open in the main window
                // is reported and skipped.
                if (!this.IsBackup && this.dataManager != null && this.dataManager.IsDataAlive && IsSamePath(target, this.dataManager.FilePath))
                {
                    this.MessageMan.MessageShow("M204", file);
                    continue;
                }
                if (File.Exists(target))
                {
                    // M203Cancel stops the whole run, although files copied before it stay logged;
                    // M203Yes overwrites; any other answer skips just this file.
                    string answer = this.MessageMan.MessageShow("M203", file);
                    if (answer == "M203Cancel")
                    {
                        break;
                    }
                    if (answer != "M203Yes")
                    {
                        continue;
                    }
                }
                try
                {
                    // Overwrite is allowed because an existing target was already confirmed above.
                    File.Copy(data.FilePath, target, true);
                }
                catch (Exception ex)
                {
                    // File and access errors are collected and reported together after the loop;
                    // any other exception leaves the method before log.Save, so rows from this run
                    // are not stored.
                    if (!(ex is IOException || ex is UnauthorizedAccessException))
                    {
                        throw;
                    }
                    errors.Add(file + "：" + ex.Message);
                    continue;
                }
                BackupDB.LOGLSTRow row = log.LOGLST.NewLOGLSTRow();
                row["DATE"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                row["KUBUN"] = this.IsBackup ? "バックアップ" : "リストア";
                row["NAME"] = data[LambdaMainProperty.NameField];
                row["KIKAN"] = UserControlDataList.PeriodText(data);
                row["SHINKOKU"] = UserControlDataList.KindText(data["X_SHINKOKUKBNkubunCD"]);
                row["STATUS"] = data["X_STATUS"];
                row["FILE"] = file;
                // FOLDER records the backup folder in both directions: the destination on backup,
                // the source folder on restore.
                row["FOLDER"] = this.IsBackup ? folder : Path.GetDirectoryName(data.FilePath);
                // Runs before Rows.Add so that the extra columns are stored and also imported into
                // result.
                this.ExtLogSet(row, data);
                log.LOGLST.Rows.Add(row);
                // ImportRow copies the row into result, so the step 4 grid does not share rows
                // with the stored log.
                result.LOGLST.ImportRow(row);
            }
            // The log is saved once after the loop, even when the user cancelled partway through.
            log.Save();
            if (errors.Count > 0)
            {
                this.MessageMan.MessageShow("M207", new string[] { this.Text, string.Join("\r\n", errors) });
            }
            // The count reported is the number of files actually copied, which excludes skipped,
            // refused and failed files.
            this.MessageMan.MessageShow("M206", new string[] { this.IsBackup ? "バックアップ" : "リストア", result.LOGLST.Rows.Count.ToString() });
            this.ShowStep(4);
            _gridResult.DataSource = result.LOGLST;
            // LogHeaderSet runs after binding so that the columns it styles already exist.
            this.LogHeaderSet(_gridResult);
        }

        private void BrowseFolder()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = _textFolder.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _textFolder.Text = dialog.SelectedPath;
                }
            }
        }

        private void ShowLog()
        {
            // An injected log form is reused and left open for its owner; otherwise a temporary
            // one is created here and disposed after it closes.
            FormBackupLog log = this.BackupLogForm ?? new FormBackupLog();
            // Passing this form's LogHeaderSet lets a derived form's override style the log view
            // too.
            log.HeaderSet = this.LogHeaderSet;
            log.MessageMan = this.MessageMan;
            log.ShowDialog(this);
            if (this.BackupLogForm == null)
            {
                log.Dispose();
            }
        }

        private static bool IsSamePath(string path1_, string path2_)
        {
            // Full paths are compared case-insensitively without a trailing separator, so
            // "C:\Data\" and "c:\data" match; a null or empty second path never matches.
            return !string.IsNullOrEmpty(path2_) && string.Equals(Path.GetFullPath(path1_).TrimEnd(Path.DirectorySeparatorChar),
                Path.GetFullPath(path2_).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }
    }
}
