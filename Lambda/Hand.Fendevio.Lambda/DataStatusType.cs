namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 申告データのステータス（項目 X_STATUS に名前で入ります）
    /// </summary>
    public enum DataStatusType
    {
        作成中,
        完了,
        提出済,
        置換え,
    }
}
