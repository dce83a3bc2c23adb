// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinGrid),
// written from the program's callers: only the types and members that they use, on standard
// WinForms. UltraGrid is a DataGridView bound to its DataSource; its rows and cells are views of
// the DataGridView's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGrid : DataGridView
	{
		private readonly UltraGridLayout displayLayout;
		private readonly RowsCollection rows;
		private readonly Selected selected;

		public UltraGrid()
		{
			displayLayout = new UltraGridLayout(this);
			rows = new RowsCollection(this);
			selected = new Selected(this);
			// An UltraGrid offers no add-row unless asked to.
			AllowUserToAddRows = false;
		}

		public UltraGridLayout DisplayLayout { get { return displayLayout; } }

		public new RowsCollection Rows { get { return rows; } }

		public Selected Selected { get { return selected; } }

		/// <summary>The row of the current cell, or null.</summary>
		public UltraGridRow ActiveRow
		{
			// Each call wraps the current row anew, so two reads never give the same object,
			// whereas Infragistics returns the same row object each time.
			get { return CurrentRow == null ? null : new UltraGridRow(CurrentRow); }
		}

		internal DataGridViewRowCollection BaseRows { get { return base.Rows; } }

		/// <summary>No row is selected when the grid is shown, as in an UltraGrid.</summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			ClearSelection();
		}

		/// <summary>Columns made from the data source take caption and width from the layout's bands.</summary>
		protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
		{
			base.OnColumnAdded(e);
			foreach (UltraGridBand band in displayLayout.BandsSerializer)
			{
				UltraGridColumn column = band.Columns.Find(e.Column.Name);
				if (column == null)
					continue;
				if (column.Header.Caption != null)
					e.Column.HeaderText = column.Header.Caption;
				if (column.Width > 0)
					e.Column.Width = column.Width;
			}
		}
	}

	public class UltraGridLayout
	{
		private readonly UltraGrid grid;
		private readonly List<UltraGridBand> bandsSerializer = new List<UltraGridBand>();
		private readonly UltraGridOverride _override;

		internal UltraGridLayout(UltraGrid grid_)
		{
			grid = grid_;
			_override = new UltraGridOverride(grid_);
		}

		/// <summary>
		/// Appearance and the scroll, tab-navigation and view settings below are only stored and
		/// change nothing on the grid, unlike Infragistics, where they alter its display and
		/// behavior.
		/// </summary>
		public Appearance Appearance { get; set; }

		/// <summary>The grid's bands: band 0 holds the grid's own columns.</summary>
		public UltraGridBand[] Bands { get { return new UltraGridBand[] { new UltraGridBand(grid) }; } }

		/// <summary>The bands given at design time; their columns name the captions and widths.</summary>
		public List<UltraGridBand> BandsSerializer { get { return bandsSerializer; } }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public UltraGridOverride Override { get { return _override; } }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public TabNavigation TabNavigation { get; set; }
		public ViewStyle ViewStyle { get; set; }

		/// <summary>The grid's element: ElementFromPoint finds the row under a point.</summary>
		public UIElement UIElement
		{
			get
			{
				return new UIElement(grid, point_ =>
				{
					DataGridView.HitTestInfo hit = grid.HitTest(point_.X, point_.Y);
					if (hit.RowIndex < 0)
						return null;
					return new UIElement(new UltraGridRow(grid.BaseRows[hit.RowIndex]), null);
				});
			}
		}
	}

	public class UltraGridOverride
	{
		private readonly UltraGrid grid;
		private CellClickAction cellClickAction;
		private SelectType selectTypeRow;
		private DefaultableBoolean rowSelectors;
		private DefaultableBoolean allowDelete;

		internal UltraGridOverride(UltraGrid grid_) { grid = grid_; }

		/// <summary>
		/// These settings are only stored; in Infragistics they govern adding rows, filtering,
		/// sorting and appearance, while here only AllowDelete, CellClickAction, RowSelectors and
		/// SelectTypeRow act on the grid.
		/// </summary>
		public AllowAddNew AllowAddNew { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public Appearance CardAreaAppearance { get; set; }
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
		public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public Appearance HotTrackRowAppearance { get; set; }
		public Appearance RowAlternateAppearance { get; set; }
		public Appearance RowAppearance { get; set; }
		public RowFilterAction RowFilterAction { get; set; }
		public Appearance RowSelectorAppearance { get; set; }
		public Appearance SelectedRowAppearance { get; set; }
		public SelectType SelectTypeCell { get; set; }
		public SelectType SelectTypeCol { get; set; }
		public SupportDataErrorInfo SupportDataErrorInfo { get; set; }

		public DefaultableBoolean AllowDelete
		{
			get { return allowDelete; }
			set { allowDelete = value; grid.AllowUserToDeleteRows = value != DefaultableBoolean.False; }
		}

		/// <summary>RowSelect: a click selects the whole row and edits no cell.</summary>
		public CellClickAction CellClickAction
		{
			get { return cellClickAction; }
			set
			{
				cellClickAction = value;
				grid.ReadOnly = value == CellClickAction.RowSelect;
				grid.SelectionMode = value == CellClickAction.RowSelect
					? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
			}
		}

		public DefaultableBoolean RowSelectors
		{
			get { return rowSelectors; }
			set { rowSelectors = value; grid.RowHeadersVisible = value != DefaultableBoolean.False; }
		}

		/// <summary>Extended: several rows can be selected at once.</summary>
		public SelectType SelectTypeRow
		{
			get { return selectTypeRow; }
			set { selectTypeRow = value; grid.MultiSelect = value == SelectType.Extended; }
		}
	}

	public class UltraGridBand
	{
		private readonly ColumnsCollection columns;
		private readonly BandHeader header = new BandHeader();

		public UltraGridBand(string key_, int parentIndex_)
		{
			Key = key_;
			// parentIndex_ is ignored and the band has no grid, unlike Infragistics, where the
			// index names the parent band; here such bands serve only as the source of captions
			// and widths in OnColumnAdded.
			columns = new ColumnsCollection(null);
		}

		internal UltraGridBand(UltraGrid grid_)
		{
			Key = "";
			columns = new ColumnsCollection(grid_);
		}

		public string Key { get; private set; }
		public ColumnsCollection Columns { get { return columns; } }
		public BandHeader Header { get { return header; } }
	}

	public class BandHeader
	{
		public string ToolTipText { get; set; }
	}

	public class ColumnsCollection
	{
		private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();
		private readonly UltraGrid grid;

		internal ColumnsCollection(UltraGrid grid_)
		{
			grid = grid_;
		}

		/// <summary>The grid's column with that key (a missing key throws).</summary>
		public UltraGridColumn this[string key_]
		{
			get
			{
				// For a band built with the public constructor, grid is null, so every key throws,
				// even one added by AddRange, unlike Infragistics, which returns that column.
				DataGridViewColumn column = grid == null ? null : grid.Columns[key_];
				if (column == null)
					throw new KeyNotFoundException(key_);
				return new UltraGridColumn(column);
			}
		}

		public void AddRange(object[] columns_)
		{
			foreach (UltraGridColumn column in columns_)
				columns.Add(column);
		}

		internal UltraGridColumn Find(string key_)
		{
			return columns.Find(c => c.Key == key_);
		}
	}

	public class UltraGridColumn
	{
		private readonly ColumnHeader header;
		private readonly DataGridViewColumn column;

		public UltraGridColumn(string key_)
		{
			Key = key_;
			header = new ColumnHeader(null);
		}

		/// <summary>A column of a grid: its settings act on the grid's column.</summary>
		internal UltraGridColumn(DataGridViewColumn column_)
		{
			Key = column_.Name;
			column = column_;
			header = new ColumnHeader(column_);
		}

		public string Key { get; private set; }
		public ColumnHeader Header { get { return header; } }
		/// <summary>
		/// Width is only stored, and Hidden acts only when the column wraps a grid column, unlike
		/// Infragistics, where both change the displayed column; a width reaches the grid only from
		/// a design-time column in OnColumnAdded.
		/// </summary>
		public int Width { get; set; }

		public bool Hidden
		{
			get { return column != null && !column.Visible; }
			set { if (column != null) column.Visible = !value; }
		}
	}

	public class ColumnHeader
	{
		private readonly DataGridViewColumn column;
		private string caption;
		private int visiblePosition;

		internal ColumnHeader(DataGridViewColumn column_)
		{
			column = column_;
		}

		public string Caption
		{
			get { return column == null ? caption : column.HeaderText; }
			set { if (column == null) caption = value; else column.HeaderText = value; }
		}

		public int VisiblePosition
		{
			get { return column == null ? visiblePosition : column.DisplayIndex; }
			set
			{
				if (column == null)
				{
					visiblePosition = value;
					return;
				}
				DataGridViewColumnCollection columns = column.DataGridView.Columns;
				int position = Math.Min(value, columns.Count - 1);
				column.DisplayIndex = position;
				if (column.DisplayIndex != position)
				{
					// Mono's DataGridView puts a moved column one place off (next to the column that held the
					// position): send every column to the end in the wanted order instead.
					List<DataGridViewColumn> order = columns.Cast<DataGridViewColumn>().Where(c => c != column).OrderBy(c => c.DisplayIndex).ToList();
					order.Insert(position, column);
					foreach (DataGridViewColumn c in order)
						c.DisplayIndex = columns.Count;
				}
			}
		}
	}

	public class RowsCollection : IEnumerable<UltraGridRow>
	{
		private readonly UltraGrid grid;

		internal RowsCollection(UltraGrid grid_) { grid = grid_; }

		public int Count { get { return grid.BaseRows.Count; } }

		public IEnumerator<UltraGridRow> GetEnumerator()
		{
			foreach (DataGridViewRow row in grid.BaseRows)
				yield return new UltraGridRow(row);
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class Selected
	{
		private readonly SelectedRowsCollection rows;

		internal Selected(UltraGrid grid_) { rows = new SelectedRowsCollection(grid_); }

		public SelectedRowsCollection Rows { get { return rows; } }
	}

	public class SelectedRowsCollection : IEnumerable<UltraGridRow>
	{
		private readonly UltraGrid grid;

		internal SelectedRowsCollection(UltraGrid grid_) { grid = grid_; }

		public int Count { get { return grid.SelectedRows.Count; } }

		public IEnumerator<UltraGridRow> GetEnumerator()
		{
			foreach (DataGridViewRow row in grid.SelectedRows)
				yield return new UltraGridRow(row);
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class UltraGridRow
	{
		private readonly DataGridViewRow row;
		private readonly CellsCollection cells;

		internal UltraGridRow(DataGridViewRow row_)
		{
			row = row_;
			cells = new CellsCollection(row_);
		}

		public CellsCollection Cells { get { return cells; } }

		public bool Selected
		{
			get { return row.Selected; }
			set { row.Selected = value; }
		}

		/// <summary>The active row holds the grid's current cell.</summary>
		public bool Activated
		{
			get { return row.DataGridView != null && row.DataGridView.CurrentRow == row; }
			set
			{
				if (value && row.DataGridView != null && row.Cells.Count > 0)
					row.DataGridView.CurrentCell = row.Cells[0];
			}
		}
	}

	public class CellsCollection
	{
		private readonly DataGridViewRow row;

		internal CellsCollection(DataGridViewRow row_) { row = row_; }

		public UltraGridCell this[string key_] { get { return new UltraGridCell(row.Cells[key_]); } }

		public bool Exists(string key_)
		{
			return row.DataGridView != null && row.DataGridView.Columns.Contains(key_);
		}
	}

	public class UltraGridCell
	{
		private readonly DataGridViewCell cell;

		internal UltraGridCell(DataGridViewCell cell_) { cell = cell_; }

		public object Value
		{
			get { return cell.Value; }
			set { cell.Value = value; }
		}
	}

	public enum AllowAddNew { Default, No }
	public enum CellClickAction { Default, RowSelect }
	public enum ColumnAutoSizeMode { Default, AllRowsInBand }
	public enum FilterClearButtonLocation { Default, Row }
	public enum HeaderClickAction { Default, SortMulti }
	public enum RowFilterAction { Default, DisableFilteredOutRows, HideFilteredOutRows }
	public enum SelectType { Default, None, Extended }
	public enum SupportDataErrorInfo { Default, None }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum ScrollStyle { Default, Immediate }
	public enum TabNavigation { NextCell, NextControl }
	public enum ViewStyle { MultiBand, SingleBand }
}
