using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>Printing needs a display (Xvfb) and an installed printer (the CUPS PDF printer).</summary>
	public class PrintTests
	{
		/// <summary>The printed text of a field's record on a page, or null when it is not printed.</summary>
		private static string Printed(DrawClass draw_, int page_, string field_)
		{
			OutRecClass record = draw_.GetRecords(page_).First(r => r.FieldName.ToString() == field_);
			return record.IsPrint ? string.Join("", record.Text) : null;
		}

		[Fact]
		public void PreviewShowsTheFormOfTheCalculatedReturn()
		{
			DataManager D = CalculationTests.CalculatedReturn();
			Hand.Fendevio.PrintPreviewDialog shown = null;
			Timer timer = new Timer { Interval = 500 };
			timer.Tick += (sender, e) =>
			{
				timer.Stop();
				shown = Application.OpenForms.OfType<Hand.Fendevio.PrintPreviewDialog>().First();
				shown.Close();
			};
			timer.Start();
			using (PrintHojin p = new PrintHojin(D))
			{
				p.Preview("H01010", -1);
			}

			Assert.Equal("H01010", shown.ID);
			DrawClass draw = ((HandDocument)shown.Document).DrawClassList.Single();
			Assert.Equal("2,238,455", Printed(draw, 1, "H01010_T_1_1_2"));
		}

		[Fact]
		public void PrintedPagesCarryTheComputedText()
		{
			DataManager D = CalculationTests.CalculatedReturn();
			PrintClass print = PrintHojin.Load("H01010", D);
			HandDocument document = new HandDocument { DocumentName = print.DocumentName };
			document.DrawClassList.AddRange(print.DrawClasses);
			document.PrintController = new StandardPrintController();
			document.PrinterSettings.PrintToFile = true;
			document.PrinterSettings.PrintFileName = Path.GetTempFileName();
			document.Print();

			Assert.False(document.IsAbort);
			Assert.StartsWith("%!PS", File.ReadAllText(document.PrinterSettings.PrintFileName));
			DrawClass draw = print.DrawClasses.Single();
			Assert.Equal("別表一（一）", draw.DocumentName);
			Assert.Equal("12,345,678", Printed(draw, 1, "H01010_T_1_1_1"));
			Assert.Equal("2,238,455", Printed(draw, 1, "H01010_T_1_1_2"));
			// Amounts the return keeps in thousands print in thousands; zero amounts are left out.
			Assert.Equal("2,218", Printed(draw, 1, "H01010_T_1_1_14"));
			Assert.Null(Printed(draw, 1, "H01010_T_1_1_3"));
		}

		[Fact]
		public void HojinDrawClassPrintsTheReturnKind()
		{
			DrawClass draw = PrintHojin.Load("H01010", CalculationTests.CalculatedReturn()).DrawClasses.Single();

			Assert.Equal("確定", Printed(draw, 1, "K01000_T_1_1_2"));
		}

		[Fact]
		public void FormDrawClassesApplyTheirOwnRules()
		{
			DataManager D = CalculationTests.CalculatedReturn();

			// 別表一（一）(付2) marks an amount in thousands with a trailing comma.
			Assert.Equal("2,218,", Printed(PrintHojin.Load("H01012", D).DrawClasses.Single(), 1, "H01010_T_1_1_14"));
			// 別表一（一） prints line 4-1-5 at zero when 4-1-4 holds an amount.
			Assert.Equal("0", Printed(PrintHojin.Load("H01010", D).DrawClasses.Single(), 1, "H01010_T_4_1_5"));
		}

		[Fact]
		public void DetailRowsAreSpreadOverThePages()
		{
			DataManager D = DataTests.NewReturn();
			D.InvokeEvent = false;
			D.CreateInitDBRows("H060311", 30);
			DataRow[] rows = D.T.Tables["H060311"].Select("", "VIEWIDX");
			for (int i = 0; i < rows.Length; i++)
			{
				rows[i]["C4"] = 1000m * (i + 1);
			}

			DrawClass draw = PrintHojin.Load("H06031", D).DrawClasses.Single();

			// PrintH06031 asks for 2 pages (25 rows a page); the layout puts 15 rows on each.
			Assert.Equal(2, draw.MaxPageNo);
			string[] first = draw.GetRecords(1).Where(r => r.FieldName.ToString() == "H06031_D_1_C4").Select(r => r.Text[0]).ToArray();
			Assert.Equal(15, first.Length);
			Assert.Equal("15,000", first.Last());
			Assert.Equal("16,000", Printed(draw, 2, "H06031_D_1_C4"));
			Assert.Equal("2", Printed(draw, 2, "PRINT_PageNo"));
		}

		[Fact]
		public void UnknownFormIsRefused()
		{
			Assert.Throws<FormatException>(() => PrintHojin.Load("ZZZ999", DataTests.NewReturn()));
		}
	}
}
