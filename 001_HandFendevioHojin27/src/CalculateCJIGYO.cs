using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 事業所等（CJIGYO）の判定
    /// </summary>
    public static class CalculateCJIGYO
    {
        /// <summary>
        /// 都道府県コードのある事業所があるか。
        /// </summary>
        public static bool IsExistPrefecture(DataManager D)
        {
            DataTable table = D.T.Tables["CJIGYO1"];
            return table != null && table.Select("C3 <> ''").Length > 0;
        }

        /// <summary>
        /// 市町村（C200001 の行）があるか。
        /// </summary>
        public static bool IsExistCity(DataManager D)
        {
            DataTable table = D.T.Tables["C200001"];
            return table != null && table.Rows.Count > 0;
        }
    }
}
