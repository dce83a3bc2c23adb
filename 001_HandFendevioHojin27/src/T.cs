/*
 * Holds the keys of the data items that the K01000 calculations read and write, each constant's
 * value being exactly its own name. Code uses these constants instead of string literals, so a
 * misspelt key fails to compile. A new key must follow the same rule, value equal to name, or
 * lookups by that key will reach a different item. The constants are listed in string order, not
 * numeric order, and their numbering has gaps.
 */
namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 基本情報（K01000）の演算で使う項目キー（値は名前そのもの）
    /// </summary>
    public static class T
    {
        /// <summary>
        /// K01000_T_1_1 keys; string order puts _10, _11 and _12 before _2, and the numbers skip,
        /// for example from _12 to _19 and from _31 to _41.
        /// </summary>
        public const string K01000_T_1_1_10 = "K01000_T_1_1_10";
        public const string K01000_T_1_1_11 = "K01000_T_1_1_11";
        public const string K01000_T_1_1_12 = "K01000_T_1_1_12";
        public const string K01000_T_1_1_19 = "K01000_T_1_1_19";
        public const string K01000_T_1_1_2 = "K01000_T_1_1_2";
        public const string K01000_T_1_1_20 = "K01000_T_1_1_20";
        public const string K01000_T_1_1_21 = "K01000_T_1_1_21";
        public const string K01000_T_1_1_22 = "K01000_T_1_1_22";
        public const string K01000_T_1_1_25 = "K01000_T_1_1_25";
        public const string K01000_T_1_1_26 = "K01000_T_1_1_26";
        public const string K01000_T_1_1_27 = "K01000_T_1_1_27";
        public const string K01000_T_1_1_28 = "K01000_T_1_1_28";
        public const string K01000_T_1_1_3 = "K01000_T_1_1_3";
        public const string K01000_T_1_1_30 = "K01000_T_1_1_30";
        public const string K01000_T_1_1_31 = "K01000_T_1_1_31";
        public const string K01000_T_1_1_4 = "K01000_T_1_1_4";
        public const string K01000_T_1_1_41 = "K01000_T_1_1_41";
        public const string K01000_T_1_1_42 = "K01000_T_1_1_42";
        public const string K01000_T_1_1_43 = "K01000_T_1_1_43";
        public const string K01000_T_1_1_48 = "K01000_T_1_1_48";
        public const string K01000_T_1_1_49 = "K01000_T_1_1_49";
        public const string K01000_T_1_1_5 = "K01000_T_1_1_5";
        public const string K01000_T_1_1_50 = "K01000_T_1_1_50";
        public const string K01000_T_1_1_51 = "K01000_T_1_1_51";
        public const string K01000_T_1_1_52 = "K01000_T_1_1_52";
        public const string K01000_T_1_1_53 = "K01000_T_1_1_53";
        public const string K01000_T_1_1_6 = "K01000_T_1_1_6";
        public const string K01000_T_1_1_7 = "K01000_T_1_1_7";
        public const string K01000_T_1_1_8 = "K01000_T_1_1_8";
        public const string K01000_T_1_1_9 = "K01000_T_1_1_9";
        /// <summary>
        /// K01000_T_2_1 keys, in the same string order; _9, _10 and _16 are not among them.
        /// </summary>
        public const string K01000_T_2_1_1 = "K01000_T_2_1_1";
        public const string K01000_T_2_1_11 = "K01000_T_2_1_11";
        public const string K01000_T_2_1_12 = "K01000_T_2_1_12";
        public const string K01000_T_2_1_13 = "K01000_T_2_1_13";
        public const string K01000_T_2_1_14 = "K01000_T_2_1_14";
        public const string K01000_T_2_1_15 = "K01000_T_2_1_15";
        public const string K01000_T_2_1_17 = "K01000_T_2_1_17";
        public const string K01000_T_2_1_18 = "K01000_T_2_1_18";
        public const string K01000_T_2_1_19 = "K01000_T_2_1_19";
        public const string K01000_T_2_1_2 = "K01000_T_2_1_2";
        public const string K01000_T_2_1_20 = "K01000_T_2_1_20";
        public const string K01000_T_2_1_21 = "K01000_T_2_1_21";
        public const string K01000_T_2_1_3 = "K01000_T_2_1_3";
        public const string K01000_T_2_1_4 = "K01000_T_2_1_4";
        public const string K01000_T_2_1_5 = "K01000_T_2_1_5";
        public const string K01000_T_2_1_6 = "K01000_T_2_1_6";
        public const string K01000_T_2_1_7 = "K01000_T_2_1_7";
        public const string K01000_T_2_1_8 = "K01000_T_2_1_8";
        /// <summary>
        /// Only two K01000_T_3_1 keys exist, _1 and _2.
        /// </summary>
        public const string K01000_T_3_1_1 = "K01000_T_3_1_1";
        public const string K01000_T_3_1_2 = "K01000_T_3_1_2";
        /// <summary>
        /// The X_ keys drop the K01000_T_ pattern and carry a word in their name instead of
        /// numbers.
        /// </summary>
        public const string X_HOJINKUBUN = "X_HOJINKUBUN";
        /// <summary>
        /// Each of the two JIGYONENDO dates, FROM and TO, is split into four keys with the suffixes
        /// era, yy, mm and dd.
        /// </summary>
        public const string X_JIGYONENDOFROMdd = "X_JIGYONENDOFROMdd";
        public const string X_JIGYONENDOFROMera = "X_JIGYONENDOFROMera";
        public const string X_JIGYONENDOFROMmm = "X_JIGYONENDOFROMmm";
        public const string X_JIGYONENDOFROMyy = "X_JIGYONENDOFROMyy";
        public const string X_JIGYONENDOTOdd = "X_JIGYONENDOTOdd";
        public const string X_JIGYONENDOTOera = "X_JIGYONENDOTOera";
        public const string X_JIGYONENDOTOmm = "X_JIGYONENDOTOmm";
        public const string X_JIGYONENDOTOyy = "X_JIGYONENDOTOyy";
        /// <summary>
        /// The suffix kubunCD keeps its mixed case, since the value must match the name exactly.
        /// </summary>
        public const string X_SHINKOKUKBNkubunCD = "X_SHINKOKUKBNkubunCD";
        /// <summary>
        /// TEISYUTSUDAY has only era and yy keys, with no mm or dd.
        /// </summary>
        public const string X_TEISYUTSUDAYera = "X_TEISYUTSUDAYera";
        public const string X_TEISYUTSUDAYyy = "X_TEISYUTSUDAYyy";
    }
}
