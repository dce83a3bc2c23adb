/*
 * Holds the data of one return in a single DataSet and handles every read, write, file operation
 * and calculation on it. Named values live one per row in the HASH table. They are keyed by NAME,
 * with FORMID taken from the key before its first underscore. Detail tables are built from a
 * DataDefinition with value columns Cn, attribute columns A_Cn and a VIEWIDX order, so
 * LoadDefinition must run before NewData or Open creates them. Each data set is swapped in through
 * SetT, which watches its tables: edits set Modified and, outside calculation, start
 * RunCalculators. RunCalculators repeats the ICalculate classes found by reflection until values
 * stop changing. It records what they wrote so IsCalculated can tell calculated values apart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 申告データ（一つの申告の全帳票のデータ）を管理します。
    /// </summary>
    /// <remarks>
    /// データは一つの DataSet（T）に入ります。明細は帳票ID＋番号のテーブル（列 Cn と属性 A_Cn、表示順 VIEWIDX）、
    /// 明細以外の項目（ハッシュ）は HASH テーブルの一行ずつ（帳票IDごとにまとまる）です。
    /// 項目はインデクサ D[キー] の DataItem で読み書きします。
    /// </remarks>
    public class DataManager : Component
    {
        #region 定数

        /// <summary>
        /// 明細以外の項目を入れるテーブルの名前
        /// </summary>
        public const string HASH_TABLE = "HASH";

        /// <summary>
        /// 一度の演算で全帳票を繰り返す回数の上限
        /// </summary>
        private const int MAX_PASS = 10;

        #endregion

        #region 変数

        /// <summary>
        /// Replaced only through SetT, which also resets the calculation records and the table
        /// watching.
        /// </summary>
        private DataSet _t;
        private DataSet _oldT = new DataSet();
        /// <summary>
        /// The HASH table of _t. Its primary key on NAME is what lets Rows.Find look up keys.
        /// </summary>
        private DataTable _hash;
        /// <summary>
        /// Null until LoadDefinition is called; until then every lookup gives an empty or fallback
        /// result.
        /// </summary>
        private DataDefinition _definition;
        /// <summary>
        /// Kept by reference. NewData adds copies, so editing never changes these tables.
        /// </summary>
        private DataSet _defaultTables;
        /// <summary>
        /// Built on the first calculation and reused afterwards, so the same calculator instances
        /// serve every data set this manager opens.
        /// </summary>
        private List<ICalculate> _calculators;
        /// <summary>
        /// Above zero while RunCalculators runs. It blocks recalculation triggered by edits and
        /// makes writes count as calculated; nested runs each raise and lower it.
        /// </summary>
        private int _calcDepth;
        /// <summary>
        /// Hash keys the calculators gave a non-empty value.
        /// </summary>
        private readonly HashSet<string> _calculatedKeys = new HashSet<string>();
        /// <summary>
        /// Keys whose calculated value the user may overwrite; detail columns are stored as
        /// "Table.Column".
        /// </summary>
        private readonly HashSet<string> _overridableKeys = new HashSet<string>();
        /// <summary>
        /// Detail cells, by row and column name, that calculators gave a non-empty value.
        /// </summary>
        private readonly HashSet<KeyValuePair<DataRow, string>> _calculatedCells = new HashSet<KeyValuePair<DataRow, string>>();

        /// <summary>
        /// テーブルを持つ DataManager（明細の行から DataManager を探すため）
        /// </summary>
        internal static readonly System.Runtime.CompilerServices.ConditionalWeakTable<DataTable, DataManager> Owners
            = new System.Runtime.CompilerServices.ConditionalWeakTable<DataTable, DataManager>();

        #endregion

        #region コンストラクタ

        public DataManager()
        {
            this.InvokeEvent = true;
            this.AllCalculate = true;
            this.IsCompress = true;
            this.FilePath = "";
            this.FileEdition = "";
            this.FileVersion = "";
            this.Ban = "";
            this.Version = "";
            this.InitialShinkokuKubun = "";
            // Starts with an empty data set so the HASH table exists before any data is created.
            // IsDataAlive stays false until NewData or Open.
            this.SetT(new DataSet("HojinData"));
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 項目を取得します。無い項目は空の値として読め、書くと作られます。
        /// </summary>
        public DataItem this[object key_]
        {
            // A new DataItem holding only the key is made on each access. Convert.ToString lets
            // numbers serve as keys and turns null into "".
            get { return new DataItem(this, Convert.ToString(key_)); }
        }

        /// <summary>
        /// 申告データ
        /// </summary>
        public DataSet T
        {
            get { return _t; }
        }

        /// <summary>
        /// 旧形式のデータ（移行が必要なときだけテーブルを持つ）
        /// </summary>
        public DataSet OldT
        {
            get { return _oldT; }
        }

        /// <summary>
        /// 編集に応じて演算するか
        /// </summary>
        public bool InvokeEvent { get; set; }

        /// <summary>
        /// 演算のたびに全帳票を演算するか
        /// </summary>
        public bool AllCalculate { get; set; }

        public bool RecalculateFlag { get; set; }
        public bool ExcludeReCalcChange { get; set; }

        /// <summary>
        /// 読取専用で開いているか
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// 保存後に変更されたか
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// 作成または開いたデータがあるか
        /// </summary>
        public bool IsDataAlive { get; private set; }

        /// <summary>
        /// 開いたファイルの年度版とバージョン
        /// </summary>
        public string FileEdition { get; set; }
        public string FileVersion { get; set; }

        /// <summary>
        /// 開いたファイルが前年度版か
        /// </summary>
        public bool IsOldEdition { get; set; }

        /// <summary>
        /// 変換モード
        /// </summary>
        public bool IsHenkanMode { get; set; }

        /// <summary>
        /// プログラムの年度版・版・バージョン
        /// </summary>
        public int Edition { get; set; }
        public string Ban { get; set; }
        public string Version { get; set; }

        /// <summary>
        /// データを開く理由
        /// </summary>
        public FendevioOperationType Operation { get; set; }

        /// <summary>
        /// データファイルのパス
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 保存時に圧縮するか
        /// </summary>
        public bool IsCompress { get; set; }

        /// <summary>
        /// Lambda のメッセージと製品個別のメッセージ
        /// </summary>
        public MessageManager MessageMan { get; set; }
        public MessageManager MessageManKobetu { get; set; }

        /// <summary>
        /// 処理中の表示（処理の途中のメッセージを出す）
        /// </summary>
        public ProgressDialog2 ProgressDialog2 { get; set; }

        public List<string> CheckSaveFileDBList { get; set; }
        public List<string> CheckSaveFileTreeList { get; set; }
        public string DataFile { get; set; }
        public string InitialShinkokuKubun { get; set; }
        public bool IsInUse { get; set; }
        public CurrentDirecotryConfirmType IsSaveSameDirectory { get; set; }
        public DBType LoadDBType { get; set; }
        public DBType SaveDBType { get; set; }
        public OldTSetVersionUpType OldTSetVersionUpType { get; set; }
        public ProductType Product { get; set; }
        public Win32ErrorCode ReadOnlyErrorMode { get; set; }
        public string StorageForLoad { get; set; }
        public string StorageForSave { get; set; }

        #endregion

        #region データ定義・作成・保存・読込

        /// <summary>
        /// 製品のデータ定義（明細テーブルと帳票ごとの項目）と、新しい申告データが持つその他の表
        /// （帳票メニュー MainMenu など）を読み込みます。
        /// </summary>
        public void LoadDefinition(TextReader reader_, DataSet defaultTables_)
        {
            _definition = DataDefinition.Read(reader_);
            // The reader is parsed at once. The default tables are only kept until NewData copies
            // them.
            _defaultTables = defaultTables_;
        }

        /// <summary>
        /// 別の DataManager と同じデータ定義と既定の表を使います（別の申告データを並べて扱うとき）。
        /// </summary>
        public void LoadDefinition(DataManager source_)
        {
            _definition = source_._definition;
            _defaultTables = source_._defaultTables;
        }

        /// <summary>
        /// 帳票ごとの項目（キーと種類 m:金額 k:千円単位の金額 i:数値・コード s:文字）
        /// </summary>
        public IList<KeyValuePair<string, char>> GetFormFields(string formId_)
        {
            List<KeyValuePair<string, char>> fields;
            if (_definition != null && _definition.Fields.TryGetValue(formId_, out fields))
            {
                // A form missing from the definition, or no definition at all, gives a new empty
                // list.
                return fields;
            }
            return new List<KeyValuePair<string, char>>();
        }

        /// <summary>
        /// 印刷のレイアウト（レイアウトIDの初めの六文字）が帳票の項目のほかに持つレコードの項目のキー
        /// </summary>
        internal IList<string> GetPrintRecords(string layoutId_)
        {
            List<string> keys;
            if (_definition != null && _definition.PrintRecords.TryGetValue(layoutId_, out keys))
            {
                return keys;
            }
            return new List<string>();
        }

        /// <summary>
        /// 白紙印刷の一覧で帳票（帳票メニューのID）を印刷する印刷クラスのID（定義が無ければ帳票のID）
        /// </summary>
        internal string GetPrintId(string formId_)
        {
            string id;
            // Falls back to the form id itself when no PRINTID line names it.
            return _definition != null && _definition.PrintIds.TryGetValue(formId_, out id) ? id : formId_;
        }

        /// <summary>
        /// 帳票の明細テーブルの名前（帳票ID＋番号、番号順）
        /// </summary>
        public IList<string> GetFormTables(string formId_)
        {
            if (_definition == null)
            {
                return new List<string>();
            }
            // Keeps names made of the form id plus digits and sorts them by number. For "ABC",
            // tables ABC1, ABC10, ABC2 and ABCD1 give ABC1, ABC2, ABC10; ABCD1 and a table named
            // just ABC are left out.
            return _definition.Tables.Keys
                .Where(n => n.Length > formId_.Length && n.StartsWith(formId_) && n.Substring(formId_.Length).All(char.IsDigit))
                .OrderBy(n => int.Parse(n.Substring(formId_.Length))).ToList();
        }

        /// <summary>
        /// 定義された全ての明細テーブルの名前
        /// </summary>
        public IList<string> GetDefinedTables()
        {
            return _definition == null ? new List<string>() : _definition.Tables.Keys.ToList();
        }

        /// <summary>
        /// 明細テーブルの設計行数（定義に無いテーブルは 0）
        /// </summary>
        public int GetDesignRowCount(string tableName_)
        {
            DataDefinition.TableDef def;
            // Tables not in the definition give 0.
            return _definition != null && _definition.Tables.TryGetValue(tableName_, out def) ? def.DesignRows : 0;
        }

        /// <summary>
        /// 新しい申告データを作成します。
        /// </summary>
        public void NewData()
        {
            // SetT comes first so the tables created below belong to, and are watched by, the new
            // data set.
            this.SetT(new DataSet("HojinData"));
            this.CreateDefinedTables();
            if (_defaultTables != null)
            {
                foreach (DataTable table in _defaultTables.Tables)
                {
                    // Copies keep the default tables unchanged. Each copy is watched through the
                    // CollectionChanged handler that SetT installed.
                    _t.Tables.Add(table.Copy());
                }
            }
            this.FilePath = "";
            this.FileEdition = "";
            this.FileVersion = "";
            this.IsReadOnly = false;
            // Creating tables and rows above fires change events that set Modified, so it is
            // cleared here at the end.
            this.Modified = false;
            this.IsDataAlive = true;
        }

        /// <summary>
        /// 申告データをファイルに保存します（スキーマ付きXML、IsCompress のとき gzip）。
        /// </summary>
        public void Save(string filePath_)
        {
            _t.ExtendedProperties["Edition"] = this.Edition.ToString();
            _t.ExtendedProperties["Version"] = this.Version;
            // The values of the FendevioData.ListFields keys are also stored as data set
            // properties, which the schema-written XML carries.
            foreach (string key in FendevioData.ListFields)
            {
                _t.ExtendedProperties[key] = this[key].S;
            }

            using (Stream file = File.Create(filePath_))
            {
                // When compressing, the gzip stream wraps the file. Disposing it inside the using
                // writes the compressed data out completely before the file closes.
                Stream stream = this.IsCompress ? new GZipStream(file, CompressionMode.Compress) : file;
                _t.WriteXml(stream, XmlWriteMode.WriteSchema);
                stream.Dispose();
            }

            // The file state is updated only after writing succeeds.
            this.FilePath = filePath_;
            this.FileEdition = this.Edition.ToString();
            this.FileVersion = this.Version;
            this.Modified = false;
        }

        /// <summary>
        /// 申告データをファイルから読み込みます。
        /// </summary>
        public void Open(string filePath_)
        {
            DataSet ds = new DataSet();
            using (Stream file = File.OpenRead(filePath_))
            {
                // A gzip file starts with the bytes 0x1f 0x8b, and if the first byte differs the
                // second is not read. Either way the position is reset so the XML reader starts at
                // the beginning.
                bool isGzip = file.ReadByte() == 0x1f && file.ReadByte() == 0x8b;
                file.Position = 0;
                Stream stream = isGzip ? new GZipStream(file, CompressionMode.Decompress) : file;
                ds.ReadXml(stream, XmlReadMode.ReadSchema);
            }

            // The current data is replaced only after the file has been read, so a read error
            // leaves the open data untouched.
            this.SetT(ds);
            // Adds any defined tables the file lacks, with their design rows. Tables already in
            // the file keep their rows.
            this.CreateDefinedTables();
            this.FilePath = filePath_;
            this.FileEdition = Convert.ToString(ds.ExtendedProperties["Edition"]);
            this.FileVersion = Convert.ToString(ds.ExtendedProperties["Version"]);
            // A read-only file attribute opens the data as read-only.
            this.IsReadOnly = (File.GetAttributes(filePath_) & FileAttributes.ReadOnly) != 0;
            // Cleared after CreateDefinedTables, whose added rows set Modified.
            this.Modified = false;
            this.IsDataAlive = true;
        }

        /// <summary>
        /// 保存された申告データのファイルの項目を書き換えて保存します（ファイルの版とバージョンはそのままです）。
        /// </summary>
        public static void UpdateFile(string filePath_, IDictionary<string, string> fields_)
        {
            // A fresh manager has no definition, so opening adds no tables and only the file's own
            // tables are written back.
            DataManager data = new DataManager();
            data.Open(filePath_);
            // Copying the file's edition and version into Edition and Version makes Save write
            // them back unchanged. An empty edition becomes 0.
            data.Edition = data.FileEdition == "" ? 0 : int.Parse(data.FileEdition);
            data.Version = data.FileVersion;
            foreach (KeyValuePair<string, string> field in fields_)
            {
                // SS writes without changing attributes or recalculating.
                data[field.Key].SS = field.Value;
            }
            // IsCompress keeps its default of true here, so the file is written compressed.
            data.Save(filePath_);
        }

        /// <summary>
        /// 申告データを閉じます（データの無い状態にします）。
        /// </summary>
        public void CloseData()
        {
            this.SetT(new DataSet("HojinData"));
            this.FilePath = "";
            this.FileEdition = "";
            this.FileVersion = "";
            this.IsReadOnly = false;
            this.Modified = false;
            this.IsDataAlive = false;
        }

        /// <summary>
        /// 申告データを差し替え、テーブルの変更を見張ります。
        /// </summary>
        private void SetT(DataSet ds_)
        {
            _t = ds_;
            // 演算が書いた項目は、申告データごとに覚え直します。
            _calculatedKeys.Clear();
            _overridableKeys.Clear();
            _calculatedCells.Clear();
            // An opened file brings its own HASH table. Otherwise one is made with VALUE
            // defaulting to "" and ATTR to 0, which DataItem's casts rely on.
            _hash = _t.Tables[HASH_TABLE];
            if (_hash == null)
            {
                _hash = new DataTable(HASH_TABLE);
                _hash.Columns.Add("NAME", typeof(string));
                _hash.Columns.Add("FORMID", typeof(string));
                _hash.Columns.Add("VALUE", typeof(string)).DefaultValue = "";
                _hash.Columns.Add("ATTR", typeof(int)).DefaultValue = 0;
                // The primary key on NAME lets FindField use Rows.Find and rejects duplicate keys.
                _hash.PrimaryKey = new DataColumn[] { _hash.Columns["NAME"] };
                _t.Tables.Add(_hash);
            }
            foreach (DataTable table in _t.Tables)
            {
                this.WatchTable(table);
            }
            // Tables added later, by NewData or CreateInitDBRows, are watched as they are added.
            _t.Tables.CollectionChanged += (sender, e) =>
            {
                if (e.Action == CollectionChangeAction.Add)
                {
                    this.WatchTable((DataTable)e.Element);
                }
            };
        }

        private void WatchTable(DataTable table_)
        {
            // The HASH table is not watched; SetFieldValue, SetFieldAttribute and DeleteField mark
            // their changes themselves.
            if (table_ == _hash)
            {
                return;
            }
            // ConditionalWeakTable.Add throws on an existing key, so any earlier owner is removed
            // first. The weak table does not keep the table alive.
            Owners.Remove(table_);
            Owners.Add(table_, this);
            table_.ColumnChanged += this.OnColumnChanged;
            table_.RowChanged += (sender, e) => this.MarkChanged();
            table_.RowDeleted += (sender, e) => this.MarkChanged();
        }

        /// <summary>
        /// 定義された明細テーブルのうち無いものを作ります（行は設計行数）。
        /// </summary>
        private void CreateDefinedTables()
        {
            if (_definition == null)
            {
                return;
            }
            foreach (DataDefinition.TableDef def in _definition.Tables.Values)
            {
                if (!_t.Tables.Contains(def.Name))
                {
                    // Only missing tables are created, each with its design rows.
                    this.CreateInitDBRows(def.Name, def.DesignRows);
                }
            }
        }

        #endregion

        #region 項目（ハッシュ）

        internal DataRow FindField(string key_)
        {
            return _hash.Rows.Find(key_);
        }

        internal DataRow GetOrAddField(string key_)
        {
            DataRow row = _hash.Rows.Find(key_);
            if (row == null)
            {
                row = _hash.NewRow();
                row["NAME"] = key_;
                // FORMID is the key up to its first underscore, so "ABC_T_1_2" gives "ABC". A key
                // without an underscore is its own FORMID.
                row["FORMID"] = key_.Split('_')[0];
                _hash.Rows.Add(row);
            }
            return row;
        }

        internal void SetFieldValue(string key_, string value_)
        {
            // During calculation a non-empty value is recorded even when it equals the stored one,
            // so IsCalculated sees every key the calculators write.
            if (_calcDepth > 0 && !IsEmptyValue(value_))
            {
                _calculatedKeys.Add(key_);
            }
            DataRow row = this.GetOrAddField(key_);
            // Writing the same value again changes nothing and leaves Modified as it was.
            if ((string)row["VALUE"] != value_)
            {
                row["VALUE"] = value_;
                this.MarkChanged();
            }
        }

        internal void SetFieldAttribute(string key_, FieldAttribute attribute_)
        {
            DataRow row = this.GetOrAddField(key_);
            if ((int)row["ATTR"] != (int)attribute_)
            {
                row["ATTR"] = (int)attribute_;
                this.MarkChanged();
            }
        }

        /// <summary>
        /// 項目の値を消します（項目と属性は残ります）。
        /// </summary>
        public void DeleteValue(string key_)
        {
            DataRow row = this.FindField(key_);
            if (row != null)
            {
                // Goes through SetFieldValue so the change is marked. A field that does not exist
                // stays absent rather than being created.
                this.SetFieldValue(key_, "");
            }
        }

        /// <summary>
        /// 項目を値・属性ごと削除します。
        /// </summary>
        public void DeleteField(string key_)
        {
            DataRow row = this.FindField(key_);
            if (row != null)
            {
                // Rows.Remove takes the row out of the table entirely.
                _hash.Rows.Remove(row);
                this.MarkChanged();
            }
        }

        /// <summary>
        /// 帳票の項目のうち既定値と異なる値を持つものがあるか。
        /// </summary>
        /// <param name="formId_">帳票ID</param>
        /// <param name="defaults_">項目キーと既定値（無い項目の既定値は空または 0）</param>
        public bool IsExistHashData(string formId_, Dictionary<string, string> defaults_)
        {
            return this.IsExistHashData(formId_, defaults_, new List<string>());
        }

        /// <summary>
        /// 帳票の項目と viewColumns_ の項目のうち既定値と異なる値を持つものがあるか。
        /// </summary>
        public bool IsExistHashData(string formId_, Dictionary<string, string> defaults_, List<string> viewColumns_)
        {
            // Quotes in the id are doubled so the filter expression stays valid. The viewColumns_
            // keys may belong to other forms.
            IEnumerable<string> keys = _hash.Select(string.Format("FORMID = '{0}'", formId_.Replace("'", "''")))
                .Select(r => (string)r["NAME"]).Concat(viewColumns_);
            foreach (string key in keys)
            {
                string value = this[key].S;
                string defaultValue;
                // A listed default must match as exact text. Other keys count as unchanged when
                // empty or zero, so "0.00" counts as default but "abc" does not.
                if (defaults_.TryGetValue(key, out defaultValue))
                {
                    if (value != defaultValue)
                    {
                        return true;
                    }
                }
                else if (!IsEmptyValue(value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 帳票の全データ（項目と明細）を削除します。
        /// </summary>
        public void DeleteFormIdDatas(List<string> formIds_)
        {
            foreach (string formId in formIds_)
            {
                foreach (DataRow row in _hash.Select(string.Format("FORMID = '{0}'", formId.Replace("'", "''"))))
                {
                    _hash.Rows.Remove(row);
                }
                // Iterates over a copy of the table list.
                foreach (DataTable table in _t.Tables.Cast<DataTable>().ToList())
                {
                    string suffix = table.TableName.Length > formId.Length && table.TableName.StartsWith(formId)
                        ? table.TableName.Substring(formId.Length) : "";
                    // Only tables named the form id plus digits are reset: for "ABC", ABC1 and
                    // ABC12 qualify but ABCD1 does not.
                    if (suffix != "" && suffix.All(char.IsDigit))
                    {
                        // A table missing from the definition is refilled with as many rows as it
                        // had: 5 rows are cleared and 5 empty rows with VIEWIDX 1 to 5 are added.
                        int designRows = table.Rows.Count;
                        DataDefinition.TableDef def;
                        if (_definition != null && _definition.Tables.TryGetValue(table.TableName, out def))
                        {
                            designRows = def.DesignRows;
                        }
                        table.Rows.Clear();
                        this.CreateInitDBRows(table.TableName, designRows);
                    }
                }
            }
            this.MarkChanged();
        }

        /// <summary>
        /// 帳票の一つの頁（キーの一つ目の番号）の項目を削除します。明細テーブルは残ります。
        /// </summary>
        public void DeleteFormIdDatasNonDB(string formId_, string page_)
        {
            // Example: form "ABC" with page "2" removes keys beginning "ABC_T_2_", such as
            // "ABC_T_2_5", and keeps "ABC_T_12_5".
            string prefix = formId_ + "_T_" + page_ + "_";
            foreach (DataRow row in _hash.Select(string.Format("FORMID = '{0}'", formId_.Replace("'", "''"))))
            {
                if (((string)row["NAME"]).StartsWith(prefix))
                {
                    _hash.Rows.Remove(row);
                }
            }
            this.MarkChanged();
        }

        private static bool IsEmptyValue(string value_)
        {
            decimal number;
            // "", "0", "0.00" and "-0" count as empty; "0abc" does not parse and is not empty.
            return value_ == "" || (decimal.TryParse(value_, System.Globalization.NumberStyles.Number,
                System.Globalization.CultureInfo.InvariantCulture, out number) && number == 0);
        }

        #endregion

        #region 明細（テーブル）

        /// <summary>
        /// 明細テーブルを（無ければ定義から）作り、行が rowCount_ 行に満たなければ追加します。
        /// </summary>
        public void CreateInitDBRows(string tableName_, int rowCount_)
        {
            DataTable table = _t.Tables[tableName_];
            if (table == null)
            {
                table = new DataTable(tableName_);
                DataDefinition.TableDef def;
                if (_definition != null && _definition.Tables.TryGetValue(tableName_, out def))
                {
                    foreach (KeyValuePair<string, Type> column in def.Columns)
                    {
                        DataColumn dc = table.Columns.Add(column.Key, column.Value);
                        // Value columns get a non-null default of "" or zero in their own type
                        // (false for bool), and each gets an A_ attribute column defaulting to 0.
                        // A table not in the definition gets only VIEWIDX.
                        dc.DefaultValue = column.Value == typeof(string) ? (object)"" : Convert.ChangeType(0, column.Value);
                        dc.AllowDBNull = false;
                        if (def.Captions.ContainsKey(column.Key))
                        {
                            dc.Caption = def.Captions[column.Key];
                        }
                        DataColumn ac = table.Columns.Add("A_" + column.Key, typeof(int));
                        ac.DefaultValue = 0;
                        ac.AllowDBNull = false;
                    }
                }
                table.Columns.Add("VIEWIDX", typeof(int)).DefaultValue = 0;
                _t.Tables.Add(table);
            }

            // New rows continue after the highest VIEWIDX: rows 1, 2 and 5 padded to 6 rows get 6,
            // 7 and 8. Rows beyond rowCount_ are never removed.
            int viewIdx = table.Rows.Count == 0 ? 0 : table.Rows.Cast<DataRow>().Max(r => (int)r["VIEWIDX"]);
            while (table.Rows.Count < rowCount_)
            {
                DataRow row = table.NewRow();
                row["VIEWIDX"] = ++viewIdx;
                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// 明細テーブルに入力された行があるか。
        /// </summary>
        public bool IsExistTableData(string tableName_)
        {
            DataTable table = _t.Tables[tableName_];
            if (table == null)
            {
                return false;
            }
            foreach (DataRow row in table.Rows)
            {
                foreach (DataColumn column in table.Columns)
                {
                    // Only Cn value columns are checked, through their text form; A_ attributes
                    // and VIEWIDX are ignored.
                    if (IsValueColumn(column) && !IsEmptyValue(Convert.ToString(row[column])))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 演算で値が入り、利用者が上書きできない項目か。
        /// 演算が値（空・0 以外）を書いた項目のうち、演算が利用者の入力を残す（DataFieldInputCheck）ものと、
        /// 利用者が入力した（属性 Input の）項目以外です。
        /// </summary>
        public bool IsCalculated(string key_)
        {
            // Example: a key a calculator set to 1500 counts as calculated. It stops counting once
            // MarkOverridable lists it or the user's entry gives it the Input attribute.
            return _calculatedKeys.Contains(key_) && !_overridableKeys.Contains(key_) && this[key_].A != FieldAttribute.Input;
        }

        /// <summary>
        /// 明細のその行のその列に演算が値を入れ、利用者が上書きできないか（演算が利用者の入力を残す列は除きます）。
        /// </summary>
        public bool IsCalculated(DataRow row_, string column_)
        {
            // The overridable form is "Table.Column", such as "ABC1.C3", and covers every row of
            // that column.
            return _calculatedCells.Contains(new KeyValuePair<DataRow, string>(row_, column_)) && !_overridableKeys.Contains(row_.Table.TableName + "." + column_);
        }

        /// <summary>
        /// 演算が利用者の入力を残す項目として覚えます（Utility.DataFieldInputCheck が呼びます）。
        /// </summary>
        internal void MarkOverridable(string key_)
        {
            _overridableKeys.Add(key_);
        }

        /// <summary>
        /// 明細の値の列（C と番号）か
        /// </summary>
        private static bool IsValueColumn(DataColumn column_)
        {
            string name = column_.ColumnName;
            // "C12" is a value column; "C", "CX1" and "A_C1" are not.
            return name.Length > 1 && name[0] == 'C' && name.Skip(1).All(char.IsDigit);
        }

        private void OnColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            this.MarkChanged();
            // Cells are recorded only when the proposed value's invariant text is non-empty, so a
            // calculator writing 0 or "" does not mark the cell.
            if (_calcDepth > 0 && !IsEmptyValue(Convert.ToString(e.ProposedValue, System.Globalization.CultureInfo.InvariantCulture)))
            {
                _calculatedCells.Add(new KeyValuePair<DataRow, string>(e.Row, e.Column.ColumnName));
            }
            string table = e.Column.Table.TableName;
            // Outside calculation, editing a value column recalculates the form named by the first
            // six characters of the table name: "ABCDEF2" gives "ABCDEF". Table names of six
            // characters or fewer never trigger it.
            if (this.InvokeEvent && _calcDepth == 0 && IsValueColumn(e.Column) && table.Length > 6)
            {
                this.Recalculate(table.Substring(0, 6), e);
            }
        }

        #endregion

        #region 演算

        /// <summary>
        /// 画面での編集に続く演算（AllCalculate のときは全帳票）。
        /// </summary>
        internal void Recalculate(string formName_, EventArgs eventArgs_)
        {
            if (this.InvokeEvent && _calcDepth == 0)
            {
                // A null form name runs every calculator.
                this.RunCalculators(this.AllCalculate ? null : formName_, eventArgs_);
            }
        }

        /// <summary>
        /// その帳票の演算を（AllCalculate のときは全帳票の演算を）今すぐ実行します。
        /// </summary>
        public void ForcedInvokeCalculate(string formName_)
        {
            // Unlike Recalculate, this runs even when InvokeEvent is off or a calculation is
            // already under way.
            this.RunCalculators(this.AllCalculate ? null : formName_, EventArgs.Empty);
        }

        /// <summary>
        /// 全帳票の演算を、値が変わらなくなるまで繰り返します。
        /// </summary>
        public void InvokeAllCalculate(EventArgs eventArgs_)
        {
            this.RunCalculators(null, eventArgs_);
        }

        /// <summary>
        /// 演算クラスを（formName_ が null なら全部）値が変わらなくなるまで実行します。
        /// </summary>
        private void RunCalculators(string formName_, EventArgs eventArgs_)
        {
            // Calculators are picked by FormName before the depth is raised.
            List<ICalculate> targets = this.GetCalculators().Where(c => formName_ == null || c.FormName == formName_).ToList();
            _calcDepth++;
            try
            {
                // At most MAX_PASS passes. If values still change after the tenth, the loop ends
                // without error and the last values stay.
                for (int pass = 0; pass < MAX_PASS; pass++)
                {
                    List<object> before = this.TakeSnapshot();
                    foreach (ICalculate calculator in targets)
                    {
                        calculator.Calculate(this, eventArgs_);
                    }
                    // Boxed values are compared with Equals, so rewriting a value with the same
                    // number does not force another pass.
                    if (before.SequenceEqual(this.TakeSnapshot()))
                    {
                        break;
                    }
                }
            }
            finally
            {
                // Lowered in finally, so an exception from a calculator cannot leave
                // edit-triggered recalculation blocked.
                _calcDepth--;
            }
        }

        /// <summary>
        /// 全テーブルの全ての値（演算の前後で値が変わったかを比べるため）
        /// </summary>
        private List<object> TakeSnapshot()
        {
            List<object> values = new List<object>();
            foreach (DataTable table in _t.Tables)
            {
                // Table names, HASH included, separate the values, so values moving between tables
                // still count as a change.
                values.Add(table.TableName);
                foreach (DataRow row in table.Rows)
                {
                    // Deleted rows are skipped because their values can no longer be read through
                    // ItemArray.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        values.AddRange(row.ItemArray);
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// プログラムのアセンブリにある ICalculate の実装（内部クラスを含む）を一つずつ作ります。
        /// </summary>
        private List<ICalculate> GetCalculators()
        {
            if (_calculators == null)
            {
                _calculators = new List<ICalculate>();
                // Scans every loaded non-dynamic assembly once; assemblies loaded after the first
                // calculation are not scanned.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
                {
                    Type[] types;
                    try
                    {
                        types = assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        // When some types fail to load, the ones that did load are still used.
                        types = ex.Types.Where(t => t != null).ToArray();
                    }
                    // Sorting by full name fixes the order the calculators run in within each
                    // assembly.
                    foreach (Type type in types.OrderBy(t => t.FullName))
                    {
                        if (typeof(ICalculate).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract
                            && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                        {
                            // Any parameterless constructor is accepted; passing true lets
                            // CreateInstance use a non-public one.
                            _calculators.Add((ICalculate)Activator.CreateInstance(type, true));
                        }
                    }
                }
            }
            return _calculators;
        }

        private void MarkChanged()
        {
            // Only sets the flag; NewData, Open, Save and CloseData clear it.
            this.Modified = true;
        }

        #endregion
    }
}
