/*
 * Sets up a form over table H064801: one draw class always takes every row sorted by VIEWIDX, and
 * a _1 draw class is added only when the table holds more than five records, sized from a static
 * row count set first.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH06480 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		static private readonly int _row1 = 5;
		/// <summary>
		/// Shared by all instances and written in the constructor before DrawH06480_1 is built, so
		/// that class reads the current table's count.
		/// </summary>
		static private int _RowsCount;
		public PrintH06480(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH06480(id_, PrintHojin.PRINTDATADLL, dm_));

			if (dm_ != null)
			{
				_RowsCount = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["H064801"], string.Empty);

				if (_RowsCount > _row1)
					drawClasses.Add(new DrawH06480_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
			}
		}

		class DrawH06480 : HojinDrawClass
		{
			public DrawH06480(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				DataRows = new System.Data.DataRow[1][];

				DataRows[0] = dm_.T.Tables["H064801"].Select(string.Empty, "VIEWIDX");
			}
		}

		class DrawH06480_1 : HojinDrawClass
		{
			public DrawH06480_1(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				DataRows = new System.Data.DataRow[1][];

				DataRows[0] = dm_.T.Tables["H064801"].Select(string.Empty, "VIEWIDX");

				// For n records beyond five, (n - 1) / 5 pages: 11 records give 10 / 5 = 2.
				MaxPageNo = (_RowsCount - 1) / _row1;
			}
		}
	}
}
