using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 一覧の印刷（データの一覧 DATLST、バックアップのログ LOGLST）。
    /// </summary>
    /// <remarks>
    /// レイアウトは製品の印刷クラスが持ちます：プログラムのアセンブリにある静的メソッド
    /// Load(string id, DataSet ds)（戻り値 PrintClass）で作り、印刷プレビューに表示します。
    /// </remarks>
    public static class ListPrint
    {
        private static MethodInfo _load;

        /// <summary>
        /// 製品の一覧の印刷を読み込むメソッド（無ければ null）
        /// </summary>
        private static MethodInfo Loader
        {
            get
            {
                if (_load == null)
                {
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == "Lambda")))
                    {
                        Type[] types;
                        try
                        {
                            types = assembly.GetTypes();
                        }
                        catch (ReflectionTypeLoadException ex)
                        {
                            types = ex.Types.Where(t => t != null).ToArray();
                        }
                        _load = types.Select(t => t.GetMethod("Load", BindingFlags.Static | BindingFlags.Public, null, new Type[] { typeof(string), typeof(DataSet) }, null))
                            .FirstOrDefault(m => m != null && m.ReturnType == typeof(PrintClass));
                        if (_load != null)
                        {
                            break;
                        }
                    }
                }
                return _load;
            }
        }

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
            try
            {
                PrintClass print = (PrintClass)Loader.Invoke(null, new object[] { id_, ds_ });
                HandDocument document = new HandDocument { PrintMode = PrintMode.Print, DocumentName = id_ };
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
                    throw;
                }
                messageMan_.MessageShow("M64", new LambdaException("", ex is TargetInvocationException ? ex.InnerException : ex).GetExceptionDetailString());
            }
        }
    }
}
