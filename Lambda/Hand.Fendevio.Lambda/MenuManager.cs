/*
 * Brings a MainMenu table in line with a template table, matching rows on ID and KUBUN through
 * Find. DeleteMenuData removes rows the template lacks, UpdateMenuData copies names and hierarchy
 * from the template, and AddMenuData appends template rows the menu lacks. Each method works
 * independently, and none of them changes VISIBLE or SORT on rows that already exist.
 */
using System.Data;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データの帳票メニュー（MainMenu テーブル）を製品のメニューの雛形に合わせます。
    /// </summary>
    /// <remarks>
    /// 行は ID と KUBUN で対応させます。表示（VISIBLE）と並び順（SORT）は利用者の設定なので、
    /// 雛形にある帳票ではそのまま残します。
    /// </remarks>
    public static class MenuManager
    {
        /// <summary>
        /// 雛形に無い帳票の行を削除します。
        /// </summary>
        public static void DeleteMenuData(DataTable template_, DataTable menu_)
        {
            // Select() returns a copied array, so rows can be removed during the loop; Remove
            // detaches a row at once instead of marking it deleted.
            foreach (DataRow row in menu_.Select())
            {
                if (Find(template_, row) == null)
                {
                    menu_.Rows.Remove(row);
                }
            }
        }

        /// <summary>
        /// 雛形にある帳票の名称と階層（MEI, LEVEL, PARENT_ID, PARENT_KUBUN）を雛形に合わせます。
        /// </summary>
        public static void UpdateMenuData(DataTable template_, DataTable menu_)
        {
            foreach (DataRow row in menu_.Select())
            {
                DataRow template = Find(template_, row);
                if (template != null)
                {
                    foreach (string column in new string[] { "MEI", "LEVEL", "PARENT_ID", "PARENT_KUBUN" })
                    {
                        // Only these four columns are copied, so the user's VISIBLE and SORT
                        // choices survive.
                        row[column] = template[column];
                    }
                }
            }
        }

        /// <summary>
        /// 雛形にあってメニューに無い帳票の行を、雛形の表示と並び順で追加します。
        /// </summary>
        public static void AddMenuData(DataTable template_, DataTable menu_)
        {
            foreach (DataRow template in template_.Select())
            {
                if (Find(menu_, template) == null)
                {
                    DataRow row = menu_.NewRow();
                    // Every template column is copied by name, so menu_ needs a column for each
                    // one; new rows therefore take VISIBLE and SORT from the template.
                    foreach (DataColumn column in template_.Columns)
                    {
                        row[column.ColumnName] = template[column];
                    }
                    menu_.Rows.Add(row);
                }
            }
        }

        private static DataRow Find(DataTable table_, DataRow row_)
        {
            // Filters on both key values and returns only the first match, so ID "A" with KUBUN
            // "HOJIN" finds that row but not the same ID under another KUBUN.
            DataRow[] rows = table_.Select(string.Format("ID = '{0}' AND KUBUN = '{1}'", row_["ID"], row_["KUBUN"]));
            return rows.Length > 0 ? rows[0] : null;
        }
    }
}
