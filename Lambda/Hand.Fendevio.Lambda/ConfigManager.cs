/*
 * Loads the program settings once into a single shared ConfigManager and writes them back on
 * demand with XmlSerializer. GetInstance creates the instance on first use and reads the config
 * file if present. Setting is then read and changed in place: Save writes it, and Reset swaps in
 * defaults without touching the file. ApplicationFolder is the base folder for this file and for
 * the backup log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// プログラムの設定（利用者のアプリケーションデータのフォルダの Hojin27.config に保存します）
    /// </summary>
    public class ConfigManager
    {
        private static ConfigManager instance;

        private ConfigManager()
        {
            Setting = new ConfigSetting();
            // Defaults are set first, so a missing file or unreadable content leaves the
            // constructor's values in place.
            if (File.Exists(FilePath))
            {
                try
                {
                    using (Stream stream = File.OpenRead(FilePath))
                    {
                        // XmlSerializer builds the object through its parameterless constructor
                        // before reading, so elements missing from the file keep their defaults.
                        Setting = (ConfigSetting)new XmlSerializer(typeof(ConfigSetting)).Deserialize(stream);
                    }
                }
                catch (InvalidOperationException)
                {
                    // 読めない設定ファイルは既定値で置き換えます。
                }
            }
        }

        public static ConfigManager GetInstance()
        {
            // The first call reads the file; every later call returns the same object.
            return instance ?? (instance = new ConfigManager());
        }

        /// <summary>
        /// 設定ファイルのパス
        /// </summary>
        public static string FilePath
        {
            get { return Path.Combine(ConfigSetting.ApplicationFolder, "Hojin27.config"); }
        }

        public ConfigSetting Setting { get; private set; }

        /// <summary>
        /// 設定を保存します。
        /// </summary>
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            // File.Create empties any existing file before the settings are written.
            using (Stream stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(ConfigSetting)).Serialize(stream, Setting);
            }
        }

        /// <summary>
        /// 設定を既定値に戻します（保存はしません）。
        /// </summary>
        public void Reset()
        {
            // Replaces the object, so code still holding the old Setting keeps the old values.
            Setting = new ConfigSetting();
        }

        /// <summary>
        /// 設定の値
        /// </summary>
        public class ConfigSetting
        {
            public ConfigSetting()
            {
                IsTooltipShow = true;
                IsRealTimeCalc = true;
                ColorIndex = LaColorIndex.Teal;
                // The data folder defaults to Data under ApplicationFolder, and the output folder
                // to the user's documents folder.
                SelectDirectory = Path.Combine(ApplicationFolder, "Data");
                OutputDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                RecentFiles = new List<string>();
                HiddenToolbars = new List<string>();
            }

            /// <summary>
            /// プログラムのフォルダ（利用者のアプリケーションデータの中）
            /// </summary>
            public static string ApplicationFolder
            {
                // Computed from the roaming application data folder on every read; nothing is
                // cached.
                get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Hojin27"); }
            }

            /// <summary>ツールチップを表示するか</summary>
            public bool IsTooltipShow { get; set; }

            /// <summary>入力のたびに演算するか</summary>
            public bool IsRealTimeCalc { get; set; }

            /// <summary>デバッグのメニューを出し、例外をそのまま伝えるか</summary>
            public bool IsDebugMode { get; set; }

            /// <summary>演算された項目の色</summary>
            public LaColorIndex ColorIndex { get; set; }

            /// <summary>データのフォルダ</summary>
            public string SelectDirectory { get; set; }

            /// <summary>ファイルを出力するフォルダ</summary>
            public string OutputDirectory { get; set; }

            /// <summary>最近開いたデータ（新しい順）</summary>
            public List<string> RecentFiles { get; set; }

            /// <summary>隠したツールバー</summary>
            public List<string> HiddenToolbars { get; set; }
        }
    }
}
