/*
 * Lets the user show or hide each report menu entry, with one tab per category. The constructor
 * copies the MainMenu table into dataSet and pairs each tab's check list with that copy's rows by
 * position. Apply compares the ticks with the rows and asks before hiding a report that still
 * holds data in the original DataSet. It then writes VISIBLE into the copy and sets one change
 * flag per category. The caller reads dataSet and the flags after an OK result, and the DataSet
 * passed in is only read here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 帳票メニューの設定：区分（法人税・地方税・納付書・一覧）ごとに帳票を表示する・しないを選びます。
    /// データのある帳票を表示しなくするときは、そのデータを消してよいか確かめます（HOJIN021）。
    /// </summary>
    public class FormMenuEdit : FormBase
    {
        /// <summary>
        /// 選べる区分（MainMenu の KUBUN）とタブの名前
        /// </summary>
        private static readonly string[][] KUBUNS =
        {
            new string[] { "HOJIN", "法人税" },
            new string[] { "TIHOU", "地方税" },
            new string[] { "NOFU", "納付書" },
            new string[] { "ITIRAN", "一覧" },
        };

        /// <summary>
        /// 編集する帳票メニュー（MainMenu テーブルの写し）
        /// </summary>
        public DataSet dataSet;

        /// <summary>
        /// The DataSet passed in, read only by HasData to find out whether a report being hidden
        /// has entered values.
        /// </summary>
        private readonly DataSet _data;
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Both dictionaries are keyed by KUBUN, and item i of a list always corresponds to rows[i]
        /// under the same key, which Apply relies on.
        /// </summary>
        private readonly Dictionary<string, CheckedListBox> _lists = new Dictionary<string, CheckedListBox>();
        private readonly Dictionary<string, DataRow[]> _rows = new Dictionary<string, DataRow[]>();

        public FormMenuEdit(DataSet dataSet_)
        {
            this.Text = "帳票メニューの設定";
            this.Size = new Size(480, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            _data = dataSet_;
            this.dataSet = new DataSet();
            this.dataSet.Tables.Add(dataSet_.Tables["MainMenu"].Copy());

            foreach (string[] kubun in KUBUNS)
            {
                // Sorted by SORT so the list follows the menu order; the array is kept in _rows to
                // preserve the index pairing with the list items.
                DataRow[] rows = this.dataSet.Tables["MainMenu"].Select("KUBUN = '" + kubun[0] + "'", "SORT");
                CheckedListBox list = new CheckedListBox { Name = kubun[0], Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
                foreach (DataRow row in rows)
                {
                    // An item is ticked only when VISIBLE holds the boolean true; DBNull or any
                    // other value starts unticked.
                    list.Items.Add(Convert.ToString(row["MEI"]), true.Equals(row["VISIBLE"]));
                }
                // In read-only mode every click is undone by restoring the current value, so the
                // ticks stay as loaded.
                list.ItemCheck += (sender, e) =>
                {
                    if (this.IsReadOnly)
                    {
                        e.NewValue = e.CurrentValue;
                    }
                };
                TabPage page = new TabPage(kubun[1]);
                page.Controls.Add(list);
                _tabs.TabPages.Add(page);
                _lists[kubun[0]] = list;
                _rows[kubun[0]] = rows;
            }

            // OK has no DialogResult of its own. Apply sets it, which lets Apply keep the dialog
            // open when the user declines the data-loss question.
            Button ok = new Button { Name = "buttonOK", Text = "OK", Width = 90 };
            Button cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Width = 90 };
            ok.Click += (sender, e) => this.Apply();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            this.Controls.Add(_tabs);
            this.Controls.Add(buttons);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        public bool IsReadOnly { get; set; }
        public MessageManager MessageMan { get; set; }
        /// <summary>
        /// Set only by Apply after an accepted change; true when any entry in that category had its
        /// visibility changed.
        /// </summary>
        public bool IsHOJINChange { get; private set; }
        public bool IsTIHOUChange { get; private set; }
        public bool IsNOFUChange { get; private set; }
        public bool IsITIRANChange { get; private set; }

        /// <summary>
        /// 選んだ表示・非表示を帳票メニューに書き込み、画面を閉じます。
        /// </summary>
        private void Apply()
        {
            // Read-only mode closes with OK and leaves every change flag false.
            if (!this.IsReadOnly)
            {
                List<string> changed = new List<string>();
                bool isDataHidden = false;
                foreach (string[] kubun in KUBUNS)
                {
                    DataRow[] rows = _rows[kubun[0]];
                    // The first pass only inspects. A category counts as changed when any tick
                    // differs from its row, and isDataHidden records whether an entry being
                    // switched off has data.
                    for (int i = 0; i < rows.Length; i++)
                    {
                        bool visible = _lists[kubun[0]].GetItemChecked(i);
                        if (true.Equals(rows[i]["VISIBLE"]) == visible)
                        {
                            continue;
                        }
                        if (!changed.Contains(kubun[0]))
                        {
                            changed.Add(kubun[0]);
                        }
                        // Only entries going from visible to hidden are checked for data; showing
                        // an entry never triggers the question.
                        isDataHidden |= !visible && HasData(_data, Convert.ToString(rows[i]["ID"]));
                    }
                }
                // Without a MessageMan the change goes through without asking. Any answer other
                // than HOJIN021OK returns without writing anything or closing.
                if (isDataHidden && this.MessageMan != null && this.MessageMan.MessageShow("HOJIN021") != "HOJIN021OK")
                {
                    return;
                }
                // The second pass writes the ticks back for every row of each changed category;
                // categories with no change are not written.
                foreach (string kubun in changed)
                {
                    DataRow[] rows = _rows[kubun];
                    for (int i = 0; i < rows.Length; i++)
                    {
                        rows[i]["VISIBLE"] = _lists[kubun].GetItemChecked(i);
                    }
                }
                this.IsHOJINChange = changed.Contains("HOJIN");
                this.IsTIHOUChange = changed.Contains("TIHOU");
                this.IsNOFUChange = changed.Contains("NOFU");
                this.IsITIRANChange = changed.Contains("ITIRAN");
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 帳票の項目か明細に、空でも 0 でもない値があるか
        /// </summary>
        private static bool HasData(DataSet data_, string formId_)
        {
            // Checks the hash table first: any row for this form whose VALUE is neither empty nor
            // zero counts as data.
            DataTable hash = data_.Tables[DataManager.HASH_TABLE];
            if (hash != null && hash.Select("FORMID = '" + formId_ + "'").Any(r => !IsEmpty(Convert.ToString(r["VALUE"]))))
            {
                return true;
            }
            foreach (DataTable table in data_.Tables)
            {
                // Detail tables are those named formId_ followed by digits only. For example, form
                // H01010 matches H010101 and H010102, but not H01010 itself or H01010A.
                string suffix = table.TableName.StartsWith(formId_) ? table.TableName.Substring(formId_.Length) : "";
                if (suffix == "" || !suffix.All(char.IsDigit))
                {
                    continue;
                }
                foreach (DataColumn column in table.Columns)
                {
                    string name = column.ColumnName;
                    // Only item columns named C followed by digits count, such as C1 or C12; a
                    // bare C and all other columns are ignored.
                    if (name.Length > 1 && name[0] == 'C' && name.Skip(1).All(char.IsDigit)
                        && table.Rows.Cast<DataRow>().Any(r => !IsEmpty(Convert.ToString(r[column], CultureInfo.InvariantCulture))))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static bool IsEmpty(string value_)
        {
            decimal number;
            // Empty means the empty string or a number equal to zero under the invariant culture.
            // So "0", "0.00" and "-0" are empty, while "abc" and "1,000" are not. DBNull converts
            // to an empty string and so also counts as empty.
            return value_ == "" || (decimal.TryParse(value_, NumberStyles.Number, CultureInfo.InvariantCulture, out number) && number == 0);
        }
    }
}
