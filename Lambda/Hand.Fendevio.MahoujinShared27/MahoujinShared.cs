/*
 * Decides whether a form holds any input. It first asks the hash data, then scans the detail
 * tables whose names are the form ID followed by a number.
 */
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.MahoujinShared27
{
    /// <summary>
    /// 法人税の製品に共通の判定
    /// </summary>
    public static class MahoujinShared
    {
        /// <summary>
        /// 帳票に入力があるか（項目に既定と違う値があるか、明細に入力された行があるか）
        /// </summary>
        public static bool IsSelect(DataManager dm_, string formId_)
        {
            // The hash data check runs first, with an empty dictionary, and any hit ends the
            // search.
            if (dm_.IsExistHashData(formId_, new Dictionary<string, string>()))
            {
                return true;
            }
            foreach (DataTable table in dm_.T.Tables)
            {
                // Example: formId "F01" and table "F012" give suffix "2", which counts. "F01" has
                // no suffix, and "F01A" fails the integer parse.
                string suffix = table.TableName.Length > formId_.Length && table.TableName.StartsWith(formId_)
                    ? table.TableName.Substring(formId_.Length) : "";
                if (suffix != "" && int.TryParse(suffix, out _) && dm_.IsExistTableData(table.TableName))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
