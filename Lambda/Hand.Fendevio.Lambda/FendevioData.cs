using System.Collections.Generic;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データ一覧の一件（申告データファイルとその主な項目の値）
    /// </summary>
    public class FendevioData
    {
        private readonly Dictionary<string, string> _fields;

        public FendevioData(string filePath_, Dictionary<string, string> fields_)
        {
            this.FilePath = filePath_;
            _fields = fields_;
        }

        /// <summary>
        /// データファイルのパス
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// 項目の値（無い項目は空文字列）
        /// </summary>
        public string this[string key_]
        {
            get
            {
                string value;
                return _fields.TryGetValue(key_, out value) ? value : "";
            }
        }
    }
}
