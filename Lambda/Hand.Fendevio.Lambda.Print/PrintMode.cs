namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷の方法
    /// </summary>
    public enum PrintMode
    {
        /// <summary>白紙に帳票として印刷（項目名・見出しも印刷）</summary>
        Print,
        /// <summary>印刷済みの用紙（OCR用紙）に値だけを印刷</summary>
        ToukiSakusei,
    }
}
