/*
 * A dialog that runs the batch schema check for the check categories the user picks. The
 * constructor builds one checkbox per ErrorTabPage of the schema. A box is enabled and checked
 * only when IsTabSelectable allows its key. The execute button is enabled only while at least one
 * box is checked. IsSizeChange, IsgroupBoxVisible and IsReMessageNote are applied in
 * BeforeLoadFormSetting, not in the constructor, so they take effect only if set before that runs.
 * Execute passes the chosen keys to SchemaIkkatsuCheck.Execute and then closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// スキーマチェックの画面：チェックの種類（国税・地方税）を選んで、全帳票の一括チェックを実行します。
    /// </summary>
    /// <remarks>
    /// 種類は、その条件の項目に入力があるときだけ選べます。実行するとチェックの結果（エラーの一覧）は
    /// 一括チェックの AfterExecute に渡り、画面は閉じます。
    /// </remarks>
    public class FormSchemaCheck : FormBase
    {
        private readonly SchemaIkkatsuCheck _ikkatsuCheck;
        private readonly GroupBox groupBox1;
        private readonly Label labelNote;
        private readonly Button buttonExecute;
        private readonly Button buttonClose;
        private readonly List<CheckBox> _checkBoxes = new List<CheckBox>();
        private string _note;

        public FormSchemaCheck(SchemaCheckClass schema_, DataManager dataManager_, SchemaIkkatsuCheck ikkatsuCheck_)
        {
            _ikkatsuCheck = ikkatsuCheck_;
            this.DefaultMessageNote = "チェックの結果はメイン画面の下のエラーの一覧に表示されます。エラーをダブルクリックすると、その帳票の項目を開きます。";
            // Defaults to showing the categories; a caller can hide them before the form loads.
            this.IsgroupBoxVisible = true;

            this.SuspendLayout();
            this.Text = "スキーマチェック";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new Size(560, 300);

            this.groupBox1 = new GroupBox { Name = "groupBox1", Text = "チェックする申告", Dock = DockStyle.Top, Height = 60 };
            int x = 16;
            // Boxes are placed 140 pixels apart from x = 16, so three categories sit at 16, 156
            // and 296.
            foreach (ErrorTabPage page in schema_.ErrorTabPages)
            {
                bool selectable = ikkatsuCheck_.IsTabSelectable(page.Key);
                // A box is enabled and checked from the same value, so a category that cannot be
                // selected starts disabled and unchecked. Checked is set before the handler below
                // is attached, so setting it here does not fire that handler.
                CheckBox box = new CheckBox { Name = "checkBox" + page.Key, Text = page.Text, Tag = page.Key, AutoSize = true, Location = new Point(x, 26), Enabled = selectable, Checked = selectable };
                // The handler refers to buttonExecute, which is assigned only further down. This
                // works because the handler runs on a later user click, after the constructor has
                // finished.
                box.CheckedChanged += (sender, e) => this.buttonExecute.Enabled = _checkBoxes.Any(c => c.Checked);
                _checkBoxes.Add(box);
                this.groupBox1.Controls.Add(box);
                x += 140;
            }
            this.labelNote = new Label { Name = "labelNote", Dock = DockStyle.Fill, Padding = new Padding(8) };
            this.buttonExecute = new Button { Name = "buttonExecute", Text = "チェック実行", Size = new Size(110, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.buttonClose = new Button { Name = "buttonClose", Text = "閉じる", Size = new Size(100, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            // Sets the starting state once every box exists, because no CheckedChanged fired while
            // the boxes were being built.
            this.buttonExecute.Enabled = _checkBoxes.Any(c => c.Checked);
            this.buttonExecute.Click += (sender, e) => this.Execute();
            Panel panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 48 };
            panelButtons.Controls.AddRange(new Control[] { this.buttonExecute, this.buttonClose });
            // Keeps both buttons right-aligned. Example: a panel 560 wide puts Close at x 448 and
            // Execute at x 330, 8 pixels to its left.
            panelButtons.Resize += (sender, e) =>
            {
                this.buttonClose.Location = new Point(panelButtons.Width - this.buttonClose.Width - 12, 9);
                this.buttonExecute.Location = new Point(this.buttonClose.Left - this.buttonExecute.Width - 8, 9);
            };
            // The Fill label is added before the top group and the bottom panel so that it is laid
            // out last and takes the space between them.
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(panelButtons);
            this.AcceptButton = this.buttonExecute;
            this.CancelButton = this.buttonClose;
            this.SetTooltip(this.buttonExecute, "選んだ申告の全帳票をチェックします", "");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// チェックの種類の欄を表示するか（表示しないときは選べる種類を全てチェックします）
        /// </summary>
        public bool IsgroupBoxVisible { get; set; }

        /// <summary>
        /// 画面の大きさを変えられるか
        /// </summary>
        public bool IsSizeChange { get; set; }

        /// <summary>
        /// 画面の注意書き（設定しないときは DefaultMessageNote）
        /// </summary>
        public string IsReMessageNote
        {
            // Setting null brings back DefaultMessageNote.
            get { return _note ?? this.DefaultMessageNote; }
            set { _note = value; }
        }

        /// <summary>
        /// 既定の注意書き
        /// </summary>
        public string DefaultMessageNote { get; private set; }

        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();
            // IsSizeChange is read here, so it must be set before this runs to choose between a
            // sizable border and a fixed dialog border.
            this.FormBorderStyle = this.IsSizeChange ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            this.groupBox1.Visible = this.IsgroupBoxVisible;
            this.labelNote.Text = this.IsReMessageNote;
            this.SetTooltipEnable(ConfigManager.GetInstance().Setting.IsTooltipShow);
        }

        /// <summary>
        /// 選んだ種類の全帳票をチェックして閉じます。
        /// </summary>
        private void Execute()
        {
            // While the group box is hidden, Checked is ignored and every enabled category is
            // used. A disabled category is never used.
            List<string> keys = _checkBoxes.Where(c => c.Enabled && (c.Checked || !this.IsgroupBoxVisible)).Select(c => (string)c.Tag).ToList();
            if (keys.Count == 0)
            {
                return;
            }
            // The finally block restores the cursor even if the check throws. In that case
            // DialogResult is not set and the dialog stays open.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                _ikkatsuCheck.Execute(keys);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
