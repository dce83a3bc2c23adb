using System.Text;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 入力画面の行
    /// </summary>
    public class Row
    {
        /// <summary>
        /// 文字列が全て半角か（Shift_JIS で一文字一バイト）
        /// </summary>
        public static bool IsHalfWidth(string text_)
        {
            return Encoding.GetEncoding("Shift_JIS").GetByteCount(text_) == text_.Length;
        }
    }
}
