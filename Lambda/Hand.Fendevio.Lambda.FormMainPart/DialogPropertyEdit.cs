/*
 * A dialog that shows a data file's properties and lets the user rename the file within its folder
 * and change its X_STATUS field. The caller sets Data before showing it, which fills the info
 * text, the name box and the status choice. OK runs Apply, which checks the name, writes a changed
 * status into the file and renames the file. Apply then exposes the resulting path in FilePath and
 * closes with DialogResult OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 申告データのプロパティ：ファイル・法人名・事業年度・申告の種類・保存日時を表示し、
    /// ファイル名とステータスを変えます。
    /// </summary>
    public class DialogPropertyEdit : FormBase
    {
        private readonly TextBox _fileName = new TextBox { Width = 300 };
        private readonly ComboBox _status = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly Label _info = new Label { AutoSize = true };
        private FendevioData _data;

        public DialogPropertyEdit()
        {
            this.Text = "プロパティ";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // An empty first item allows a blank status. The other items are the DataStatusType
            // names.
            _status.Items.Add("");
            _status.Items.AddRange(Enum.GetNames(typeof(DataStatusType)));
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
            table.Controls.Add(_info, 0, 0);
            table.SetColumnSpan(_info, 2);
            table.Controls.Add(new Label { Text = "ファイル名", AutoSize = true }, 0, 1);
            table.Controls.Add(_fileName, 1, 1);
            table.Controls.Add(new Label { Text = "ステータス", AutoSize = true }, 0, 2);
            table.Controls.Add(_status, 1, 2);
            Button ok = new Button { Text = "OK" };
            Button cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            // OK has no DialogResult of its own, so the dialog stays open whenever Apply returns
            // early.
            ok.Click += (sender, e) => this.Apply();
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            table.Controls.Add(buttons, 1, 3);
            this.Controls.Add(table);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        /// <summary>
        /// 表示・変更するデータ
        /// </summary>
        public FendevioData Data
        {
            get { return _data; }
            set
            {
                // value is used without a null check, so Data must be set to a real object, and it
                // must be set before OK.
                _data = value;
                _info.Text = "法人名：" + value[LambdaMainProperty.NameField] + "\r\n事業年度：" + UserControlDataList.PeriodText(value)
                    + "\r\n申告の種類：" + UserControlDataList.KindText(value["X_SHINKOKUKBNkubunCD"])
                    + "\r\n保存日時：" + value.SavedAt.ToString("yyyy/MM/dd HH:mm") + "\r\nフォルダ：" + Path.GetDirectoryName(value.FilePath);
                // The box shows the name without its extension. Apply adds the original extension
                // back.
                _fileName.Text = Path.GetFileNameWithoutExtension(value.FilePath);
                _status.SelectedItem = value["X_STATUS"];
            }
        }

        /// <summary>
        /// 変更した後のファイル
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// 変更をファイルに書き込みます（ファイル名の変更は同じフォルダの中で）。
        /// </summary>
        private void Apply()
        {
            string name = _fileName.Text.Trim();
            // An empty name, or a name with invalid file name characters, only puts focus back in
            // the box. No message is shown and the dialog stays open.
            if (name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                _fileName.Focus();
                return;
            }
            // Example: folder\a.ext with the name "b" gives folder\b.ext, in the same folder with
            // the same extension.
            string path = Path.Combine(Path.GetDirectoryName(_data.FilePath), name + Path.GetExtension(_data.FilePath));
            // Keeping the same name is allowed. Any other name that already belongs to a file is
            // refused.
            if (path != _data.FilePath && File.Exists(path))
            {
                _fileName.Focus();
                return;
            }
            // No selection reads as "", the same as the blank item.
            string status = Convert.ToString(_status.SelectedItem);
            if (status != _data["X_STATUS"])
            {
                // The status is written at the old path, before the file is moved.
                DataManager.UpdateFile(_data.FilePath, new Dictionary<string, string> { { "X_STATUS", status } });
            }
            if (path != _data.FilePath)
            {
                File.Move(_data.FilePath, path);
            }
            // Set even when the name did not change, so FilePath always holds the path after OK.
            this.FilePath = path;
            this.DialogResult = DialogResult.OK;
        }
    }
}
