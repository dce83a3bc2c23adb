/*
 * Parses a line-based schema map into Version, ErrorTabPages and Forms. Each rule line is attached
 * to the most recent FORM line, and each FORM must name a TAB key defined on an earlier line. Any
 * of these problems throws a FormatException that names the line: a missing field, a rule before
 * any FORM, a kind other than R or O, a limit that is not an integer, an unknown TAB, or no
 * VERSION anywhere in the map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// 申告データのスキーマ：電子申告で提出する帳票と、その項目の規則（スキーママップから読みます）
    /// </summary>
    /// <remarks>
    /// スキーママップは行ごとのテキストです（# から後は注釈）。
    /// <code>
    /// VERSION &lt;版&gt;
    /// TAB &lt;キー&gt; &lt;見出し&gt; [&lt;条件の項目&gt;…]       チェックの種類（エラーの一覧のタブ）
    /// FORM &lt;帳票ID&gt; &lt;メニュー区分&gt; &lt;タブのキー&gt;  続く規則の行がこの帳票のもの
    /// &lt;項目キー&gt;[;&lt;項目キー&gt;…] &lt;R|O&gt; &lt;上限&gt; [&lt;名前&gt;]
    /// </code>
    /// R は必須、O は入力があれば上限だけを見ます。上限は文字の数（数値は整数部の桁数）で、0 は上限なしです。
    /// </remarks>
    public class SchemaCheckClass
    {
        public SchemaCheckClass()
        {
            this.Version = "";
            this.ErrorTabPages = new List<ErrorTabPage>();
            this.Forms = new List<SchemaForm>();
        }

        /// <summary>
        /// スキーママップの版
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// エラーの一覧のタブ（国税・地方税など）
        /// </summary>
        public List<ErrorTabPage> ErrorTabPages { get; private set; }

        /// <summary>
        /// チェックする帳票（マップの順）
        /// </summary>
        public List<SchemaForm> Forms { get; private set; }

        /// <summary>
        /// スキーママップを読みます（書式の誤りは例外にします）。
        /// </summary>
        public static SchemaCheckClass Load(TextReader reader_)
        {
            SchemaCheckClass schema = new SchemaCheckClass();
            SchemaForm form = null;
            string line;
            // Every line is counted, including blank lines and comment lines, so the numbers in
            // error messages match the file's own lines.
            int number = 0;
            while ((line = reader_.ReadLine()) != null)
            {
                number++;
                int comment = line.IndexOf('#');
                // Example: "A;B R 10 名前 # x" splits into ["A;B", "R", "10", "名前"], and a line
                // holding only a comment gives no parts.
                string[] parts = (comment >= 0 ? line.Substring(0, comment) : line).Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                {
                    continue;
                }
                switch (parts[0])
                {
                    case "VERSION":
                        schema.Version = Field(parts, 1, number);
                        break;
                    case "TAB":
                        ErrorTabPage page = new ErrorTabPage { Key = Field(parts, 1, number), Text = Field(parts, 2, number) };
                        // Any tokens after the caption become the conditions. A TAB line with only
                        // a key and a caption has none.
                        page.Conditions.AddRange(parts.Skip(3));
                        schema.ErrorTabPages.Add(page);
                        break;
                    case "FORM":
                        string tab = Field(parts, 3, number);
                        // The TAB must appear earlier in the map, so a FORM line placed before its
                        // TAB line fails.
                        if (!schema.ErrorTabPages.Any(p => p.Key == tab))
                        {
                            throw new FormatException(string.Format("スキーママップ {0} 行：タブ {1} がありません", number, tab));
                        }
                        // This form stays the target of the rule lines until the next FORM line.
                        form = new SchemaForm(Field(parts, 1, number), Field(parts, 2, number), tab);
                        schema.Forms.Add(form);
                        break;
                    default:
                        int max;
                        string kind = Field(parts, 1, number);
                        // Any unknown first word falls through to this branch and is read as a
                        // rule. The kind field is read before form is checked, so a line with a
                        // single token throws the missing-field error first.
                        if (form == null || (kind != "R" && kind != "O") || !int.TryParse(Field(parts, 2, number), out max))
                        {
                            throw new FormatException(string.Format("スキーママップ {0} 行：規則が読めません", number));
                        }
                        // Name tokens are joined with single spaces, so runs of spaces collapse to
                        // one, and a rule with no name gets an empty label.
                        Detail detail = new Detail { IsMust = kind == "R", MaxLength = max, Label = string.Join(" ", parts.Skip(3)) };
                        // "A;B" gives the fields A and B. Empty pieces, as in "A;;B", are dropped.
                        detail.Fields.AddRange(parts[0].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                        form.Details.Add(detail);
                        break;
                }
            }
            // The version is checked only after the whole map is read. A later VERSION line
            // overwrites an earlier one.
            if (schema.Version == "")
            {
                throw new FormatException("スキーママップに版（VERSION）がありません");
            }
            return schema;
        }

        private static string Field(string[] parts_, int index_, int number_)
        {
            if (index_ >= parts_.Length)
            {
                // The message names the line's first word, for example FORM, so a short line
                // points to the kind of line that failed.
                throw new FormatException(string.Format("スキーママップ {0} 行：{1} の項目が足りません", number_, parts_[0]));
            }
            return parts_[index_];
        }
    }
}
