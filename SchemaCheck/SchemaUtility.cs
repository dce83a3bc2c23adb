/*
 * Loads the schema map embedded as a resource and holds the key and value rules that the check and
 * the error list share. Detail item keys have four underscore-separated parts with D second; any
 * other key is a plain item. A value counts as entered when it is true, a non-zero number or
 * non-blank text, and the same test decides which detail rows are in use.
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

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// スキーマチェックのユーティリティ
    /// </summary>
    /// <remarks>
    /// スキーママップは製品のプログラムに埋め込まれたリソース（名前が「.SchemaMap.txt」で終わるもの）です。
    /// </remarks>
    public static class SchemaUtility
    {
        /// <summary>
        /// スキーママップのリソースの名前の終わり
        /// </summary>
        public const string SCHEMA_MAP_RESOURCE = ".SchemaMap.txt";

        /// <summary>
        /// データのスキーマの版（スキーマが無いか読めなければ空）
        /// </summary>
        public static string GetSchemaFileVersion(DataManager D_)
        {
            try
            {
                // Only a FormatException from loading is turned into an empty version; other
                // exceptions pass on.
                SchemaCheckClass schema = GetSchemaCheckClass(D_);
                return schema == null ? "" : schema.Version;
            }
            catch (FormatException)
            {
                return "";
            }
        }

        /// <summary>
        /// データのスキーマ（データが無いか、スキーママップが無ければ null。書式の誤りは例外）
        /// </summary>
        public static SchemaCheckClass GetSchemaCheckClass(DataManager D_)
        {
            if (D_ == null || !D_.IsDataAlive)
            {
                return null;
            }
            // Dynamic assemblies are skipped; the first other assembly, in the order GetAssemblies
            // gives, that has a matching resource is used, and only its first matching resource is
            // read.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(SCHEMA_MAP_RESOURCE, StringComparison.Ordinal));
                if (name != null)
                {
                    // The resource is read as UTF-8, and the reader with its stream is closed once
                    // Load returns.
                    using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(name), Encoding.UTF8))
                    {
                        return SchemaCheckClass.Load(reader);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 申告関係情報（KZKIHO）にデータがあるか
        /// </summary>
        public static bool IsExistKZKIHOData(DataManager D_)
        {
            return D_.IsExistHashData("KZKIHO", new Dictionary<string, string>());
        }

        /// <summary>
        /// 明細の項目のキー（帳票ID_D_番号_C列）のテーブル名（帳票ID＋番号）。明細の項目でなければ空
        /// </summary>
        public static string TableOf(string key_)
        {
            // E.g. AB_D_2_C10 gives table AB2; a key with another number of parts, or without D as
            // its second part, is a plain item and gives empty.
            string[] parts = key_.Split('_');
            return parts.Length == 4 && parts[1] == "D" ? parts[0] + parts[2] : "";
        }

        /// <summary>
        /// 明細の項目のキーの列名（C と番号）
        /// </summary>
        public static string ColumnOf(string key_)
        {
            // Works only for detail keys: a key with fewer than four parts throws
            // IndexOutOfRangeException, so callers use it only after TableOf has returned a table
            // name.
            return key_.Split('_')[3];
        }

        /// <summary>
        /// 値の文字列（数値は小数点以下の 0 を除きます。null・DBNull は空）
        /// </summary>
        public static string ValueText(object value_)
        {
            if (value_ == null || value_ is DBNull)
            {
                return "";
            }
            if (value_ is decimal)
            {
                // Decimals use invariant culture with trailing fractional zeros dropped, e.g.
                // 1.500 gives 1.5 and 3.00 gives 3; other values are converted and trimmed.
                return ((decimal)value_).ToString("0.############################", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value_, CultureInfo.InvariantCulture).Trim();
        }

        /// <summary>
        /// 入力があるか（数値は 0 でないこと、文字は空白だけでないこと、真偽は真）
        /// </summary>
        public static bool IsEntered(object value_)
        {
            if (value_ is bool)
            {
                return (bool)value_;
            }
            string text = ValueText(value_);
            decimal number;
            // Text that parses as a number counts by its value, so "0", "0.00" and "-0" are not
            // entered while "1,000" is.
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return number != 0;
            }
            return text != "";
        }

        /// <summary>
        /// 数値の入力か
        /// </summary>
        public static bool IsNumber(object value_)
        {
            decimal number;
            // Uses the same parse as IsEntered, so "1,234" is a number, while a bool or blank text
            // is not.
            return decimal.TryParse(ValueText(value_), NumberStyles.Number, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>
        /// 入力の長さ：数値は整数部の桁数、ほかは文字の数
        /// </summary>
        public static int InputLength(object value_)
        {
            string text = ValueText(value_);
            decimal number;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                // Only integer digits count and the sign is ignored: -0.5 gives 0, because the
                // truncated zero is trimmed away, and 1,234.5 gives 4.
                return decimal.Truncate(Math.Abs(number)).ToString(CultureInfo.InvariantCulture).TrimStart('0').Length;
            }
            return text.Length;
        }

        /// <summary>
        /// 明細の行を使っているか（VIEWIDX と属性のほかの列のどれかに入力があるか）
        /// </summary>
        public static bool IsRowInUse(DataRow row_)
        {
            // A row whose only entries are in VIEWIDX or in columns starting with A_ counts as
            // unused; any non-zero number, true or non-blank text elsewhere makes it in use.
            foreach (DataColumn column in row_.Table.Columns)
            {
                if (column.ColumnName != "VIEWIDX" && !column.ColumnName.StartsWith("A_") && IsEntered(row_[column]))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
