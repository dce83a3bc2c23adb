namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷レコードの描画の種類
    /// </summary>
    public enum DrawCode
    {
        /// <summary>文字列の項目</summary>
        文字列,
        /// <summary>数値の項目（値を書式で文字にする）</summary>
        権代入,
        /// <summary>固定の文字</summary>
        Moji,
        /// <summary>固定の文章</summary>
        TextOut,
    }
}
