using System;
using System.IO;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// プログラムの設定
    /// </summary>
    public class ConfigManager
    {
        private static readonly ConfigManager instance = new ConfigManager();

        private ConfigManager()
        {
            Setting = new ConfigSetting();
        }

        public static ConfigManager GetInstance()
        {
            return instance;
        }

        public ConfigSetting Setting { get; private set; }

        /// <summary>
        /// 設定の値
        /// </summary>
        public class ConfigSetting
        {
            public ConfigSetting()
            {
                IsTooltipShow = true;
                SelectDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Hojin27");
            }

            /// <summary>ツールチップを表示するか</summary>
            public bool IsTooltipShow { get; set; }

            /// <summary>データのフォルダ</summary>
            public string SelectDirectory { get; set; }
        }
    }
}
