using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Xunit;
using Xunit.Abstractions;

namespace Hojin27.Tests
{
	public class ScratchUnits
	{
		private readonly ITestOutputHelper output;
		public ScratchUnits(ITestOutputHelper o) { output = o; }

		[Fact]
		public void Units()
		{
			PrintDocument d = new PrintDocument();
			d.PrintPage += (s, e) =>
			{
				Graphics g = e.Graphics;
				output.WriteLine("unit " + g.PageUnit + " scale " + g.PageScale + " dpi " + g.DpiX + " hm " + e.PageSettings.HardMarginX + "," + e.PageSettings.HardMarginY + " bounds " + e.PageBounds + " vis " + g.VisibleClipBounds);
				StringFormat f = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.EllipsisCharacter };
				Font mm = new Font("IPAGothic", 3f, GraphicsUnit.Millimeter);
				// A: mm units
				g.PageUnit = GraphicsUnit.Millimeter;
				g.DrawRectangle(Pens.Red, 20f, 20f, 60f, 5f);
				g.DrawString("A 12,345,678", mm, Brushes.Black, new RectangleF(20f, 20f, 60f, 5f), f);
				// B: display units (1/100 in)
				g.PageUnit = GraphicsUnit.Display;
				float k = 100f / 25.4f;
				g.DrawRectangle(Pens.Blue, 20f * k, 30f * k, 60f * k, 5f * k);
				g.DrawString("B 12,345,678", mm, Brushes.Black, new RectangleF(20f * k, 30f * k, 60f * k, 5f * k), f);
				// C: display units with point font
				Font pt = new Font("IPAGothic", 3f * 72f / 25.4f, GraphicsUnit.Point);
				g.DrawRectangle(Pens.Green, 20f * k, 40f * k, 60f * k, 5f * k);
				g.DrawString("C 12,345,678", pt, Brushes.Black, new RectangleF(20f * k, 40f * k, 60f * k, 5f * k), f);
				// D: pixel units
				g.PageUnit = GraphicsUnit.Pixel;
				float p = g.DpiX / 25.4f;
				g.DrawRectangle(Pens.Orange, 20f * p, 50f * p, 60f * p, 5f * p);
				g.DrawString("D 12,345,678", pt, Brushes.Black, new RectangleF(20f * p, 50f * p, 60f * p, 5f * p), f);
			};
			PreviewPrintController c = new PreviewPrintController();
			d.PrintController = c;
			d.Print();
			c.GetPreviewPageInfo()[0].Image.Save("/tmp/print/units.png", ImageFormat.Png);
		}
	}
}
namespace Hojin27.Tests
{
	public class ScratchRealPrint
	{
		[Xunit.Fact]
		public void ToPdf()
		{
			var D = CalculationTests.CalculatedReturn();
			D["X_NOZEISHANM"].SS = "株式会社テスト商事";
			var p = Hand.Fendevio.Hojin27.PrintHojin.Load("H01012", D);
			var d = new Hand.Fendevio.Lambda.Print.HandDocument();
			d.DocumentName = p.DocumentName;
			d.DrawClassList.AddRange(p.DrawClasses);
			d.PrintController = new System.Drawing.Printing.StandardPrintController();
			d.Print();
			Xunit.Assert.False(d.IsAbort);
		}
	}
}
namespace Hojin27.Tests
{
	public class ScratchRealUnits
	{
		private readonly Xunit.Abstractions.ITestOutputHelper output;
		public ScratchRealUnits(Xunit.Abstractions.ITestOutputHelper o) { output = o; }
		[Xunit.Fact]
		public void RealUnits()
		{
			var d = new System.Drawing.Printing.PrintDocument();
			d.DocumentName = "units-test";
			d.PrintController = new System.Drawing.Printing.StandardPrintController();
			d.PrintPage += (s, e) =>
			{
				var g = e.Graphics;
				output.WriteLine("unit " + g.PageUnit + " scale " + g.PageScale + " dpi " + g.DpiX + " hm " + e.PageSettings.HardMarginX + "," + e.PageSettings.HardMarginY + " bounds " + e.PageBounds + " vis " + g.VisibleClipBounds + " clip " + g.ClipBounds);
				g.SetClip(new System.Drawing.RectangleF(0, 0, 827, 1169));
				output.WriteLine("after clip vis " + g.VisibleClipBounds);
				var f = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Far, LineAlignment = System.Drawing.StringAlignment.Center, FormatFlags = System.Drawing.StringFormatFlags.NoWrap };
				var mm = new System.Drawing.Font("IPAGothic", 3f, System.Drawing.GraphicsUnit.Millimeter);
				float k = 100f / 25.4f;
				g.DrawRectangle(System.Drawing.Pens.Blue, 20f * k, 30f * k, 60f * k, 5f * k);
				g.DrawString("B 12,345,678", mm, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(20f * k, 30f * k, 60f * k, 5f * k), f);
				g.DrawString("B2 no format", mm, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(20f * k, 40f * k, 60f * k, 5f * k));
				g.DrawString("B3 point", mm, System.Drawing.Brushes.Black, 20f * k, 50f * k);
				var sz = g.MeasureString("D 12,345,678", mm, System.Drawing.PointF.Empty, System.Drawing.StringFormat.GenericTypographic);
				output.WriteLine("measure " + sz + " height " + mm.GetHeight(g));
				g.DrawRectangle(System.Drawing.Pens.Green, 20f * k, 70f * k, 60f * k, 5f * k);
				g.DrawString("D 12,345,678", mm, System.Drawing.Brushes.Black, 80f * k - sz.Width, 70f * k + (5f * k - mm.GetHeight(g)) / 2, System.Drawing.StringFormat.GenericTypographic);
				g.PageUnit = System.Drawing.GraphicsUnit.Display;
				g.DrawRectangle(System.Drawing.Pens.Red, 20f * k, 60f * k, 60f * k, 5f * k);
				g.DrawString("C 12,345,678", mm, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(20f * k, 60f * k, 60f * k, 5f * k), f);
			};
			d.Print();
		}
	}
}
