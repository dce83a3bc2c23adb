/*
 * Holds one error found by the schema check: the form and menu section it belongs to, the cell key
 * to jump to, the detail row if there is one, the label and message shown, and the key of the
 * error-list tab that shows it.
 */
using System.Data;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// チェックで見つかったエラーの一件
    /// </summary>
    public class SchemaErrorClass
    {
        /// <summary>
        /// All strings start empty rather than null, ViewIdx at 0 and Row at null, which is the
        /// shape of an error on an item that is not in a detail row.
        /// </summary>
        public SchemaErrorClass()
        {
            this.ID = "";
            this.Kubun = "";
            this.TyohyoName = "";
            this.FieldNo = "";
            this.Label = "";
            this.Message = "";
            this.TabKey = "";
        }

        /// <summary>帳票ID</summary>
        public string ID { get; set; }

        /// <summary>帳票のメニューの区分</summary>
        public string Kubun { get; set; }

        /// <summary>帳票の名前（メニューの表示）</summary>
        public string TyohyoName { get; set; }

        /// <summary>項目のキー（入力画面で移るセル）</summary>
        public string FieldNo { get; set; }

        /// <summary>明細の行の VIEWIDX（1 から。明細でなければ 0）</summary>
        public int ViewIdx { get; set; }

        /// <summary>明細の行（明細でなければ null）</summary>
        public DataRow Row { get; set; }

        /// <summary>項目の名前</summary>
        public string Label { get; set; }

        /// <summary>エラーの内容</summary>
        public string Message { get; set; }

        /// <summary>エラーの一覧のタブのキー</summary>
        public string TabKey { get; set; }
    }
}
