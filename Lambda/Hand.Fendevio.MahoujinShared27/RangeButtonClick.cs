namespace Hand.Fendevio.MahoujinShared27
{
    /// <summary>
    /// 白紙印刷の一覧の「範囲」ボタンのクリック
    /// </summary>
    public delegate void RangeButtonClick(string id_, string title_);
}
