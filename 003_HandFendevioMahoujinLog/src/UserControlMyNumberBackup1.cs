/*
 * Shows a list of computer-name and login-user pairs in a grid with a checkbox column, and copies
 * the user's check choices back onto the same list objects. The constructor that takes a list
 * fills the grid's data source from it, with every row unchecked. Buttons, left clicks and the
 * Space key then change the checks or the row selection. A caller calls CheckInputData to validate
 * the choice, which flags matching entries through DataCheckSetting, and reads them back through
 * SetLogListClass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.MahoujinLog
{
	public class UserControlMyNumberBackup1 : System.Windows.Forms.UserControl
	{

		private bool backup = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private Infragistics.Win.Misc.UltraButton buttonSelectCheck;
		private Infragistics.Win.Misc.UltraButton buttonAllCheck;
		private Infragistics.Win.Misc.UltraButton buttonAllCheckOFF;

		public Infragistics.Win.UltraWinGrid.UltraGrid ultraGridDataList;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;

		private List<LogListClass> logLists = new List<LogListClass>();
		

		public UserControlMyNumberBackup1()
		{
            InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent must run before FirstSetting, which writes into the data source
		/// created there. The parameterless constructor leaves the grid empty.
		/// </summary>
		public UserControlMyNumberBackup1(bool Backup_, List<LogListClass> value_)
		{
			InitializeComponent();

			backup = Backup_;

			logLists = value_;
			FirstSetting();
		}

        /// <summary>
        /// Returns the same list instance passed to the constructor, so camelCheck flags set by
        /// CheckInputData are visible to the caller.
        /// </summary>
        public List<LogListClass> SetLogListClass { get { return logLists; } }

		#region "関数=================================================="

		/// <summary>
		/// 初期設定内容
		/// </summary>
		private void FirstSetting()
		{
			Infragistics.Win.UltraWinDataSource.UltraDataRow ultraDataRow = null;

			try
			{
				// Clearing first means each call rebuilds the rows rather than appending. Each row
				// starts with Check false, matching the bool column type set in
				// InitializeComponent.
				this.ultraDataSource1.Rows.Clear();
				foreach (LogListClass row in logLists)
				{
					ultraDataRow = this.ultraDataSource1.Rows.Add();
					ultraDataRow.SetCellValue("Check", false);
					ultraDataRow.SetCellValue("PCNAME", row.camelPCName);
					ultraDataRow.SetCellValue("USERNAME", row.camelUserName);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 全件チェック設定
		/// </summary>
		private void AllCheck(bool check_)
		{
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ultraGridDataList.Rows)
			{
				// Clears the selection too, so no row remains highlighted after a bulk check
				// change.
				row.Selected = false;
				row.Cells["Check"].Value = check_;
			}
		}

		private void buttonAllCheck_Click(object sender, System.EventArgs e)
		{
			AllCheck(true);
		}

		private void buttonAllCheckOFF_Click(object sender, System.EventArgs e)
		{
			AllCheck(false);
		}

		/// <summary>
		/// 選択行チェック設定変更
		/// </summary>
		/// <param name="check_"></param>
		private void AllSelectedRowCheckChange(bool check_)
		{
			// With nothing selected, no check changes. This path can only turn checks on.
			if (this.ultraGridDataList.Selected.Rows.Count > 0)
			{
				// 選択した分が対象
				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow selrow in this.ultraGridDataList.Selected.Rows)
				{
					selrow.Cells["Check"].Value = check_;
				}
			}
		}

		private void buttonSelectCheck_Click(object sender, System.EventArgs e)
		{
			AllSelectedRowCheckChange(true);
		}

		/// <summary>
		/// データ入力チェック
		/// </summary>
		/// <returns></returns>
		public bool CheckInputData()
		{
			// Returns false for an empty grid, and true once at least one row is checked and the
			// flags are copied. Throws when rows exist but none is checked. For example, three
			// rows with none checked throws.
			if (this.ultraGridDataList.Rows.Count > 0)
			{
				// データがあるときチェック状況を確認
				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ultraGridRow in this.ultraGridDataList.Rows)
				{
					// チェックONかチェック
					if ((bool)ultraGridRow.Cells["Check"].Value)
					{
						// 対象設定取り出し
						DataCheckSetting();
						return true;
					}
				}

				// 対象が無い場合は例外
				throw new MahoujinLogException(MahoujinMyNumberErrorType.データが選択されていません);
			}
			return false;
		}

        #endregion

		/// <summary>
		/// 対象リスト作成
		/// </summary>
		private void DataCheckSetting()
		{
			// For each list entry, every grid row is scanned, and the entry is flagged when a
			// checked row has the same PC and user name. Flags are only ever set true. Two entries
			// with an identical pair are both flagged by one checked row.
			for (int i = 0; i < logLists.Count; i++)
			{
				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ultraGridRow in this.ultraGridDataList.Rows)
				{

					if ((bool)ultraGridRow.Cells["Check"].Value
						&& (string)ultraGridRow.Cells["PCNAME"].Value == logLists[i].camelPCName
						&& (string)ultraGridRow.Cells["USERNAME"].Value == logLists[i].camelUserName )
					{
						logLists[i].camelCheck = true;
					}
				}
			}
		}

		#region "コントロールイベント============================================="

		/// <summary>
		/// マウスクリック＆選択行設定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraGridDataList_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// A left click selects and activates the row under the pointer, then inverts its
				// Check value.
				if (e.Button == MouseButtons.Left)
				{
					Infragistics.Win.UltraWinGrid.UltraGridRow ultraGridRow
						= MahoujinLogCommon.GetMouseSelectRow(this.ultraGridDataList, e.X, e.Y);
					if (ultraGridRow == null)
					{
						return;
					}

					// 行選択＆選択行設定
					ultraGridRow.Selected = true;
					ultraGridRow.Activated = true;

					// チェック反転
					if (ultraGridRow.Cells.Exists("Check"))
					{
						ultraGridRow.Cells["Check"].Value = !(bool)ultraGridRow.Cells["Check"].Value;
					}
				}
			}
			catch (Exception) { }

			// Raises this control's own MouseClick so the host sees grid clicks, even after a
			// swallowed exception.
			OnMouseClick(e);
		}

		private void ultraGridDataList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Space toggles the active row's selection, not its check. buttonSelectCheck can then
			// check the selected rows.
			if (e.KeyCode == Keys.Space)
			{
				if (this.ultraGridDataList.ActiveRow != null)
				{
					this.ultraGridDataList.ActiveRow.Selected = !this.ultraGridDataList.ActiveRow.Selected;
				}
			}
		}

		#endregion

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container holds ultraDataSource1, so disposing it releases the data
			// source.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Check");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PCNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USERNAME");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Check");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PCNAME");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("USERNAME");
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.buttonSelectCheck = new Infragistics.Win.Misc.UltraButton();
			this.buttonAllCheck = new Infragistics.Win.Misc.UltraButton();
			this.buttonAllCheckOFF = new Infragistics.Win.Misc.UltraButton();
			this.ultraGridDataList = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridDataList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.buttonSelectCheck);
			this.splitContainer1.Panel1.Controls.Add(this.buttonAllCheck);
			this.splitContainer1.Panel1.Controls.Add(this.buttonAllCheckOFF);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.ultraGridDataList);
			this.splitContainer1.Size = new System.Drawing.Size(641, 364);
			this.splitContainer1.SplitterDistance = 58;
			this.splitContainer1.SplitterWidth = 6;
			this.splitContainer1.TabIndex = 0;
			// 
			// buttonSelectCheck
			// 
			this.buttonSelectCheck.Location = new System.Drawing.Point(261, 17);
			this.buttonSelectCheck.Name = "buttonSelectCheck";
			this.buttonSelectCheck.Size = new System.Drawing.Size(159, 25);
			this.buttonSelectCheck.TabIndex = 5;
			this.buttonSelectCheck.Text = "選択データチェックON";
			this.buttonSelectCheck.Click += new System.EventHandler(this.buttonSelectCheck_Click);
			// 
			// buttonAllCheck
			// 
			this.buttonAllCheck.Location = new System.Drawing.Point(15, 17);
			this.buttonAllCheck.Name = "buttonAllCheck";
			this.buttonAllCheck.Size = new System.Drawing.Size(122, 25);
			this.buttonAllCheck.TabIndex = 3;
			this.buttonAllCheck.Text = "全てチェックON";
			this.buttonAllCheck.Click += new System.EventHandler(this.buttonAllCheck_Click);
			// 
			// buttonAllCheckOFF
			// 
			this.buttonAllCheckOFF.Location = new System.Drawing.Point(138, 17);
			this.buttonAllCheckOFF.Name = "buttonAllCheckOFF";
			this.buttonAllCheckOFF.Size = new System.Drawing.Size(122, 25);
			this.buttonAllCheckOFF.TabIndex = 4;
			this.buttonAllCheckOFF.Text = "全てチェックOFF";
			this.buttonAllCheckOFF.Click += new System.EventHandler(this.buttonAllCheckOFF_Click);
			// 
			// ultraGridDataList
			// 
			this.ultraGridDataList.DataSource = this.ultraDataSource1;
			appearance1.BackColor = System.Drawing.Color.White;
			this.ultraGridDataList.DisplayLayout.Appearance = appearance1;
			ultraGridColumn1.Header.Caption = "";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn2.Header.Caption = "コンピュータ名";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 238;
			ultraGridColumn3.Header.Caption = "ログインユーザ名";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 276;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
			ultraGridBand1.Header.ToolTipText = "ヘッダー";
			this.ultraGridDataList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGridDataList.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGridDataList.DisplayLayout.MaxRowScrollRegions = 1;
			this.ultraGridDataList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridDataList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridDataList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.ultraGridDataList.DisplayLayout.Override.CardAreaAppearance = appearance2;
			this.ultraGridDataList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGridDataList.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.ultraGridDataList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(192)))), ((int)(((byte)(130)))));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(122)))), ((int)(((byte)(68)))));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "メイリオ";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
			this.ultraGridDataList.DisplayLayout.Override.HeaderAppearance = appearance3;
			this.ultraGridDataList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance4.BackColor = System.Drawing.Color.DarkOrange;
			appearance4.BackColor2 = System.Drawing.Color.Moccasin;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop25;
			appearance4.ForeColor = System.Drawing.Color.MidnightBlue;
			this.ultraGridDataList.DisplayLayout.Override.HotTrackRowAppearance = appearance4;
			appearance5.BackColor = System.Drawing.Color.Azure;
			this.ultraGridDataList.DisplayLayout.Override.RowAlternateAppearance = appearance5;
			appearance6.BorderColor = System.Drawing.Color.White;
			this.ultraGridDataList.DisplayLayout.Override.RowAppearance = appearance6;
			this.ultraGridDataList.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
			appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(192)))), ((int)(((byte)(130)))));
			appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(122)))), ((int)(((byte)(68)))));
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ultraGridDataList.DisplayLayout.Override.RowSelectorAppearance = appearance7;
			this.ultraGridDataList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
			appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
			appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance8.ForeColor = System.Drawing.Color.Navy;
			this.ultraGridDataList.DisplayLayout.Override.SelectedRowAppearance = appearance8;
			this.ultraGridDataList.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridDataList.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridDataList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.ultraGridDataList.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.None;
			this.ultraGridDataList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGridDataList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGridDataList.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGridDataList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridDataList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGridDataList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ultraGridDataList.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.ultraGridDataList.Location = new System.Drawing.Point(0, 0);
			this.ultraGridDataList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ultraGridDataList.Name = "ultraGridDataList";
			this.ultraGridDataList.Size = new System.Drawing.Size(641, 300);
			this.ultraGridDataList.TabIndex = 1;
			this.ultraGridDataList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGridDataList_KeyDown);
			this.ultraGridDataList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ultraGridDataList_MouseClick);
			// 
			// ultraDataSource1
			// 
			ultraDataColumn1.DataType = typeof(bool);
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
			this.ultraDataSource1.Band.Key = "バンド 0";
			// 
			// UserControlMyNumberBackup1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "UserControlMyNumberBackup1";
			this.Size = new System.Drawing.Size(641, 364);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridDataList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
