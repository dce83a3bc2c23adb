using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 電子申告の財務諸表（XBRL）データの管理
    /// </summary>
    /// <remarks>
    /// 財務諸表は申告データ（DataManager.T）の表 XBRLBS（貸借対照表）・XBRLPL（損益計算書）・XBRLSC・XBRLSE・
    /// XBRLNT（注記）に一科目一行で入り、列は DB.XBRLSEDataTable のとおりです。XBRLMATCHING は取り込んだ科目と
    /// 電子申告の科目の対応表です（ConvertOpen が使う列だけ）。
    /// </remarks>
    public class XBRLManager
    {
        /// <summary>
        /// 財務諸表の表の名前
        /// </summary>
        public static readonly string[] XBRL_TABLES = { "XBRLBS", "XBRLPL", "XBRLSC", "XBRLSE", "XBRLNT" };

        /// <summary>
        /// 今年度版の財務諸表の様式（雛形）を取得します。申告データには表を（無ければ）作り、
        /// hinagataXBRLDataSet_ には表示方法（ComboKubun・ComboIndex）ごとのすべての様式の行を入れます。
        /// </summary>
        /// <remarks>
        /// 雛形の科目の行は電子申告の科目の一覧（DenshiMaster）から作られますが、その一覧はこのリポジトリに無いので、
        /// 雛形の表は列だけで行がありません。
        /// </remarks>
        public static void SetHinagataXBRLDataSet(DataManager D_, DataSet hinagataXBRLDataSet_)
        {
            SetXBRLTables(D_.T);
            SetXBRLTables(hinagataXBRLDataSet_);
        }

        /// <summary>
        /// データセットに財務諸表の表と科目の対応表が無ければ作ります。
        /// </summary>
        public static void SetXBRLTables(DataSet ds_)
        {
            foreach (string name in XBRL_TABLES)
            {
                if (!ds_.Tables.Contains(name))
                {
                    DataTable table = new DB.XBRLSEDataTable();
                    table.TableName = name;
                    ds_.Tables.Add(table);
                }
            }
            if (!ds_.Tables.Contains("XBRLMATCHING"))
            {
                DataTable matching = new DataTable("XBRLMATCHING");
                foreach (string column in new string[] { "Cyohyo", "ConvertKamoku", "ConvertLabelName" })
                {
                    matching.Columns.Add(column, typeof(string)).DefaultValue = "";
                }
                ds_.Tables.Add(matching);
            }
        }
    }
}
