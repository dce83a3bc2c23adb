/*
 * Lists the kinds of version upgrade applied when old data is read.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 旧データ読込時のバージョンアップの種類
    /// </summary>
    public enum OldTSetVersionUpType
    {
        EDNVAL_INVALID,
    }
}
