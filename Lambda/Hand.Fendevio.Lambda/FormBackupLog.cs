/*
 * Shows the saved backup and restore log in a read-only grid, offers a print preview of it, and
 * keeps column widths between openings. Each time the form becomes visible it reloads the log with
 * BackupDB.Load and binds its LOGLST table. It then applies either the caller's HeaderSet or
 * DefaultHeaderSet, and restores widths from the tab-separated setting file. Closing the form
 * writes one "name<TAB>width" line per column back to that file. SettingFileReset deletes the
 * file, so the next showing keeps the grid's own widths. _log is assigned only when the form is
 * shown, so the print handler relies on at least one showing having happened.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// バックアップ・リストアのログ：保存したログ（BackupDB）を表で表示し、印刷（LOGLST）します。
    /// 表の列の幅は設定ファイル（BackupLogSetting.txt）に保存します。
    /// </summary>
    public class FormBackupLog : FormBase
    {
        private readonly UltraGrid _grid = new UltraGrid { Name = "gridLog", Dock = DockStyle.Fill };
        private readonly Button _buttonPrint = new Button { Name = "buttonPrint", Text = "印刷", Width = 90 };
        /// <summary>
        /// Log loaded at the latest showing; the print button reads it, so the preview matches what
        /// the grid displays.
        /// </summary>
        private BackupDB _log;

        public FormBackupLog()
        {
            this.Text = "バックアップログ";
            this.Size = new Size(900, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            SetGridStyle(_grid);
            Button close = new Button { Text = "閉じる", DialogResult = DialogResult.Cancel, Width = 90 };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            // With right-to-left flow the first control added sits at the right edge, so close is
            // rightmost and print is to its left.
            buttons.Controls.AddRange(new Control[] { close, _buttonPrint });
            this.Controls.Add(_grid);
            this.Controls.Add(buttons);
            this.CancelButton = close;
            // The lambda reads _log at click time, not when the constructor runs, so it prints
            // whatever the most recent OnVisibleChanged loaded.
            _buttonPrint.Click += (sender, e) => ListPrint.Preview("LOGLST", _log, this.MessageMan);
        }

        /// <summary>
        /// 表の列の幅の設定ファイル
        /// </summary>
        public static string SettingFilePath
        {
            // The path is rebuilt on every read, so a change to the configured application folder
            // applies to the next load or save.
            get { return Path.Combine(ConfigManager.ConfigSetting.ApplicationFolder, "BackupLogSetting.txt"); }
        }

        public MessageManager MessageMan { get; set; }

        /// <summary>
        /// 表の見出しの設定（無ければ既定の設定）
        /// </summary>
        public Action<UltraGrid> HeaderSet { get; set; }

        /// <summary>
        /// ログの表の既定の見出し：列の名前を付け、製品ごとの列（EXT…）は隠します。
        /// </summary>
        public static void DefaultHeaderSet(UltraGrid grid_)
        {
            // Each COLUMNS entry is used as a pair: element 0 is the column key in band 0 and
            // element 1 its caption.
            foreach (string[] column in BackupDB.COLUMNS)
            {
                grid_.DisplayLayout.Bands[0].Columns[column[0]].Header.Caption = column[1];
                // Visibility is set for every column, so keys starting with "EXT" are hidden and
                // all others are shown again, even if a custom HeaderSet hid them before.
                grid_.DisplayLayout.Bands[0].Columns[column[0]].Hidden = column[0].StartsWith("EXT");
            }
        }

        /// <summary>
        /// ログの表の見た目（行で選ぶ、編集しない）
        /// </summary>
        internal static void SetGridStyle(UltraGrid grid_)
        {
            grid_.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            grid_.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            grid_.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            grid_.AllowUserToResizeRows = false;
        }

        /// <summary>
        /// 表示のたびに、保存したログを読み直します。
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!this.Visible)
            {
                return;
            }
            // The print button is shown only when ListPrint reports printing as available, and
            // this is rechecked at every showing.
            _buttonPrint.Visible = ListPrint.IsAvailable;
            _log = BackupDB.Load();
            _grid.DataSource = _log.LOGLST;
            (this.HeaderSet ?? DefaultHeaderSet)(_grid);
            if (File.Exists(SettingFilePath))
            {
                // A line such as "DATE\t120" splits into "DATE" and "120" and sets that column to
                // 120. Lines with a different number of fields, an unknown column or a non-integer
                // width are skipped silently.
                foreach (string[] line in File.ReadAllLines(SettingFilePath).Select(l => l.Split('\t')))
                {
                    int width;
                    if (line.Length == 2 && _grid.Columns.Contains(line[0]) && int.TryParse(line[1], out width))
                    {
                        _grid.Columns[line[0]].Width = width;
                    }
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Creates the application folder if it does not exist yet, so writing the file has
            // somewhere to go.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingFilePath));
            // Overwrites the file with the current widths, one column per line in column order, in
            // the same tab format that OnVisibleChanged reads back.
            File.WriteAllLines(SettingFilePath, _grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name + "\t" + c.Width));
        }

        /// <summary>
        /// ログの表示の設定（列の幅）を既定に戻します。
        /// </summary>
        public void SettingFileReset()
        {
            // Deleting only when the file exists makes repeated calls harmless. The open grid
            // keeps its widths; the defaults appear at the next showing.
            if (File.Exists(SettingFilePath))
            {
                File.Delete(SettingFilePath);
            }
        }
    }
}
