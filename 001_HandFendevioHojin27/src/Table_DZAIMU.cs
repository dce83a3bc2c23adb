/*
 * Input screen for the financial statements. On load it adds one tab per statement table present
 * in D.T, and each tab holds a grid bound to that table. STATEMENTS fixes the order in which the
 * tabs are added, and ViewIdx reports the selected tab, capped at the last statement.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「財務諸表」の入力画面：財務諸表ごとの頁（科目と当期・前期の金額）と、表示の設定の項目
	/// </summary>
	public class Table_DZAIMU : FormMDIBase
	{
		/// <summary>
		/// 財務諸表のテーブルと頁の名前（頁の順は印刷プレビューの ViewIdx の順）
		/// </summary>
		private static readonly string[][] STATEMENTS =
		{
			new string[] { "XBRLBS", "貸借対照表" },
			new string[] { "XBRLPL", "損益計算書" },
			new string[] { "XBRLSC", "製造原価報告書" },
			new string[] { "XBRLSE", "株主資本等変動計算書" },
			new string[] { "XBRLNT", "注記" },
		};

		private readonly TabControl tabControl1;

		public Table_DZAIMU(DataManager dataManager_)
		{
			// The tab control is made before D is set, but the statement pages are only added in
			// OnLoad, where D is needed.
			this.tabControl1 = this.CreateBlockTabs();
			this.D = dataManager_;
		}

		/// <summary>
		/// 表示している財務諸表（0 貸借対照表 … 4 注記）
		/// </summary>
		public int ViewIdx
		{
			// A selected index past the last statement, such as 6, reads as 4; with no tab
			// selected, SelectedIndex is -1 and so is the result.
			get { return Math.Min(this.tabControl1.SelectedIndex, STATEMENTS.Length - 1); }
		}

		protected override void OnLoad(EventArgs e)
		{
			foreach (string[] statement in STATEMENTS)
			{
				// A statement whose table is not in the data set gets no tab, and the tabs after
				// it move up one place.
				if (this.D.T.Tables.Contains(statement[0]))
				{
					TabPage page = new TabPage(statement[1]);
					// Each grid is bound straight to the shared table, so edits in the grid change
					// D's data directly.
					page.Controls.Add(StatementGrid(this.D.T.Tables[statement[0]]));
					this.tabControl1.TabPages.Add(page);
				}
			}
			base.OnLoad(e);
		}

		/// <summary>
		/// 財務諸表の科目の表（科目は表示のみ、当期・前期の金額を入力）
		/// </summary>
		private DataGridView StatementGrid(DataTable table_)
		{
			DataGridView grid = new DataGridView
			{
				Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
				RowHeadersVisible = false, ReadOnly = this.D.IsReadOnly,
			};
			// The columns bind by name to LabelValue, Value and PrevValue, and the label column
			// stays read-only even when the grid is editable.
			grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "LabelValue", HeaderText = "科目", ReadOnly = true, Width = 320 });
			grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Value", HeaderText = "当期", Width = 140 });
			grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "PrevValue", HeaderText = "前期", Width = 140 });
			// The view shows rows in VIEWIDX order and only current rows, so deleted rows are
			// hidden.
			grid.DataSource = new DataView(table_, "", "VIEWIDX", DataViewRowState.CurrentRows);
			return grid;
		}
	}
}
