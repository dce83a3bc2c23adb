/*
 * Shows the non-detail cells of an input screen as a two-column caption and value table, with an
 * optional title label above it. The owner fills Cells and FixedCells and then calls Build with
 * the cells that have their own input controls. Build keeps only the remaining cells as GridCells,
 * one table row each in Cells order, and hides the table when none remain. PreferredGridHeight
 * then gives the height that shows every row, and RowList uses it to size its header and footer.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 入力画面の行：項目（明細以外）のセルを、見出しと値の表で表示し入力させます。
    /// 画面に同じ項目の入力コントロール（la～）があるセルはそのコントロールで入力します。
    /// </summary>
    public class Row : UserControl
    {
        private readonly List<Cell> _cells = new List<Cell>();
        private readonly List<FixedCell> _fixedCells = new List<FixedCell>();
        private readonly Label _title = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 0 };
        internal readonly LaGrid Grid = new LaGrid();
        /// <summary>
        /// Replaced on every Build, so GridCells is empty before the first Build and afterwards
        /// holds the list from the last one.
        /// </summary>
        private List<Cell> _gridCells = new List<Cell>();

        public Row()
        {
            this.Grid.Dock = DockStyle.Fill;
            this.Grid.Columns.Add("Caption", "項目");
            this.Grid.Columns.Add("Value", "値");
            // The caption column is read-only. Both columns fill the width at 60:40, so 300 px
            // available gives about 180 and 120.
            this.Grid.Columns[0].ReadOnly = true;
            this.Grid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Grid.Columns[0].FillWeight = 60;
            this.Grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Grid.Columns[1].FillWeight = 40;
            this.Grid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The Fill grid is added before the Top title, so WinForms docks the title first and
            // the grid takes the rest.
            this.Controls.Add(this.Grid);
            this.Controls.Add(this._title);
            this.MinusCancelFNoList = new ArrayList();
        }

        /// <summary>
        /// 入力セル
        /// </summary>
        public List<Cell> Cells
        {
            get { return _cells; }
        }

        /// <summary>
        /// 固定の文字
        /// </summary>
        public List<FixedCell> FixedCells
        {
            get { return _fixedCells; }
        }

        public LaColorIndex CalcColor { get; set; }
        public DataManager DataManager { get; set; }
        public object Editor { get; set; }
        public FormMDIBase MDI { get; set; }
        public bool IsAtrCalc { get; set; }
        public bool IsMoveControl { get; set; }
        public bool IsScrollEx { get; set; }
        public bool IsStopPaint { get; set; }

        /// <summary>
        /// 負の値を入力させない項目
        /// </summary>
        public ArrayList MinusCancelFNoList { get; set; }

        /// <summary>
        /// 表で入力するセル（入力コントロールのあるセルを除く）
        /// </summary>
        internal List<Cell> GridCells
        {
            get { return _gridCells; }
        }

        /// <summary>
        /// 表を作ります（editorCells_ は入力コントロールで入力するセル）。
        /// </summary>
        internal void Build(ICollection<Cell> editorCells_)
        {
            // The title is the first non-empty FixedCell text. With no such text the label height
            // is 0, so the label takes no space.
            string title = _fixedCells.Select(f => f.Text).FirstOrDefault(t => t != "") ?? "";
            _title.Text = title;
            _title.Height = title == "" ? 0 : 20;
            // A cell found in editorCells_ is left out of the table, and its screen control is
            // used instead.
            _gridCells = _cells.Where(c => !editorCells_.Contains(c)).ToList();
            this.Grid.Rows.Clear();
            foreach (Cell cell in _gridCells)
            {
                // A cell with an empty caption is shown by its FNo. The value column starts empty.
                this.Grid.Rows.Add(cell.Caption == "" ? cell.FNo : cell.Caption, "");
            }
            this.Grid.Visible = _gridCells.Count > 0;
        }

        /// <summary>
        /// 表の高さ（全ての行が見える高さ）
        /// </summary>
        internal int PreferredGridHeight
        {
            // Uses the template row height rather than the actual row heights. Example: title 20,
            // headers 23, row height 22 and 3 rows give 20+23+66+4 = 113.
            get { return _title.Height + this.Grid.ColumnHeadersHeight + this.Grid.RowTemplate.Height * this.Grid.Rows.Count + 4; }
        }

        /// <summary>
        /// 文字列が全て半角か（Shift_JIS で一文字一バイト）
        /// </summary>
        public static bool IsHalfWidth(string text_)
        {
            // Compares the Shift_JIS byte count with the character count. "AB" gives 2 bytes for 2
            // characters and returns true, while any full-width character takes 2 bytes, so the
            // counts differ and it returns false.
            return Encoding.GetEncoding("Shift_JIS").GetByteCount(text_) == text_.Length;
        }
    }
}
