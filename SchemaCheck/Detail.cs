using System.Collections.Generic;
using System.Linq;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// チェックの規則の一件：対象の項目、必須か、入力の上限
    /// </summary>
    /// <remarks>
    /// 明細の行ごとのチェックでは、規則の写しが呼び出し元に渡され（ChangeDetailItem）、Required を変えられます。
    /// </remarks>
    public class Detail
    {
        public Detail()
        {
            this.Fields = new List<string>();
            this.Required = STargets.Ready;
            this.Label = "";
        }

        /// <summary>
        /// 対象の項目のキー（明細の項目は 帳票ID_D_番号_C列）
        /// </summary>
        public List<string> Fields { get; private set; }

        /// <summary>
        /// この規則をチェックするか
        /// </summary>
        public STargets Required { get; set; }

        /// <summary>
        /// 入力が必須か（項目が複数のときは、どれかに入力が要ります）
        /// </summary>
        public bool IsMust { get; set; }

        /// <summary>
        /// 入力の上限：文字の数（数値は整数部の桁数）。0 は上限なし
        /// </summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// 項目の名前（空のときは入力画面の見出しか、キー）
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// 明細の項目の規則か
        /// </summary>
        public bool IsMeisai
        {
            get { return this.Fields.Any(f => SchemaUtility.TableOf(f) != ""); }
        }

        /// <summary>
        /// 写し（行ごとに変えても元の規則は変わりません）
        /// </summary>
        public Detail Clone()
        {
            Detail copy = (Detail)this.MemberwiseClone();
            copy.Fields = new List<string>(this.Fields);
            return copy;
        }
    }
}
