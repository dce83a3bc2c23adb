/*
 * Application exception with an optional inner exception, plus a text dump of its message, type,
 * inner chain and stack trace for logs and message boxes.
 */
using System;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Lambdaの処理中に発生した例外
    /// </summary>
    public class LambdaException : Exception
    {
        public LambdaException(string message) : base(message) { }

        public LambdaException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// 例外詳細情報（ログ・メッセージ表示用）
        /// </summary>
        public string GetExceptionDetailString()
        {
            string detail = "【Message】\r\n     " + this.Message + "\r\n【Exception】\r\n     " + this.GetType().Name + "\r\n";
            // Walks the whole inner chain and gives each exception one line with its type name and
            // message, outermost first.
            for (Exception inner = this.InnerException; inner != null; inner = inner.InnerException)
            {
                detail += "【InnerException】\r\n     " + inner.GetType().Name + ": " + inner.Message + "\r\n";
            }
            // StackTrace is null for an exception that was created but never thrown, as when
            // ListPrint wraps a caught error, so the section is then left out.
            if (this.StackTrace != null)
            {
                detail += "【StackTrace】\r\n" + this.StackTrace + "\r\n";
            }
            return detail;
        }
    }
}
