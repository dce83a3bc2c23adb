/*
 * A grid set up for this dialog: users cannot add, delete or resize rows, there are no row
 * headers, selection is by single cell, and the grid fills its parent.
 */
using System.Windows.Forms;

namespace Hand.Fendevio.MahoujinShared27
{
    /// <summary>
    /// 印刷する帳票の一覧の表（行の追加・削除は利用者にはさせません）
    /// </summary>
    public class HandDataGridView : DataGridView
    {
        public HandDataGridView()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            Dock = DockStyle.Fill;
        }
    }
}
