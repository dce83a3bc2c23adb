/*
 * Sets up the draw classes for a form backed by table H060901, using H06090 field names. The first
 * draw class is always added and takes every row sorted by VIEWIDX; a second _1 draw class is
 * added only when the table holds more than five records. The print class constructor stores that
 * count in a static field before building the _1 class, whose constructor reads it to set
 * MaxPageNo. Both draw classes hook a JudgeJyoken handler for the per-row C21 field; only the
 * first also hooks a JyokenZero handler.
 */
using System;

namespace Hand.Fendevio.Hojin27
{
	class PrintH06390 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		/// <summary>
		/// Row threshold: more than this many records triggers the _1 draw class, and it is also
		/// the divisor for that class's page count.
		/// </summary>
		static private readonly int _row1 = 5;
		/// <summary>
		/// Static, so every instance shares it; the most recently constructed PrintH06390 with a
		/// non-null dm_ sets the value that DrawH06390_1 reads.
		/// </summary>
		static private int _RowsCount;

		public PrintH06390(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH06390(id_, PrintHojin.PRINTDATADLL, dm_));

			if (dm_ != null)
			{
				// Must run before DrawH06390_1 is constructed, since that constructor uses
				// _RowsCount for MaxPageNo.
				_RowsCount = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["H060901"], string.Empty);

				if (_RowsCount > _row1)
					drawClasses.Add(new DrawH06390_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
			}
		}

		class DrawH06390 : HojinDrawClass
		{
			public DrawH06390(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				DataRows = new System.Data.DataRow[1][];

				// An empty filter with sort "VIEWIDX" returns all rows ordered by that column, so
				// recno_ indexes rows in VIEWIDX order.
				DataRows[0] = dm_.T.Tables["H060901"].Select(string.Empty, "VIEWIDX");

				onJyokenZero += new Lambda.Print.DrawClass.JyokenZero(this.Zero);

				onJudgeJyoken += new Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
			}

			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H06090_T_1_1_23":
					case "H06090_T_1_1_24":
						return dm_["H06090_T_1_1_20"].C != 0;
					case "H06090_T_1_1_12":
					case "H06090_T_1_1_18":
						return dm_["H06090_T_1_1_13"].C != 0;
					case "H06090_T_2_4_1":
					case "H06090_T_2_4_2":
					case "H06090_T_2_4_3":
						// Parses 要素３ as an integer and adds one, so a 要素３ of "2" reads
						// H06090_T_2_2_3; non-numeric text makes int.Parse throw.
						return dm_[string.Format("H06090_T_2_2_{0}",int.Parse(fieldname_.要素３)+1)].C != 0;
					case "H06090_T_2_4_8":
						return dm_["H06090_T_2_2_6"].C != 0;
					case "H06090_T_2_4_9":
						// Uses the sum of the two C values, not each on its own, so the result is
						// false only when that sum is zero.
						return dm_["H06090_T_2_2_4"].C + dm_["H06090_T_2_2_6"].C != 0;
				}

				return false;
			}

			public void JyokenPrint(ref Lambda.Print.OutRecClass outrec_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
					case "H06090_D_1_C21":
						// as String yields null for a DBNull or non-string cell, which makes the
						// comparison false and hides the field.
						outrec_.IsPrint = (DataRows[0][recno_]["C21"] as String) == "該当";
						break;
				}
			}
		}

		class DrawH06390_1 : HojinDrawClass
		{
			public DrawH06390_1(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				DataRows = new System.Data.DataRow[1][];

				DataRows[0] = dm_.T.Tables["H060901"].Select(string.Empty, "VIEWIDX");

				// (n - 1) / 5 equals the number of five-row pages for rows past the first five: 6
				// rows give 1, 12 rows give 11 / 5 = 2.
				MaxPageNo = (_RowsCount - 1) / _row1;

				onJudgeJyoken += new Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
			}

			public void JyokenPrint(ref Lambda.Print.OutRecClass outrec_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
					case "H06090_D_1_C21":
						outrec_.IsPrint = (DataRows[0][recno_]["C21"] as String) == "該当";
						break;
				}
			}
		}
	}
}
