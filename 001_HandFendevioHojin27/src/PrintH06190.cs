/*
 * Builds a print class with a single draw class whose page count depends on how many rows the
 * table named id_ followed by "1" holds.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH06190 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		public PrintH06190(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH06190(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawH06190 : HojinDrawClass
		{
			public DrawH06190(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				int pagerow_ = 5;
				// id_ is a string, so id_ + 1 concatenates to a table name and adds nothing
				// numerically; an empty table leaves the base MaxPageNo untouched.
				if (dm_.T.Tables[id_ + 1].Rows.Count > 0)
				{
					// Rounds up to whole five-row pages and adds one, so 12 rows give 1 + (12 + 4)
					// / 5 = 1 + 3 = 4.
					MaxPageNo = 1 + (dm_.T.Tables[id_ + 1].Rows.Count + (pagerow_ - 1)) / pagerow_;
				}
			}
		}
	}
}
