namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 製品個別のメッセージ
    /// </summary>
    public class MessageKobetu : MessageManager
    {
    }
}
