/*
 * Manages the financial statement tables of the return data and imports amounts into them from
 * CSV. The embedded template is parsed once into a static DataSet. SetHinagataXBRLDataSet copies
 * that template into a caller's DataSet and seeds any empty statement tables in the return data.
 * Import runs this seeding first, then reads each CSV record, picks the statement by name or table
 * code, and finds the target row through XBRLMATCHING or by display and element name. It then
 * normalizes the amount and writes Value and PrevValue; rejected records are kept in Logs with a
 * reason, which SaveLog writes out as Shift_JIS CSV.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Hand.Fendevio.Lambda;
using Microsoft.VisualBasic.FileIO;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 電子申告の財務諸表（XBRL）データの管理と、財務諸表の取込み
    /// </summary>
    /// <remarks>
    /// 財務諸表は申告データ（DataManager.T）の表 XBRLBS（貸借対照表）・XBRLPL（損益計算書）・XBRLSC（製造原価報告書）・
    /// XBRLSE（株主資本等変動計算書）・XBRLNT（注記）に一科目一行で入り、列は DB.XBRLSEDataTable のとおりです。
    /// XBRLMATCHING は取り込むファイルの科目（ImportKamoku）と電子申告の科目（ConvertKamoku、要素名 ConvertLabelName）の
    /// 対応表です。様式（雛形）の科目はプログラムに埋め込んだ XBRLHinagata.txt から読みます。
    /// </remarks>
    public class XBRLManager
    {
        /// <summary>
        /// 財務諸表の表の名前
        /// </summary>
        public static readonly string[] XBRL_TABLES = { "XBRLBS", "XBRLPL", "XBRLSC", "XBRLSE", "XBRLNT" };

        /// <summary>
        /// 財務諸表の名前（XBRL_TABLES の順）
        /// </summary>
        public static readonly string[] XBRL_NAMES = { "貸借対照表", "損益計算書", "製造原価報告書", "株主資本等変動計算書", "個別注記表" };

        /// <summary>
        /// 様式のリソースの名前
        /// </summary>
        public const string HINAGATA_RESOURCE = "Hand.Fendevio.Hojin27.XBRLHinagata.txt";

        /// <summary>
        /// 対応表で、電子申告の科目を選んでいないことを表す科目
        /// </summary>
        public const string MISETTEI = "未設定";

        /// <summary>
        /// Shared by all instances and filled on first use by LoadHinagata, which sets
        /// _hinagataVersion in the same step.
        /// </summary>
        private static DataSet _hinagata;
        private static string _hinagataVersion;

        #region 様式

        /// <summary>
        /// 様式の版
        /// </summary>
        public static string HinagataVersion
        {
            get
            {
                // Reading the version forces the template to load, because the version only comes
                // from its VERSION line.
                LoadHinagata();
                return _hinagataVersion;
            }
        }

        /// <summary>
        /// 今年度版の財務諸表の様式（雛形）を取得します。申告データには表を（無ければ）作り、空の表には
        /// どの表示方法でも入る科目と、既定の表示方法（ComboIndex が 1）の科目を入れます。hinagataXBRLDataSet_ には
        /// 表示方法（ComboKubun・ComboIndex）ごとのすべての様式の行を入れます。
        /// </summary>
        public static void SetHinagataXBRLDataSet(DataManager D_, DataSet hinagataXBRLDataSet_)
        {
            // Both data sets get the statement tables first, so the lookups by name below never
            // return null.
            SetXBRLTables(D_.T);
            SetXBRLTables(hinagataXBRLDataSet_);
            DataSet hinagata = LoadHinagata();
            foreach (string name in XBRL_TABLES)
            {
                DataTable target = hinagataXBRLDataSet_.Tables[name];
                // The caller's template tables are emptied and refilled, so repeated calls do not
                // duplicate rows.
                target.Clear();
                foreach (DataRow row in hinagata.Tables[name].Rows)
                {
                    target.ImportRow(row);
                }

                DataTable table = D_.T.Tables[name];
                // Only an empty statement is seeded; a table that already has rows is left as it
                // is, so entered data survives repeated calls.
                if (table.Rows.Count == 0)
                {
                    // ComboKubun 2_3・6_7 は、減損損失累計額があるとき（DZAIMU_T_1_2_9・1_3_9 が 1）だけの表示方法です。
                    foreach (DataRow row in hinagata.Tables[name].Select("", "VIEWIDX").Where(r => r["ComboKubun"].ToString() == ""
                        || (r["ComboIndex"].ToString() == "1" && !r["ComboKubun"].ToString().Contains("_"))))
                    {
                        // Rows are taken in VIEWIDX order: those with no ComboKubun, plus those
                        // whose ComboIndex is 1 and whose ComboKubun has no underscore. ImportRow
                        // keeps the row state, and the template rows were accepted, so the seeded
                        // rows arrive unchanged.
                        table.ImportRow(row);
                    }
                }
            }
        }

        /// <summary>
        /// データセットに財務諸表の表と科目の対応表が無ければ作ります（対応表に列が足りなければ足します）。
        /// </summary>
        public static void SetXBRLTables(DataSet ds_)
        {
            foreach (string name in XBRL_TABLES)
            {
                if (!ds_.Tables.Contains(name))
                {
                    // New statement tables take the column layout of DB.XBRLSEDataTable under the
                    // statement's own name.
                    DataTable table = new DB.XBRLSEDataTable();
                    table.TableName = name;
                    ds_.Tables.Add(table);
                }
            }
            if (!ds_.Tables.Contains("XBRLMATCHING"))
            {
                ds_.Tables.Add(new DataTable("XBRLMATCHING"));
            }
            DataTable matching = ds_.Tables["XBRLMATCHING"];
            // A matching table that lacks some of these columns gets them added while its existing
            // rows are kept; new rows default to empty in the added columns.
            foreach (string column in new string[] { "Cyohyo", "ConvertKamoku", "ConvertLabelName", "ImportKamoku" })
            {
                if (!matching.Columns.Contains(column))
                {
                    matching.Columns.Add(column, typeof(string)).DefaultValue = "";
                }
            }
        }

        /// <summary>
        /// 様式のファイルを読みます（一度だけ）。
        /// </summary>
        private static DataSet LoadHinagata()
        {
            // Once a read has succeeded, later calls return the cached set, so the resource is
            // parsed only once per process.
            if (_hinagata != null)
            {
                return _hinagata;
            }
            DataSet hinagata = new DataSet();
            SetXBRLTables(hinagata);
            string version = "";
            using (StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(HINAGATA_RESOURCE), Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Each data line has nine tab-separated fields: table name, ComboKubun,
                    // ComboIndex, VIEWIDX, Level, Attribute, DataType, ElementName and LabelValue.
                    // A "-" in either of the two combo fields means empty.
                    string[] parts = line.Split('\t');
                    if (line.StartsWith("#") || line.Trim() == "")
                    {
                        continue;
                    }
                    // A VERSION line sets the template version; if several appear, the last one
                    // wins.
                    if (parts[0] == "VERSION")
                    {
                        version = parts[1];
                        continue;
                    }
                    // The first field must name one of XBRL_TABLES, since only those tables exist
                    // in this set.
                    DataRow row = hinagata.Tables[parts[0]].NewRow();
                    row["ComboKubun"] = parts[1] == "-" ? "" : parts[1];
                    row["ComboIndex"] = parts[2] == "-" ? "" : parts[2];
                    // The numeric fields are parsed with the invariant culture, so the result does
                    // not depend on the machine's locale.
                    row["VIEWIDX"] = int.Parse(parts[3], CultureInfo.InvariantCulture);
                    row["Level"] = int.Parse(parts[4], CultureInfo.InvariantCulture);
                    row["Attribute"] = int.Parse(parts[5], CultureInfo.InvariantCulture);
                    row["DataType"] = parts[6];
                    row["ElementName"] = parts[7];
                    row["LabelValue"] = parts[8];
                    hinagata.Tables[parts[0]].Rows.Add(row);
                }
            }
            // Accepting the changes marks every template row as unchanged.
            hinagata.AcceptChanges();
            _hinagataVersion = version;
            // The cache is set only after the whole file has been parsed, so a failure leaves it
            // empty and the next call reads the file again.
            _hinagata = hinagata;
            return hinagata;
        }

        /// <summary>
        /// 科目の表示の名前（LabelValue の先頭の一文字を除いたもの）
        /// </summary>
        public static string KamokuName(DataRow row_)
        {
            string label = row_["LabelValue"].ToString();
            // The first character of LabelValue is dropped and the rest is trimmed; for example, a
            // label of "1 売上高" gives "売上高", and an empty label gives an empty string.
            return label.Length > 0 ? label.Substring(1).Trim() : "";
        }

        #endregion

        #region 取込み

        public XBRLManager(DataManager D_)
        {
            this.DataManager = D_;
            this.FilePath = "";
            // The default layout has the form name in column 1, the account in column 2, the
            // current amount in column 3 and the previous amount in column 4, with a header line
            // to skip.
            this.ColumnCyohyo = 1;
            this.ColumnKamoku = 2;
            this.ColumnValue = 3;
            this.ColumnPrevValue = 4;
            this.IsSkipHeader = true;
            this.Logs = new List<XBRLImportLog>();
        }

        /// <summary>
        /// 申告データ
        /// </summary>
        public DataManager DataManager { get; private set; }

        /// <summary>
        /// 取り込むファイル（CSV：Shift_JIS または UTF-8）
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 帳票名の列（1 から）
        /// </summary>
        public int ColumnCyohyo { get; set; }

        /// <summary>
        /// 科目名の列（1 から）
        /// </summary>
        public int ColumnKamoku { get; set; }

        /// <summary>
        /// 金額（当期）の列（1 から）
        /// </summary>
        public int ColumnValue { get; set; }

        /// <summary>
        /// 金額（前期）の列（1 から。0 は取り込みません）
        /// </summary>
        public int ColumnPrevValue { get; set; }

        /// <summary>
        /// 先頭の行（見出し）を読み飛ばすか
        /// </summary>
        public bool IsSkipHeader { get; set; }

        /// <summary>
        /// 最後の取込みで取り込まなかった行
        /// </summary>
        public List<XBRLImportLog> Logs { get; private set; }

        /// <summary>
        /// ファイルを財務諸表に取り込み、取り込んだ行の数を返します（読めないファイルは IOException など）。
        /// 財務諸表の表が空なら、先に様式の科目を入れます。
        /// </summary>
        public int Import()
        {
            this.Logs.Clear();
            // Seeds any empty statement table with template accounts so there are rows to match;
            // the throwaway DataSet only receives the template copy.
            SetHinagataXBRLDataSet(this.DataManager, new DataSet());
            int count = 0;
            // The widest configured column sets the minimum field count: columns 1, 2, 3 and 4
            // require four fields, and when ColumnPrevValue is 0 the other three decide.
            int max = new int[] { this.ColumnCyohyo, this.ColumnKamoku, this.ColumnValue, this.ColumnPrevValue }.Max();
            using (TextFieldParser parser = HojinUtility.OpenCsv(this.FilePath))
            {
                while (!parser.EndOfData)
                {
                    // Read before ReadFields, LineNumber is the line where the record starts,
                    // counting from 1, so a quoted field that spans several lines still reports
                    // its first line.
                    int lineNo = (int)parser.LineNumber;
                    List<string> fields = parser.ReadFields().ToList();
                    if ((this.IsSkipHeader && lineNo == 1) || fields.All(f => f.Trim() == ""))
                    {
                        continue;
                    }
                    XBRLImportLog log = new XBRLImportLog { LineNo = lineNo };
                    if (fields.Count < max)
                    {
                        log.Reason = "列が足りません";
                        // A short record is logged with empty texts, because its columns cannot be
                        // read.
                        log.Cyohyo = log.Kamoku = log.Value = "";
                        this.Logs.Add(log);
                        continue;
                    }
                    log.Cyohyo = fields[this.ColumnCyohyo - 1].Trim();
                    log.Kamoku = fields[this.ColumnKamoku - 1].Trim();
                    log.Value = fields[this.ColumnValue - 1].Trim();
                    string prev = this.ColumnPrevValue > 0 ? fields[this.ColumnPrevValue - 1].Trim() : "";
                    // ImportLine returns null on success and a reason otherwise.
                    log.Reason = this.ImportLine(log.Cyohyo, log.Kamoku, log.Value, prev);
                    if (log.Reason == null)
                    {
                        count++;
                    }
                    else
                    {
                        this.Logs.Add(log);
                    }
                }
            }
            if (count > 0)
            {
                // Modified is set only when at least one row was written.
                this.DataManager.Modified = true;
            }
            return count;
        }

        /// <summary>
        /// 一行を取り込みます（取り込めなかったときはその理由を返します）。
        /// </summary>
        private string ImportLine(string cyohyo_, string kamoku_, string value_, string prevValue_)
        {
            // The form name may be the Japanese statement name or its table code; for example,
            // 損益計算書 and XBRLPL both give index 1.
            int index = Array.IndexOf(XBRL_NAMES, cyohyo_);
            if (index < 0)
            {
                index = Array.IndexOf(XBRL_TABLES, cyohyo_);
            }
            if (index < 0)
            {
                return "帳票名が財務諸表の名前ではありません";
            }
            DataTable table = this.DataManager.T.Tables[XBRL_TABLES[index]];
            // The Japanese name is passed on even when the file gave a table code, so matching
            // entries are always looked up by name.
            DataRow row = this.FindRow(table, XBRL_NAMES[index], kamoku_);
            if (row == null)
            {
                return "電子申告の科目が見つかりません";
            }
            // Note values are stored as text without amount parsing, and their previous value is
            // never written.
            bool isNote = table.TableName == "XBRLNT";
            string value = isNote ? value_ : Amount(value_);
            string prev = isNote ? "" : Amount(prevValue_);
            // Amount returns null for unreadable text. An unreadable previous amount rejects the
            // whole line and leaves Value unchanged as well.
            if (value == null || prev == null)
            {
                return "金額が読めません";
            }
            row.BeginEdit();
            row["Value"] = value;
            // PrevValue is written only when a previous-amount column is configured, and an empty
            // cell there writes an empty string over the old value.
            if (!isNote && this.ColumnPrevValue > 0)
            {
                row["PrevValue"] = prev;
            }
            row.EndEdit();
            return null;
        }

        /// <summary>
        /// 科目の行：対応表の電子申告の科目、なければ科目の名前か要素名が同じ行
        /// </summary>
        private DataRow FindRow(DataTable table_, string cyohyo_, string kamoku_)
        {
            // 見出しの行（Attribute 2）には取り込みません。
            DataRow[] rows = table_.Select("Attribute <> 2", "VIEWIDX");
            // Matching entries are tried in table order. The first entry for this statement and
            // account whose ConvertKamoku is not MISETTEI, and that finds a row, wins.
            DataTable matching = this.DataManager.T.Tables["XBRLMATCHING"];
            foreach (DataRow match in matching.Rows)
            {
                if (match["Cyohyo"].ToString() == cyohyo_ && match["ImportKamoku"].ToString() == kamoku_ && match["ConvertKamoku"].ToString() != MISETTEI)
                {
                    // Within one entry, the element name is tried before the display name.
                    DataRow found = rows.FirstOrDefault(r => r["ElementName"].ToString() == match["ConvertLabelName"].ToString())
                        ?? rows.FirstOrDefault(r => KamokuName(r) == match["ConvertKamoku"].ToString());
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            // When no entry applies, the raw account is compared first with the display name and
            // then with the element name. Rows are in VIEWIDX order, so among duplicates the first
            // in display order wins.
            return rows.FirstOrDefault(r => KamokuName(r) == kamoku_) ?? rows.FirstOrDefault(r => r["ElementName"].ToString() == kamoku_);
        }

        /// <summary>
        /// 金額の文字（桁区切り・円・空白を除いた整数。空は空。読めなければ null）
        /// </summary>
        private static string Amount(string text_)
        {
            // For example, "△1,234円" becomes "-1234"; both half-width and full-width commas are
            // removed.
            string text = text_.Replace(",", "").Replace("，", "").Replace("円", "").Replace("△", "-").Replace("▲", "-").Trim();
            if (text == "")
            {
                return "";
            }
            decimal amount;
            // NumberStyles.Number allows a sign, a decimal point and surrounding spaces; any other
            // text, such as letters, gives null.
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
            {
                return null;
            }
            // Fractions are cut toward zero, so 12.7 gives 12 and -12.7 gives -12.
            return decimal.Truncate(amount).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 取り込まなかった行の記録を CSV（Shift_JIS）に書きます。
        /// </summary>
        public void SaveLog(string path_)
        {
            // Lines end in CRLF; the line number is written bare and every text field is quoted.
            StringBuilder text = new StringBuilder("行,帳票名,科目名,金額,理由\r\n");
            foreach (XBRLImportLog log in this.Logs)
            {
                text.AppendFormat("{0},{1},{2},{3},{4}\r\n", log.LineNo, Quote(log.Cyohyo), Quote(log.Kamoku), Quote(log.Value), Quote(log.Reason));
            }
            File.WriteAllText(path_, text.ToString(), Encoding.GetEncoding("Shift_JIS"));
        }

        private static string Quote(string text_)
        {
            // Doubles any embedded quote and treats null as empty, so a"b becomes "a""b".
            return "\"" + (text_ ?? "").Replace("\"", "\"\"") + "\"";
        }

        #endregion
    }
}
