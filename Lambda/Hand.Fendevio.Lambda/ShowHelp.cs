/*
 * Opens the help PDF stored next to the program with the viewer the shell has registered, and
 * reports a missing or unopenable file through message M160 with the full path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// ヘルプ（プログラムのフォルダの PDF を、システムの閲覧ソフトで開きます）
    /// </summary>
    public static class ShowHelp
    {
        /// <summary>
        /// ヘルプの PDF のファイル名
        /// </summary>
        public static string HelpFileName = "Hojin27.pdf";

        /// <summary>
        /// ヘルプの PDF を開きます。PDF が無いときや開けないときは、メッセージ（M160）を表示します。
        /// </summary>
        /// <param name="page_">ヘルプの頁（システムの閲覧ソフトには渡せないので、PDF は先頭から開きます）</param>
        public static void ShowPDFHelp(int page_)
        {
            // BaseDirectory is the program folder, so the lookup does not depend on the current
            // working directory.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HelpFileName);
            if (!File.Exists(path))
            {
                new MessageManager().MessageShow("M160", new string[] { path, "ファイルがありません。" });
                return;
            }
            try
            {
                // UseShellExecute lets the system choose the program for a PDF; if it cannot be
                // started, Win32Exception is raised and its text goes into the message.
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
            catch (Win32Exception ex)
            {
                new MessageManager().MessageShow("M160", new string[] { path, ex.Message });
            }
        }
    }
}
