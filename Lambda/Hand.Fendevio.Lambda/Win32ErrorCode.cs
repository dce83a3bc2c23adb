namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Win32エラーコード
    /// </summary>
    public enum Win32ErrorCode
    {
        ACCESS_DENIED = 5,
    }
}
