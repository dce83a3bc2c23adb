/*
 * Reports whether CKYOTU_T_6_1_1 equals the name of JigyozeiKubun.外形標準課税法人, which is the same text
 * CorporateTaxCalculator parses into ZEIKB.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 地方税共通（CKYOTU）の判定
    /// </summary>
    public static class CalculateCKYOTU
    {
        /// <summary>
        /// 事業税の区分が外形標準課税法人か。
        /// </summary>
        public static bool IsGaikeiHyojun(DataManager D)
        {
            return D["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString();
        }
    }
}
