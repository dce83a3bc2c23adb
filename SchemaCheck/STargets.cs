namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// チェックの対象か（帳票・規則・明細の行ごとに、チェックの前に呼び出し元が変えられます）
    /// </summary>
    public enum STargets
    {
        /// <summary>対象：規則のとおりにチェックします</summary>
        Ready,
        /// <summary>対象外：チェックせず、エラーも出しません</summary>
        Invisible,
    }
}
