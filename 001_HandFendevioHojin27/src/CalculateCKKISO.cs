/*
 * Answers yes/no questions about how the offices are spread, and each returns false when its table
 * is missing. The first counts distinct nonempty C3 codes in CJIGYO1, with 49 folded into 48. The
 * second asks whether C200001 has more than one row, and the third whether any C3 equals 48.
 */
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 地方税基礎（CKKISO）の判定
    /// </summary>
    public static class CalculateCKKISO
    {
        /// <summary>
        /// 二以上の都道府県に事業所がある分割法人か（東京都の 48 と 49 は一つ）。
        /// </summary>
        public static bool IsBunkatuHojinPrefecture(DataManager D)
        {
            DataTable table = D.T.Tables["CJIGYO1"];
            // Example: C3 values 48, 49 and 49 all map to 48, so the count is 1 and the result is
            // false. Values 48 and 13 give 2 and the result is true.
            return table != null && table.Select("C3 <> ''")
                .Select(r => r["C3"].ToString() == "49" ? "48" : r["C3"].ToString()).Distinct().Count() > 1;
        }

        /// <summary>
        /// 二以上の市町村（C200001 の行）に事業所がある分割法人か。
        /// </summary>
        public static bool IsBunkatuHojinCity(DataManager D)
        {
            DataTable table = D.T.Tables["C200001"];
            return table != null && table.Rows.Count > 1;
        }

        /// <summary>
        /// 東京都特別区（都道府県コード 48）に事業所があるか。
        /// </summary>
        public static bool IsExistTokyoTokubetuku(DataManager D)
        {
            DataTable table = D.T.Tables["CJIGYO1"];
            return table != null && table.Select("C3 = '48'").Length > 0;
        }
    }
}
