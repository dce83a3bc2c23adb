namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// レコードごとのデータ加工（DrawClass.onProcessData）
    /// </summary>
    public delegate void ProcessData(ref OutRecClass outrec_);
}
