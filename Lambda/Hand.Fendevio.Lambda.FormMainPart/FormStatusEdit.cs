/*
 * Sets X_STATUS on every checked data item to the status picked in the combo box, using the shared
 * list screen's loop and save helpers. It then reports how many items were written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// データのステータス変更：チェックしたデータの X_STATUS を選んだステータスにして保存します。
    /// </summary>
    public class FormStatusEdit : FormDataListBase
    {
        private readonly ComboBox _status = new ComboBox { Name = "comboBoxStatus", DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };

        public FormStatusEdit()
        {
            this.Text = "ステータス変更";
            this.buttonExecute.Text = "変更";
            _status.Items.AddRange(Enum.GetNames(typeof(DataStatusType)));
            // Defaults to the first enum name so Execute always has a status to write.
            _status.SelectedIndex = 0;
            this.panelOption.Controls.Add(new Label { Text = "変更後のステータス", AutoSize = true, Anchor = AnchorStyles.Left });
            this.panelOption.Controls.Add(_status);
        }

        protected override bool Execute(List<FendevioData> datas_)
        {
            Dictionary<string, string> fields = new Dictionary<string, string> { { "X_STATUS", Convert.ToString(_status.SelectedItem) } };
            int count = this.ForEachData(datas_, data => this.WriteFields(data, fields));
            // The message receives the window title and the count returned by ForEachData.
            this.MessageMan.MessageShow("M206", new string[] { this.Text, count.ToString() });
            return true;
        }
    }
}
