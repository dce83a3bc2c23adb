using System.Collections.Generic;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// チェックの規則の一件（対象の項目と必須か）
    /// </summary>
    public class Detail
    {
        public Detail()
        {
            this.Fields = new List<string>();
        }

        /// <summary>
        /// 対象の項目のキー
        /// </summary>
        public List<string> Fields { get; private set; }

        /// <summary>
        /// 必須か
        /// </summary>
        public STargets Required { get; set; }
    }
}
