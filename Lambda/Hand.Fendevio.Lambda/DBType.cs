namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データベースの種類
    /// </summary>
    public enum DBType
    {
        ACCESS,
        MiniSQLServer,
    }
}
