/*
 * Shows a list printout in a preview dialog, using a layout produced by the Loader delegate that
 * is set from outside; IsAvailable only reports whether that delegate is set, and Preview reports
 * any failure as message M64 unless debug mode is on.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 一覧の印刷（データの一覧 DATLST、バックアップのログ LOGLST）。
    /// </summary>
    /// <remarks>
    /// レイアウトは製品の印刷クラスが持ちます：プログラムが渡す Loader（製品の Load(string id, DataSet ds)）で作り、
    /// 印刷プレビューに表示します。
    /// </remarks>
    public static class ListPrint
    {
        /// <summary>
        /// 製品の一覧の印刷を読み込むメソッド（プログラムが渡します。無ければ null）
        /// </summary>
        public static Func<string, DataSet, PrintClass> Loader { get; set; }

        /// <summary>
        /// 一覧を印刷できるか（製品に一覧の印刷があるか）
        /// </summary>
        public static bool IsAvailable
        {
            get { return Loader != null; }
        }

        /// <summary>
        /// 一覧の印刷プレビューを表示します（失敗はメッセージ M64 で知らせます）。
        /// </summary>
        public static void Preview(string id_, DataSet ds_, MessageManager messageMan_)
        {
            // Preview does not check Loader itself; if Loader is null, the call fails inside this
            // try and is handled like any other error.
            try
            {
                PrintClass print = Loader(id_, ds_);
                HandDocument document = new HandDocument { PrintMode = PrintMode.Print, DocumentName = id_ };
                // The document draws whatever DrawClasses the loaded print class built from ds_.
                document.DrawClassList.AddRange(print.DrawClasses);
                using (PrintPreviewDialog dialog = new PrintPreviewDialog())
                {
                    dialog.ID = id_;
                    dialog.Document = document;
                    dialog.MessageMan = messageMan_;
                    dialog.Option2 = false;
                    dialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                if (ConfigManager.GetInstance().Setting.IsDebugMode)
                {
                    // In debug mode the original exception is rethrown with its stack intact.
                    throw;
                }
                // The empty-message LambdaException only provides the detail text listing the
                // caught error, and that text fills <0> of M64.
                messageMan_.MessageShow("M64", new LambdaException("", ex).GetExceptionDetailString());
            }
        }
    }
}
