/*
 * Edits the shared configuration held by ConfigManager. OnLoad copies the current setting into the
 * controls each time the dialog opens, and the OK click writes them back into that same setting
 * object before the dialog closes. Cancel writes nothing. The reset button only raises IsReset and
 * closes with OK without writing, so a caller must check IsReset before treating OK as an edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 設定：リアルタイム演算、ツールチップ、演算された項目の色、データと出力のフォルダ、デバッグモード。
    /// OK で設定（ConfigManager）に書き込みます（保存と画面への反映は呼び出し元が行います）。
    /// 「初期値に戻す」は IsReset を立てて閉じます。
    /// </summary>
    public class FormOptionSetting : FormBase
    {
        private readonly CheckBox _checkRealTimeCalc = new CheckBox { Name = "checkRealTimeCalc", Text = "入力のたびに演算する（リアルタイム演算）", AutoSize = true };
        private readonly CheckBox _checkTooltip = new CheckBox { Name = "checkTooltip", Text = "ツールチップを表示する", AutoSize = true };
        /// <summary>
        /// Index 0 stands for black and index 1 for teal; OnLoad and WriteSetting both depend on
        /// the order in which the constructor adds these items.
        /// </summary>
        private readonly ComboBox _comboColor = new ComboBox { Name = "comboColor", DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly TextBox _textSelectDirectory = new TextBox { Name = "textSelectDirectory", Width = 380 };
        private readonly TextBox _textOutputDirectory = new TextBox { Name = "textOutputDirectory", Width = 380 };
        private readonly CheckBox _checkDebugMode = new CheckBox { Name = "checkDebugMode", Text = "デバッグモード", AutoSize = true };
        private readonly Button _buttonReset = new Button { Name = "buttonReset", Text = "初期値に戻す", AutoSize = true };
        private readonly Button _buttonOK = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, Width = 90 };
        private readonly Button _buttonCancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, Width = 90 };

        public FormOptionSetting()
        {
            this.Text = "設定";
            this.Size = new Size(640, 320);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            _comboColor.Items.AddRange(new object[] { "黒", "青緑" });

            // Three columns: caption, input and browse button. Rows 0 to 5 follow the order of the
            // calls below, and the check boxes span all three columns.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, Padding = new Padding(8), AutoSize = true };
            table.Controls.Add(_checkRealTimeCalc, 0, 0);
            table.SetColumnSpan(_checkRealTimeCalc, 3);
            table.Controls.Add(_checkTooltip, 0, 1);
            table.SetColumnSpan(_checkTooltip, 3);
            table.Controls.Add(new Label { Text = "演算された項目の色", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            table.Controls.Add(_comboColor, 1, 2);
            table.Controls.Add(new Label { Text = "データのフォルダ", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 3);
            table.Controls.Add(_textSelectDirectory, 1, 3);
            table.Controls.Add(this.BrowseButton(_textSelectDirectory), 2, 3);
            table.Controls.Add(new Label { Text = "出力のフォルダ", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 4);
            table.Controls.Add(_textOutputDirectory, 1, 4);
            table.Controls.Add(this.BrowseButton(_textOutputDirectory), 2, 4);
            table.Controls.Add(_checkDebugMode, 0, 5);
            table.SetColumnSpan(_checkDebugMode, 3);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            // Right-to-left flow puts cancel at the right edge, OK to its left and reset leftmost.
            buttons.Controls.AddRange(new Control[] { _buttonCancel, _buttonOK, _buttonReset });
            this.Controls.Add(table);
            this.Controls.Add(buttons);
            this.AcceptButton = _buttonOK;
            this.CancelButton = _buttonCancel;
            // ShowDialog returns only after this handler finishes, so the setting has already been
            // written when the caller sees OK.
            _buttonOK.Click += (sender, e) => this.WriteSetting();
            _buttonReset.Click += (sender, e) =>
            {
                this.IsReset = true;
                this.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// 設定を初期値に戻すことが選ばれたか
        /// </summary>
        public bool IsReset { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ConfigManager.ConfigSetting setting = ConfigManager.GetInstance().Setting;
            _checkRealTimeCalc.Checked = setting.IsRealTimeCalc;
            _checkTooltip.Checked = setting.IsTooltipShow;
            // Any colour other than Teal selects black, including values other than these two.
            _comboColor.SelectedIndex = setting.ColorIndex == LaColorIndex.Teal ? 1 : 0;
            _textSelectDirectory.Text = setting.SelectDirectory;
            _textOutputDirectory.Text = setting.OutputDirectory;
            _checkDebugMode.Checked = setting.IsDebugMode;
            // Called with the stored value when the dialog loads; ticking the box while the dialog
            // is open does not call it again.
            this.SetTooltipEnable(setting.IsTooltipShow);
        }

        /// <summary>
        /// 画面の値を設定に書き込みます（空のフォルダは元のままにします）。
        /// </summary>
        private void WriteSetting()
        {
            ConfigManager.ConfigSetting setting = ConfigManager.GetInstance().Setting;
            setting.IsRealTimeCalc = _checkRealTimeCalc.Checked;
            setting.IsTooltipShow = _checkTooltip.Checked;
            // Any index other than 1 stores Single, so the black choice is also written when
            // nothing is selected.
            setting.ColorIndex = _comboColor.SelectedIndex == 1 ? LaColorIndex.Teal : LaColorIndex.Single;
            // A blank or whitespace-only path keeps the stored folder. Other paths are stored
            // trimmed, so " C:\Data " becomes "C:\Data".
            if (_textSelectDirectory.Text.Trim() != "")
            {
                setting.SelectDirectory = _textSelectDirectory.Text.Trim();
            }
            if (_textOutputDirectory.Text.Trim() != "")
            {
                setting.OutputDirectory = _textOutputDirectory.Text.Trim();
            }
            setting.IsDebugMode = _checkDebugMode.Checked;
        }

        /// <summary>
        /// フォルダを選ぶボタン
        /// </summary>
        private Button BrowseButton(TextBox text_)
        {
            // Each call makes a separate button tied to its own text box, so the same method
            // serves both folder rows.
            Button button = new Button { Text = "参照...", AutoSize = true };
            button.Click += (sender, e) =>
            {
                // The folder dialog opens at the path currently typed in the box, and only an OK
                // choice replaces the text. The using block disposes the dialog after each click.
                using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = text_.Text })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        text_.Text = dialog.SelectedPath;
                    }
                }
            };
            return button;
        }
    }
}
