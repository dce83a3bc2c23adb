/*
 * Sets up a form whose table name is id_ followed by "1": one draw class always takes every row
 * sorted by VIEWIDX, and a _1 draw class is added only when more than five records exist, its page
 * count taken from a static count stored first.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH08020 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		static private readonly int _row1 = 5;
		/// <summary>
		/// Shared by all instances and assigned before DrawH08020_1 is constructed, whose
		/// constructor reads it.
		/// </summary>
		static private int _RowsCount;
		public PrintH08020(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH08020(id_, PrintHojin.PRINTDATADLL, dm_));

			if (dm_ != null)
			{
				// The draw class below builds the same table name from id_, so both read one
				// table.
				_RowsCount = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables[id_+"1"], string.Empty);

				if (_RowsCount > _row1)
					drawClasses.Add(new DrawH08020_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
			}
		}

		class DrawH08020 : HojinDrawClass
		{
			public DrawH08020(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				DataRows = new System.Data.DataRow[1][];

				DataRows[0] = dm_.T.Tables[id_+"1"].Select(string.Empty, "VIEWIDX");
			}
		}

		class DrawH08020_1 : HojinDrawClass
		{
			public DrawH08020_1(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				DataRows = new System.Data.DataRow[1][];

				// The _1 class receives id_ + "_1", so the first six characters restore the base
				// id: "H08020_1" gives table "H080201"; this matches only when the base id is six
				// characters long.
				DataRows[0] = dm_.T.Tables[id_.Substring(0,6)+"1"].Select(string.Empty, "VIEWIDX");

				// Rows beyond the first five in pages of five: 7 records give 6 / 5 = 1.
				MaxPageNo = (_RowsCount - 1) / _row1;
			}
		}
	}
}
