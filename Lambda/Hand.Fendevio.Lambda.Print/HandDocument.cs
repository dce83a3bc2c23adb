/*
 * Prints layouts as A4 portrait pages: OnBeginPrint links continuation layouts to their main ones,
 * flattens all layouts' pages into one ordered list, applies the chosen range and sets the paper,
 * and each OnPrintPage draws the entry at the shared cursor next into a 200 dpi bitmap stretched
 * over the sheet.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// DrawClassList のレイアウトの頁を順に印刷する文書（A4縦）。
    /// </summary>
    public class HandDocument : PrintDocument
    {
        private const float DPI = 200f;
        private List<DrawClass> drawClassList = new List<DrawClass>();
        private List<KeyValuePair<DrawClass, int>> pages;
        private int next;

        public PrintMode PrintMode { get; set; }

        public List<DrawClass> DrawClassList
        {
            get { return drawClassList; }
        }

        /// <summary>
        /// プリンタの印刷可能な範囲
        /// </summary>
        public RectangleF PrintableRect { get; set; }

        /// <summary>
        /// 印刷が取り消されたか
        /// </summary>
        public bool IsAbort { get; private set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            IsAbort = false;
            next = 0;

            // 続葉（ID が「主のID_n」）と主のレイアウトを結び付けます。
            foreach (DrawClass draw in drawClassList)
            {
                int mark = draw.ID.LastIndexOf('_');
                // For ID R1_2 the main is R1 if present; R1 has no underscore so gets null, and is
                // flagged as having continuations because R1_2 starts with R1_.
                DrawClass main = mark > 0 ? drawClassList.FirstOrDefault(d => d.ID == draw.ID.Substring(0, mark)) : null;
                draw.Link(main, drawClassList.Any(d => d.ID.StartsWith(draw.ID + "_")));
            }

            pages = new List<KeyValuePair<DrawClass, int>>();
            foreach (DrawClass draw in drawClassList)
            {
                for (int page = 1; page <= draw.MaxPageNo; page++)
                {
                    pages.Add(new KeyValuePair<DrawClass, int>(draw, page));
                }
            }
            if (PrinterSettings.PrintRange == PrintRange.SomePages)
            {
                // Page numbers run across all layouts: From 3 To 5 skips 2 entries and takes 3; a
                // range past the end leaves nothing, which cancels the job below.
                pages = pages.Skip(PrinterSettings.FromPage - 1).Take(PrinterSettings.ToPage - PrinterSettings.FromPage + 1).ToList();
            }
            if (pages.Count == 0)
            {
                e.Cancel = true;
            }

            PaperSize a4 = PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.Kind == PaperKind.A4);
            // When the printer lists no A4 size, 827 by 1169 hundredths of an inch is used.
            DefaultPageSettings.PaperSize = a4 ?? new PaperSize("A4", 827, 1169);
            DefaultPageSettings.Landscape = false;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            KeyValuePair<DrawClass, int> page = pages[next++];
            // 頁は A4 の画像（200dpi）に描いてから用紙に描きます。Mono の GDI+ はプリンタとプレビューで
            // 文字の位置の単位が違うので、どちらにも同じに描ける画像にします。
            using (Bitmap image = new Bitmap(1654, 2339))
            {
                image.SetResolution(DPI, DPI);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Pixel;
                    g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    // DPI / 25.4, about 7.87, is pixels per millimetre.
                    page.Key.DrawPage(g, DPI / 25.4f, page.Value, PrintMode);
                }
                // 用紙の左上を原点に（単位 1/100 インチ）
                e.Graphics.PageUnit = GraphicsUnit.Display;
                // Shifting back by the hard margins puts the image corner on the paper corner, and
                // 827 by 1169 units covers the whole A4 sheet.
                e.Graphics.DrawImage(image, new RectangleF(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY, 827f, 1169f));
            }
            e.HasMorePages = next < pages.Count;
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            base.OnEndPrint(e);
            IsAbort = e.Cancel;
        }
    }
}
