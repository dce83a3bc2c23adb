namespace Hand.Fendevio.Hojin27 {
    partial class PrintOCRDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.injiSetteiOCR1 = new InjiSetteiOCR();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.injiSetteiOCR2 = new InjiSetteiOCR();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxTarget = new Infragistics.Win.Misc.UltraGroupBox();
            this.radioButtonZimusho = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.groupBoxFormID = new Infragistics.Win.Misc.UltraGroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).BeginInit();
            this.tabPrint.SuspendLayout();
            this.tabPagePrint.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxTarget)).BeginInit();
            this.groupBoxTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxFormID)).BeginInit();
            this.groupBoxFormID.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPrint
            // 
            this.tabPrint.Controls.Add(this.ultraTabPageControl1);
            this.tabPrint.TabPadding = new System.Drawing.Size(15, 1);
            this.tabPrint.TabPageMargins.ForceSerialization = true;
            appearance1.BackColor = System.Drawing.Color.Navy;
            appearance1.FontData.BoldAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.White;
            ultraTab1.ActiveAppearance = appearance1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "印字設定";
            this.tabPrint.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.tabPrint.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.tabPrint.Controls.SetChildIndex(this.tabPagePrint, 0);
            // 
            // tabPagePrint
            // 
            this.tabPagePrint.Location = new System.Drawing.Point(161, 1);
            this.tabPagePrint.Size = new System.Drawing.Size(602, 491);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBoxTarget);
            this.panel3.Controls.Add(this.groupBoxFormID);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Size = new System.Drawing.Size(598, 322);
            // 
            // buttonClose
            // 
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click_1);
            // 
            // groupBoxCopies
            // 
            this.groupBoxCopies.Location = new System.Drawing.Point(445, 0);
            this.groupBoxCopies.Visible = false;
            // 
            // HeaderFooter
            // 
            this.HeaderFooter.Size = new System.Drawing.Size(602, 491);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.AutoScroll = true;
            this.ultraTabPageControl1.Controls.Add(this.ultraTabControl1);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(602, 491);
            this.ultraTabPageControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.ultraTabPageControl1_Paint);
            // 
            // ultraTabControl1
            // 
            appearance2.BackColor = System.Drawing.Color.Navy;
            appearance2.BackColor2 = System.Drawing.Color.CornflowerBlue;
            appearance2.BackGradientStyle = (Infragistics.Win.GradientStyle)23;
            appearance2.FontData.BoldAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.White;
            this.ultraTabControl1.ActiveTabAppearance = appearance2;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 40);
            this.ultraTabControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.ultraTabControl1.Size = new System.Drawing.Size(602, 451);
            this.ultraTabControl1.Style = (Infragistics.Win.UltraWinTabControl.UltraTabControlStyle)3;
            this.ultraTabControl1.TabIndex = 4;
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "別表一(一)";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "復興特別法人税";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab3});
            this.ultraTabControl1.ViewStyle = (Infragistics.Win.UltraWinTabControl.ViewStyle)4;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(598, 419);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.AutoScroll = true;
            this.ultraTabPageControl2.Controls.Add(this.injiSetteiOCR1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 30);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(598, 419);
            // 
            // injiSetteiOCR1
            // 
            this.injiSetteiOCR1.BackColor = System.Drawing.Color.Transparent;
            this.injiSetteiOCR1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.injiSetteiOCR1.Location = new System.Drawing.Point(0, 5);
            this.injiSetteiOCR1.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.injiSetteiOCR1.Name = "injiSetteiOCR1";
            this.injiSetteiOCR1.Size = new System.Drawing.Size(459, 475);
            this.injiSetteiOCR1.TabIndex = 3;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.AutoScroll = true;
            this.ultraTabPageControl3.Controls.Add(this.injiSetteiOCR2);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(598, 419);
            // 
            // injiSetteiOCR2
            // 
            this.injiSetteiOCR2.BackColor = System.Drawing.Color.Transparent;
            this.injiSetteiOCR2.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.injiSetteiOCR2.Location = new System.Drawing.Point(0, 5);
            this.injiSetteiOCR2.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.injiSetteiOCR2.Name = "injiSetteiOCR2";
            this.injiSetteiOCR2.Size = new System.Drawing.Size(459, 475);
            this.injiSetteiOCR2.TabIndex = 4;
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.Color.Navy;
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.BackGradientStyle = (Infragistics.Win.GradientStyle)3;
            appearance3.FontData.BoldAsString = "True";
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(4, 0);
            this.ultraLabel1.Size = new System.Drawing.Size(602, 40);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "印字設定を選択します";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // groupBoxTarget
            // 
            this.groupBoxTarget.Controls.Add(this.radioButtonZimusho);
            this.groupBoxTarget.Controls.Add(this.radioButtonAll);
            this.groupBoxTarget.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxTarget.Location = new System.Drawing.Point(0, 198);
            this.groupBoxTarget.Name = "groupBoxTarget";
            this.groupBoxTarget.Size = new System.Drawing.Size(598, 84);
            this.groupBoxTarget.TabIndex = 3;
            this.groupBoxTarget.Text = "印刷対象";
            this.groupBoxTarget.UseAppStyling = false;
            // 
            // radioButtonZimusho
            // 
            this.radioButtonZimusho.AutoSize = true;
            this.radioButtonZimusho.Location = new System.Drawing.Point(237, 38);
            this.radioButtonZimusho.Name = "radioButtonZimusho";
            this.radioButtonZimusho.Size = new System.Drawing.Size(157, 24);
            this.radioButtonZimusho.TabIndex = 1;
            this.radioButtonZimusho.Text = "税務署印字項目を除く";
            this.radioButtonZimusho.UseVisualStyleBackColor = true;
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Checked = true;
            this.radioButtonAll.Location = new System.Drawing.Point(10, 38);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(79, 24);
            this.radioButtonAll.TabIndex = 0;
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.Text = "全部印刷";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            // 
            // groupBoxFormID
            // 
            this.groupBoxFormID.Controls.Add(this.radioButton3);
            this.groupBoxFormID.Controls.Add(this.label1);
            this.groupBoxFormID.Controls.Add(this.comboBox1);
            this.groupBoxFormID.Controls.Add(this.radioButton2);
            this.groupBoxFormID.Controls.Add(this.radioButton1);
            this.groupBoxFormID.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFormID.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFormID.Name = "groupBoxFormID";
            this.groupBoxFormID.Size = new System.Drawing.Size(598, 198);
            this.groupBoxFormID.TabIndex = 2;
            this.groupBoxFormID.Text = "印刷帳票";
            this.groupBoxFormID.UseAppStyling = false;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(10, 89);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(118, 24);
            this.radioButton3.TabIndex = 1;
            this.radioButton3.Text = "復興特別法人税";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(197, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "枚目";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(130, 138);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(53, 28);
            this.comboBox1.TabIndex = 3;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(10, 139);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(105, 24);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "適用額明細書";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(10, 39);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(222, 24);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "別表一（一）普通法人等の申告書";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // PrintOCRDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(764, 543);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.MinimumSize = new System.Drawing.Size(690, 571);
            this.Name = "PrintOCRDialog";
            this.Text = "OCR印刷";
            this.Shown += new System.EventHandler(this.PrintOCRDialog_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintOCRDialog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).EndInit();
            this.tabPrint.ResumeLayout(false);
            this.tabPagePrint.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxTarget)).EndInit();
            this.groupBoxTarget.ResumeLayout(false);
            this.groupBoxTarget.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxFormID)).EndInit();
            this.groupBoxFormID.ResumeLayout(false);
            this.groupBoxFormID.PerformLayout();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraGroupBox groupBoxFormID;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxTarget;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.RadioButton radioButtonZimusho;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private InjiSetteiOCR injiSetteiOCR1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton3;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private InjiSetteiOCR injiSetteiOCR2;
    }
}
