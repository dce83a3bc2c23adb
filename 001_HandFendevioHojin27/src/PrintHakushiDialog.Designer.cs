using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Hojin27
{
	public partial class PrintHakushiDialog
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.injiSettei1 = new Hand.Fendevio.Hojin27.InjiSettei();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabPrintList)).BeginInit();
			this.tabPrintList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxExceptColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabPrint)).BeginInit();
			this.tabPrint.SuspendLayout();
			this.tabPagePrint.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.injiSettei1);
			this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(622, 491);
			// 
			// injiSettei1
			// 
			this.injiSettei1.BackColor = System.Drawing.Color.Transparent;
			this.injiSettei1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.injiSettei1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.injiSettei1.Location = new System.Drawing.Point(0, 40);
			this.injiSettei1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.injiSettei1.Name = "injiSettei1";
			this.injiSettei1.Size = new System.Drawing.Size(622, 451);
			this.injiSettei1.TabIndex = 4;
			// 
			// ultraLabel1
			// 
			appearance1.BackColor = System.Drawing.Color.Navy;
			appearance1.BackColor2 = System.Drawing.Color.White;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance1.FontData.BoldAsString = "True";
			appearance1.ForeColor = System.Drawing.Color.White;
			appearance1.TextVAlignAsString = "Middle";
			this.ultraLabel1.Appearance = appearance1;
			this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Padding = new System.Drawing.Size(4, 0);
			this.ultraLabel1.Size = new System.Drawing.Size(622, 40);
			this.ultraLabel1.TabIndex = 3;
			this.ultraLabel1.Text = "印字設定を選択します";
			this.ultraLabel1.UseAppStyling = false;
			// 
			// panel4
			// 
			this.panel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			// 
			// tabPrintList
			// 
			this.tabPrintList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPrintList.TabPageMargins.ForceSerialization = true;
			this.tabPrintList.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabPrintList_SelectedTabChanged);
			this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPage4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPage5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPage6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			// 
			// tabPrint
			// 
			this.tabPrint.Controls.Add(this.ultraTabPageControl1);
			this.tabPrint.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.tabPrint.TabPageMargins.ForceSerialization = true;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "印字設定";
			this.tabPrint.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
			this.tabPrint.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabPrint_SelectedTabChanged);
			this.tabPrint.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
			this.tabPrint.Controls.SetChildIndex(this.tabPagePrint, 0);
			// 
			// tabPagePrint
			// 
			this.tabPagePrint.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			// 
			// buttonPrintOut
			// 
			this.buttonPrintOut.Click += new System.EventHandler(this.buttonPrintout_Click);
			// 
			// panel3
			// 
			this.panel3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			// 
			// buttonClose
			// 
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonAllSelect
			// 
			this.buttonAllSelect.Click += new System.EventHandler(this.buttonAllSelect_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click_1);
			// 
			// buttonHikaeSelect
			// 
			this.buttonHikaeSelect.Click += new System.EventHandler(this.buttonHikaeSelect_Click);
			// 
			// buttonTeishutsuSelect
			// 
			this.buttonTeishutsuSelect.Click += new System.EventHandler(this.buttonTeishutsuSelect_Click);
			// 
			// PrintHakushiDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(764, 543);
			this.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
			this.Name = "PrintHakushiDialog";
			this.Load += new System.EventHandler(this.PrintHakushiDialog_Load);
			this.Shown += new System.EventHandler(this.PrintHakushiDialog_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintHakushiDialog_KeyDown);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabPrintList)).EndInit();
			this.tabPrintList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkBoxExceptColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabPrint)).EndInit();
			this.tabPrint.ResumeLayout(false);
			this.tabPagePrint.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private InjiSettei injiSettei1;
	}
}
