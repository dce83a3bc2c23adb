namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 税理士の基本情報
    /// </summary>
    public static class FormZeirishiMaster
    {
        /// <summary>
        /// 新しいデータに既定の税理士の情報を入れます。
        /// </summary>
        public static void DefaultZeirishiSet(DataManager D_)
        {
        }
    }
}
