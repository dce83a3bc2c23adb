/*
 * Represents one saved return data file in the data list by reading only a few header values
 * instead of loading the whole file. Read opens the file and checks the two leading gzip magic
 * bytes to decide whether to decompress. It then scans the XML for the first element whose
 * IsDataSet attribute in the msdata namespace is "true", and copies each ListFields attribute from
 * the msprop namespace into a dictionary. The object serves those values through its indexer and
 * reports the file's current write time through SavedAt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データ一覧の一件（申告データファイルとその主な項目の値）
    /// </summary>
    public class FendevioData
    {
        /// <summary>
        /// データ一覧に出す項目（保存のときにファイルの見出しにも書きます）
        /// </summary>
        public static readonly string[] ListFields =
        {
            LambdaMainProperty.NameField,
            "X_JIGYONENDOFROMyy", "X_JIGYONENDOFROMmm", "X_JIGYONENDOFROMdd",
            "X_JIGYONENDOTOyy", "X_JIGYONENDOTOmm", "X_JIGYONENDOTOdd",
            "X_SHINKOKUKBNkubunCD", "X_STATUS", "X_HOJINKUBUN",
        };

        /// <summary>
        /// Keyed by ListFields names; Read puts every list field in, using an empty string when the
        /// attribute is absent.
        /// </summary>
        private readonly Dictionary<string, string> _fields;

        public FendevioData(string filePath_, Dictionary<string, string> fields_)
        {
            this.FilePath = filePath_;
            _fields = fields_;
        }

        /// <summary>
        /// データファイルのパス
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// ファイルの更新日時
        /// </summary>
        public DateTime SavedAt
        {
            // Read from disk on every access, so it follows later saves; a missing file gives
            // DateTime.MinValue, which sorts before any real time.
            get { return File.Exists(this.FilePath) ? File.GetLastWriteTime(this.FilePath) : DateTime.MinValue; }
        }

        /// <summary>
        /// 項目の値（無い項目は空文字列）
        /// </summary>
        public string this[string key_]
        {
            get
            {
                string value;
                // Any key not present, including names outside ListFields, yields an empty string
                // instead of throwing.
                return _fields.TryGetValue(key_, out value) ? value : "";
            }
        }

        /// <summary>
        /// 申告データファイルの見出し（保存のときに書いた一覧の項目）を読みます（読めないファイルは null）。
        /// </summary>
        public static FendevioData Read(string filePath_)
        {
            try
            {
                using (Stream file = File.OpenRead(filePath_))
                {
                    // The && stops after one byte when it is not 0x1f; either way the position is
                    // reset so GZipStream or the XML reader starts at byte zero.
                    bool isGzip = file.ReadByte() == 0x1f && file.ReadByte() == 0x8b;
                    file.Position = 0;
                    using (Stream stream = isGzip ? new GZipStream(file, CompressionMode.Decompress) : file)
                    using (XmlReader reader = XmlReader.Create(stream))
                    {
                        while (reader.Read())
                        {
                            // Only the first matching element is used; a file with none falls out
                            // of the loop and gets null.
                            if (reader.NodeType == XmlNodeType.Element && reader.GetAttribute("IsDataSet", "urn:schemas-microsoft-com:xml-msdata") == "true")
                            {
                                Dictionary<string, string> fields = new Dictionary<string, string>();
                                foreach (string key in ListFields)
                                {
                                    fields[key] = reader.GetAttribute(key, "urn:schemas-microsoft-com:xml-msprop") ?? "";
                                }
                                return new FendevioData(filePath_, fields);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // File, XML, gzip-data and access errors make Read return null so the file is
                // simply left out; any other exception still propagates.
                if (!(ex is IOException || ex is XmlException || ex is InvalidDataException || ex is UnauthorizedAccessException))
                {
                    throw;
                }
            }
            return null;
        }
    }
}
