/*
 * Exception carrying only a message, raised to report that the user cancelled an operation.
 */
using System;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 利用者が処理を取り消したことを伝える例外
    /// </summary>
    public class LambdaCancelException : Exception
    {
        public LambdaCancelException(string message) : base(message) { }
    }
}
