/*
 * A DataGridView for entering cells that lets the hosting screen handle Tab, Enter, Up and Down
 * before the grid moves its current cell. Both key paths of the grid go through one check. That
 * check commits any open edit and then asks the KeyHook callback whether the screen has handled
 * the key.
 */
using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 入力セルの表（Row の項目・RowList の明細）。Tab・Enter・矢印キーは移動の前に画面に渡します。
    /// </summary>
    internal class LaGrid : DataGridView
    {
        /// <summary>
        /// Rows are fixed and one cell at a time is selected. Editing starts on a keystroke or F2.
        /// </summary>
        public LaGrid()
        {
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.RowHeadersVisible = false;
            this.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.MultiSelect = false;
            this.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }

        /// <summary>
        /// 移動のキーを受け取り、処理したら真を返します。
        /// </summary>
        public Func<Keys, bool> KeyHook { get; set; }

        /// <summary>
        /// Both key paths are overridden so that a hooked key is handled whichever path delivers
        /// it. Returning true stops the grid's own move to the next cell.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (this.Hook(keyData))
            {
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (this.Hook(e.KeyData))
            {
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }

        private bool Hook(Keys keyData_)
        {
            // Masking with KeyCode drops Shift, Control and Alt, so Shift+Tab is hooked as well.
            // The hook still receives the full keyData_ with its modifiers.
            Keys key = keyData_ & Keys.KeyCode;
            if (this.KeyHook == null || (key != Keys.Tab && key != Keys.Return && key != Keys.Up && key != Keys.Down))
            {
                return false;
            }
            // The edit is committed first, so the typed value is already in the cell when the hook
            // moves on.
            if (this.IsCurrentCellInEditMode)
            {
                this.EndEdit();
            }
            return this.KeyHook(keyData_);
        }
    }
}
