/*
 * Runs the OCR print dialog: the Shown handler picks the form ID from DataManager flags, fills the
 * page list and loads both InjiSetteiOCR controls. After that, the three form radio buttons drive
 * EnabledControl. OnPrintOut saves both settings, loads the PrintClass for the chosen form, copies
 * its DrawClasses into a HandDocument and prints it. OnGetTestDocument builds a one-page test
 * document from the same ID. ID and IsH01010 are set only in PrintOCRDialog_Shown, so printing
 * depends on the dialog having been shown first.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27 {
    public partial class PrintOCRDialog : HandPrintDialogBase {
        /// <summary>
        /// Form ID passed to PrintHojin.Load and to injiSetteiOCR1.LoadSettings. It is null until
        /// Shown runs, and EnabledControl rewrites it whenever radioButton1 becomes checked.
        /// </summary>
        String ID;
        /// <summary>
        /// Records which family Shown chose, so EnabledControl can rebuild the ID without
        /// re-testing K01000_T_1_1_19.
        /// </summary>
        bool IsH01010;

        public PrintOCRDialog() {
            InitializeComponent();
            this.PrintMode = PrintMode.ToukiSakusei;
            // 複数部数は対象外とする
            this.tabPrint.Tabs[2].Visible = false;

            this.injiSetteiOCR1.IsInjiSettei = false;
            this.injiSetteiOCR2.IsInjiSettei = false;
        }

        protected override void BeforeLoadFormSetting() {
            base.BeforeLoadFormSetting();
            // Sets the minimum size and the default size before the base class loads its saved
            // form settings.
            Utility.FormMinimumSizeChange(
                this,
                new Size(690, 570));
            Utility.FormSizeChange(
                this,
                new Size(780, 580));
        }

        private void PrintOCRDialog_Shown(object sender, EventArgs e) {
            // The first family is used when K01000_T_1_1_19 is 0, or when it is 1 and either
            // K01000_T_1_1_42 or K01000_T_1_1_43 is 1. Anything else selects the second family.
            // Inside either family, K01000_T_2_1_12 equal to 0 gives the ID ending in 0, and any
            // other value gives the ID ending in 1 plus the "（新様式）" label.
            if (this.DataManager["K01000_T_1_1_19"].C == 0 ||
                (this.DataManager["K01000_T_1_1_19"].C == 1 && (this.DataManager["K01000_T_1_1_42"].C == 1 || this.DataManager["K01000_T_1_1_43"].C == 1))) {
                //別表一（一）
                ID = this.DataManager["K01000_T_2_1_12"].I == 0 ? "H01010" : "H01011";
                this.radioButton1.Text = "別表一（一）普通法人等の申告書"+(this.DataManager["K01000_T_2_1_12"].I== 0 ? "" : "（新様式）");
                IsH01010 = true;
                this.ultraTabControl1.Tabs[0].Text = "別表一(一)";
            } else {
                //別表一（二）
                ID = this.DataManager["K01000_T_2_1_12"].I == 0 ? "H01020" : "H01021";
                this.radioButton1.Text = "別表一（二）公益法人等の申告書" + (this.DataManager["K01000_T_2_1_12"].I == 0 ? "" : "（新様式）");
                IsH01010 = false;
                this.ultraTabControl1.Tabs[0].Text = "別表一(二)";
            }
            // radioButton1 is already checked by the designer, so this line raises CheckedChanged
            // only if another option was checked before.
            this.radioButton1.Checked = true;
            // Page choices run from "1" to Maxpage; for example, Maxpage 3 gives "1","2","3".
            // SelectedIndex = 0 below requires at least one item.
            int Maxpage = PrintHTEKIY.GetMaxPage(this.DataManager);
            this.comboBox1.Items.Clear();
            for (int i = 0; i < Maxpage; i++) {
                this.comboBox1.Items.Add((i + 1).ToString());
            }
            this.comboBox1.SelectedIndex = 0;
            this.comboBox1.Enabled = false;

            //  申告区分が更正の場合、該当額明細書と復興特別法人税の印刷選択を行わない
            if (this.DataManager["X_SHINKOKUKBNkubunCD"].I==2) {
                this.radioButton3.Enabled = false;
                this.radioButton2.Enabled = false;
                this.radioButton1.Checked = true;
            }

            // injiSetteiOCR2 always uses "HUKKO1", the same ID that OnPrintOut loads when
            // radioButton3 is checked.
            this.injiSetteiOCR1.LoadSettings(this.DataManager, this.ID);
            this.injiSetteiOCR2.LoadSettings(this.DataManager, "HUKKO1");

        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e) {
            EnabledControl();
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e) {
            EnabledControl();
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e) {
            EnabledControl();
        }

        /// <summary>
        /// The exclusion option is offered only for radioButton1. The other two choices disable it
        /// and force radioButtonAll, and only radioButton2 enables the page list. Any exception is
        /// swallowed.
        /// </summary>
        private void EnabledControl() {

            try {

                if (this.radioButton1.Checked) {
                    this.radioButtonZimusho.Enabled = true;
                    this.comboBox1.Enabled = false;
                    // Same ID rule as in Shown; the family comes from IsH01010.
                    this.ID = IsH01010 ? (this.DataManager["K01000_T_2_1_12"].I == 0 ? "H01010" : "H01011") :(this.DataManager["K01000_T_2_1_12"].I == 0 ? "H01020" : "H01021");
                } else if (this.radioButton2.Checked) {
                    this.radioButtonZimusho.Enabled = false;
                    this.radioButtonAll.Checked = true;
                    this.comboBox1.Enabled = true;
                } else {
                    this.radioButtonZimusho.Enabled = false;
                    this.radioButtonAll.Checked = true;
                    this.comboBox1.Enabled = false;
                }
            } catch {
            }
        }

        protected override int OnPrintOut() {

            bool Isteki = this.radioButton2.Checked;
            bool Ishuk = this.radioButton3.Checked;

            this.injiSetteiOCR1.SaveSettings(this.DataManager, true);
            this.injiSetteiOCR2.SaveSettings(this.DataManager, true);

            HandDocument document = new HandDocument();
            document.PrintMode = PrintMode.ToukiSakusei;

            // radioButton2 takes precedence and loads "HTEKIY", then radioButton3 loads "HUKKO1",
            // and otherwise the ID chosen in Shown is used.
            PrintClass pc = PrintHojin.Load(Isteki ? "HTEKIY" : Ishuk ? "HUKKO1" : ID, this.DataManager);

            foreach (DrawClass dc in pc.DrawClasses) {
                dc.Margin = new PointF(0.0f, 0.0f);
                dc.TargetFlags = 8;
                // This can be true only when radioButton1 is checked, because EnabledControl
                // resets the exclusion option for the other choices.
                dc.IsZeimu = this.radioButtonZimusho.Checked;
                document.DrawClassList.Add(dc);
            }

            document.DocumentName = pc.DocumentName + "（OCR印刷）";
            document.PrinterSettings.PrinterName = base.Printer.PrinterName;
            document.PrinterSettings = this.Printer.PrinterSettings;
            document.PrintableRect = this.Printer.PrintableRect;

            // Prints only the single page picked in the combo; for example, "2" sets FromPage and
            // ToPage to 2.
            if (Isteki) {
                document.PrinterSettings.FromPage = int.Parse(this.comboBox1.Text);
                document.PrinterSettings.ToPage = int.Parse(this.comboBox1.Text);
                document.PrinterSettings.PrintRange = PrintRange.SomePages;
            }

            document.Print();

            // Returns 0 when printing completed and -1 when it was aborted.
            if (!document.IsAbort)
                return 0;
            else
                return -1;
        }

        /// <summary>
        /// Always uses ID, whatever radio button is checked, and adds only the first DrawClass. The
        /// document is named after radioButton1's text.
        /// </summary>
        protected override PrintDocument OnGetTestDocument() {
            HandDocument document = new HandDocument();
            try {
                document.PrintMode = PrintMode.ToukiSakusei;
                document.PrinterSettings.PrinterName = this.Printer.PrinterName;
                document.PrinterSettings = this.Printer.PrinterSettings;
                document.PrintableRect = this.Printer.PrintableRect;

                PrintClass pc = PrintHojin.Load(ID, this.DataManager);
                ((DrawClass)pc.DrawClasses[0]).DocumentName = document.DocumentName = "テスト印刷・" + this.radioButton1.Text;
                ((DrawClass)pc.DrawClasses[0]).Margin = new PointF(0.0f, 0.0f);
                document.DrawClassList.Add(pc.DrawClasses[0]);
            } catch (Exception) {
                throw;
            }

            return document;
        }

        /// <summary>
        /// F1 and the help button open the same PDF help page.
        /// </summary>
        private void PrintOCRDialog_KeyDown(object sender, KeyEventArgs e) {
            if (Keys.F1 == e.KeyCode) {

                ShowHelp.ShowPDFHelp(106);
            }
        }

        private void buttonHelp_Click_1(object sender, EventArgs e) {
            ShowHelp.ShowPDFHelp(106);
        }

        /// <summary>
        /// Closing stores both settings controls with the same call used before printing, so
        /// changes are kept even without printing.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e) {
            this.injiSetteiOCR1.SaveSettings(this.DataManager, true);
            this.injiSetteiOCR2.SaveSettings(this.DataManager, true);
        }

        private void ultraTabPageControl1_Paint(object sender, PaintEventArgs e) {

        }
    }
}
