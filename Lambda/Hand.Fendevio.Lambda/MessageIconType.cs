/*
 * Message icon kinds; Information is an alias with the same value as Info.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// メッセージのアイコン
    /// </summary>
    public enum MessageIconType
    {
        Info,
        Information = Info,
        Question,
        Warning,
        Error,
    }
}
