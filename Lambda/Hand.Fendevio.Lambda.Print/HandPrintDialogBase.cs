/*
 * Builds a modal print dialog. Derived dialogs supply the output by overriding OnPrintOut and,
 * optionally, OnGetTestDocument. The printer, copy count and collate choice are read back through
 * the PrinterInfo object. The Print button calls PrintOut, which runs the override, reports any
 * exception and closes the dialog with OK only when the override returns 0. PrinterInfo holds no
 * values of its own: every read goes back to the dialog's controls, so it always reflects the
 * current selection.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷ダイアログの基本：タブ「印刷」（プリンタと部数、派生クラスの選択欄）・「複数部数」と、
    /// 印刷・テスト印刷・ヘルプ・閉じるのボタン。印刷の中身は派生クラスの OnPrintOut が作ります。
    /// </summary>
    public class HandPrintDialogBase : Form
    {
        /// <summary>
        /// The tab control fills the form. The Print tab holds panel3 with the printer and copies
        /// group boxes, and these protected controls are open to derived classes.
        /// </summary>
        protected UltraTabControl tabPrint;
        protected UltraTabPageControl tabPagePrint;
        /// <summary>
        /// The page is created and added even though its tab is hidden, so derived code can still
        /// reach it.
        /// </summary>
        protected UltraTabPageControl HeaderFooter;
        protected UltraTabPageControl tabPageCopies;
        protected Panel panel3;
        protected UltraGroupBox groupBoxCopies;
        protected ComboBox comboBoxPrinters;
        protected Button buttonPrintOut;
        protected Button buttonTestPrint;
        protected Button buttonHelp;
        protected Button buttonClose;
        /// <summary>
        /// Outside code reads the copy count and collate flag only through Printer.PrinterSettings.
        /// </summary>
        private NumericUpDown numericCopies;
        private CheckBox checkBoxCollate;

        public HandPrintDialogBase()
        {
            tabPrint = new UltraTabControl { Dock = DockStyle.Fill };
            tabPagePrint = new UltraTabPageControl();
            HeaderFooter = new UltraTabPageControl();
            tabPageCopies = new UltraTabPageControl();
            panel3 = new Panel { Dock = DockStyle.Fill };
            groupBoxCopies = new UltraGroupBox { Text = "部数", Dock = DockStyle.Top, Height = 60 };
            comboBoxPrinters = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300, Location = new Point(10, 22) };
            // The 1 to 99 range keeps the later cast to short in PrinterSettings within range.
            numericCopies = new NumericUpDown { Minimum = 1, Maximum = 99, Value = 1, Width = 60, Location = new Point(10, 22) };
            checkBoxCollate = new CheckBox { Text = "部単位で印刷する", AutoSize = true, Checked = true, Location = new Point(10, 10) };
            buttonPrintOut = new Button { Text = "印刷", Width = 90 };
            buttonTestPrint = new Button { Text = "テスト印刷", Width = 90 };
            buttonHelp = new Button { Text = "ヘルプ", Width = 90 };
            // DialogResult Cancel lets this button close the modal dialog without a Click handler.
            buttonClose = new Button { Text = "閉じる(ESC)", Width = 90, DialogResult = DialogResult.Cancel };

            tabPrint.SuspendLayout();
            UltraGroupBox groupBoxPrinter = new UltraGroupBox { Text = "プリンタ", Dock = DockStyle.Top, Height = 60 };
            groupBoxPrinter.Controls.Add(comboBoxPrinters);
            groupBoxCopies.Controls.Add(numericCopies);
            panel3.Controls.Add(groupBoxCopies);
            // Both boxes dock to the top, and docking is laid out from the last-added control
            // first. The printer box added here therefore ends up above the copies box.
            panel3.Controls.Add(groupBoxPrinter);
            tabPagePrint.Controls.Add(panel3);
            tabPageCopies.Controls.Add(checkBoxCollate);
            tabPrint.Controls.Add(tabPagePrint);
            tabPrint.Controls.Add(HeaderFooter);
            tabPrint.Controls.Add(tabPageCopies);
            // ヘッダー・フッターの設定はこの製品では使わないので、タブは表示しません。
            tabPrint.Tabs.AddRange(new UltraTab[]
            {
                new UltraTab { Text = "印刷", TabPage = tabPagePrint },
                new UltraTab { Text = "ヘッダー・フッター", TabPage = HeaderFooter, Visible = false },
                new UltraTab { Text = "複数部数", TabPage = tabPageCopies },
            });
            tabPrint.ResumeLayout(false);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            // With right-to-left flow the first control added sits at the right edge, so the
            // buttons read Print, Test print, Help, Close from left to right.
            buttons.Controls.AddRange(new Control[] { buttonClose, buttonHelp, buttonTestPrint, buttonPrintOut });
            Controls.Add(tabPrint);
            // tabPrint is added before the bottom-docked button bar. The bar is laid out first,
            // and the tab control fills only the space left above it.
            Controls.Add(buttons);
            CancelButton = buttonClose;
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            // Created after all controls exist, since PrinterInfo reads comboBoxPrinters,
            // numericCopies and checkBoxCollate on every access.
            Printer = new PrinterInfo(this);

            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                comboBoxPrinters.Items.Add(name);
            }
            // A new PrinterSettings names the system default printer. When that name is among the
            // installed printers it becomes the initial selection; otherwise nothing is selected
            // and PrinterName reads as empty.
            comboBoxPrinters.SelectedItem = new PrinterSettings().PrinterName;
            buttonPrintOut.Click += (sender, e) => PrintOut();
            buttonTestPrint.Click += (sender, e) =>
            {
                // A null document from the override makes the button do nothing. The document
                // prints with whatever settings it carries itself.
                PrintDocument document = OnGetTestDocument();
                if (document != null)
                {
                    document.Print();
                }
            };
        }

        public DataManager DataManager { get; set; }
        public PrintMode PrintMode { get; set; }

        /// <summary>
        /// 選んだプリンタ
        /// </summary>
        public PrinterInfo Printer { get; private set; }

        /// <summary>
        /// 画面を表示する前の設定（大きさなど）
        /// </summary>
        protected virtual void BeforeLoadFormSetting()
        {
        }

        /// <summary>
        /// 印刷します。0 正常終了、1 例外エラー、2 取消し（-1 中断）。
        /// </summary>
        protected virtual int OnPrintOut()
        {
            return 0;
        }

        /// <summary>
        /// テスト印刷の文書（null なら何もしません）
        /// </summary>
        protected virtual PrintDocument OnGetTestDocument()
        {
            return null;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Called before base.OnLoad so that settings made by derived classes are in place
            // before Load event handlers run.
            BeforeLoadFormSetting();
            base.OnLoad(e);
        }

        /// <summary>
        /// Only a result of 0 closes the dialog. Cancel, error or interrupt results leave it open
        /// for another try.
        /// </summary>
        private void PrintOut()
        {
            int result;
            try
            {
                result = OnPrintOut();
            }
            catch (Exception ex)
            {
                result = 1;
                // The exception is wrapped to get its detail text. It is shown through the data's
                // message manager when there is one, else in a plain error box titled with the
                // dialog's caption.
                string detail = new LambdaException("", ex).GetExceptionDetailString();
                if (DataManager != null && DataManager.MessageMan != null)
                {
                    DataManager.MessageMan.MessageShow("M64", new string[] { detail });
                }
                else
                {
                    MessageBox.Show(detail, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (result == 0)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 選んだプリンタとその設定
        /// </summary>
        public class PrinterInfo
        {
            private readonly HandPrintDialogBase dialog;

            internal PrinterInfo(HandPrintDialogBase dialog_)
            {
                dialog = dialog_;
            }

            public string PrinterName
            {
                get { return Convert.ToString(dialog.comboBoxPrinters.SelectedItem) ?? ""; }
            }

            public PrinterSettings PrinterSettings
            {
                get
                {
                    // A new object is built on every read, so changing the returned settings
                    // affects neither the dialog nor later reads.
                    PrinterSettings settings = new PrinterSettings();
                    // An empty name keeps the default printer that the new PrinterSettings already
                    // names.
                    if (PrinterName != "")
                    {
                        settings.PrinterName = PrinterName;
                    }
                    settings.Copies = (short)dialog.numericCopies.Value;
                    settings.Collate = dialog.checkBoxCollate.Checked;
                    return settings;
                }
            }

            /// <summary>
            /// 印刷可能な範囲（mm）
            /// </summary>
            public RectangleF PrintableRect
            {
                get
                {
                    RectangleF area = PrinterSettings.DefaultPageSettings.PrintableArea;
                    // PrintableArea is in hundredths of an inch, and 0.254 converts that to
                    // millimetres: a width of 827 gives 827 × 0.254 = 210.058 mm.
                    return new RectangleF(area.X * 0.254f, area.Y * 0.254f, area.Width * 0.254f, area.Height * 0.254f);
                }
            }
        }
    }
}
