/*
 * Describes one form to check: its ID, menu section and error-tab key, all fixed when it is built,
 * plus the item rules that SchemaIkkatsuCheck walks through.
 */
using System.Collections.Generic;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// 電子申告で提出する帳票の一つと、その項目の規則
    /// </summary>
    public class SchemaForm
    {
        public SchemaForm(string ID_, string kubun_, string tabKey_)
        {
            this.ID = ID_;
            this.Kubun = kubun_;
            this.TabKey = tabKey_;
            // Details starts as an empty list and is never null; its setter is private, so rules
            // can be added to the list but the list cannot be replaced.
            this.Details = new List<Detail>();
        }

        /// <summary>帳票ID</summary>
        public string ID { get; private set; }

        /// <summary>帳票のメニューの区分（ツリーのノードは 帳票ID_区分）</summary>
        public string Kubun { get; private set; }

        /// <summary>エラーの一覧のタブ（チェックの種類）のキー</summary>
        public string TabKey { get; private set; }

        /// <summary>項目の規則</summary>
        public List<Detail> Details { get; private set; }
    }
}
