namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// チェックの対象（必須・対象外など）
    /// </summary>
    public enum STargets
    {
        /// <summary>入力が必須</summary>
        Required,
        /// <summary>入力されていればチェック</summary>
        Ready,
        /// <summary>チェックしない</summary>
        Invisible,
    }
}
