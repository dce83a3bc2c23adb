using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Xunit;
using Xunit.Abstractions;

namespace Hojin27.Tests
{
	public class ScratchUnits2
	{
		private readonly ITestOutputHelper output;
		public ScratchUnits2(ITestOutputHelper o) { output = o; }

		void Draw(Graphics g, GraphicsUnit unit, float perMm, float yMm, string label)
		{
			g.PageUnit = unit;
			Font f = new Font("IPAGothic", 3f, GraphicsUnit.Millimeter);
			g.DrawRectangle(Pens.Blue, 20f * perMm, yMm * perMm, 60f * perMm, 5f * perMm);
			SizeF sz = g.MeasureString(label, f, PointF.Empty, StringFormat.GenericTypographic);
			g.DrawString(label, f, Brushes.Black, 20f * perMm, yMm * perMm, StringFormat.GenericTypographic);
			g.DrawString(label + "R", f, Brushes.Black, 80f * perMm - sz.Width, yMm * perMm, StringFormat.GenericTypographic);
			output.WriteLine(label + " size " + sz + " h " + f.GetHeight(g));
		}

		void Page(object s, PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			Draw(g, GraphicsUnit.Display, 100f / 25.4f, 20, "Display");
			Draw(g, GraphicsUnit.Point, 72f / 25.4f, 30, "Point");
			Draw(g, GraphicsUnit.Millimeter, 1f, 40, "Millimeter");
			Draw(g, GraphicsUnit.Inch, 1f / 25.4f, 50, "Inch");
			Draw(g, GraphicsUnit.Document, 300f / 25.4f, 60, "Document");
		}

		[Fact]
		public void Both()
		{
			PrintDocument d = new PrintDocument { DocumentName = "scratch-units2" };
			d.PrintPage += Page;
			PreviewPrintController c = new PreviewPrintController();
			d.PrintController = c;
			d.Print();
			c.GetPreviewPageInfo()[0].Image.Save("/tmp/print/u2_preview.png", ImageFormat.Png);
			PrintDocument r = new PrintDocument { DocumentName = "scratch-units2" };
			r.PrintPage += Page;
			r.PrintController = new StandardPrintController();
			r.Print();
		}
	}
}
