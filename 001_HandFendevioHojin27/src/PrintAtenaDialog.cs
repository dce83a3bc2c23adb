/*
 * Prints the taxpayer's address and name with an honorific on A4, shown first in a half-size
 * preview. Each page is drawn on a 200 dpi A4 bitmap in pixels and then stretched over the whole
 * sheet. DataManager must be set before the preview is drawn or Print is pressed, because
 * PrintPage reads it.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// あて名印刷：法人の住所と名称（御中）を A4 の用紙に印刷します。
    /// </summary>
    public class PrintAtenaDialog : Form
    {
        private readonly PrintDocument document = new PrintDocument { DocumentName = "あて名印刷" };

        public PrintAtenaDialog()
        {
            Text = "あて名印刷";
            Size = new Size(600, 700);
            StartPosition = FormStartPosition.CenterParent;
            Button buttonPrint = new Button { Text = "印刷", Width = 90 };
            Button buttonClose = new Button { Text = "閉じる(ESC)", Width = 90, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { buttonClose, buttonPrint });
            Controls.Add(new PrintPreviewControl { Dock = DockStyle.Fill, Document = document, Zoom = 0.5 });
            Controls.Add(buttons);
            CancelButton = buttonClose;
            buttonPrint.Click += (sender, e) =>
            {
                // プレビューが文書に残したプレビューのコントローラでなく、プリンタに印刷します。
                document.PrintController = new StandardPrintController();
                document.Print();
            };
            document.PrintPage += PrintPage;
        }

        public DataManager DataManager { get; set; }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // 頁は A4 の画像（200dpi）に画素の単位で描いてから用紙に描きます（HandDocument と同じ）。
            // Mono の GDI+ は単位を mm にした Graphics では文字を正しい位置に描かないためです。
            const float mm = 200f / 25.4f;
            // 210 mm × 297 mm at 200 dpi gives about 1654 × 2339 pixels, the A4 size.
            using (Bitmap image = new Bitmap(1654, 2339))
            {
                image.SetResolution(200f, 200f);
                using (Graphics g = Graphics.FromImage(image))
                using (Font font = new Font("IPAGothic", 6f, GraphicsUnit.Millimeter))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Pixel;
                    g.DrawString(DataManager["X_NOZEISHAADR"].S, font, Brushes.Black, new RectangleF(30f * mm, 40f * mm, 150f * mm, 30f * mm));
                    g.DrawString(DataManager["X_NOZEISHANM"].S + "　御中", font, Brushes.Black, new RectangleF(40f * mm, 80f * mm, 150f * mm, 30f * mm));
                }
                e.Graphics.PageUnit = GraphicsUnit.Display;
                // In Display units (hundredths of an inch), 827 × 1169 is A4. Shifting by the
                // negative hard margins aligns the image with the paper's edge rather than the
                // printable area.
                e.Graphics.DrawImage(image, new RectangleF(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY, 827f, 1169f));
            }
        }
    }
}
