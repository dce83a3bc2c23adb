/*
 * Sets up a form over table H064901: the first draw class always takes every row sorted by VIEWIDX
 * and hooks a JyokenZero handler, and a _1 draw class without that handler is added only when more
 * than five records exist, using a static count stored beforehand to set its MaxPageNo.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH06490 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		static private readonly int _row1 = 5;
		/// <summary>
		/// Static and shared; set only when dm_ is not null, and read by DrawH06490_1's
		/// constructor, which runs after the assignment below.
		/// </summary>
		static private int _RowsCount;

		public PrintH06490(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH06490(id_, PrintHojin.PRINTDATADLL, dm_));

			if (dm_ != null)
			{
				_RowsCount = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["H064901"], string.Empty);

				// With five or fewer records no _1 draw class exists, so only the first draw class
				// prints.
				if (_RowsCount > _row1)
					drawClasses.Add(new DrawH06490_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
			}
		}

		class DrawH06490 : HojinDrawClass
		{
			public DrawH06490(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				DataRows = new System.Data.DataRow[1][];

				DataRows[0] = dm_.T.Tables["H064901"].Select(string.Empty, "VIEWIDX");

				onJyokenZero += new Lambda.Print.DrawClass.JyokenZero(this.Zero);
			}

			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H06490_T_1_1_8":
					case "H06490_T_1_1_10":
						return dm_["H06490_T_1_1_9"].C != 0;
					case "H06490_T_2_4_1":
					case "H06490_T_2_4_2":
					case "H06490_T_2_4_3":
						// Converts 要素３ to an integer and adds one, so 要素３ "3" reads
						// H06490_T_2_2_4; Convert.ToInt32 returns 0 for a null string, which would
						// read H06490_T_2_2_1.
						return dm_[string.Format("H06490_T_2_2_{0}",System.Convert.ToInt32(fieldname_.要素３)+1)].C != 0;
				}

				return false;
			}
		}

		class DrawH06490_1 : HojinDrawClass
		{
			public DrawH06490_1(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				DataRows = new System.Data.DataRow[1][];

				DataRows[0] = dm_.T.Tables["H064901"].Select(string.Empty, "VIEWIDX");

				// Eight records give (8 - 1) / 5 = 1 page for the three rows past the first five.
				MaxPageNo = (_RowsCount - 1) / _row1;
			}
		}
	}
}
