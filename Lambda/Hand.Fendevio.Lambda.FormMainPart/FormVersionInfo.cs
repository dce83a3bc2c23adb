/*
 * Shows the program, component and open-data versions in a single label. The program fills in the
 * static version strings before showing the dialog; otherwise they stay empty. The text is
 * assembled in OnLoad, so DM must be set before the dialog is shown for the data line to appear.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// バージョン情報：プログラムと部品（DLL）の版、開いている申告データの版。
    /// 版の文字列はプログラムが表示の前に設定します。
    /// </summary>
    public class FormVersionInfo : FormBase
    {
        /// <summary>プログラムの版</summary>
        public static string ProgramVersion = "";
        /// <summary>Lambda の版</summary>
        public static string LambdaDLLVersion = "";
        /// <summary>印刷の部品の版</summary>
        public static string PrintDLLVersion = "";
        /// <summary>電子申告のマスターの部品の版</summary>
        public static string DenshiMasterDLLVersion = "";
        /// <summary>共通の部品の版</summary>
        public static string MahoujinCommonDLLVersion = "";

        private readonly Label _labelVersion = new Label { Name = "labelVersion", Dock = DockStyle.Fill, Padding = new Padding(12) };
        private readonly Button _buttonOK = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, Width = 90 };

        public FormVersionInfo()
        {
            this.Text = "バージョン情報";
            this.Size = new Size(420, 280);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(_buttonOK);
            this.Controls.Add(_labelVersion);
            this.Controls.Add(buttons);
            this.AcceptButton = _buttonOK;
            // OK serves as both accept and cancel, so Enter and Esc both close the dialog.
            this.CancelButton = _buttonOK;
        }

        /// <summary>
        /// 申告データ
        /// </summary>
        public DataManager DM { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string text = Application.ProductName + "  Version " + ProgramVersion + Environment.NewLine + Environment.NewLine
                + "Lambda  " + LambdaDLLVersion + Environment.NewLine
                + "Print  " + PrintDLLVersion + Environment.NewLine
                + "DenshiMaster  " + DenshiMasterDLLVersion + Environment.NewLine
                + "MahoujinCommon  " + MahoujinCommonDLLVersion + Environment.NewLine;
            // The data line appears only when a DataManager is set and reports that its data is
            // alive.
            if (this.DM != null && this.DM.IsDataAlive)
            {
                // Prefers the edition and version stored in the file; an empty file value falls
                // back to the DataManager's own Edition or Version.
                text += Environment.NewLine + "申告データ  " + (this.DM.FileEdition == "" ? this.DM.Edition.ToString() : this.DM.FileEdition)
                    + "  Version " + (this.DM.FileVersion == "" ? this.DM.Version : this.DM.FileVersion);
            }
            _labelVersion.Text = text;
        }
    }
}
