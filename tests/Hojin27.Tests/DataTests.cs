using System;
using System.Data;
using System.IO;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Xunit;

// The log library's WaitPool gives its thread-pool writes a fixed time; tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hojin27.Tests
{
	public class DataTests
	{
		[Fact]
		public void RoundingFollowsTheDigitConvention()
		{
			Assert.Equal(1234000m, Utility.RoundDown(1234567m, 3));
			Assert.Equal(-1234000m, Utility.RoundDown(-1234567m, 3));
			Assert.Equal(0.666m, Utility.RoundDown(2m / 3m, -3));
			Assert.Equal(0.667m, Utility.RoundUp(2m / 3m, -3));
			Assert.Equal(71m, Utility.RoundUp(70.0001m, 0));
			Assert.Equal(-1300m, Utility.RoundUp(-1201m, 2));
			Assert.Equal(1235m, Utility.Round(1234.5m, 0));
			Assert.Equal(-1235m, Utility.Round(-1234.5m, 0));
			Assert.Equal(567m, Utility.Remainder(1234567m, 3));
			Assert.Equal(0m, Utility.NegativeToZero(-5m));
			Assert.Equal(0m, Utility.CalcDivision(10m, 0m));
		}

		[Fact]
		public void EraDatesConvertToAndFromTheCalendar()
		{
			Assert.Equal(new DateTime(2015, 4, 1), Utility.WarekiToDateTime("平成", "27", "4", "1"));
			Assert.Equal(new DateTime(2012, 4, 1), Utility.WarekiToDateTime(4, 24, 4, 1));
			Assert.Equal(new DateTime(1989, 1, 7), Utility.WarekiToDateTime(3, 64, 1, 7));
			Assert.ThrowsAny<ArgumentException>(() => Utility.WarekiToDateTime("平成", "27", "2", "30"));
			Assert.True(Utility.IsYMLastDay_Wareki(28, 2, 29));
			Assert.False(Utility.IsYMLastDay_Wareki(27, 2, 28 + 1));
			Assert.False(Utility.IsDate(27, 13, 1));
			Assert.Equal(4, Utility.HeiseiSet(27));
			Assert.Equal(0, Utility.HeiseiSet(0));
		}

		[Fact]
		public void DetailTablesAreMadeWithTheirTypesAndViewIndex()
		{
			DataManager D = Returns.New();
			DataTable table = D.T.Tables["H060101"];

			Assert.Equal(35, table.Rows.Count);
			Assert.Equal(typeof(decimal), table.Columns["C3"].DataType);
			Assert.Equal(typeof(byte), table.Columns["C9"].DataType);
			Assert.Equal(0m, (decimal)table.Rows[0]["C3"]);
			Assert.Equal(FieldAttribute.Normal, (FieldAttribute)table.Rows[0]["A_C3"]);
			Assert.Equal(35, (int)table.Select("", "VIEWIDX")[34]["VIEWIDX"]);
			Assert.False(D.IsExistTableData("H060101"));

			D.CreateInitDBRows("H060101", 37);
			Assert.Equal(37, (int)table.Select("", "VIEWIDX")[36]["VIEWIDX"]);

			table.Rows[2]["C3"] = 100m;
			table.Rows[2]["A_C3"] = FieldAttribute.Input;
			Assert.False(Utility.DataFieldInputCheck(table.Rows[2], "C3"));
			Assert.True(D.IsExistTableData("H060101"));

			table.Rows[0]["C1"] = "b"; table.Rows[1]["C1"] = "a";
			Utility.ResetVIEWIDX(table, "C1");
			Assert.Equal(36, (int)table.Rows[1]["VIEWIDX"]);
			Assert.Equal(37, (int)table.Rows[0]["VIEWIDX"]);
		}

		[Fact]
		public void DeleteValueKeepsTheFieldAndDeleteFieldRemovesIt()
		{
			DataManager D = Returns.New();
			D["H06020_T_1_1_3"].C = 5m;
			D["H06020_T_1_1_3"].A = FieldAttribute.Protect;
			D["H06020_T_1_1_4"].C = 6m;
			D["H06020_T_1_1_4"].A = FieldAttribute.Protect;

			D.DeleteValue("H06020_T_1_1_3");
			D.DeleteField("H06020_T_1_1_4");

			Assert.Equal("", D["H06020_T_1_1_3"].S);
			Assert.Equal(FieldAttribute.Protect, D["H06020_T_1_1_3"].A);
			Assert.Equal("", D["H06020_T_1_1_4"].S);
			Assert.Equal(FieldAttribute.Normal, D["H06020_T_1_1_4"].A);

			D["C06110_T_3_1_1"].C = 1m;
			D["C06110_T_4_1_1"].C = 2m;
			D.DeleteFormIdDatasNonDB("C06110", "3");
			Assert.Equal(0m, D["C06110_T_3_1_1"].C);
			Assert.Equal(2m, D["C06110_T_4_1_1"].C);
			Assert.True(D.IsExistHashData("C06110", new System.Collections.Generic.Dictionary<string, string>()));
			Assert.False(D.IsExistHashData("C06110", new System.Collections.Generic.Dictionary<string, string> { { "C06110_T_4_1_1", "2" } }));
		}

		[Fact]
		public void ReturnSavedAndOpenedHoldsTheSameValues()
		{
			DataManager D = Returns.New();
			D.Edition = 2015;
			D.Version = "2.0";
			D["X_NOZEISHANM"].SS = "株式会社テスト";
			D["H04000_T_13_1_1"].C = 12345678m;
			D["H04000_T_13_1_1"].A = FieldAttribute.Input;
			D.T.Tables["H060101"].Rows[3]["C3"] = 250m;
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
			try
			{
				D.Save(path);
				Assert.False(D.Modified);

				DataManager opened = new DataManager();
				HojinUtility.LoadDataDefinition(opened);
				opened.Open(path);

				Assert.Equal("株式会社テスト", opened["X_NOZEISHANM"].S);
				Assert.Equal(12345678m, opened["H04000_T_13_1_1"].C);
				Assert.Equal(FieldAttribute.Input, opened["H04000_T_13_1_1"].A);
				Assert.Equal(250m, (decimal)opened.T.Tables["H060101"].Rows[3]["C3"]);
				Assert.Equal("2015", opened.FileEdition);
				Assert.Equal("2.0", opened.FileVersion);
				Assert.Equal(path, opened.FilePath);
				Assert.True(opened.IsDataAlive);
				Assert.False(opened.IsReadOnly);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
