/*
 * Parses a text definition into lookup tables for DataManager: detail tables with column types and
 * captions, the fields of each form, extra print records, and print ids. Read gathers lines into
 * records, and Add files each record by its first word. A later record with the same name replaces
 * an earlier one.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 製品のデータ定義：明細テーブル（列と型、設計行数）と帳票ごとの項目（キーと種類）
    /// </summary>
    /// <remarks>
    /// 書式：「TABLE 名前 設計行数 列:型[:見出し] …」（型 d:decimal i:int s:string b:byte f:bool、見出しは画面の列の見出し）、
    /// 「FIELDS 帳票ID キー:種類 …」（種類 m:金額 k:千円単位の金額（千円未満切捨、千円単位で印刷） i:数値・コード s:文字）、
    /// 「PRINT レイアウトID キー …」（印刷のレイアウトが帳票の項目のほかに持つレコード）、
    /// 「PRINTID 帳票ID 印刷ID」（白紙印刷の一覧で帳票を印刷する印刷クラスのID）。空白で始まる行は前の行の続き、
    /// # で始まる行は注釈です。
    /// </remarks>
    internal class DataDefinition
    {
        internal class TableDef
        {
            public string Name;
            public int DesignRows;
            /// <summary>
            /// An ordered list, so columns are created in the order they are written.
            /// </summary>
            public List<KeyValuePair<string, Type>> Columns = new List<KeyValuePair<string, Type>>();
            public Dictionary<string, string> Captions = new Dictionary<string, string>();
        }

        public Dictionary<string, TableDef> Tables = new Dictionary<string, TableDef>();
        public Dictionary<string, List<KeyValuePair<string, char>>> Fields = new Dictionary<string, List<KeyValuePair<string, char>>>();
        public Dictionary<string, List<string>> PrintRecords = new Dictionary<string, List<string>>();
        public Dictionary<string, string> PrintIds = new Dictionary<string, string>();

        public static DataDefinition Read(TextReader reader_)
        {
            DataDefinition definition = new DataDefinition();
            List<string> record = new List<string>();
            string line;
            while ((line = reader_.ReadLine()) != null)
            {
                // Comment and blank lines are skipped without ending the current record, so a
                // continuation line may follow them.
                if (line.StartsWith("#") || line.Trim() == "")
                {
                    continue;
                }
                // A line starting with a non-blank character opens a new record, so the one
                // collected so far goes to Add first. The first call passes an empty list, which
                // Add ignores.
                if (!char.IsWhiteSpace(line[0]))
                {
                    definition.Add(record);
                    record = new List<string>();
                }
                // Tokens are split on spaces only, so keys and captions cannot contain spaces.
                record.AddRange(line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
            // Flushes the last record, which no following line would close.
            definition.Add(record);
            return definition;
        }

        private void Add(List<string> record_)
        {
            // Records with fewer than two words are dropped, including the empty first flush.
            // Unknown keywords are ignored as well.
            if (record_.Count < 2)
            {
                return;
            }
            if (record_[0] == "TABLE")
            {
                // Example: "TABLE ABC1 20 C1:d:金額 C2:s" gives table ABC1 with 20 design rows, C1
                // as decimal captioned 金額, and C2 as string with no caption.
                TableDef table = new TableDef { Name = record_[1], DesignRows = int.Parse(record_[2]) };
                for (int i = 3; i < record_.Count; i++)
                {
                    string[] column = record_[i].Split(':');
                    table.Columns.Add(new KeyValuePair<string, Type>(column[0], ColumnType(column[1])));
                    if (column.Length > 2)
                    {
                        table.Captions[column[0]] = column[2];
                    }
                }
                this.Tables[table.Name] = table;
            }
            else if (record_[0] == "FIELDS")
            {
                List<KeyValuePair<string, char>> fields = new List<KeyValuePair<string, char>>();
                for (int i = 2; i < record_.Count; i++)
                {
                    string[] field = record_[i].Split(':');
                    // Only the first character of the kind is kept.
                    fields.Add(new KeyValuePair<string, char>(field[0], field[1][0]));
                }
                this.Fields[record_[1]] = fields;
            }
            else if (record_[0] == "PRINT")
            {
                this.PrintRecords[record_[1]] = record_.GetRange(2, record_.Count - 2);
            }
            else if (record_[0] == "PRINTID")
            {
                this.PrintIds[record_[1]] = record_[2];
            }
        }

        private static Type ColumnType(string code_)
        {
            switch (code_)
            {
                case "d": return typeof(decimal);
                case "i": return typeof(int);
                case "b": return typeof(byte);
                case "f": return typeof(bool);
                // Any other code, "s" included, gives string.
                default: return typeof(string);
            }
        }
    }
}
