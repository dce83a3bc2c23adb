/*
 * Typed DataSet with a single SOTIHOU table of ten string columns that default to empty. The table
 * overrides the DataTable factory hooks, so cloned tables and new rows come back as the typed
 * classes. Each row has one read-only property per column that turns a null or DBNull value into
 * an empty string.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 適用額明細書の措置法条項の一覧（SotihouList.xml）の型付きデータセット
	/// </summary>
	public class TekiyoGakuMeisai : DataSet
	{
		public TekiyoGakuMeisai()
		{
			this.DataSetName = "TekiyoGakuMeisai";
			this.Tables.Add(new SOTIHOUDataTable());
		}

		/// <summary>
		/// 措置法条項（LIST 特別措置の名前、JYOUKOU 条項、GAITOU1・2 該当、GAITOUKOU 項、GAITOUGOU 号、
		/// SAIBUN 細分、KUBUN 区分番号、SANKOU 参考、KYUJYOUKOU 旧条項）
		/// </summary>
		public class SOTIHOUDataTable : DataTable
		{
			public static readonly string[] COLUMNS = { "LIST", "JYOUKOU", "GAITOU1", "GAITOU2", "GAITOUKOU", "GAITOUGOU", "SAIBUN", "KUBUN", "SANKOU", "KYUJYOUKOU" };

			public SOTIHOUDataTable() : base("SOTIHOU")
			{
				foreach (string column in COLUMNS)
				{
					// Rows added without a value in a column get an empty string there rather than
					// DBNull.
					this.Columns.Add(column, typeof(string)).DefaultValue = "";
				}
			}

			/// <summary>
			/// Clone and Copy build the new table through this hook, so they keep the typed table.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new SOTIHOUDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(SOTIHOURow);
			}

			/// <summary>
			/// NewRow and loading go through this hook, so every row in the table is a SOTIHOURow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SOTIHOURow(builder);
			}
		}

		public class SOTIHOURow : DataRow
		{
			internal SOTIHOURow(DataRowBuilder builder) : base(builder)
			{
			}

			public string LIST { get { return this.Text("LIST"); } }
			public string JYOUKOU { get { return this.Text("JYOUKOU"); } }
			public string GAITOU1 { get { return this.Text("GAITOU1"); } }
			public string GAITOU2 { get { return this.Text("GAITOU2"); } }
			public string GAITOUKOU { get { return this.Text("GAITOUKOU"); } }
			public string GAITOUGOU { get { return this.Text("GAITOUGOU"); } }
			public string SAIBUN { get { return this.Text("SAIBUN"); } }
			public string KUBUN { get { return this.Text("KUBUN"); } }
			public string SANKOU { get { return this.Text("SANKOU"); } }
			public string KYUJYOUKOU { get { return this.Text("KYUJYOUKOU"); } }

			private string Text(string column_)
			{
				// DBNull is not a string, so the as cast yields null and the getter returns an
				// empty string.
				return this[column_] as string ?? "";
			}
		}
	}
}
