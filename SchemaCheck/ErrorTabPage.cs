/*
 * Holds one check category shown as an error tab: its key, its caption, and the item keys that
 * must all have input before the category can be chosen. The constructor starts with empty strings
 * and an empty list, so none of these is null after construction.
 */
using System.Collections.Generic;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// エラーの一覧のタブ（チェックの種類：国税・地方税）
    /// </summary>
    public class ErrorTabPage
    {
        public ErrorTabPage()
        {
            this.Key = "";
            this.Text = "";
            // The setter of Conditions is private, so callers add keys to this list, as
            // SchemaCheckClass.Load does.
            this.Conditions = new List<string>();
        }

        /// <summary>
        /// タブのキー
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 見出し
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// この種類のチェックを選べる条件：全てに入力が要る項目のキー（明細の項目は、使っている行の全てに要ります）
        /// </summary>
        public List<string> Conditions { get; private set; }
    }
}
