namespace Hand.Fendevio.Hojin27
{
    partial class FormDebug
    {
        private System.ComponentModel.IContainer components = null;
        private Hand.Fendevio.Lambda.DataManager _dataManager;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageH05020;
        private System.Windows.Forms.TabPage tabPageH06030;
        private System.Windows.Forms.DataGridView Grid_H05020;
        private System.Windows.Forms.FlowLayoutPanel flowH06030;
        private System.Windows.Forms.Label Lable_H06030_T_2_8_1;
        private System.Windows.Forms.Label Lable_H06030_T_2_8_2;
        private System.Windows.Forms.Label Lable_H06030_T_2_8_3;
        private System.Windows.Forms.Label Lable_H06030_T_2_8_4;
        private System.Windows.Forms.Label Lable_H06030_T_2_8_5;
        private System.Windows.Forms.Label Lable_H06030_T_2_8_6;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_2;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_6;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_10;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_14;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_18;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_22;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_26;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_30;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_34;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_38;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_42;
        private System.Windows.Forms.Label Lable_H06030_T_2_9_46;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_1;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_2;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_3;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_4;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_5;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_6;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_7;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_8;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_9;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_10;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_11;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_12;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_13;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_14;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_15;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_16;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_17;
        private System.Windows.Forms.Label Lable_H06030_T_2_10_18;
        private System.Windows.Forms.Label Lable_H06030_T_2_11_1;
        private System.Windows.Forms.Label Lable_H06030_T_2_11_2;
        private System.Windows.Forms.Label Lable_H06030_T_2_11_3;
        private System.Windows.Forms.Label Lable_H06030_T_2_11_4;
        private System.Windows.Forms.Label Lable_H06030_T_2_11_5;
        private System.Windows.Forms.Label Lable_H06030_T_2_11_6;

        /// <summary>
        /// デバッグ画面（地方税の集計値と、別表六（四）の明細の値）
        /// </summary>
        public FormDebug(Hand.Fendevio.Lambda.DataManager dataManager_)
        {
            InitializeComponent();
            this._dataManager = dataManager_;
            ReDrawH05020();
            ReDrawH06030();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageH05020 = new System.Windows.Forms.TabPage();
            this.tabPageH06030 = new System.Windows.Forms.TabPage();
            this.Grid_H05020 = new System.Windows.Forms.DataGridView();
            this.flowH06030 = new System.Windows.Forms.FlowLayoutPanel();
            // 別表六（四）の値のラベル（名前と同じキーの見出しを前に置きます）
            System.Windows.Forms.Label[] valueLabels =
            {
                this.Lable_H06030_T_2_8_1 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_8_1" },
                this.Lable_H06030_T_2_8_2 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_8_2" },
                this.Lable_H06030_T_2_8_3 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_8_3" },
                this.Lable_H06030_T_2_8_4 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_8_4" },
                this.Lable_H06030_T_2_8_5 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_8_5" },
                this.Lable_H06030_T_2_8_6 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_8_6" },
                this.Lable_H06030_T_2_9_2 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_2" },
                this.Lable_H06030_T_2_9_6 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_6" },
                this.Lable_H06030_T_2_9_10 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_10" },
                this.Lable_H06030_T_2_9_14 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_14" },
                this.Lable_H06030_T_2_9_18 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_18" },
                this.Lable_H06030_T_2_9_22 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_22" },
                this.Lable_H06030_T_2_9_26 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_26" },
                this.Lable_H06030_T_2_9_30 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_30" },
                this.Lable_H06030_T_2_9_34 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_34" },
                this.Lable_H06030_T_2_9_38 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_38" },
                this.Lable_H06030_T_2_9_42 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_42" },
                this.Lable_H06030_T_2_9_46 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_9_46" },
                this.Lable_H06030_T_2_10_1 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_1" },
                this.Lable_H06030_T_2_10_2 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_2" },
                this.Lable_H06030_T_2_10_3 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_3" },
                this.Lable_H06030_T_2_10_4 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_4" },
                this.Lable_H06030_T_2_10_5 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_5" },
                this.Lable_H06030_T_2_10_6 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_6" },
                this.Lable_H06030_T_2_10_7 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_7" },
                this.Lable_H06030_T_2_10_8 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_8" },
                this.Lable_H06030_T_2_10_9 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_9" },
                this.Lable_H06030_T_2_10_10 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_10" },
                this.Lable_H06030_T_2_10_11 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_11" },
                this.Lable_H06030_T_2_10_12 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_12" },
                this.Lable_H06030_T_2_10_13 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_13" },
                this.Lable_H06030_T_2_10_14 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_14" },
                this.Lable_H06030_T_2_10_15 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_15" },
                this.Lable_H06030_T_2_10_16 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_16" },
                this.Lable_H06030_T_2_10_17 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_17" },
                this.Lable_H06030_T_2_10_18 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_10_18" },
                this.Lable_H06030_T_2_11_1 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_11_1" },
                this.Lable_H06030_T_2_11_2 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_11_2" },
                this.Lable_H06030_T_2_11_3 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_11_3" },
                this.Lable_H06030_T_2_11_4 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_11_4" },
                this.Lable_H06030_T_2_11_5 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_11_5" },
                this.Lable_H06030_T_2_11_6 = new System.Windows.Forms.Label { Name = "Lable_H06030_T_2_11_6" },
            };
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grid_H05020
            // 
            this.Grid_H05020.AllowUserToAddRows = false;
            this.Grid_H05020.ReadOnly = true;
            this.Grid_H05020.RowHeadersVisible = false;
            this.Grid_H05020.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_H05020.Columns.Add("Code", "");
            this.Grid_H05020.Columns.Add("Caption", "項目");
            this.Grid_H05020.Columns.Add("Amount", "金額");
            this.Grid_H05020.Columns[1].Width = 420;
            this.Grid_H05020.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_H05020.Name = "Grid_H05020";
            // 
            // flowH06030
            // 
            this.flowH06030.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowH06030.AutoScroll = true;
            foreach (System.Windows.Forms.Label label in valueLabels)
            {
                label.AutoSize = true;
                label.Margin = new System.Windows.Forms.Padding(3, 6, 12, 3);
                this.flowH06030.Controls.Add(new System.Windows.Forms.Label { Text = label.Name.Substring("Lable_".Length), AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 0, 3) });
                this.flowH06030.Controls.Add(label);
            }
            // 
            // tabControl1
            // 
            this.tabPageH05020.Text = "地方税の集計";
            this.tabPageH05020.Controls.Add(this.Grid_H05020);
            this.tabPageH06030.Text = "別表六（四）";
            this.tabPageH06030.Controls.Add(this.flowH06030);
            this.tabControl1.Controls.Add(this.tabPageH05020);
            this.tabControl1.Controls.Add(this.tabPageH06030);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // FormDebug
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormDebug";
            this.Text = "デバッグ画面";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
