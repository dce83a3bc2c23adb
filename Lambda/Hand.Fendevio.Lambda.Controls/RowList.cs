/*
 * Lays out a detail area with a header Row on top, a footer Row at the bottom and the Meisai grid
 * filling the space between. The owner fills the six cell lists and DataRows and then calls Build.
 * Build copies the header and footer lists into their Row controls, builds those and sizes them
 * from their preferred grid heights, and then rebuilds the detail columns from MeisaiCells. Meisai
 * holds the DataRow array and keeps the grid's row count equal to its length. It creates one
 * column per detail cell in MeisaiCells order, so a column index equals the cell's MeisaiCells
 * index.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 明細：見出しの項目（Row）、明細の行の表、合計などの項目（Row）。
    /// </summary>
    public class RowList : UserControl
    {
        private readonly List<Cell> _headerCells = new List<Cell>();
        private readonly List<FixedCell> _headerFixedCells = new List<FixedCell>();
        private readonly List<Cell> _meisaiCells = new List<Cell>();
        private readonly List<FixedCell> _meisaiFixedCells = new List<FixedCell>();
        private readonly List<Cell> _footerCells = new List<Cell>();
        private readonly List<FixedCell> _footerFixedCells = new List<FixedCell>();
        internal readonly Row Header = new Row { Dock = DockStyle.Top };
        internal readonly Row Footer = new Row { Dock = DockStyle.Bottom };

        /// <summary>
        /// 明細の行
        /// </summary>
        public readonly Meisai meisai;

        public RowList()
        {
            this.meisai = new Meisai(this);
            this.meisai.Grid.Dock = DockStyle.Fill;
            // The Fill grid is added first, so the Top header and the Bottom footer are docked
            // before it and the grid gets the middle.
            this.Controls.Add(this.meisai.Grid);
            this.Controls.Add(this.Header);
            this.Controls.Add(this.Footer);
        }

        public List<Cell> HeaderCells { get { return _headerCells; } }
        public List<FixedCell> HeaderFixedCells { get { return _headerFixedCells; } }
        public List<Cell> MeisaiCells { get { return _meisaiCells; } }
        public List<FixedCell> MeisaiFixedCells { get { return _meisaiFixedCells; } }
        public List<Cell> FooterCells { get { return _footerCells; } }
        public List<FixedCell> FooterFixedCells { get { return _footerFixedCells; } }

        /// <summary>
        /// 明細の行（meisai.DataRows と同じ）
        /// </summary>
        public DataRow[] DataRows
        {
            get { return this.meisai.DataRows; }
            set { this.meisai.DataRows = value; }
        }

        /// <summary>
        /// 設計上の明細の行数
        /// </summary>
        public int DesignRowCount { get; set; }

        public MeisaiType GridType { get; set; }
        public Color AlternatingRowColor { get; set; }
        public int ColumnCursorHeight { get; set; }
        public int CurrentRowNum { get; set; }
        public int HeaderHeight { get; set; }
        public int HeaderWidth { get; set; }
        public int FooterHeight { get; set; }
        public int FooterWidth { get; set; }
        public int RowCursorWidth { get; set; }
        public bool ShowColumnCursor { get; set; }
        public bool ShowRowCursor { get; set; }

        /// <summary>
        /// 明細のテーブル名（明細のセルのキーから）
        /// </summary>
        public string TableName
        {
            // Only the first detail cell is used. With no detail cells the result is "".
            get { return _meisaiCells.Count == 0 ? "" : _meisaiCells[0].TableName; }
        }

        /// <summary>
        /// 表を作ります。
        /// </summary>
        internal void Build(ICollection<Cell> editorCells_)
        {
            // The lists are copied into the Row, so later changes to HeaderCells reach the header
            // only at the next Build.
            this.Header.Cells.Clear();
            this.Header.Cells.AddRange(_headerCells);
            this.Header.FixedCells.Clear();
            this.Header.FixedCells.AddRange(_headerFixedCells);
            this.Header.Build(editorCells_);
            // 見出しに入力コントロールがあれば、画面の設計の見出しの高さをそのコントロールに空けます。
            int editorSpace = _headerCells.Any(c => editorCells_.Contains(c)) ? this.HeaderHeight : 0;
            // Top padding pushes the header's title and table down by editorSpace, leaving that
            // band free for the screen's input controls.
            this.Header.Padding = new Padding(0, editorSpace, 0, 0);
            // Example: an editor cell in the header, HeaderHeight 40 and PreferredGridHeight 113
            // give a height of 153. A header with no cells and no fixed cells gets height 0.
            this.Header.Height = _headerCells.Count + _headerFixedCells.Count == 0 ? 0 : editorSpace + this.Header.PreferredGridHeight;
            this.Footer.Cells.Clear();
            this.Footer.Cells.AddRange(_footerCells);
            this.Footer.FixedCells.Clear();
            this.Footer.FixedCells.AddRange(_footerFixedCells);
            this.Footer.Build(editorCells_);
            // The footer gets no editor space, so its height is just its grid height, or 0 when it
            // has no cells and no fixed cells.
            this.Footer.Height = _footerCells.Count + _footerFixedCells.Count == 0 ? 0 : this.Footer.PreferredGridHeight;
            // The detail grid is rebuilt last. It gets new columns and then one empty row per
            // DataRow.
            this.meisai.Build();
        }
    }

    /// <summary>
    /// 明細の行の表
    /// </summary>
    public class Meisai
    {
        private readonly RowList _owner;
        /// <summary>
        /// Never null, because the setter turns null into an empty array.
        /// </summary>
        private DataRow[] _dataRows = new DataRow[0];
        internal readonly LaGrid Grid = new LaGrid();

        internal Meisai(RowList owner_)
        {
            _owner = owner_;
            this.Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 248, 255);
        }

        /// <summary>
        /// 明細の行（表示順）
        /// </summary>
        public DataRow[] DataRows
        {
            get { return _dataRows; }
            set
            {
                _dataRows = value ?? new DataRow[0];
                // Grid rows are recreated only when the count changes, so assigning an array of
                // the same length leaves the existing grid rows as they are.
                if (this.Grid.Rows.Count != _dataRows.Length)
                {
                    this.Grid.Rows.Clear();
                    // Rows are added only when columns exist, because a grid cannot hold rows
                    // without columns. In that case Build adds the rows later.
                    if (_dataRows.Length > 0 && this.Grid.Columns.Count > 0)
                    {
                        // Adds empty rows only. No values are copied from the DataRows here.
                        this.Grid.Rows.Add(_dataRows.Length);
                    }
                }
            }
        }

        /// <summary>
        /// 全ての行の数
        /// </summary>
        public int AllRowsCount
        {
            get { return _dataRows.Length; }
        }

        /// <summary>
        /// その行のそのセルに移動できるか（行があり、入力できるセルか）。
        /// </summary>
        public bool IsMoveCell(string fNo_, int row_)
        {
            // The column comes from the cell's position in MeisaiCells, which matches the grid
            // column because Build adds the columns in that order. Example: fNo at index 2 with
            // row 5 of 10 rows and a writable cell gives true. An unknown fNo gives -1 and false,
            // and so does row 10.
            int column = _owner.MeisaiCells.FindIndex(c => c.FNo == fNo_);
            return row_ >= 0 && row_ < this.Grid.Rows.Count && column >= 0 && !this.Grid[column, row_].ReadOnly;
        }

        internal void Build()
        {
            // Rows and columns are rebuilt from scratch, so any values already in the grid cells
            // are lost.
            this.Grid.Rows.Clear();
            this.Grid.Columns.Clear();
            foreach (Cell cell in _owner.MeisaiCells)
            {
                int index = this.Grid.Columns.Add(cell.ColumnName, cell.Caption == "" ? cell.FNo : cell.Caption);
                // Sorting is turned off, so the grid rows stay in the same order as DataRows.
                this.Grid.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            if (_dataRows.Length > 0 && this.Grid.Columns.Count > 0)
            {
                this.Grid.Rows.Add(_dataRows.Length);
            }
        }
    }
}
