/*
 * Settings panel for importing depreciation CSV data: the user picks a file and, for each
 * detail-table column, edits the CSV header to read into it. LoadSetting must run before the
 * control loads, because OnLoad binds the grid to the ColumnSetting that LoadSetting builds.
 * SaveSetting writes the edited table back to the per-user XML file that LoadSetting reads the
 * next time.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 減価償却データのインポートの、ファイルと列の設定。
	/// 列の設定は、別表十六の明細テーブルの列（TABLE, COLUMN）ごとに、ファイルの見出し（HEADER）を決めます。
	/// 見出しが空の列は取り込みません。設定のファイルが無いか空（列が無い）のときは、見出しを列の名前（C20 など）にします。
	/// </summary>
	public class UserControlGenkaImport1 : UserControl
	{
		/// <summary>
		/// 列の設定のファイル
		/// </summary>
		public static readonly string COLUMNSETTING_FILENAME = Path.Combine(
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Hojin27"), "GenkaImportColumn.xml");

		/// <summary>
		/// 取り込む帳票と、その明細テーブル
		/// </summary>
		public static readonly string[][] TARGETS =
		{
			new string[] { "H16010", "H160101" },
			new string[] { "H16020", "H160201" },
			new string[] { "H16040", "H160401" },
			new string[] { "H16060", "H160601", "H160602" },
		};

		private readonly TextBox textBoxFile = new TextBox { Name = "textBoxFile", Dock = DockStyle.Fill };
		private readonly Button buttonFile = new Button { Name = "buttonFile", Text = "参照...", Dock = DockStyle.Right, Width = 80 };
		private readonly DataGridView gridColumn = new DataGridView
		{
			Name = "gridColumn",
			Dock = DockStyle.Fill,
			AllowUserToAddRows = false,
			AllowUserToDeleteRows = false,
			RowHeadersVisible = false,
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
		};

		public UserControlGenkaImport1()
		{
			// Docked controls are laid out starting from the last one added. The file panel
			// therefore takes the top edge, the caption label sits below it and the grid fills the
			// rest. Inside the panel the label docks left, the button right, and the text box
			// fills the space between them.
			Panel file = new Panel { Dock = DockStyle.Top, Height = 34, Padding = new Padding(4) };
			file.Controls.Add(textBoxFile);
			file.Controls.Add(buttonFile);
			file.Controls.Add(new Label { Text = "減価償却データ（CSV）", Dock = DockStyle.Left, Width = 150, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
			this.Controls.Add(gridColumn);
			this.Controls.Add(new Label { Text = "列の設定（ファイルの見出し。1 行目の見出し「別表」の列に帳票（H16010 など）を書きます）", Dock = DockStyle.Top, Height = 24 });
			this.Controls.Add(file);
			buttonFile.Click += (sender, e) =>
			{
				// The using block disposes the dialog, and cancelling leaves the current path
				// unchanged.
				using (OpenFileDialog dialog = new OpenFileDialog { Filter = "CSV ファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*" })
				{
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						textBoxFile.Text = dialog.FileName;
					}
				}
			};
		}

		/// <summary>
		/// 選ばれた減価償却データのファイル
		/// </summary>
		public string FilePath
		{
			// Surrounding spaces typed or pasted into the box are dropped, so an all-blank entry
			// reads as an empty path.
			get { return textBoxFile.Text.Trim(); }
		}

		/// <summary>
		/// 列の設定（TABLE, COLUMN, HEADER）
		/// </summary>
		public DataTable ColumnSetting { get; private set; }

		/// <summary>
		/// 列の設定をファイルから（無いか空なら既定で）読み込みます（表示する前に呼びます）。
		/// </summary>
		public void LoadSetting(DataManager dataManager_)
		{
			DataTable setting = NewSetting();
			// A zero-length file is skipped, since ReadXml would fail on it.
			if (File.Exists(COLUMNSETTING_FILENAME) && new FileInfo(COLUMNSETTING_FILENAME).Length > 0)
			{
				setting.ReadXml(COLUMNSETTING_FILENAME);
			}
			// Both a missing file and a saved file with no rows fall back to the defaults built
			// here.
			if (setting.Rows.Count == 0)
			{
				// Only the detail tables that exist in the data are used, taken from each TARGETS
				// entry after its form code; H160601 and H160602 both come from H16060.
				foreach (string table in TARGETS.SelectMany(t => t.Skip(1)).Where(t => dataManager_.T.Tables.Contains(t)))
				{
					// Only columns named C followed by digits are listed, each with its own name
					// as the header, for example the row H160101, C20, C20.
					foreach (DataColumn column in dataManager_.T.Tables[table].Columns.Cast<DataColumn>().Where(c => Regex.IsMatch(c.ColumnName, @"^C\d+$")))
					{
						setting.Rows.Add(table, column.ColumnName, column.ColumnName);
					}
				}
			}
			this.ColumnSetting = setting;
		}

		/// <summary>
		/// 列の設定を表に表示します（見出しだけを編集できます）。
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// ColumnSetting must already be set by LoadSetting; with no table bound, the column
			// lookups below return null and throw.
			gridColumn.DataSource = this.ColumnSetting;
			gridColumn.Columns["TABLE"].HeaderText = "明細";
			gridColumn.Columns["TABLE"].ReadOnly = true;
			gridColumn.Columns["COLUMN"].HeaderText = "列";
			gridColumn.Columns["COLUMN"].ReadOnly = true;
			gridColumn.Columns["HEADER"].HeaderText = "ファイルの見出し";
		}

		/// <summary>
		/// 列の設定をファイルに保存します。
		/// </summary>
		public void SaveSetting()
		{
			// Commits a cell that is still being edited, so its text reaches the DataTable before
			// it is written.
			gridColumn.EndEdit();
			// The Hojin27 folder under the user's application data may not exist yet.
			Directory.CreateDirectory(Path.GetDirectoryName(COLUMNSETTING_FILENAME));
			// WriteSchema stores the column definitions along with the rows.
			this.ColumnSetting.WriteXml(COLUMNSETTING_FILENAME, XmlWriteMode.WriteSchema);
		}

		private static DataTable NewSetting()
		{
			DataTable setting = new DataTable("GenkaImportColumn");
			setting.Columns.Add("TABLE", typeof(string));
			setting.Columns.Add("COLUMN", typeof(string));
			setting.Columns.Add("HEADER", typeof(string));
			return setting;
		}
	}
}
