/*
 * Reports which forms are visible in the current MainMenu of a DataManager and builds the list of
 * form IDs whose data is to be deleted. GetDeleteFormList collects IDs that were visible in an
 * older menu but are no longer visible. CheckPairIDsFromDelList then makes two forms that share
 * data enter or leave that list together.
 */
using System.Collections.Generic;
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
                // Data without a MainMenu table counts every form as not shown.
                return false;
            }
            // Only a row with VISIBLE set to true counts; a missing row, or a VISIBLE that is
            // false or null, gives false.
            return menu.Select(string.Format("ID = '{0}' AND KUBUN = '{1}' AND VISIBLE = true", formId_, kubun_)).Length > 0;
        }

        /// <summary>
        /// 前のメニュー（oldMenu_）で表示していて、今のメニューで表示しなくなった帳票のIDを delList_ に加えます。
        /// </summary>
        public static void GetDeleteFormList(DataManager D_, DataTable oldMenu_, List<string> delList_)
        {
            foreach (DataRow row in oldMenu_.Select("VISIBLE = true"))
            {
                string id = (string)row["ID"];
                // The list keeps each ID once even when several old rows share it.
                if (!IsFormSelected(D_, id, (string)row["KUBUN"]) && !delList_.Contains(id))
                {
                    delList_.Add(id);
                }
            }
        }

        /// <summary>
        /// データを共にする二つの帳票（dataId_ のデータを formId_ も入力する）の削除を揃えます：
        /// どちらかがまだ表示されていればどちらのデータも残し、どちらも表示されなければ両方を削除します。
        /// </summary>
        public static void CheckPairIDsFromDelList(DataManager D_, List<string> delList_, string dataId_, string formId_)
        {
            if (!delList_.Contains(dataId_) && !delList_.Contains(formId_))
            {
                return;
            }
            // Only the HOJIN entries are checked; if delList_ holds dataId_ but formId_ is still
            // shown under HOJIN, both IDs are taken off the list, and if neither is shown both are
            // put on it.
            if (IsFormSelected(D_, dataId_, "HOJIN") || IsFormSelected(D_, formId_, "HOJIN"))
            {
                delList_.Remove(dataId_);
                delList_.Remove(formId_);
            }
            else
            {
                foreach (string id in new string[] { dataId_, formId_ })
                {
                    if (!delList_.Contains(id))
                    {
                        delList_.Add(id);
                    }
                }
            }
        }
    }
}
