/*
 * Serves as the entry point of the 平成27年度 法人税・地方税 application. It declares the product's edition,
 * year and version constants. Main exits early when another instance is detected, starts a
 * separate splash process, and then runs FormMain on the STA thread until that form closes.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    static class Program
    {
        #region コンスト定義
        /// <summary>
        /// 平成27年 is 2015, so this value must stay in step with NENDO.
        /// </summary>
        public const int CHRISTIAN_ERA = 2015;           // 西暦
        public const string VERSION = "2.0";             // バージョン
        public const string LAMBDA_DLL_VER = "2.0.10.0"; // Lambda2のバージョン
        public const string MAHOUJINCOMMON_DLL_VER = "2.0.7.0";  // MahoujinCommon2のバージョン
        public const string MAHOUJINSHARED_DLL_VER = "1.0.1.0"; //  MahoujinShared27のバージョン
        public const string MAHOUJINSHARED_DLL_NAME = "MahoujinShared27.dll"; // MahoujinShared27のファイル名
        public const string HOJINPRN_DLL_NAME = "HojinPrn27.dll"; // HojinPrn27リンクファイル名
        public const string DENSHIMASTER_DLL_VER = "4.0.0.0"; // DenshiMaster2のバージョン
        public const string SCHEMACHECK_DLL_VER = "1.0.3.0"; // SchemaCheckのバージョン
        public const string NENDO = "27";                // 法人税+地方税の年度数字
        /// <summary>
        /// Stays one less than NENDO as a string; both must change together.
        /// </summary>
        public const string OLDNENDO = "26";             // 27-1
        public const string PRODUCTNAME = "魔法陣 法人税・地方税 平成27年度版"; // 製品名
        public const string HELP_FILENAME = "Hojin27.pdf"; // ヘルプファイル名

        #endregion

        #region DLLインポート
        /// <summary>
        /// ShellExecute reports failure through its return value instead of an exception, so only a
        /// missing shell32 reaches the catch in Main.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern IntPtr ShellExecute(IntPtr hWnd, string lpVerb, string lpFile,string lpParameters,string lpDirectory, int nShowCmd);
        #endregion
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Checked before the splash starts, so a second launch shows nothing.
            if (Utility.IsDuplexExecution(Program.PRODUCTNAME))
            {
                return;
            }
            //ログオンスプラッシュ
            try
            {
                // 5 is SW_SHOW. The splash runs as its own process, and nothing here waits for it.
                ShellExecute(IntPtr.Zero, "open", "Splash.exe", null, null, 5);
            }
            catch (DllNotFoundException)
            {
                // shell32 is Windows only: under Mono there is no splash and start goes on.
            }

            Application.EnableVisualStyles();
            // This must run before any window is created, or WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until FormMain closes; the application ends when it returns.
            Application.Run(new FormMain());
        }
    }
}
