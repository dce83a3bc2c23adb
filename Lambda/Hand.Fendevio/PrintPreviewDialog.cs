/*
 * A preview window built around PrintPreviewControl. Toolbar buttons and the PageUp, PageDown and
 * Escape keys move between pages, zoom, print and close, and the page label is rewritten after
 * every page change. The "印字設定" button raises Option2_Click with ID. When a handler returns true,
 * Reload calls the static Loader with ID and DataManager, applies RowIndex, and swaps the new
 * drawing classes into the existing HandDocument before redrawing. For this reason Document, ID,
 * DataManager and RowIndex should be set before the button is used. Printing goes through a
 * printer dialog, and errors are shown through MessageMan when it is set.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio
{
    /// <summary>
    /// 印刷プレビュー：文書の頁を表示し、印刷・印字設定・頁送り・拡大縮小をします。
    /// </summary>
    /// <remarks>
    /// System.Windows.Forms.PrintPreviewDialog と同じ名前なので、両方の名前空間を使うファイルから
    /// 曖昧にならないよう Hand.Fendevio に置きます。
    /// </remarks>
    public class PrintPreviewDialog : Form
    {
        /// <summary>
        /// ボタンのクリック：true を返すと文書を作り直して表示し直します。
        /// </summary>
        public delegate bool EventHandlerButtonClick(object sender, string id_);

        /// <summary>
        /// 「印字設定」ボタンのクリック
        /// </summary>
        public event EventHandlerButtonClick Option2_Click;

        private readonly PrintPreviewControl preview = new PrintPreviewControl();
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStripButton buttonOption2 = new ToolStripButton("印字設定");
        private readonly ToolStripLabel labelPage = new ToolStripLabel();

        public PrintPreviewDialog()
        {
            Text = "印刷プレビュー";
            Size = new Size(900, 1000);
            StartPosition = FormStartPosition.CenterParent;
            // KeyPreview lets OnKeyDown see PageUp, PageDown and Escape even while the preview
            // control has focus.
            KeyPreview = true;

            preview.Dock = DockStyle.Fill;
            preview.Zoom = 0.75;
            preview.UseAntiAlias = true;
            // Keeps the page label in step when the control changes StartPage itself, not only
            // when MovePage does.
            preview.StartPageChanged += (sender, e) => ShowPage();

            toolStrip.Items.Add(new ToolStripButton("印刷", null, (sender, e) => PrintOut()));
            toolStrip.Items.Add(buttonOption2);
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add(new ToolStripButton("前頁", null, (sender, e) => MovePage(-1)));
            toolStrip.Items.Add(labelPage);
            toolStrip.Items.Add(new ToolStripButton("次頁", null, (sender, e) => MovePage(1)));
            toolStrip.Items.Add(new ToolStripSeparator());
            // Each click multiplies the zoom by 1.25, for example 0.75 to 0.9375. 縮小 divides by
            // the same factor, so one click of each returns to the start.
            toolStrip.Items.Add(new ToolStripButton("拡大", null, (sender, e) => preview.Zoom *= 1.25));
            toolStrip.Items.Add(new ToolStripButton("縮小", null, (sender, e) => preview.Zoom /= 1.25));
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add(new ToolStripButton("閉じる", null, (sender, e) => Close()));
            buttonOption2.Click += (sender, e) =>
            {
                // With no handler, or a handler that returns false, the document is left as it is
                // and nothing is redrawn.
                if (Option2_Click != null && Option2_Click(this, ID))
                {
                    Reload();
                }
            };

            Controls.Add(preview);
            Controls.Add(toolStrip);
        }

        /// <summary>
        /// 製品の帳票の印刷を読み込むメソッド（プログラムが渡します）。印字設定の後、文書をこれで作り直します。
        /// </summary>
        public static Func<string, DataManager, PrintClass> Loader { get; set; }

        /// <summary>
        /// 画面で選んでいた行（-1 は指定なし）
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// 帳票ID（印字設定のボタンに渡します）
        /// </summary>
        public string ID { get; set; }

        public PrintDocument Document
        {
            get { return preview.Document; }
            set { preview.Document = value; }
        }

        public DataManager DataManager { get; set; }
        public MessageManager MessageMan { get; set; }

        /// <summary>
        /// 「印字設定」ボタンを表示するか
        /// </summary>
        public bool Option2
        {
            get { return buttonOption2.Visible; }
            set { buttonOption2.Visible = value; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ShowPage();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
                case Keys.PageDown:
                    MovePage(1);
                    break;
                case Keys.PageUp:
                    MovePage(-1);
                    break;
            }
        }

        private void MovePage(int step_)
        {
            // Math.Max keeps the start page at 0 or above, so stepping back from page 0 stays on
            // 0. The label is refreshed at once.
            preview.StartPage = Math.Max(0, preview.StartPage + step_);
            ShowPage();
        }

        private void ShowPage()
        {
            // StartPage counts from zero and is shown counting from one, so 0 is displayed as "1
            // 頁".
            labelPage.Text = (preview.StartPage + 1) + " 頁";
        }

        /// <summary>
        /// 文書のレイアウトを今の申告データで作り直して（印字設定で様式が変わります）、表示し直します。
        /// </summary>
        private void Reload()
        {
            // Without a Loader, the document keeps its drawing classes and the preview is only
            // redrawn.
            if (Loader != null)
            {
                PrintClass print = Loader(ID, DataManager);
                print.SetSelectedItems(RowIndex);
                // Document must be a HandDocument, or this cast throws InvalidCastException.
                HandDocument document = (HandDocument)Document;
                // The list is cleared before AddRange so the new layout replaces the old one and
                // is not appended after it.
                document.DrawClassList.Clear();
                document.DrawClassList.AddRange(print.DrawClasses);
            }
            // InvalidatePreview makes the control generate its pages again from the document's
            // current drawing list.
            preview.InvalidatePreview();
        }

        /// <summary>
        /// プリンタを選んで文書を印刷します（プレビューが文書に残したプレビューのコントローラでなく、プリンタに）。
        /// </summary>
        private void PrintOut()
        {
            try
            {
                using (PrintDialog dialog = new PrintDialog())
                {
                    dialog.Document = Document;
                    dialog.UseEXDialog = true;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The preview leaves its own controller on the document, so a
                        // StandardPrintController is set here to send output to the chosen
                        // printer.
                        Document.PrintController = new StandardPrintController();
                        Document.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                // Without a MessageMan the exception is rethrown to the caller. With one, the
                // details are shown as message "M64" and the window stays open.
                if (MessageMan == null)
                {
                    throw;
                }
                MessageMan.MessageShow("M64", new string[] { new LambdaException("", ex).GetExceptionDetailString() });
            }
        }
    }
}
