/*
 * Imports fixed-asset lines from a CSV into the 別表十六 detail tables of the forms shown in the form
 * menu. The constructor loads the column setting into the user control. Import checks the file,
 * saves the setting, and reads the whole file with ReadAssets. ReadAssets resolves each line's
 * form through TableOf and maps headers to columns through the setting. Only after a confirmation
 * does WriteRows rewrite each target table. Because reading finishes before any table is touched,
 * a rejected file leaves the data as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Microsoft.VisualBasic.FileIO;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 減価償却データのインポート：減価償却データのファイル（CSV、1 行目が見出し、1 行が一つの資産）を選び、
	/// 列の設定に従って、帳票メニューに表示している別表十六の明細の行に取り込みます。
	/// 見出し「別表」の列が資産の帳票（帳票ID、明細テーブルの名前、または帳票メニューの名前）です。
	/// 取り込む別表のそれまでの明細は消します。
	/// </summary>
	public class FormGenkaImport : FormBase
	{
		/// <summary>
		/// 資産の帳票を書く列の見出し
		/// </summary>
		public const string FORM_HEADER = "別表";

		private readonly DataManager dataManager;
		private readonly MessageManager messageManagerKobetu;
		private readonly UserControlGenkaImport1 userControlGenkaImport1 = new UserControlGenkaImport1 { Dock = DockStyle.Fill };
		private readonly Button buttonNext = new Button { Name = "buttonNext", Text = "次へ(&N) >", Width = 100 };
		private readonly Button buttonCancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, Width = 100 };

		public FormGenkaImport(DataManager dataManager_, MessageManager messageManagerLambda_, MessageManager messageManagerKobetu_)
		{
			this.dataManager = dataManager_;
			this.messageManagerKobetu = messageManagerKobetu_;
			this.Text = "減価償却データインポート";
			this.Size = new System.Drawing.Size(640, 480);
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
			// Right-to-left flow puts Cancel at the far right and Next just to its left.
			buttons.Controls.AddRange(new Control[] { buttonCancel, buttonNext });
			// The Fill control is added before the Bottom button panel, because docking lays out
			// the last added control first. The buttons take the bottom strip and the user control
			// fills the rest.
			this.Controls.Add(userControlGenkaImport1);
			this.Controls.Add(buttons);
			// Enter runs Import through Next, and Esc closes the form with Cancel.
			this.AcceptButton = buttonNext;
			this.CancelButton = buttonCancel;
			buttonNext.Click += (sender, e) => this.Import();
			userControlGenkaImport1.LoadSetting(dataManager_);
		}

		/// <summary>
		/// 次へ：ファイルを読み、確かめてから取り込みます。読めないファイルは HOJIN051 で断り、画面に戻ります。
		/// </summary>
		private void Import()
		{
			string path = userControlGenkaImport1.FilePath;
			if (path == "" || !File.Exists(path))
			{
				messageManagerKobetu.MessageShow("HOJIN050");
				return;
			}
			// The setting is saved before the file is read, so the chosen file and columns are
			// kept even when the file is then rejected.
			userControlGenkaImport1.SaveSetting();

			Dictionary<string, List<Dictionary<string, string>>> assets;
			try
			{
				assets = this.ReadAssets(path);
			}
			catch (Exception ex)
			{
				// Only parse, setting and file errors turn into HOJIN051; anything else is
				// rethrown.
				if (!(ex is LambdaException || ex is MalformedLineException || ex is IOException || ex is UnauthorizedAccessException))
				{
					throw;
				}
				messageManagerKobetu.MessageShow("HOJIN051");
				return;
			}

			// Any answer other than HOJINOK leaves every table unchanged.
			if (messageManagerKobetu.MessageShow("HOJIN049") != "HOJINOK")
			{
				return;
			}
			foreach (string table in this.TargetTables())
			{
				List<Dictionary<string, string>> rows;
				// Every shown table is rewritten, even one with no assets in the file, so its
				// earlier detail is replaced by blank design rows.
				this.WriteRows(table, assets.TryGetValue(table, out rows) ? rows : new List<Dictionary<string, string>>());
			}
			dataManager.Modified = true;
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 帳票メニューに表示している別表十六の明細テーブル
		/// </summary>
		private List<string> TargetTables()
		{
			// Each TARGETS entry is a form ID followed by its table names. A selected form
			// contributes all of its tables, so an entry with one ID and two tables yields both
			// tables.
			return UserControlGenkaImport1.TARGETS.Where(t => MenuUtility.IsFormSelected(dataManager, t[0], "HOJIN"))
				.SelectMany(t => t.Skip(1)).ToList();
		}

		/// <summary>
		/// ファイルの資産を、明細テーブルごとに、列（C20 など）と値の組にして読みます。
		/// 列の設定に無い見出し、帳票の分からない資産、数値でない金額は LambdaException です。
		/// 表示していない帳票の資産は取り込みません。
		/// </summary>
		private Dictionary<string, List<Dictionary<string, string>>> ReadAssets(string path_)
		{
			DataTable setting = userControlGenkaImport1.ColumnSetting;
			List<string> targets = this.TargetTables();
			Dictionary<string, List<Dictionary<string, string>>> assets = new Dictionary<string, List<Dictionary<string, string>>>();
			using (TextFieldParser parser = HojinUtility.OpenCsv(path_))
			{
				// An empty file gives no headers, so the 別表 check below rejects it.
				string[] headers = parser.ReadFields() ?? new string[0];
				int formIndex = Array.IndexOf(headers, FORM_HEADER);
				if (formIndex < 0)
				{
					throw new LambdaException("減価償却データに見出し「" + FORM_HEADER + "」の列がありません");
				}
				// Every other header must be non-empty and must appear as a HEADER in the setting,
				// even if no target table uses it.
				foreach (string header in headers.Where(h => h != FORM_HEADER))
				{
					if (header == "" || !setting.Rows.Cast<DataRow>().Any(r => Convert.ToString(r["HEADER"]) == header))
					{
						throw new LambdaException("列の設定に無い見出しです：" + header);
					}
				}
				while (!parser.EndOfData)
				{
					// LineNumber is read before ReadFields, so messages name the line on which
					// this record starts.
					long line = parser.LineNumber;
					string[] fields = parser.ReadFields();
					// Lines whose fields are all empty are skipped without error.
					if (fields.All(f => f == ""))
					{
						continue;
					}
					// A short line without the 別表 field passes an empty form name. An unknown form
					// throws even when its line would not be imported.
					string table = this.TableOf(fields.Length > formIndex ? fields[formIndex] : "", line);
					// Lines for forms not shown in the menu are dropped here, after their form has
					// been checked.
					if (!targets.Contains(table))
					{
						continue;
					}
					Dictionary<string, string> asset = new Dictionary<string, string>();
					// Only this table's setting rows that have a header take part. A header
					// missing from the file, or an empty field, leaves that column as initialised.
					foreach (DataRow column in setting.Select().Where(r => Convert.ToString(r["TABLE"]) == table && Convert.ToString(r["HEADER"]) != ""))
					{
						// If the file repeats a header, Array.IndexOf uses the first one.
						int index = Array.IndexOf(headers, Convert.ToString(column["HEADER"]));
						if (index < 0 || index >= fields.Length || fields[index] == "")
						{
							continue;
						}
						DataColumn dataColumn = dataManager.T.Tables[table].Columns[Convert.ToString(column["COLUMN"])];
						decimal amount;
						// Non-string columns need a number in invariant NumberStyles.Number form,
						// so 1,234.5 and -100 pass but 1.234,5 fails. The text itself is kept and
						// parsed again in WriteRows.
						if (dataColumn == null || (dataColumn.DataType != typeof(string)
							&& !decimal.TryParse(fields[index], NumberStyles.Number, CultureInfo.InvariantCulture, out amount)))
						{
							throw new LambdaException("減価償却データの " + line + " 行目の「" + headers[index] + "」は " + table + " の列に入りません：" + fields[index]);
						}
						// The key is the table's own column name. When two headers map to the same
						// column, the value from the later setting row wins.
						asset[dataColumn.ColumnName] = fields[index];
					}
					if (!assets.ContainsKey(table))
					{
						assets[table] = new List<Dictionary<string, string>>();
					}
					assets[table].Add(asset);
				}
			}
			return assets;
		}

		/// <summary>
		/// 資産の帳票（帳票ID、明細テーブルの名前、帳票メニューの名前）の明細テーブル
		/// </summary>
		private string TableOf(string form_, long line_)
		{
			// A menu name (MEI) is first turned into its form ID. Otherwise the text is taken as
			// an ID or table name as it stands.
			DataRow menu = dataManager.T.Tables["MainMenu"].Select().FirstOrDefault(r => Convert.ToString(r["MEI"]) == form_);
			string formId = menu != null ? Convert.ToString(menu["ID"]) : form_;
			string[] target = UserControlGenkaImport1.TARGETS.FirstOrDefault(t => t[0] == formId || t.Skip(1).Contains(form_));
			if (target == null)
			{
				throw new LambdaException("減価償却データの " + line_ + " 行目の別表が分かりません：" + form_);
			}
			// A match by ID gives the form's first table, and a match by table name returns that
			// name. For an entry of form X with tables P and Q, X gives P and Q gives Q.
			return target[0] == formId ? target[1] : form_;
		}

		/// <summary>
		/// 明細テーブルの行を消して、資産を 1 行目から入れます（行は少なくとも設計行数）。
		/// </summary>
		private void WriteRows(string table_, List<Dictionary<string, string>> assets_)
		{
			DataTable table = dataManager.T.Tables[table_];
			table.Rows.Clear();
			// Creates the larger of the asset count and the design row count as fresh rows. For
			// example, 3 assets with 10 design rows give 10 rows, and 12 assets give 12.
			dataManager.CreateInitDBRows(table_, Math.Max(assets_.Count, dataManager.GetDesignRowCount(table_)));
			// Assets fill rows in VIEWIDX order starting from the first, so any extra rows stay
			// blank at the end.
			DataRow[] rows = table.Select("", "VIEWIDX");
			for (int i = 0; i < assets_.Count; i++)
			{
				foreach (KeyValuePair<string, string> value in assets_[i])
				{
					DataColumn column = table.Columns[value.Key];
					// Numbers are parsed as in ReadAssets and then converted to the column's own
					// data type; text columns take the value as it is.
					rows[i][column] = column.DataType == typeof(string) ? (object)value.Value
						: Convert.ChangeType(decimal.Parse(value.Value, NumberStyles.Number, CultureInfo.InvariantCulture), column.DataType);
				}
			}
		}
	}
}
