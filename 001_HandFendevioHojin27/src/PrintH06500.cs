/*
 * Sets up a form over table H065001: one draw class always takes every row sorted by VIEWIDX, and
 * a _1 draw class is added only for more than five records, its page count taken from a static
 * count set just before.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH06500 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		static private readonly int _row1 = 5;
		/// <summary>
		/// Shared by all instances; the constructor writes it before creating DrawH06500_1, which
		/// depends on it.
		/// </summary>
		static private int _RowCount;
		public PrintH06500(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH06500(id_, PrintHojin.PRINTDATADLL, dm_));

			if (dm_ != null)
			{
				_RowCount = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["H065001"], string.Empty);

				if (_RowCount > _row1)
					drawClasses.Add(new DrawH06500_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
			}
		}

		class DrawH06500 : HojinDrawClass
		{
			public DrawH06500(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				DataRows = new System.Data.DataRow[1][];

				DataRows[0] = dm_.T.Tables["H065001"].Select(string.Empty, "VIEWIDX");
			}
		}

		class DrawH06500_1 : HojinDrawClass
		{
			public DrawH06500_1(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				DataRows = new System.Data.DataRow[1][];

				DataRows[0] = dm_.T.Tables["H065001"].Select(string.Empty, "VIEWIDX");

				// Rows past the first five, in pages of five: 16 records give 15 / 5 = 3.
				MaxPageNo = (_RowCount - 1) / _row1;
			}
		}
	}
}
