/*
 * Base dialog for choosing how a report is processed and printed. It holds a fill-docked group box
 * for the settings and a bottom panel with OK, Cancel and Help buttons. OK and Cancel close the
 * dialog through their DialogResult, and Enter and Esc reach them through AcceptButton and
 * CancelButton. The two-argument constructor chains to the parameterless one, so all controls
 * exist before dataManager and FormName are set. BeforeLoadFormSetting applies the tooltip setting
 * from the configuration just before Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票の処理選択・印字設定のダイアログの基本：設定の欄（ultraGroupBox1）と、OK・キャンセル・ヘルプのボタン。
    /// OK はダイアログの結果を OK に、キャンセルは Cancel にして閉じます（派生クラスは OK の Click で値を書き込みます）。
    /// </summary>
    public class FormDialogBaseHojin : FormBase
    {
        protected DataManager dataManager;
        protected UltraGroupBox ultraGroupBox1;
        protected Button buttonOK;
        protected Button buttonCancel;
        protected Button buttonHelp;
        private readonly Panel _panelButtons;
        private string _title = "";

        public FormDialogBaseHojin()
        {
            // Layout is suspended while controls are created and added, then resumed once at the
            // end without forcing an immediate layout pass.
            this.SuspendLayout();
            this.ultraGroupBox1 = new UltraGroupBox { Dock = DockStyle.Fill };
            // The buttons are placed by absolute position inside the 54-pixel panel: Help at the
            // left edge, OK at x 241 and Cancel at x 352.
            this.buttonOK = new Button { Text = "OK", Size = new Size(100, 30), Location = new Point(241, 12), DialogResult = DialogResult.OK };
            this.buttonCancel = new Button { Text = "キャンセル", Size = new Size(100, 30), Location = new Point(352, 12), DialogResult = DialogResult.Cancel };
            this.buttonHelp = new Button { Text = "ヘルプ", Size = new Size(100, 30), Location = new Point(12, 12) };
            _panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 54 };
            _panelButtons.Controls.AddRange(new Control[] { this.buttonOK, this.buttonCancel, this.buttonHelp });
            // WinForms docks the last-added control first. The bottom panel therefore takes its
            // strip before the fill-docked group box takes the rest.
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(_panelButtons);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// その帳票（formName_ は帳票ID）のダイアログ
        /// </summary>
        public FormDialogBaseHojin(DataManager dataManager_, string formName_) : this()
        {
            this.dataManager = dataManager_;
            this.FormName = formName_;
        }

        /// <summary>
        /// 帳票ID
        /// </summary>
        public string FormName { get; private set; }

        /// <summary>
        /// タイトル（画面の見出し）
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                // Null is stored as an empty string, so Title never returns null and the window
                // caption always follows it.
                _title = value ?? "";
                this.Text = _title;
            }
        }

        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();
            // The setting is read at every load, so a configuration change applies to dialogs
            // opened afterwards.
            this.SetTooltipEnable(ConfigManager.GetInstance().Setting.IsTooltipShow);
        }
    }
}
