/*
 * Collects one line per payment slip from the return data, shows the lines in a check-box grid,
 * and writes the checked ones as a CSV to the configured output folder. The constructor calls
 * Records once and keeps every line in _records. The grid mirrors columns 0–2 and 9–12 of each
 * line. On click, checked grid rows are mapped back to _records by index and passed to Write.
 * Amounts are stored as truncated invariant integers, so the grid can parse them back to decimals
 * for display.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「納付書伝送ファイル作成」のダイアログ：納付書（都道府県・市町村）の税額を、設定の出力先のフォルダに一つの
	/// 伝送ファイル（CSV、Shift_JIS）として書きます。
	/// </summary>
	/// <remarks>
	/// 都道府県の納付書は明細 C060001 の行（道府県民税 C45 とその法人税割 C37・均等割 C42、事業税 C121、
	/// 地方法人特別税 C169）、市町村の納付書は明細 C200001 の行（市町村名 C1・都道府県名 C4、市町村民税 C43－C44 と
	/// その法人税割 C37・均等割 C42）です。一覧で選んだ納付書を、一通一行で書きます。
	/// </remarks>
	public class Dialog_NoufushoDenso : FormDialogBaseHojin
	{
		/// <summary>
		/// 伝送ファイルの列
		/// </summary>
		public static readonly string[] COLUMNS = { "区分", "都道府県名", "市町村名", "法人名", "事業年度自", "事業年度至", "申告区分",
			"法人税割", "均等割", "住民税計", "事業税", "地方法人特別税", "合計" };

		/// <summary>
		/// Row i is filled from _records[i], and its 選択 cell decides whether that record is
		/// written. The click handler relies on this index match.
		/// </summary>
		private readonly DataGridView gridNoufusho;
		private readonly TextBox textBoxFileName;
		/// <summary>
		/// Each array holds the 13 COLUMNS entries in order: three texts, four common fields, then
		/// six amounts.
		/// </summary>
		private readonly List<string[]> _records = new List<string[]>();

		public Dialog_NoufushoDenso(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "納付書伝送ファイル作成";
			this.ClientSize = new Size(720, 420);
			this.buttonOK.Text = "作成";
			this.buttonOK.Location = new Point(500, 12);
			this.buttonCancel.Location = new Point(608, 12);

			// The label shows OutputDirectory as read at construction. The click handler reads the
			// property again to build the path.
			Label labelFolder = new Label { Dock = DockStyle.Top, Height = 24, Text = "出力先：" + this.OutputDirectory };
			Panel panelFile = new Panel { Dock = DockStyle.Top, Height = 30 };
			panelFile.Controls.Add(new Label { Text = "ファイル名", AutoSize = true, Location = new Point(4, 7) });
			// The default name contains the current date as eight digits. With the invariant
			// culture it is always Gregorian, whatever the user's locale.
			this.textBoxFileName = new TextBox { Name = "textBoxFileName", Location = new Point(90, 4), Width = 300,
				Text = "納付書伝送_" + DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ".csv" };
			panelFile.Controls.Add(this.textBoxFileName);
			this.gridNoufusho = new DataGridView { Name = "gridNoufusho", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
			this.gridNoufusho.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.gridNoufusho.Columns.Add(new DataGridViewCheckBoxColumn { Name = "選択", HeaderText = "選択", FillWeight = 40 });
			foreach (string column in new string[] { "区分", "都道府県名", "市町村名", "住民税計", "事業税", "地方法人特別税", "合計" })
			{
				// Display columns are read-only, so only the check box can be changed. The #,0
				// format shows amounts with thousands separators and no decimals.
				this.gridNoufusho.Columns.Add(column, column);
				this.gridNoufusho.Columns[column].ReadOnly = true;
				this.gridNoufusho.Columns[column].DefaultCellStyle.Format = "#,0";
			}
			// The Fill grid is added first and the Top controls after, because docking lays out
			// the last added control first. This puts the folder label at the top, the file-name
			// panel under it, and the grid in the rest.
			this.ultraGroupBox1.Controls.Add(this.gridNoufusho);
			this.ultraGroupBox1.Controls.Add(panelFile);
			this.ultraGroupBox1.Controls.Add(labelFolder);

			_records.AddRange(Records(dataManager_));
			foreach (string[] record in _records)
			{
				// A row is the check box (on at first), record indices 0–2, then indices 9–12
				// (住民税計, 事業税, 地方法人特別税, 合計) parsed back to decimal. Indices 3–8 go to the file but
				// are not shown.
				this.gridNoufusho.Rows.Add(new object[] { true, record[0], record[1], record[2] }
					.Concat(record.Skip(9).Select(a => (object)decimal.Parse(a, CultureInfo.InvariantCulture))).ToArray());
			}
			this.buttonOK.Click += this.buttonOK_Click;
		}

		/// <summary>
		/// 出力先のフォルダ（設定の出力先）
		/// </summary>
		public string OutputDirectory
		{
			// Read from the configuration singleton on every access, so it always follows the
			// current setting.
			get { return ConfigManager.GetInstance().Setting.OutputDirectory; }
		}

		/// <summary>
		/// 申告データの納付書（都道府県、続いて市町村、それぞれ VIEWIDX の順）の伝送ファイルの行
		/// </summary>
		public static List<string[]> Records(DataManager D_)
		{
			List<string[]> records = new List<string[]>();
			// These four values appear on every line: corporation name, fiscal-year start and end
			// through Date, and NKYOTU_T_1_1_1 for the 申告区分 column.
			string[] common = { D_["X_NOZEISHANM"].S, Date(D_, "X_JIGYONENDOFROM"), Date(D_, "X_JIGYONENDOTO"), D_["NKYOTU_T_1_1_1"].S };
			foreach (DataRow row in Rows(D_, "C060001"))
			{
				// The prefecture total is 住民税 + 事業税 + 特別税. For example, C45 100000, C121 50000 and
				// C169 20000 give 合計 170000.
				decimal jumin = Amount(row, "C45");
				decimal jigyo = Amount(row, "C121");
				decimal tokubetsu = Amount(row, "C169");
				// Prefecture lines take the prefecture name from C2 and leave the municipality
				// name empty.
				records.Add(new string[] { "都道府県", row["C2"].ToString(), "" }.Concat(common)
					.Concat(Texts(Amount(row, "C37"), Amount(row, "C42"), jumin, jigyo, tokubetsu, jumin + jigyo + tokubetsu)).ToArray());
			}
			foreach (DataRow row in Rows(D_, "C200001"))
			{
				// Municipal 住民税 is C43 minus C44. For example, 80000 − 5000 = 75000; with 事業税 and
				// 特別税 at 0, 合計 is also 75000.
				decimal jumin = Amount(row, "C43") - Amount(row, "C44");
				records.Add(new string[] { "市町村", row["C4"].ToString(), row["C1"].ToString() }.Concat(common)
					.Concat(Texts(Amount(row, "C37"), Amount(row, "C42"), jumin, 0, 0, jumin)).ToArray());
			}
			return records;
		}

		/// <summary>
		/// 伝送ファイルを書きます（見出しの行と、納付書一通一行）。
		/// </summary>
		public static void Write(string path_, IEnumerable<string[]> records_)
		{
			StringBuilder text = new StringBuilder();
			foreach (string[] record in new string[][] { COLUMNS }.Concat(records_))
			{
				// A value containing a comma or double quote is wrapped in quotes with inner
				// quotes doubled, so a"b becomes "a""b". Other values are written as they are, and
				// each line ends in CRLF.
				text.Append(string.Join(",", record.Select(v => v.Contains(",") || v.Contains("\"") ? "\"" + v.Replace("\"", "\"\"") + "\"" : v))).Append("\r\n");
			}
			// The whole text is written at once in Shift_JIS, replacing any existing file with the
			// same name.
			File.WriteAllText(path_, text.ToString(), Encoding.GetEncoding("Shift_JIS"));
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Takes the records whose grid row at the same index is checked. Convert.ToBoolean
			// turns a null cell value into false.
			List<string[]> selected = _records.Where((r, i) => Convert.ToBoolean(this.gridNoufusho.Rows[i].Cells["選択"].Value)).ToList();
			string name = this.textBoxFileName.Text.Trim();
			// An empty selection is reported before a bad name. Path separators are among the
			// rejected file-name characters.
			if (selected.Count == 0 || name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
			{
				MessageManager.SimpleMessageShow(this.Title, selected.Count == 0 ? "納付書を選んでください。" : "ファイル名が正しくありません。", "", "OK", MessageIconType.Warning);
				// Clearing DialogResult keeps the dialog open so the user can correct the input.
				this.DialogResult = DialogResult.None;
				return;
			}
			string path = Path.Combine(this.OutputDirectory, name);
			try
			{
				Write(path, selected);
			}
			catch (Exception ex)
			{
				// Only file-system failures become a message; any other exception is rethrown
				// unchanged.
				if (!(ex is IOException || ex is UnauthorizedAccessException))
				{
					throw;
				}
				MessageManager.SimpleMessageShow(this.Title, "伝送ファイルを書けませんでした。", ex.Message, "OK", MessageIconType.Error);
				this.DialogResult = DialogResult.None;
				return;
			}
			MessageManager.SimpleMessageShow(this.Title, "納付書伝送ファイルを作成しました。", path, "OK", MessageIconType.Info);
		}

		private static IEnumerable<DataRow> Rows(DataManager D_, string table_)
		{
			// A missing table yields no rows. Otherwise the rows come back sorted by VIEWIDX in
			// ascending order.
			return D_.T.Tables.Contains(table_) ? D_.T.Tables[table_].Select("", "VIEWIDX") : new DataRow[0];
		}

		private static decimal Amount(DataRow row_, string column_)
		{
			// A missing column or a DBNull value counts as 0, so absent amounts add nothing to the
			// totals.
			return row_.Table.Columns.Contains(column_) && !(row_[column_] is DBNull) ? Convert.ToDecimal(row_[column_]) : 0m;
		}

		private static IEnumerable<string> Texts(params decimal[] amounts_)
		{
			// Fractions are dropped toward zero without rounding: 1234.9 gives 1234 and −1234.9
			// gives −1234. The text has no separators.
			return amounts_.Select(a => decimal.Truncate(a).ToString(CultureInfo.InvariantCulture));
		}

		private static string Date(DataManager D_, string name_)
		{
			// An empty year gives an empty date. Otherwise the stored parts are joined as they
			// are, so 27, 4 and 1 give H27.4.1, with no zero padding.
			return D_[name_ + "yy"].S == "" ? "" : string.Format("H{0}.{1}.{2}", D_[name_ + "yy"].S, D_[name_ + "mm"].S, D_[name_ + "dd"].S);
		}
	}
}
