/*
 * Debug view built once in the constructor from the state mdi_ reports. It shows each column of
 * the current detail row with its value and attribute, or only the current item when no detail row
 * is active. The content does not refresh if the cursor moves afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 画面の今の明細の行のデータ（デバッグ）：行の列ごとの値と属性（番号）。明細にいないときは今の項目の値と属性。
    /// </summary>
    public class RowDebugForm : FormBase
    {
        private readonly Label _labelPosition = new Label { Name = "labelPosition", Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
        private readonly DataGridView _grid = new DataGridView
        {
            Name = "gridRow",
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };

        public RowDebugForm(FormMDIBase mdi_)
        {
            this.Text = "RowDataMonitor";
            this.Size = new Size(480, 520);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            _grid.Columns.Add("Column", "列");
            _grid.Columns.Add("Value", "値");
            _grid.Columns.Add("Attribute", "属性");
            Button buttonClose = new Button { Name = "buttonClose", Text = "閉じる", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            this.Controls.Add(_grid);
            this.Controls.Add(_labelPosition);
            this.Controls.Add(buttonClose);
            this.CancelButton = buttonClose;

            string fNo = mdi_.GetActiveFldNo();
            DataRow row = mdi_.GetActiveRow();
            // When there is no detail row, the label says so, and a grid line is added only when
            // there is a current item number.
            if (row == null)
            {
                _labelPosition.Text = mdi_.FormId + "  " + fNo + "（明細の行ではありません）";
                if (fNo != "")
                {
                    // The attribute A is shown as its integer value.
                    _grid.Rows.Add(fNo, mdi_.D[fNo].S, ((int)mdi_.D[fNo].A).ToString());
                }
                return;
            }
            // GetActiveRowIndex is zero-based, so index 0 is shown as row 1.
            _labelPosition.Text = row.Table.TableName + "  " + (mdi_.GetActiveRowIndex() + 1) + " 行目  " + fNo;
            foreach (DataColumn column in row.Table.Columns)
            {
                // Attribute columns appear beside their value column instead of as separate rows.
                // Column C3 pairs with A_C3, and a column without an A_ partner gets a blank
                // attribute.
                if (column.ColumnName.StartsWith("A_"))
                {
                    continue;
                }
                string attribute = row.Table.Columns.Contains("A_" + column.ColumnName)
                    ? Convert.ToString(row["A_" + column.ColumnName]) : "";
                _grid.Rows.Add(column.ColumnName, Convert.ToString(row[column]), attribute);
            }
        }
    }
}
