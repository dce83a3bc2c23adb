/*
 * Names the reasons data can be opened for, numbered from zero in declaration order.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データを開く理由
    /// </summary>
    public enum FendevioOperationType
    {
        Start,
        Open,
        New,
        Temp,
        SummaryFree,
    }
}
