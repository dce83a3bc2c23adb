/*
 * Shows the outcome of a backup or restore: two labels for the source and destination folders sit
 * above a grid of per-file results. The constructor picks the label captions from the backup flag
 * and keeps the caller's list. The destination text is set later through SetSelectFolderPath. The
 * grid stays empty until ReFreshListView turns checked log entries into one row per file.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.MahoujinLog
{
    public class UserControlMyNumberBackup4 : UserControl
    {
        private readonly bool backup;

        /// <summary>
        /// The constructor keeps the caller's list reference rather than a copy, so the caller's
        /// later changes appear on the next refresh.
        /// </summary>
        private List<LogListClass> logLists = new List<LogListClass>();
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabelDst;

        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabelSrc;
        public UltraGrid ultraGridDataList;
        private UltraDataSource ultraDataSource1;

        public UserControlMyNumberBackup4(bool Backup_, List<LogListClass> value_)
        {
            InitializeComponent();

            backup = Backup_;
            logLists = value_;

            // In restore mode the source label keeps the text set in InitializeComponent.
            if (Backup_)
            {
                ultraLabel1.Text = "バックアップ元のフォルダ：";
                ultraLabel2.Text = "バックアップ先のフォルダ：";
                ultraLabelSrc.Text = MahoujinLogControl.IsMahoujinLogControl.IsMyNumberFolderPath;
            }
            else
            {
                ultraLabel1.Text = "リストア元のフォルダ：";
                ultraLabel2.Text = "リストア先のフォルダ：";
            }
        }

        public string SetSelectFolderPath
        {
            set { ultraLabelDst.Text = value; }
        }

        public void ReFreshListView()
        {
            UltraDataRow cl_UltraDataRow = null;

            try
            {
                // Clearing first stops repeated refreshes from adding duplicate rows.
                ultraDataSource1.Rows.Clear();

                foreach (LogListClass cl in logLists)
                {
                    // Unchecked entries add no rows, while a checked entry with two groups holding
                    // three files and one file adds four rows.
                    if (cl.camelCheck)
                    {
                        foreach (LogZeihoListClass clz in cl.camelLogUserListFileClass)
                        {
                            foreach (LogFileListClass clf in clz.camelLogUserFileList)
                            {
                                cl_UltraDataRow = ultraDataSource1.Rows.Add();
                                // These cell keys must match the UltraDataColumn keys declared in
                                // InitializeComponent.
                                cl_UltraDataRow.SetCellValue("PCNAME", cl.camelPCName);
                                cl_UltraDataRow.SetCellValue("USERNAME", cl.camelUserName);
                                cl_UltraDataRow.SetCellValue("ZEIHO", MahoujinLogCommon.GetZeihoName(clz.camelZeihoType));
                                cl_UltraDataRow.SetCellValue("FILENAME", clf.camelFileName);
                                cl_UltraDataRow.SetCellValue("COMPLETE", clf.camelComplete ? "成功" : "失敗");
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The VisiblePosition values show ZEIHO third, between user name and file name, even
        /// though it is added to the band last.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var appearance5 = new Infragistics.Win.Appearance();
            var ultraGridBand1 = new UltraGridBand("バンド 0", -1);
            var ultraGridColumn1 = new UltraGridColumn("PCNAME");
            var ultraGridColumn2 = new UltraGridColumn("USERNAME");
            var ultraGridColumn3 = new UltraGridColumn("FILENAME");
            var ultraGridColumn4 = new UltraGridColumn("COMPLETE");
            var ultraGridColumn5 = new UltraGridColumn("ZEIHO");
            var appearance6 = new Infragistics.Win.Appearance();
            var appearance7 = new Infragistics.Win.Appearance();
            var appearance8 = new Infragistics.Win.Appearance();
            var appearance9 = new Infragistics.Win.Appearance();
            var appearance10 = new Infragistics.Win.Appearance();
            var appearance11 = new Infragistics.Win.Appearance();
            var appearance12 = new Infragistics.Win.Appearance();
            var ultraDataColumn1 = new UltraDataColumn("PCNAME");
            var ultraDataColumn2 = new UltraDataColumn("USERNAME");
            var ultraDataColumn3 = new UltraDataColumn("ZEIHO");
            var ultraDataColumn4 = new UltraDataColumn("FILENAME");
            var ultraDataColumn5 = new UltraDataColumn("COMPLETE");
            tableLayoutPanel1 = new TableLayoutPanel();
            ultraLabel1 = new UltraLabel();
            ultraLabelDst = new UltraLabel();
            ultraLabel2 = new UltraLabel();
            ultraLabelSrc = new UltraLabel();
            ultraGridDataList = new UltraGrid();
            ultraDataSource1 = new UltraDataSource(components);
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize) ultraGridDataList).BeginInit();
            ((ISupportInitialize) ultraDataSource1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(ultraLabel1, 0, 0);
            tableLayoutPanel1.Controls.Add(ultraLabelDst, 1, 1);
            tableLayoutPanel1.Controls.Add(ultraLabel2, 0, 1);
            tableLayoutPanel1.Controls.Add(ultraLabelSrc, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(843, 96);
            tableLayoutPanel1.TabIndex = 5;
            // 
            // ultraLabel1
            // 
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            ultraLabel1.Appearance = appearance1;
            ultraLabel1.Dock = DockStyle.Fill;
            ultraLabel1.Location = new Point(3, 4);
            ultraLabel1.Margin = new Padding(3, 4, 3, 4);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new Size(194, 40);
            ultraLabel1.TabIndex = 0;
            ultraLabel1.Text = "バックアップ元のフォルダ：";
            // 
            // ultraLabelDst
            // 
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            ultraLabelDst.Appearance = appearance2;
            ultraLabelDst.Dock = DockStyle.Fill;
            ultraLabelDst.Location = new Point(203, 52);
            ultraLabelDst.Margin = new Padding(3, 4, 3, 4);
            ultraLabelDst.Name = "ultraLabelDst";
            ultraLabelDst.Padding = new Size(5, 0);
            ultraLabelDst.Size = new Size(637, 40);
            ultraLabelDst.TabIndex = 3;
            ultraLabelDst.Text = "ultraLabelDst";
            // 
            // ultraLabel2
            // 
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            ultraLabel2.Appearance = appearance3;
            ultraLabel2.Dock = DockStyle.Fill;
            ultraLabel2.Location = new Point(3, 52);
            ultraLabel2.Margin = new Padding(3, 4, 3, 4);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new Size(194, 40);
            ultraLabel2.TabIndex = 1;
            ultraLabel2.Text = "バックアップ先のフォルダ：";
            // 
            // ultraLabelSrc
            // 
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            ultraLabelSrc.Appearance = appearance4;
            ultraLabelSrc.Dock = DockStyle.Fill;
            ultraLabelSrc.Location = new Point(203, 4);
            ultraLabelSrc.Margin = new Padding(3, 4, 3, 4);
            ultraLabelSrc.Name = "ultraLabelSrc";
            ultraLabelSrc.Padding = new Size(5, 0);
            ultraLabelSrc.Size = new Size(637, 40);
            ultraLabelSrc.TabIndex = 2;
            ultraLabelSrc.Text =
                "１２３４５６７８９１１２３４５６７８９２１２３４５６７８９３１２３４５６７８９４１２３４５６７８９５１２３４５６７８９６１２３４５６７８９７１２３４５６７８９８１２３４５６７８";
            // 
            // ultraGridDataList
            // 
            ultraGridDataList.DataSource = ultraDataSource1;
            appearance5.BackColor = Color.White;
            ultraGridDataList.DisplayLayout.Appearance = appearance5;
            ultraGridColumn1.Header.Caption = "コンピュータ名";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 165;
            ultraGridColumn2.Header.Caption = "ログインユーザ名";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 147;
            ultraGridColumn3.Header.Caption = "ファイル名";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 183;
            ultraGridColumn4.Header.Caption = "結果";
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn5.Header.Caption = "税法";
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            ultraGridBand1.Header.ToolTipText = "ヘッダー";
            ultraGridDataList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            ultraGridDataList.DisplayLayout.MaxColScrollRegions = 1;
            ultraGridDataList.DisplayLayout.MaxRowScrollRegions = 1;
            ultraGridDataList.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            ultraGridDataList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridDataList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = Color.Transparent;
            ultraGridDataList.DisplayLayout.Override.CardAreaAppearance = appearance6;
            ultraGridDataList.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            ultraGridDataList.DisplayLayout.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
            ultraGridDataList.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.Row;
            appearance7.BackColor = Color.FromArgb(175, 192, 130);
            appearance7.BackColor2 = Color.FromArgb(99, 122, 68);
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.FontData.BoldAsString = "True";
            appearance7.FontData.Name = "メイリオ";
            appearance7.FontData.SizeInPoints = 10F;
            appearance7.ForeColor = Color.White;
            appearance7.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            ultraGridDataList.DisplayLayout.Override.HeaderAppearance = appearance7;
            ultraGridDataList.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            appearance8.BackColor = Color.DarkOrange;
            appearance8.BackColor2 = Color.Moccasin;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassLeft50;
            appearance8.ForeColor = Color.MidnightBlue;
            ultraGridDataList.DisplayLayout.Override.HotTrackRowAppearance = appearance8;
            appearance9.BackColor = Color.Azure;
            ultraGridDataList.DisplayLayout.Override.RowAlternateAppearance = appearance9;
            appearance10.BorderColor = Color.White;
            ultraGridDataList.DisplayLayout.Override.RowAppearance = appearance10;
            ultraGridDataList.DisplayLayout.Override.RowFilterAction = RowFilterAction.HideFilteredOutRows;
            appearance11.BackColor = Color.FromArgb(175, 192, 130);
            appearance11.BackColor2 = Color.FromArgb(99, 122, 68);
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridDataList.DisplayLayout.Override.RowSelectorAppearance = appearance11;
            ultraGridDataList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = Color.FromArgb(251, 230, 148);
            appearance12.BackColor2 = Color.FromArgb(238, 149, 21);
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.ForeColor = Color.Navy;
            ultraGridDataList.DisplayLayout.Override.SelectedRowAppearance = appearance12;
            ultraGridDataList.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            ultraGridDataList.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            ultraGridDataList.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            ultraGridDataList.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.None;
            ultraGridDataList.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            ultraGridDataList.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            ultraGridDataList.DisplayLayout.TabNavigation = TabNavigation.NextControl;
            ultraGridDataList.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            ultraGridDataList.Dock = DockStyle.Fill;
            ultraGridDataList.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            ultraGridDataList.ImeMode = ImeMode.Disable;
            ultraGridDataList.Location = new Point(0, 96);
            ultraGridDataList.Margin = new Padding(3, 4, 3, 4);
            ultraGridDataList.Name = "ultraGridDataList";
            ultraGridDataList.Size = new Size(843, 359);
            ultraGridDataList.TabIndex = 6;
            // 
            // ultraDataSource1
            // 
            ultraDataColumn3.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn4.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
            ultraDataSource1.Band.Key = "バンド 0";
            // 
            // UserControlMyNumberBackup4
            // 
            AutoScaleDimensions = new SizeF(7F, 18F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ultraGridDataList);
            Controls.Add(tableLayoutPanel1);
            Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            Margin = new Padding(3, 4, 3, 4);
            Name = "UserControlMyNumberBackup4";
            Size = new Size(843, 455);
            tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize) ultraGridDataList).EndInit();
            ((ISupportInitialize) ultraDataSource1).EndInit();
            ResumeLayout(false);
        }
    }
}
