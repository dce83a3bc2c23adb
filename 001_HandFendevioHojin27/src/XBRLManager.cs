namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 電子申告の財務諸表（XBRL）データの管理
    /// </summary>
    public class XBRLManager
    {
    }
}
