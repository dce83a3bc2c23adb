using System.IO;
using System.Reflection;
using System.Text;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 法人税のユーティリティ
    /// </summary>
    public static class HojinUtility
    {
        /// <summary>
        /// 日付の比較結果
        /// </summary>
        public enum DateCompare
        {
            前者が大きい,
            同じ日付,
            後者が大きい,
        }

        /// <summary>
        /// 申告の種類
        /// </summary>
        public static ShinkokuKubunCD GetShinkokuKubun(DataManager D_)
        {
            return LambdaMainProperty.ShinkokuKubun(D_["X_SHINKOKUKBNkubunCD"].I);
        }

        /// <summary>
        /// 二つの年月日（同じ元号）を比べます。
        /// </summary>
        public static DateCompare CompareDate(int yy1_, int mm1_, int dd1_, int yy2_, int mm2_, int dd2_)
        {
            int compare = (yy1_ * 10000 + mm1_ * 100 + dd1_).CompareTo(yy2_ * 10000 + mm2_ * 100 + dd2_);
            return compare > 0 ? DateCompare.前者が大きい : compare == 0 ? DateCompare.同じ日付 : DateCompare.後者が大きい;
        }

        /// <summary>
        /// 製品のデータ定義（埋め込みリソース DataDefinition.txt）と既定の帳票メニュー（MenuData.xml）を
        /// DataManager に渡します。
        /// </summary>
        public static void LoadDataDefinition(DataManager D_)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            MainMenuDataSet menu = new MainMenuDataSet();
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream("Hand.Fendevio.Hojin27.MenuData.xml"), Encoding.UTF8))
            {
                menu.ReadXml(reader);
            }
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream("Hand.Fendevio.Hojin27.DataDefinition.txt"), Encoding.UTF8))
            {
                D_.LoadDefinition(reader, menu.Tables["MainMenu"]);
            }
        }
    }
}
