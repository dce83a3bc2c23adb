using System.Collections.Generic;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// 申告データのスキーマ（電子申告の帳票と、その項目の規則）
    /// </summary>
    public class SchemaCheckClass
    {
        public SchemaCheckClass()
        {
            this.ErrorTabPages = new List<ErrorTabPage>();
        }

        /// <summary>
        /// エラーの一覧のタブ（国税・地方税など）
        /// </summary>
        public List<ErrorTabPage> ErrorTabPages { get; private set; }
    }

    /// <summary>
    /// エラーの一覧のタブ
    /// </summary>
    public class ErrorTabPage
    {
        public string Key { get; set; }
        public string Text { get; set; }
    }
}
