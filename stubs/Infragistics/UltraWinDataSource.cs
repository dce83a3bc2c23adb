// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinDataSource),
// written from the program's callers: only the types and members that they use, on standard
// WinForms. The rows are kept in a DataTable, which a grid binds to.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
	public class UltraDataSource : Component, ISupportInitialize, IListSource
	{
		private readonly DataTable table = new DataTable();
		private readonly UltraDataBand band;
		private readonly UltraDataRowsCollection rows;

		public UltraDataSource(IContainer container_)
		{
			if (container_ != null)
				container_.Add(this);
			band = new UltraDataBand(table);
			rows = new UltraDataRowsCollection(table);
		}

		/// <summary>The root band: its key and columns.</summary>
		public UltraDataBand Band { get { return band; } }

		/// <summary>The rows of the root band.</summary>
		public UltraDataRowsCollection Rows { get { return rows; } }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		bool IListSource.ContainsListCollection { get { return false; } }
		IList IListSource.GetList() { return table.DefaultView; }
	}

	public class UltraDataBand
	{
		private readonly DataTable table;
		private readonly UltraDataColumnsCollection columns;

		internal UltraDataBand(DataTable table_)
		{
			table = table_;
			columns = new UltraDataColumnsCollection(table_);
		}

		public string Key
		{
			get { return table.TableName; }
			set { table.TableName = value; }
		}

		public UltraDataColumnsCollection Columns { get { return columns; } }
	}

	public class UltraDataColumnsCollection
	{
		private readonly DataTable table;

		internal UltraDataColumnsCollection(DataTable table_) { table = table_; }

		public void AddRange(object[] columns_)
		{
			foreach (UltraDataColumn column in columns_)
				table.Columns.Add(column.Key, column.DataType);
		}
	}

	public class UltraDataColumn
	{
		public UltraDataColumn(string key_)
		{
			Key = key_;
			DataType = typeof(string);
		}

		public string Key { get; private set; }
		public Type DataType { get; set; }
		/// <summary>Whether the user may edit the column; values set by code are always taken.</summary>
		public DefaultableBoolean ReadOnly { get; set; }
	}

	public class UltraDataRowsCollection
	{
		private readonly DataTable table;

		internal UltraDataRowsCollection(DataTable table_) { table = table_; }

		public void Clear() { table.Rows.Clear(); }

		public UltraDataRow Add()
		{
			DataRow row = table.NewRow();
			table.Rows.Add(row);
			return new UltraDataRow(row);
		}
	}

	public class UltraDataRow
	{
		private readonly DataRow row;

		internal UltraDataRow(DataRow row_) { row = row_; }

		public void SetCellValue(string key_, object value_)
		{
			row[key_] = value_ ?? DBNull.Value;
		}
	}
}
