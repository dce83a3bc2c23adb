using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Xunit;
using Xunit.Abstractions;

namespace Hojin27.Tests
{
	public class ScratchPrint
	{
		private readonly ITestOutputHelper output;
		public ScratchPrint(ITestOutputHelper o) { output = o; }

		[Fact]
		public void Render()
		{
			DataManager D = CalculationTests.CalculatedReturn();
			D["X_NOZEISHANM"].SS = "株式会社テスト商事ホールディングス";
			foreach (string id in new[] { "H01010", "H01012", "H06010", "H02000", "C06002" })
			{
				PrintClass p = PrintHojin.Load(id, D);
				p.SetSelectedItems(id == "C06002" ? 1 : -1);
				HandDocument d = new HandDocument();
				d.DrawClassList.AddRange(p.DrawClasses);
				PreviewPrintController c = new PreviewPrintController();
				d.PrintController = c;
				d.Print();
				PreviewPageInfo[] pages = c.GetPreviewPageInfo();
				for (int i = 0; i < pages.Length; i++)
				{
					pages[i].Image.Save("/tmp/print/" + id + "_" + (i + 1) + ".png", ImageFormat.Png);
				}
				output.WriteLine(id + " pages " + pages.Length + " size " + pages[0].PhysicalSize + " img " + pages[0].Image.Size);
			}
		}

		[Fact]
		public void AllIds()
		{
			DataManager D = CalculationTests.CalculatedReturn();
			string src = File.ReadAllText("/work/main/001_HandFendevioHojin27/src/PrintHojin.cs");
			var ids = System.Text.RegularExpressions.Regex.Matches(src, "case \"([A-Z0-9]{6})\":").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
			foreach (string id in ids)
			{
				try
				{
					PrintClass p = PrintHojin.Load(id, D);
					if (id == "NFUKE1" || id == "NSICHO") p.SetSelectedItems(new bool[] { true, true }); else p.SetSelectedItems(-1);
					HandDocument d = new HandDocument();
					d.DrawClassList.AddRange(p.DrawClasses);
					int n = 0, recs = 0;
					foreach (DrawClass dc in p.DrawClasses) { for (int pg = 1; pg <= dc.MaxPageNo; pg++) { n++; recs += dc.GetRecords(pg).Count(r => r.IsPrint); } }
					PreviewPrintController c = new PreviewPrintController();
					d.PrintController = c;
					d.Print();
					output.WriteLine(id + " ok draws=" + p.DrawClasses.Count + " pages=" + n + " printed=" + recs + " preview=" + c.GetPreviewPageInfo().Length);
				}
				catch (Exception e)
				{
					output.WriteLine(id + " FAIL " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace.Split('\n').FirstOrDefault(l => l.Contains("Hojin27")));
				}
			}
		}
	}
}
