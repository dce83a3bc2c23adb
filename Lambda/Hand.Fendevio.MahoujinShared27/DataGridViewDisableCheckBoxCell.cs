/*
 * A check box cell that can be disabled, which also makes it read-only, and hidden, which skips
 * drawing its check mark while the background and borders are still painted.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.MahoujinShared27
{
    /// <summary>
    /// 使えなく（EnabledCell）、また見えなく（VisibleCell）できるチェックボックスのセル
    /// </summary>
    public class DataGridViewDisableCheckBoxCell : DataGridViewCheckBoxCell
    {
        private bool enabledCell = true;

        public DataGridViewDisableCheckBoxCell()
        {
            VisibleCell = true;
        }

        public bool EnabledCell
        {
            get { return enabledCell; }
            set
            {
                enabledCell = value;
                ReadOnly = !value;
            }
        }

        public bool VisibleCell { get; set; }

        public override object Clone()
        {
            DataGridViewDisableCheckBoxCell cell = (DataGridViewDisableCheckBoxCell)base.Clone();
            // DataGridView builds new cells by cloning the column's CellTemplate, so without
            // copying these two flags every new row would get the defaults.
            cell.EnabledCell = EnabledCell;
            cell.VisibleCell = VisibleCell;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (!VisibleCell)
            {
                // Clearing ContentForeground removes only the check box from the drawing; the cell
                // value itself is kept and can still be read.
                paintParts &= ~DataGridViewPaintParts.ContentForeground;
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
