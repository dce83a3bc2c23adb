using System;
using System.Data;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Xunit;

// The log library's WaitPool gives its thread-pool writes a fixed time; tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hojin27.Tests
{
	/// <summary>Returns made as the program makes them, for the tests.</summary>
	internal static class Returns
	{
		/// <summary>A DataManager made as the program makes it, holding a new return.</summary>
		public static DataManager New()
		{
			DataManager D = new DataManager();
			HojinUtility.LoadDataDefinition(D);
			D.NewData();
			return D;
		}

		/// <summary>Enters the period 平成27年4月1日 to 平成28年3月31日 and the return kind, as the basic-information screen does.</summary>
		public static void EnterPeriod(DataManager D, string kind_)
		{
			D["X_JIGYONENDOFROMyy"].SC = "27";
			D["X_JIGYONENDOFROMmm"].SC = "4";
			D["X_JIGYONENDOFROMdd"].SC = "1";
			D["X_JIGYONENDOTOyy"].SC = "28";
			D["X_JIGYONENDOTOmm"].SC = "3";
			D["X_JIGYONENDOTOdd"].SC = "31";
			D["K01000_T_1_1_2"].SC = kind_;
		}

		/// <summary>
		/// A new return whose basic information is entered and calculated first, as the
		/// basic-information screen does before the other forms are opened.
		/// </summary>
		public static DataManager Entered(string kind_)
		{
			DataManager D = New();
			D.InvokeEvent = false;
			EnterPeriod(D, kind_);
			CalculateMain.AllExecute(D, new EventArgs());
			return D;
		}

		/// <summary>Income, capital, a dividend with tax withheld and one office in Tokyo.</summary>
		public static DataManager Calculated()
		{
			DataManager D = Entered("0");
			D["H05010_T_3_5_1"].SC = "10000000";
			D["H04000_T_13_1_1"].SC = "12345678";
			D["CKYOTU_T_1_1_7"].SC = "2218000";
			D["CKYOTU_T_8_1_6"].SC = "10000000";
			DataRow dividend = D.T.Tables["H060101"].Select("", "VIEWIDX")[0];
			dividend["C1"] = "配";
			dividend["C3"] = 100000m;
			dividend["C4"] = 20420m;
			dividend["C5"] = 12;
			dividend["C6"] = 12;
			DataRow office = D.T.Tables["CJIGYO1"].Select("", "VIEWIDX")[0];
			office["C1"] = "本社";
			office["C3"] = "13";
			office["C4"] = "東京都";
			office["C7"] = 10m;
			CalculateMain.AllExecute(D, new EventArgs());
			return D;
		}
	}
}
