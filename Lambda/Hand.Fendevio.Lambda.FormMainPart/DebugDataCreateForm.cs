/*
 * A debug dialog that lists the defined tables with their current and design row counts. The user
 * checks some tables, picks a row count, and asks DataManager to create rows for each checked
 * table. Each list item is the text "name  (current / design)". CreateRows takes the table name
 * from that text up to the first space, then reloads the list so the new counts appear.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// ＤＢデータ作成（デバッグ）：選んだ明細テーブルを定義から作り、行を指定の行数（少なくとも設計行数）まで加えます。
    /// </summary>
    public class DebugDataCreateForm : FormBase
    {
        private readonly DataManager _dataManager;
        private readonly CheckedListBox _listTables = new CheckedListBox { Name = "listTables", Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly NumericUpDown _numericRows = new NumericUpDown { Name = "numericRows", Minimum = 0, Maximum = 999, Width = 70 };
        private readonly Button _buttonCreate = new Button { Name = "buttonCreate", Text = "作成", Width = 90 };
        private readonly Button _buttonClose = new Button { Name = "buttonClose", Text = "閉じる", DialogResult = DialogResult.Cancel, Width = 90 };

        public DebugDataCreateForm(DataManager dataManager_)
        {
            this._dataManager = dataManager_;
            this.Text = "ＤＢデータ作成";
            this.Size = new Size(420, 520);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            // With RightToLeft flow the first control added sits at the right, so the row reads
            // label, count, Create, Close from left to right.
            buttons.Controls.AddRange(new Control[] { _buttonClose, _buttonCreate, _numericRows, new Label { Text = "行数", AutoSize = true, Margin = new Padding(3, 8, 3, 3) } });
            // The Fill list is added before the Bottom panel, so the panel is docked first and the
            // list takes the rest.
            this.Controls.Add(_listTables);
            this.Controls.Add(buttons);
            this.CancelButton = _buttonClose;
            _buttonCreate.Click += (sender, e) => this.CreateRows();
            this.LoadTables();
        }

        /// <summary>
        /// 定義された明細テーブルを、今の行数と設計行数を付けて並べます。
        /// </summary>
        private void LoadTables()
        {
            _listTables.Items.Clear();
            foreach (string table in this._dataManager.GetDefinedTables().OrderBy(t => t))
            {
                // A table that does not yet exist in T is shown with 0 rows.
                int count = this._dataManager.T.Tables.Contains(table) ? this._dataManager.T.Tables[table].Rows.Count : 0;
                _listTables.Items.Add(table + "  (" + count + " / " + this._dataManager.GetDesignRowCount(table) + ")");
            }
        }

        /// <summary>
        /// チェックしたテーブルに行を作ります。
        /// </summary>
        private void CreateRows()
        {
            // Does nothing, and shows no message, when no data is open or the data is read-only.
            if (!this._dataManager.IsDataAlive || this._dataManager.IsReadOnly)
            {
                return;
            }
            // The checked items are copied first because LoadTables rebuilds the items, which also
            // clears the checks.
            foreach (string item in _listTables.CheckedItems.Cast<string>().ToList())
            {
                string table = item.Split(' ')[0];
                // The count is at least the design row count. A chosen 5 with design 10 gives 10,
                // and a chosen 30 with design 10 gives 30.
                this._dataManager.CreateInitDBRows(table, Math.Max((int)_numericRows.Value, this._dataManager.GetDesignRowCount(table)));
            }
            this._dataManager.Modified = true;
            this.LoadTables();
        }
    }
}
