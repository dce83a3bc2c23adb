using System.Data;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票メニュー（MainMenu テーブル）のユーティリティ
    /// </summary>
    public static class MenuUtility
    {
        /// <summary>
        /// 帳票がメニューで選択（表示）されているか。
        /// </summary>
        public static bool IsFormSelected(DataManager D_, string formId_, string kubun_)
        {
            DataTable menu = D_.T.Tables["MainMenu"];
            if (menu == null)
            {
                return false;
            }
            return menu.Select(string.Format("ID = '{0}' AND KUBUN = '{1}' AND VISIBLE = true", formId_, kubun_)).Length > 0;
        }
    }
}
