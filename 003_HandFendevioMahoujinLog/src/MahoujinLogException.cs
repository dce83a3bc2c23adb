/*
 * Exception raised for a MahoujinMyNumberErrorType; its Message is that member's name.
 */
namespace Hand.Fendevio.MahoujinLog
{
    using System;

    /// <summary>
    /// 魔方陣ログの例外（メッセージはエラー種別の名称）
    /// </summary>
    public class MahoujinLogException : Exception
    {
        public MahoujinLogException(MahoujinMyNumberErrorType ErrorType_)
            : base(ErrorType_.ToString())
        {
        }
    }
}
