namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 申告データの主な項目
    /// </summary>
    public static class LambdaMainProperty
    {
        /// <summary>
        /// 法人名の項目キー
        /// </summary>
        public const string NameField = "X_NOZEISHANM";

        /// <summary>
        /// X_SHINKOKUKBNkubunCD のコードから申告の種類を取得します。
        /// </summary>
        public static ShinkokuKubunCD ShinkokuKubun(int code_)
        {
            return (ShinkokuKubunCD)code_;
        }

        /// <summary>
        /// 申告の種類から X_SHINKOKUKBNkubunCD のコードを取得します。
        /// </summary>
        public static int ShinkokuKubunNo(ShinkokuKubunCD kubun_)
        {
            return (int)kubun_;
        }
    }
}
