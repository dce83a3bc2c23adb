/*
 * Imports a financial-statement CSV into the e-filing statement tables. The form collects a file
 * path, four column numbers and a header-skip flag, and passes them to the XBRLManager it owns,
 * which runs the import. Settings move both ways: ShowInitialPanel copies the manager's stored
 * values into the controls at construction, and CheckInputData validates the controls and writes
 * them back before every import. After an import, the manager's Logs fill the grid and can be
 * saved as CSV. When at least one row was imported and none was logged, the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 財務諸表の取込み：決算書の CSV ファイル（帳票名・科目名・金額の列）を電子申告の財務諸表（XBRL の表）に取り込みます。
	/// </summary>
	/// <remarks>
	/// 科目は、科目の対応表（XBRLMATCHING）か、様式の科目の名前・要素名で見つけます。取り込めたら
	/// DZAIMU_T_999_999_999 を "1" にし（メイン画面が財務諸表を開きます）、取り込まなかった行が無ければ閉じます。
	/// 取り込まなかった行は一覧に表示し、CSV に保存できます。
	/// </remarks>
	public class FormXBRLImport : FormBase, IUserControlXBRL
	{
		/// <summary>
		/// The dataManager is the declaration data shared with the rest of the program, and this
		/// form writes the open-statements flag into it. The xbrlManager is created here and kept
		/// for the form's lifetime, so its settings and Logs persist between Import and SaveLog.
		/// </summary>
		private readonly DataManager dataManager;
		private readonly MessageManager messageManagerKobetu;
		private readonly XBRLManager xbrlManager;
		private readonly TextBox textBoxFile;
		private readonly Button buttonBrowse;
		private readonly NumericUpDown numericCyohyo;
		private readonly NumericUpDown numericKamoku;
		private readonly NumericUpDown numericValue;
		private readonly NumericUpDown numericPrevValue;
		private readonly CheckBox checkBoxHeader;
		private readonly DataGridView gridLog;
		private readonly Button buttonImport;
		private readonly Button buttonSaveLog;
		private readonly Button buttonClose;

		public FormXBRLImport(DataManager dataManager_, MessageManager messageManagerLambda_, MessageManager messageManagerKobetu_)
		{
			this.dataManager = dataManager_;
			this.messageManagerKobetu = messageManagerKobetu_;
			this.xbrlManager = new XBRLManager(dataManager_);

			this.SuspendLayout();
			this.Text = "財務諸表の取込み";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ClientSize = new Size(640, 460);

			GroupBox groupFile = new GroupBox { Text = "インポートファイル", Dock = DockStyle.Top, Height = 60 };
			this.textBoxFile = new TextBox { Name = "textBoxFile", Location = new Point(12, 24), Width = 500 };
			this.buttonBrowse = new Button { Name = "buttonBrowse", Text = "参照...", Location = new Point(520, 22), Size = new Size(100, 26) };
			this.buttonBrowse.Click += (sender, e) => this.Browse();
			groupFile.Controls.AddRange(new Control[] { this.textBoxFile, this.buttonBrowse });

			GroupBox groupColumns = new GroupBox { Text = "インポート項目の設定（列の番号）", Dock = DockStyle.Top, Height = 90 };
			// The three required columns have a minimum of 1. Only the previous-period column can
			// be 0, so a 0 there can never clash with the others in CheckInputData.
			this.numericCyohyo = Column(groupColumns, "帳票名", 12, 1);
			this.numericKamoku = Column(groupColumns, "科目名", 162, 1);
			this.numericValue = Column(groupColumns, "金額(当期)", 312, 1);
			this.numericPrevValue = Column(groupColumns, "金額(前期)", 462, 0);
			this.checkBoxHeader = new CheckBox { Name = "checkBoxHeader", Text = "先頭の行は見出し（読み飛ばす）", AutoSize = true, Location = new Point(12, 60) };
			groupColumns.Controls.Add(this.checkBoxHeader);

			Label labelLog = new Label { Text = "取り込まなかった行", Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.BottomLeft };
			this.gridLog = new DataGridView { Name = "gridLog", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
			foreach (string column in new string[] { "行", "帳票名", "科目名", "金額", "理由" })
			{
				this.gridLog.Columns.Add(column, column);
			}
			this.gridLog.Columns["理由"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			Panel panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 48 };
			this.buttonImport = new Button { Name = "buttonImport", Text = "インポート", Size = new Size(110, 30), Location = new Point(290, 9) };
			this.buttonSaveLog = new Button { Name = "buttonSaveLog", Text = "ログの保存", Size = new Size(110, 30), Location = new Point(408, 9), Enabled = false };
			this.buttonClose = new Button { Name = "buttonClose", Text = "閉じる", Size = new Size(100, 30), Location = new Point(526, 9), DialogResult = DialogResult.Cancel };
			this.buttonImport.Click += (sender, e) => this.Import();
			this.buttonSaveLog.Click += (sender, e) => this.SaveLog();
			panelButtons.Controls.AddRange(new Control[] { this.buttonImport, this.buttonSaveLog, this.buttonClose });

			// WinForms docks controls in reverse order of addition. panelButtons is docked first
			// at the bottom, then groupFile, groupColumns and labelLog stack from the top, and
			// gridLog, added first, fills whatever space is left.
			this.Controls.Add(this.gridLog);
			this.Controls.Add(labelLog);
			this.Controls.Add(groupColumns);
			this.Controls.Add(groupFile);
			this.Controls.Add(panelButtons);
			// Together with DialogResult.Cancel on buttonClose, Esc and the Close button end the
			// dialog with Cancel.
			this.CancelButton = this.buttonClose;
			this.SetTooltip(this.buttonImport, "ファイルの金額を財務諸表に取り込みます", "");
			this.ResumeLayout(false);

			// Assigning NumericUpDown.Value outside Minimum..Maximum throws. The manager's stored
			// columns must therefore lie in 1..99, or 0..99 for the previous-period column, when
			// the form is built.
			this.ShowInitialPanel(this.xbrlManager);
		}

		/// <summary>
		/// Adds a caption label at x_ and a 0–99-capped number box 80 pixels to its right, both on
		/// the same row of group_.
		/// </summary>
		private static NumericUpDown Column(GroupBox group_, string caption_, int x_, int minimum_)
		{
			group_.Controls.Add(new Label { Text = caption_, AutoSize = true, Location = new Point(x_, 30) });
			NumericUpDown numeric = new NumericUpDown { Name = "numeric" + caption_, Minimum = minimum_, Maximum = 99, Width = 50, Location = new Point(x_ + 80, 26) };
			group_.Controls.Add(numeric);
			return numeric;
		}

		/// <summary>
		/// 取込みの設定を画面に表示します。
		/// </summary>
		public void ShowInitialPanel(XBRLManager XBRL_)
		{
			this.textBoxFile.Text = XBRL_.FilePath;
			this.numericCyohyo.Value = XBRL_.ColumnCyohyo;
			this.numericKamoku.Value = XBRL_.ColumnKamoku;
			this.numericValue.Value = XBRL_.ColumnValue;
			this.numericPrevValue.Value = XBRL_.ColumnPrevValue;
			this.checkBoxHeader.Checked = XBRL_.IsSkipHeader;
		}

		/// <summary>
		/// 画面の設定を確かめ（誤りはメッセージを出して偽）、取込みの設定にします。
		/// </summary>
		public bool CheckInputData(XBRLManager xbrlManager_)
		{
			// Checks run in order: empty path, then clashing columns, then a missing file. The
			// first failure shows its message and stops.
			string path = this.textBoxFile.Text.Trim();
			if (path == "")
			{
				this.messageManagerKobetu.MessageShow("HOJIN033");
				return false;
			}
			int[] columns = { (int)this.numericCyohyo.Value, (int)this.numericKamoku.Value, (int)this.numericValue.Value };
			// Rejects duplicates among the three required columns, and a previous-period column
			// equal to any of them. For example, columns 1, 2, 3 with previous 3 fail, while 1, 2,
			// 3 with previous 0 or 4 pass.
			if (columns.Distinct().Count() < columns.Length || columns.Contains((int)this.numericPrevValue.Value))
			{
				this.messageManagerKobetu.MessageShow("HOJIN041");
				return false;
			}
			if (!File.Exists(path))
			{
				this.messageManagerKobetu.MessageShow("HOJIN034", path);
				return false;
			}
			// The manager is only changed after every check has passed, so a rejected input leaves
			// the previous settings untouched.
			xbrlManager_.FilePath = path;
			xbrlManager_.ColumnCyohyo = columns[0];
			xbrlManager_.ColumnKamoku = columns[1];
			xbrlManager_.ColumnValue = columns[2];
			xbrlManager_.ColumnPrevValue = (int)this.numericPrevValue.Value;
			xbrlManager_.IsSkipHeader = this.checkBoxHeader.Checked;
			return true;
		}

		private void Browse()
		{
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = "CSVファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					this.textBoxFile.Text = dialog.FileName;
				}
			}
		}

		private void Import()
		{
			// CheckInputData also stores the settings in xbrlManager, which must happen before
			// xbrlManager.Import reads them.
			if (!this.CheckInputData(this.xbrlManager))
			{
				return;
			}
			int count;
			try
			{
				count = this.xbrlManager.Import();
			}
			catch (Exception ex)
			{
				// Read and parse failures (I/O, access denied, a malformed CSV line) become one
				// user message. Any other exception is rethrown with its original stack.
				if (ex is IOException || ex is UnauthorizedAccessException || ex is Microsoft.VisualBasic.FileIO.MalformedLineException)
				{
					this.messageManagerKobetu.MessageShow("HOJIN036");
					return;
				}
				throw;
			}
			this.gridLog.Rows.Clear();
			foreach (XBRLImportLog log in this.xbrlManager.Logs)
			{
				this.gridLog.Rows.Add(log.LineNo, log.Cyohyo, log.Kamoku, log.Value, log.Reason);
			}
			// Saving the log is enabled only while the last import left logged rows.
			this.buttonSaveLog.Enabled = this.xbrlManager.Logs.Count > 0;
			// A count of 0 leaves the open-statements flag unset, so nothing changes in the main
			// screen.
			if (count == 0)
			{
				this.messageManagerKobetu.MessageShow("HOJIN035", this.xbrlManager.FilePath);
				return;
			}
			// 取り込めたら、メイン画面に財務諸表を開いてもらいます。
			this.dataManager["DZAIMU_T_999_999_999"].SS = "1";
			// When some rows were skipped, the dialog stays open even though data was imported, so
			// the user can read and save the log. Setting DialogResult closes a modal form.
			if (this.xbrlManager.Logs.Count == 0)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		private void SaveLog()
		{
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = "CSVファイル (*.csv)|*.csv", FileName = "財務諸表インポートログ.csv" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// Errors from writing the file are not caught here, so the success message
					// only appears when SaveLog returns normally.
					this.xbrlManager.SaveLog(dialog.FileName);
					this.messageManagerKobetu.MessageShow("HOJIN040", dialog.FileName);
				}
			}
		}
	}
}
