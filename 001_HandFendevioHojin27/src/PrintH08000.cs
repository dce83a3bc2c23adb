/*
 * Builds a print class with two draw classes: one under the given id with no extra setup, and one
 * under the fixed id H08010 that loads four tables sorted by VIEWIDX. That second class takes the
 * largest page count any of the four tables needs at eight rows a page, and its JudgeJyoken
 * handler trims trailing zeros from two decimal fields.
 */
using System;

namespace Hand.Fendevio.Hojin27
{
	class PrintH08000 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		/// <summary>
		/// Rows per page for each of the four tables, indexed like DataRows and _RowsCount.
		/// </summary>
		static private readonly int[] _row = { 8, 8, 8, 8 };
		/// <summary>
		/// Static, so all instances share these counts; each DrawH08010 constructor overwrites all
		/// four entries.
		/// </summary>
		static private int[] _RowsCount = new int[4];

		public PrintH08000(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			DrawClasses.Add(new DrawH08000(id_, PrintHojin.PRINTDATADLL, dm_));
			// The second draw class uses the fixed id "H08010" whatever id_ is passed in.
			DrawClasses.Add(new DrawH08010("H08010", PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawH08000 : HojinDrawClass
		{
			public DrawH08000(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
			}
		}

		class DrawH08010 : HojinDrawClass
		{
			public DrawH08010(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				DataRows = new System.Data.DataRow[4][];

				DataRows[0] = dm_.T.Tables["H080001"].Select(string.Empty, "VIEWIDX");
				DataRows[1] = dm_.T.Tables["H080002"].Select(string.Empty, "VIEWIDX");
				DataRows[2] = dm_.T.Tables["H080003"].Select(string.Empty, "VIEWIDX");
				DataRows[3] = dm_.T.Tables["H080004"].Select(string.Empty, "VIEWIDX");

				// Assignment order does not matter; each count goes to the index matching its
				// table's position in DataRows.
				_RowsCount[2] = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["H080003"],string.Empty);
				_RowsCount[1] = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["H080002"],string.Empty);
				_RowsCount[0] = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["H080001"],string.Empty);
				_RowsCount[3] = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["H080004"],string.Empty);

				for (int i=0; i<_RowsCount.Length; ++i)
				{
					// Rounds each count up to whole eight-row pages and keeps the maximum: 17 rows
					// give 16 / 8 + 1 = 3; 0 rows give -1 / 8 + 1 = 1, since C# division truncates
					// toward zero.
					MaxPageNo = Math.Max(MaxPageNo, (_RowsCount[i] - 1) / _row[i] + 1);
				}

				onJudgeJyoken += new Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
			}

			public void JyokenPrint(ref Lambda.Print.OutRecClass outrec_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
					case "H08000_D_2_C4":
					case "H08000_D_4_C7":
						// Works only on Text[0] and splits at every dot; text after a second dot
						// is not carried into the result.
						string[] parts = outrec_.Text[0].Split('.');
						if (parts.Length > 1)
						{
							string sosuten = parts[1].TrimEnd('0');
							// Drops trailing zeros after the point and drops the point itself if
							// nothing is left: "12.500" becomes "12.5", "3.000" becomes "3"; text
							// with no dot is unchanged.
							outrec_.Text[0] = parts[0] + (sosuten != "" ?  string.Format(".{0}", sosuten) : "");
						}
						break;
				}
			}
		}
	}
}
