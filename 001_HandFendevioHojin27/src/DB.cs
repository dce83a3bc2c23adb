/*
 * Holds the string keys that address tables and items in the declaration data, and a DataTable
 * type whose columns the electronic-filing financial statement tables share. Each constant's value
 * equals its own name, so code can use the compiler-checked constant instead of a loose literal.
 * If a constant is renamed, its value must still match the data. XBRLSEDataTable builds its whole
 * schema in its constructor, so a new instance can take rows at once.
 */
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 申告データ（DataManager.T）のテーブル名・項目キー（値は名前そのもの）と、電子申告の財務諸表テーブルの型
    /// </summary>
    public static class DB
    {
        public const string C060001 = "C060001";
        public const string C200001 = "C200001";
        public const string K01000_T_1_1_1 = "K01000_T_1_1_1";
        public const string K01000_T_1_1_19 = "K01000_T_1_1_19";
        public const string K01000_T_1_1_2 = "K01000_T_1_1_2";
        public const string K01000_T_1_1_20 = "K01000_T_1_1_20";
        public const string K01000_T_1_1_21 = "K01000_T_1_1_21";
        public const string K01000_T_1_1_22 = "K01000_T_1_1_22";
        public const string K01000_T_1_1_26 = "K01000_T_1_1_26";
        public const string K01000_T_1_1_3 = "K01000_T_1_1_3";
        public const string K01000_T_1_1_30 = "K01000_T_1_1_30";
        public const string K01000_T_1_1_40 = "K01000_T_1_1_40";
        public const string K01000_T_1_1_48 = "K01000_T_1_1_48";
        public const string K01000_T_1_1_7 = "K01000_T_1_1_7";
        public const string KZDAIR_T_1_1_8 = "KZDAIR_T_1_1_8";
        public const string KZKIHO_T_1_1_11 = "KZKIHO_T_1_1_11";
        public const string PRINT_T_1_1_1 = "PRINT_T_1_1_1";
        public const string PRINT_T_1_1_2 = "PRINT_T_1_1_2";
        public const string PRINT_T_1_1_3 = "PRINT_T_1_1_3";
        public const string X_JIGYONENDOFROMera = "X_JIGYONENDOFROMera";
        public const string X_JIGYONENDOTOera = "X_JIGYONENDOTOera";
        public const string X_NOZEISHATELte11 = "X_NOZEISHATELte11";
        public const string X_NOZEISHATELte12 = "X_NOZEISHATELte12";
        public const string X_NOZEISHATELte13 = "X_NOZEISHATELte13";
        public const string X_SEIRIBANGO = "X_SEIRIBANGO";
        public const string X_TEISYUTSUDAYera = "X_TEISYUTSUDAYera";

        /// <summary>
        /// 電子申告の財務諸表テーブル（XBRLBS・XBRLPL・XBRLSC・XBRLSE・XBRLNT に共通の列）
        /// </summary>
        public class XBRLSEDataTable : DataTable
        {
            /// <summary>
            /// The table is always named XBRLSE, whichever of the shared-column tables an instance
            /// stands for.
            /// </summary>
            public XBRLSEDataTable()
                : base("XBRLSE")
            {
                this.Columns.Add("VIEWIDX", typeof(int));
                this.Columns.Add("ElementName", typeof(string));
                this.Columns.Add("LabelValue", typeof(string));
                this.Columns.Add("DataType", typeof(string));
                this.Columns.Add("Level", typeof(int));
                this.Columns.Add("Attribute", typeof(int));
                this.Columns.Add("ComboKubun", typeof(string));
                this.Columns.Add("ComboIndex", typeof(string));
                this.Columns.Add("Value", typeof(string));
                this.Columns.Add("UserValue", typeof(string));
                this.Columns.Add("PrevValue", typeof(string));
                this.Columns.Add("UserPrevValue", typeof(string));
                this.Columns.Add("Extended", typeof(string));
                // Every column gets a default of 0 for int columns or an empty string otherwise. A
                // row added with NewRow and only partly filled therefore holds no DBNull in these
                // columns, and readers can convert values without a null check. For example, a
                // fresh row has Level 0 and Value "".
                foreach (DataColumn column in this.Columns)
                {
                    column.DefaultValue = column.DataType == typeof(int) ? (object)0 : "";
                }
            }
        }
    }
}
