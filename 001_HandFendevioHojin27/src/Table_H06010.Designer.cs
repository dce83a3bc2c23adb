using System;
using System.Collections.Generic;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using System.Windows.Forms;
using System.Drawing;

using System.Collections;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    public class Table_H06010 : FormMDIBase
    {
        private bool isShiftTabMove = false;

        private System.ComponentModel.IContainer components;
        private Row row1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private RowList rowList1;
        private RowList rowList2;
        private RowList rowList3;
        private laTextBox laTextBox1;
        private laComboBox laComboBox1;
        private laCheckBox laCheckBox1;
        private laTextBox laTextBox2;
        private laTextBox laTextBox3;
        private laCheckBox laCheckBox2;
        private laComboBox laComboBox2;
        private laTextBox laTextBox4;
        public System.Windows.Forms.TabControl tabControl1;
        public Table_H06010()
        {
            InitializeComponent();
        }
        //コンポーネント フォームを初期化します。
        public Table_H06010(DataManager dataManager_)
        {
            InitializeComponent();
            this.D = dataManager_;
        }

        public override void DBReDraw()
        {
            base.D.CreateInitDBRows("H060101", rowList1.DesignRowCount);
            base.D.CreateInitDBRows("H060102", rowList2.DesignRowCount);
            base.D.CreateInitDBRows("H060103", rowList3.DesignRowCount);

            rowList1.meisai.DataRows = base.D.T.Tables["H060101"].Select("", "VIEWIDX");
            rowList2.meisai.DataRows = base.D.T.Tables["H060102"].Select("", "VIEWIDX");
            rowList3.meisai.DataRows = base.D.T.Tables["H060103"].Select("", "VIEWIDX");
        }

       
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.isShiftTabMove)
            {
                switch (this.tabControl1.SelectedIndex)
                {
                    case 0:
                        this.MoveFieldNo(rowList1, "H06010_D_1_C1", true);
                        break;
                    case 1:
                        this.MoveFieldNo(rowList2, "H06010_D_2_C1", true);
                        break;
                    case 2:
                        this.MoveFieldNo(rowList3, "H06010_D_3_C1", true);
                        break;
                }
            }
            this.isShiftTabMove = false;
        }

        public override void FormMDIBase_MovingCell(MoveEventArgs e_)
        {
            try
            {
                //tabの押した時
                if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                    !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                {
                    switch (e_.FNo)
                    {
                        case "H06010_T_1_3_6":
                            tabControl1.SelectedIndex = 0;
                            this.MoveFieldNo(rowList1, "H06010_D_1_C1", true);
                            e_.Handled = true;
                            break;

                        //Page１の最終行
                        case "H06010_D_1_C9":
                            //最終行でないならば移動しない。
                            if (!this.GetIsFinalRow())
                            {
                                break;
                            }
                            tabControl1.SelectedIndex = 1;
                            e_.Handled = true;
                            break;

                        //Page2の最終行
                        case "H06010_D_2_C11":
                            //最終行でないならば移動しない。
                            if (!this.GetIsFinalRow())
                            {
                                break;
                            }
                            tabControl1.SelectedIndex = 2;
                            e_.Handled = true;
                            break;
                    }
                }
                if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                    e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                {
                    switch (e_.FNo)
                    {
                        //Page3の先頭項目
                        case "H06010_D_3_C1":
                            //先頭行でないならば移動しない。
                            if (!this.GetIsFirstRow())
                            {
                                break;
                            }
                            isShiftTabMove = true;

                            tabControl1.SelectedIndex = 1;
                            if (this.rowList2.meisai.IsMoveCell("H06010_D_2_C11", this.rowList2.meisai.AllRowsCount - 1))
                            {
                                this.MoveFieldNo(rowList2, "H06010_D_2_C11", false);
                            }
                            else
                            {
                                this.MoveFieldNo(rowList2, "H06010_D_2_C7", false);
                            }
                            e_.Handled = true;
                            break;

                        //Page2の先頭項目
                        case "H06010_D_2_C1":
                            //先頭行でないならば移動しない。
                            if (!this.GetIsFirstRow())
                            {
                                break;
                            }
                            isShiftTabMove = true;

                            tabControl1.SelectedIndex = 0;
                            if (this.rowList1.meisai.IsMoveCell("H06010_D_1_C9", this.rowList1.meisai.AllRowsCount - 1))
                            {
                                this.MoveFieldNo(rowList1, "H06010_D_1_C9", false);
                            }
                            else
                            {
                                this.MoveFieldNo(rowList1, "H06010_D_1_C6", false);
                            }
                            e_.Handled = true;
                            break;

                        //Page1の先頭項目
                        case "H06010_D_1_C1":
                            //先頭行でないならば移動しない。
                            if (!this.GetIsFirstRow())
                            {
                                break;
                            }
                            this.MoveFieldNo("H06010_T_1_3_6");
                            e_.Handled = true;
                            break;
                    }
                }
            }
            catch
            {
                //何も表示しない。
            }
            if (!e_.Handled)
            {
                base.FormMDIBase_MovingCell(e_);
            }
        }

        //背景色の変更をタブページにも反映する
        private void Table_H06010_BackColorChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
            {
                this.tabControl1.TabPages[i].BackColor = this.BackColor;
            }
        }

        private void Table_H06010_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.F1 == e.KeyCode)
            {
                ShowHelp.ShowPDFHelp(254);
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_H06010));
            this.row1 = new Hand.Fendevio.Lambda.Controls.Row();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.rowList1 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.rowList2 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.rowList3 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.laTextBox1 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox1 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.laCheckBox1 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laTextBox2 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox3 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laCheckBox2 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laComboBox2 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.laTextBox4 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // row1
            // 
            this.row1.BackColor = System.Drawing.Color.LightGray;
            this.row1.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Single;
            this.row1.Cells.AddRange(new Hand.Fendevio.Lambda.Controls.Cell[] {
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells1"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells2"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells3"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells4"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells5"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells6"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells7"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells8"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells9"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells10"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells11"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells12"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells13"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells14"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells15"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells16"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells17")))});
            this.row1.DataManager = null;
            this.row1.Editor = null;
            this.row1.FixedCells.AddRange(new Hand.Fendevio.Lambda.Controls.FixedCell[] {
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells1"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells2"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells3"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells4"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells5"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells6"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells7"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells8"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells9"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells10"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells11"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells12"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells13"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells14"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells15"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells16"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells17"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells18"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells19"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells20"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells21")))});
            this.row1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.row1.IsAtrCalc = false;
            this.row1.IsMoveControl = true;
            this.row1.IsScrollEx = false;
            this.row1.IsStopPaint = false;
            this.row1.Location = new System.Drawing.Point(0, 0);
            this.row1.MDI = null;
            this.row1.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row1.MinusCancelFNoList")));
            this.row1.Name = "row1";
            this.row1.Size = new System.Drawing.Size(816, 207);
            this.row1.TabIndex = 0;
            this.row1.TabStop = false;
            this.row1.Text = "row1";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(0, 206);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(895, 216);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.LightGray;
            this.tabPage1.Controls.Add(this.rowList1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(887, 189);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "個別法";
            // 
            // rowList1
            // 
            this.rowList1.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList1.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList1.ColumnCursorHeight = 0;
            this.rowList1.CurrentRowNum = 0;
            this.rowList1.DataRows = null;
            this.rowList1.DesignRowCount = 35;
            this.rowList1.Dock = System.Windows.Forms.DockStyle.Left;
            this.rowList1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList1.FooterHeight = 1;
            this.rowList1.FooterWidth = 876;
            this.rowList1.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Oyako;
            this.rowList1.HeaderFixedCells.AddRange(new Hand.Fendevio.Lambda.Controls.FixedCell[] {
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells1"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells2"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells3"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells4"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells5"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells6"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells7"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells8"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells9"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells10"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells11"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells12"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells13"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells14"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells15"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells16")))});
            this.rowList1.HeaderHeight = 41;
            this.rowList1.HeaderWidth = 876;
            this.rowList1.Location = new System.Drawing.Point(3, 3);
            this.rowList1.MeisaiCells.AddRange(new Hand.Fendevio.Lambda.Controls.Cell[] {
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells1"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells2"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells3"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells4"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells5"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells6"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells7"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells8"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells9")))});
            this.rowList1.Name = "rowList1";
            this.rowList1.RowCursorWidth = 0;
            this.rowList1.ShowColumnCursor = false;
            this.rowList1.ShowRowCursor = false;
            this.rowList1.Size = new System.Drawing.Size(876, 183);
            this.rowList1.TabIndex = 0;
            this.rowList1.Text = "rowList1";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.LightGray;
            this.tabPage2.Controls.Add(this.rowList2);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(887, 189);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "簡便法";
            // 
            // rowList2
            // 
            this.rowList2.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList2.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList2.ColumnCursorHeight = 0;
            this.rowList2.CurrentRowNum = 0;
            this.rowList2.DataRows = null;
            this.rowList2.DesignRowCount = 35;
            this.rowList2.Dock = System.Windows.Forms.DockStyle.Left;
            this.rowList2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList2.FooterHeight = 1;
            this.rowList2.FooterWidth = 860;
            this.rowList2.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Oyako;
            this.rowList2.HeaderFixedCells.AddRange(new Hand.Fendevio.Lambda.Controls.FixedCell[] {
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells1"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells2"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells3"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells4"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells5"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells6"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells7"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells8"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells9"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells10"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells11"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells12"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells13"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells14"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells15"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells16"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells17"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells18")))});
            this.rowList2.HeaderHeight = 41;
            this.rowList2.HeaderWidth = 860;
            this.rowList2.Location = new System.Drawing.Point(3, 3);
            this.rowList2.MeisaiCells.AddRange(new Hand.Fendevio.Lambda.Controls.Cell[] {
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells1"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells2"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells3"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells4"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells5"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells6"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells7"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells8"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells9"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells10"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells11")))});
            this.rowList2.MeisaiFixedCells.AddRange(new Hand.Fendevio.Lambda.Controls.FixedCell[] {
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells")))});
            this.rowList2.Name = "rowList2";
            this.rowList2.RowCursorWidth = 0;
            this.rowList2.ShowColumnCursor = false;
            this.rowList2.ShowRowCursor = false;
            this.rowList2.Size = new System.Drawing.Size(860, 183);
            this.rowList2.TabIndex = 0;
            this.rowList2.Text = "rowList2";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.LightGray;
            this.tabPage3.Controls.Add(this.rowList3);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(887, 189);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "その他";
            // 
            // rowList3
            // 
            this.rowList3.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList3.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList3.ColumnCursorHeight = 0;
            this.rowList3.CurrentRowNum = 0;
            this.rowList3.DataRows = null;
            this.rowList3.DesignRowCount = 35;
            this.rowList3.Dock = System.Windows.Forms.DockStyle.Left;
            this.rowList3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList3.FooterCells.AddRange(new Hand.Fendevio.Lambda.Controls.Cell[] {
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.FooterCells"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.FooterCells1"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.FooterCells2")))});
            this.rowList3.FooterFixedCells.AddRange(new Hand.Fendevio.Lambda.Controls.FixedCell[] {
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.FooterFixedCells"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.FooterFixedCells1")))});
            this.rowList3.FooterHeight = 21;
            this.rowList3.FooterWidth = 860;
            this.rowList3.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Oyako;
            this.rowList3.HeaderFixedCells.AddRange(new Hand.Fendevio.Lambda.Controls.FixedCell[] {
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells1"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells2"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells3"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells4"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells5"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells6"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells7"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells8"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells9")))});
            this.rowList3.HeaderHeight = 41;
            this.rowList3.HeaderWidth = 860;
            this.rowList3.Location = new System.Drawing.Point(3, 3);
            this.rowList3.MeisaiCells.AddRange(new Hand.Fendevio.Lambda.Controls.Cell[] {
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells1"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells2"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells3"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells4"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells5"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells6"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells7"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells8")))});
            this.rowList3.MeisaiFixedCells.AddRange(new Hand.Fendevio.Lambda.Controls.FixedCell[] {
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells")))});
            this.rowList3.Name = "rowList3";
            this.rowList3.RowCursorWidth = 0;
            this.rowList3.ShowColumnCursor = false;
            this.rowList3.ShowRowCursor = false;
            this.rowList3.Size = new System.Drawing.Size(860, 183);
            this.rowList3.TabIndex = 0;
            this.rowList3.Text = "rowList3";
            // 
            // laTextBox1
            // 
            this.laTextBox1.Cell = null;
            this.laTextBox1.CurrentRecordNum = 0;
            this.laTextBox1.DataItem = null;
            this.laTextBox1.IsInput = false;
            this.laTextBox1.Location = new System.Drawing.Point(192, 111);
            this.laTextBox1.Name = "laTextBox1";
            this.laTextBox1.Size = new System.Drawing.Size(100, 20);
            this.laTextBox1.TabIndex = 3;
            // 
            // laComboBox1
            // 
            this.laComboBox1.Cell = null;
            this.laComboBox1.CurrentRecordNum = 0;
            this.laComboBox1.DataItem = null;
            this.laComboBox1.FormattingEnabled = true;
            this.laComboBox1.IsInput = false;
            this.laComboBox1.IsNoChangeBeforeCalc = false;
            this.laComboBox1.Location = new System.Drawing.Point(163, 182);
            this.laComboBox1.Name = "laComboBox1";
            this.laComboBox1.Size = new System.Drawing.Size(121, 21);
            this.laComboBox1.TabIndex = 4;
            // 
            // laCheckBox1
            // 
            this.laCheckBox1.AutoSize = true;
            this.laCheckBox1.Cell = null;
            this.laCheckBox1.CurrentRecordNum = 0;
            this.laCheckBox1.DataItem = null;
            this.laCheckBox1.Location = new System.Drawing.Point(118, 185);
            this.laCheckBox1.Name = "laCheckBox1";
            this.laCheckBox1.Size = new System.Drawing.Size(40, 17);
            this.laCheckBox1.TabIndex = 5;
            this.laCheckBox1.Text = "有";
            this.laCheckBox1.UseVisualStyleBackColor = true;
            // 
            // laTextBox2
            // 
            this.laTextBox2.Cell = null;
            this.laTextBox2.CurrentRecordNum = 0;
            this.laTextBox2.DataItem = null;
            this.laTextBox2.IsInput = false;
            this.laTextBox2.Location = new System.Drawing.Point(12, 183);
            this.laTextBox2.Name = "laTextBox2";
            this.laTextBox2.Size = new System.Drawing.Size(100, 20);
            this.laTextBox2.TabIndex = 6;
            // 
            // laTextBox3
            // 
            this.laTextBox3.Cell = null;
            this.laTextBox3.CurrentRecordNum = 0;
            this.laTextBox3.DataItem = null;
            this.laTextBox3.IsInput = false;
            this.laTextBox3.Location = new System.Drawing.Point(304, 182);
            this.laTextBox3.Name = "laTextBox3";
            this.laTextBox3.Size = new System.Drawing.Size(100, 20);
            this.laTextBox3.TabIndex = 7;
            // 
            // laCheckBox2
            // 
            this.laCheckBox2.AutoSize = true;
            this.laCheckBox2.Cell = null;
            this.laCheckBox2.CurrentRecordNum = 0;
            this.laCheckBox2.DataItem = null;
            this.laCheckBox2.Location = new System.Drawing.Point(423, 186);
            this.laCheckBox2.Name = "laCheckBox2";
            this.laCheckBox2.Size = new System.Drawing.Size(40, 17);
            this.laCheckBox2.TabIndex = 8;
            this.laCheckBox2.Text = "有";
            this.laCheckBox2.UseVisualStyleBackColor = true;
            // 
            // laComboBox2
            // 
            this.laComboBox2.Cell = null;
            this.laComboBox2.CurrentRecordNum = 0;
            this.laComboBox2.DataItem = null;
            this.laComboBox2.FormattingEnabled = true;
            this.laComboBox2.IsInput = false;
            this.laComboBox2.IsNoChangeBeforeCalc = false;
            this.laComboBox2.Location = new System.Drawing.Point(481, 186);
            this.laComboBox2.Name = "laComboBox2";
            this.laComboBox2.Size = new System.Drawing.Size(121, 21);
            this.laComboBox2.TabIndex = 9;
            // 
            // laTextBox4
            // 
            this.laTextBox4.Cell = null;
            this.laTextBox4.CurrentRecordNum = 0;
            this.laTextBox4.DataItem = null;
            this.laTextBox4.IsInput = false;
            this.laTextBox4.Location = new System.Drawing.Point(610, 158);
            this.laTextBox4.Name = "laTextBox4";
            this.laTextBox4.Size = new System.Drawing.Size(100, 20);
            this.laTextBox4.TabIndex = 10;
            // 
            // Table_H06010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(909, 436);
            this.Controls.Add(this.laTextBox4);
            this.Controls.Add(this.laComboBox2);
            this.Controls.Add(this.laCheckBox2);
            this.Controls.Add(this.laTextBox3);
            this.Controls.Add(this.laTextBox2);
            this.Controls.Add(this.laComboBox1);
            this.Controls.Add(this.laCheckBox1);
            this.Controls.Add(this.laTextBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.row1);
            this.Name = "Table_H06010";
            this.BackColorChanged += new System.EventHandler(this.Table_H06010_BackColorChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Table_H06010_KeyDown);
            this.Controls.SetChildIndex(this.DummyScrollControl, 0);
            this.Controls.SetChildIndex(this.row1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.laTextBox1, 0);
            this.Controls.SetChildIndex(this.laCheckBox1, 0);
            this.Controls.SetChildIndex(this.laComboBox1, 0);
            this.Controls.SetChildIndex(this.laTextBox2, 0);
            this.Controls.SetChildIndex(this.laTextBox3, 0);
            this.Controls.SetChildIndex(this.laCheckBox2, 0);
            this.Controls.SetChildIndex(this.laComboBox2, 0);
            this.Controls.SetChildIndex(this.laTextBox4, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
