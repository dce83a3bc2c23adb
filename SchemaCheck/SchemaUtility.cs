using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// スキーマチェックのユーティリティ
    /// </summary>
    public static class SchemaUtility
    {
        /// <summary>
        /// データのスキーマの版（スキーマが無ければ空）
        /// </summary>
        public static string GetSchemaFileVersion(DataManager D_)
        {
            return "";
        }

        /// <summary>
        /// データのスキーマ（無ければ null）
        /// </summary>
        public static SchemaCheckClass GetSchemaCheckClass(DataManager D_)
        {
            return null;
        }

        /// <summary>
        /// 申告関係情報（KZKIHO）にデータがあるか
        /// </summary>
        public static bool IsExistKZKIHOData(DataManager D_)
        {
            return D_.IsExistHashData("KZKIHO", new System.Collections.Generic.Dictionary<string, string>());
        }
    }
}
