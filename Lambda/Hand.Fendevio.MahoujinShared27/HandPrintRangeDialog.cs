/*
 * A modal checklist dialog for choosing which items to print. The caller sets StringItems (the
 * display names) and RangeItems (the starting checkmarks) before showing it, because OnLoad reads
 * both to fill the list. When the dialog closes with OK, OnFormClosing copies the checkmarks back
 * into the internal flag array, and the caller reads the choice from RangeItems. With Cancel the
 * flags stay as they were. The two arrays are matched by index, and neither has to be the same
 * length as the other.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Hand.Fendevio.MahoujinShared27
{
    /// <summary>
    /// 印刷する範囲（都道府県・市町村など）を選ぶダイアログ
    /// </summary>
    public class HandPrintRangeDialog : Form
    {
        private readonly Label labelLetter = new Label { Dock = DockStyle.Top, Height = 30 };
        private readonly CheckedListBox listItems = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        /// <summary>
        /// Flags are matched to names by index. Names with no flag are shown unchecked, and flags
        /// past the last name are left unchanged on close.
        /// </summary>
        private bool[] rangeItems = new bool[0];
        private ArrayList stringItems = new ArrayList();

        public HandPrintRangeDialog()
        {
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            // RightToLeft flow puts the first control added, Cancel, at the right edge, so OK sits
            // to its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonOk });
            // Docking is laid out from the control added last, so the Fill list is added first and
            // takes the space left between the label and the button bar.
            Controls.Add(listItems);
            Controls.Add(labelLetter);
            Controls.Add(buttons);
            // Both buttons carry a DialogResult, so Enter and Escape close the dialog with OK or
            // Cancel without any click handler.
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            StartPosition = FormStartPosition.CenterParent;
            Width = 360;
            Height = 420;
        }

        /// <summary>帳票ID</summary>
        public string ID { get; set; }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>案内の文</summary>
        public string Letter
        {
            get { return labelLetter.Text; }
            set { labelLetter.Text = value; }
        }

        /// <summary>項目ごとに印刷するか（OK で閉じたときは選んだ結果）</summary>
        public bool[] RangeItems
        {
            // Returns a clone so the caller cannot change the internal flags. After an OK close,
            // the clone holds the user's choice.
            get { return (bool[])rangeItems.Clone(); }
            // The array is cloned on the way in, so a null value throws NullReferenceException.
            set { rangeItems = (bool[])value.Clone(); }
        }

        /// <summary>項目の表示名（写しを持ちます）</summary>
        public ArrayList StringItems
        {
            get { return stringItems; }
            // Copies the list into a new ArrayList; a null value throws ArgumentNullException.
            set { stringItems = new ArrayList(value); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            listItems.Items.Clear();
            for (int i = 0; i < stringItems.Count; i++)
            {
                // Example: with three names and RangeItems {true}, only the first row starts
                // checked.
                listItems.Items.Add(Convert.ToString(stringItems[i]), i < rangeItems.Length && rangeItems[i]);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // DialogResult comes from the pressed button, so only an OK close writes back.
            if (DialogResult == DialogResult.OK)
            {
                // The loop stops at the shorter of the two lengths. Example: 2 flags and 3 rows
                // updates flags 0 and 1 only.
                for (int i = 0; i < rangeItems.Length && i < listItems.Items.Count; i++)
                {
                    rangeItems[i] = listItems.GetItemChecked(i);
                }
            }
        }
    }
}
