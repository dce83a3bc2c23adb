/*
 * Collects search criteria for the data list and exposes them as a predicate through Condition.
 * Every blank field means no filter on that field, so an untouched form matches all data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// データの一覧の検索：法人名（一部）・事業年度の開始の年・申告の種類・ステータスで絞り込みます。
    /// </summary>
    public class FormSearch : FormBase
    {
        private readonly TextBox _name = new TextBox { Width = 220 };
        private readonly TextBox _year = new TextBox { Width = 60 };
        private readonly ComboBox _kind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly ComboBox _status = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };

        public FormSearch()
        {
            this.Text = "検索";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The leading empty item is the no-filter choice; the status list works the same way.
            _kind.Items.AddRange(new object[] { "", "確定", "中間", "修正", "予定" });
            _status.Items.Add("");
            _status.Items.AddRange(Enum.GetNames(typeof(DataStatusType)));
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
            AddRow(table, "法人名", _name);
            AddRow(table, "事業年度（開始の年）", _year);
            AddRow(table, "申告の種類", _kind);
            AddRow(table, "ステータス", _status);
            Button ok = new Button { Text = "検索", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            // RowCount is 4 after the four AddRow calls, so the buttons go into the fifth row
            // beneath the inputs.
            table.Controls.Add(buttons, 1, table.RowCount);
            this.Controls.Add(table);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        /// <summary>
        /// Uses the current RowCount as the new row index and then increments it, so rows are
        /// appended in call order.
        /// </summary>
        private static void AddRow(TableLayoutPanel table_, string caption_, Control control_)
        {
            table_.Controls.Add(new Label { Text = caption_, AutoSize = true, Anchor = AnchorStyles.Left }, 0, table_.RowCount);
            table_.Controls.Add(control_, 1, table_.RowCount);
            table_.RowCount++;
        }

        /// <summary>
        /// 検索の条件（何も入れなければ全部）
        /// </summary>
        public Predicate<FendevioData> Condition
        {
            get
            {
                // The inputs are read when Condition is read, so the returned predicate keeps
                // those values even if the form changes later.
                string name = _name.Text.Trim();
                string year = _year.Text.Trim();
                // With nothing selected, SelectedItem is null and Convert.ToString returns an
                // empty string, which also means no filter.
                string kind = Convert.ToString(_kind.SelectedItem);
                string status = Convert.ToString(_status.SelectedItem);
                // Every given condition must hold. The name is a substring match, and the year
                // must equal X_JIGYONENDOFROMyy exactly as text. The kind is compared after
                // KindText converts the stored code, and the status is compared by enum name.
                return data => (name == "" || data[LambdaMainProperty.NameField].Contains(name))
                    && (year == "" || data["X_JIGYONENDOFROMyy"] == year)
                    && (kind == "" || UserControlDataList.KindText(data["X_SHINKOKUKBNkubunCD"]) == kind)
                    && (status == "" || data["X_STATUS"] == status);
            }
        }
    }
}
