/*
 * Splits a print-record field name on underscores into a tag and up to three elements, choosing
 * the layout from the part count and the second part's marker; the name is kept as given for
 * ToString, with null stored as empty.
 */
namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷レコードの項目名。名前を要素に分けて持ちます。
    /// </summary>
    /// <remarks>
    /// 「帳票ID_T_a_b_c」（明細以外の項目）は タグ名=帳票ID、要素１～３=a,b,c。
    /// 「帳票ID_D_s_Cn」（明細 帳票ID+s の列 Cn）は 要素１=s、要素３=n、Column=Cn。
    /// それ以外（X_NOZEISHANM、PRINT_PageNo、DATLST_Folder など）は タグ名=最初の要素、要素１=残り。
    /// </remarks>
    public class FieldNameClass
    {
        private readonly string name;

        public FieldNameClass(string name_)
            : this(name_, DataKind.帳票項目)
        {
        }

        public FieldNameClass(string name_, DataKind kind_)
        {
            name = name_ ?? "";
            _データ種類 = kind_;
            // Starting everything empty means members a branch skips are empty, never null; a name
            // without underscores sets only タグ名, to the whole name.
            タグ名 = 要素１ = 要素２ = 要素３ = Column = "";

            string[] parts = name.Split('_');
            タグ名 = parts[0];
            if (parts.Length == 5 && parts[1] == "T")
            {
                要素１ = parts[2];
                要素２ = parts[3];
                要素３ = parts[4];
            }
            else if (parts.Length == 4 && parts[1] == "D" && parts[3].StartsWith("C"))
            {
                要素１ = parts[2];
                Column = parts[3];
                // R_D_s_C3 gives 要素１ s, Column C3 and 要素３ 3.
                要素３ = parts[3].Substring(1);
            }
            else if (parts.Length > 1)
            {
                // Takes everything after the first underscore, so PRINT_Page_No gives Page_No;
                // five-part names without T land here too.
                要素１ = name.Substring(タグ名.Length + 1);
                Column = 要素１;
            }
        }

        public DataKind _データ種類 { get; set; }
        public string タグ名 { get; private set; }
        public string 要素１ { get; private set; }
        public string 要素２ { get; private set; }
        public string 要素３ { get; private set; }

        /// <summary>
        /// 明細の列名（Cn、または表の列名）
        /// </summary>
        public string Column { get; private set; }

        public override string ToString()
        {
            return name;
        }
    }
}
