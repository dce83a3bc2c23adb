using System;
using System.Diagnostics;
using System.IO;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// ヘルプ（プログラムのフォルダの PDF）
    /// </summary>
    public static class ShowHelp
    {
        /// <summary>
        /// ヘルプの PDF のファイル名
        /// </summary>
        public static string HelpFileName = "Hojin27.pdf";

        /// <summary>
        /// ヘルプの PDF を開きます（PDF が無ければ何もしません）。
        /// </summary>
        /// <param name="page_">ヘルプの頁</param>
        public static void ShowPDFHelp(int page_)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HelpFileName);
            if (File.Exists(path))
            {
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
        }
    }
}
