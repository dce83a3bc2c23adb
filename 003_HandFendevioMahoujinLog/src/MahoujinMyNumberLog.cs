/*
 * Collects My Number log rows in memory and later writes them, encrypted, into per-month XML files
 * under the log folder. WriteMyNumberLog runs on pool threads: it turns each row into a quoted CSV
 * line and queues it under its target file path in a spool guarded by spoolLock.
 * WriteMyNumberLog_To_File later drains that spool under the same lock. Each file keeps its own
 * data key, stored in the Keys element encrypted with the class constant. Every CSV line becomes
 * one separately encrypted Log element, with CipherUtility doing the encryption.
 */
namespace Hand.Fendevio.MahoujinLog
{
    using Hand.Fendevio.MahoujinCipher;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Xml;

    /// <summary>
    /// マイナンバーログ出力クラス
    /// ログは マイナンバーフォルダ\PC名\ユーザ名\税法種別フォルダ\Mahoujin_MLogyyyyMM.xml に
    /// &lt;Logs&gt;&lt;Keys&gt;暗号化キー&lt;/Keys&gt;&lt;Log&gt;暗号化した明細&lt;/Log&gt;…&lt;/Logs&gt; の形で書く
    /// </summary>
    public class MahoujinMyNumberLog
    {
        #region "フィールド"
        //暗号化キー
        private const string LogCipherKey = "CIPHER_KEY_PLACEHOLDER";

        private string kyoyuFolderPath;
        private string myNumberFolderPath;
        private bool userControl;
        private int zeihoType;
        private string ban;
        private Icon icon;
        private string userName = Environment.UserName;
        private bool myNumberLogExec = true;

        //書込み待ちの明細（ファイルパス毎）
        private Dictionary<string, List<string>> spool = new Dictionary<string, List<string>>();
        /// <summary>
        /// One lock guards every access to spool, because queueing runs on pool threads while the
        /// flush and GetLocalCsvWrite may run on another thread.
        /// </summary>
        private readonly object spoolLock = new object();
        #endregion

        #region "プロパティ"
        //共有mynumberログフォルダパス
        public string IsMyNumberFolderPath
        {
            get { return myNumberFolderPath; }
            set { myNumberFolderPath = value; }
        }
        //ログインユーザ
        public string IsUserName
        {
            get { return userName; }
            set { userName = value; }
        }
        //ログ出力者
        public bool IsMyNumberLogExec
        {
            get { return myNumberLogExec; }
            set { myNumberLogExec = value; }
        }
        //税法種別
        public int SetZeihoType { set { zeihoType = value; } }
        //支援番号(種別毎)
        public string SetBan { set { ban = value; } }
        //書込み待ちの明細があるか
        public bool GetLocalCsvWrite
        {
            // True while any file still has queued lines, including lines left behind by a flush
            // that threw.
            get { lock (spoolLock) { return spool.Count > 0; } }
        }
        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="MahoujinKyoyuFolderPath_">魔方陣共有フォルダパス</param>
        /// <param name="MyNumberFolderPath_">マイナンバーログフォルダパス</param>
        /// <param name="UserControl_">ユーザ単位でログ出力を行うかどうか（true=ログインユーザ、false=Windowsユーザのフォルダ）</param>
        /// <param name="ZeihoType_">税法種別（1=申告,2=年調,3=償却,4=総務,5=個人）</param>
        /// <param name="Ban_">税番号</param>
        public MahoujinMyNumberLog(string MahoujinKyoyuFolderPath_, string MyNumberFolderPath_
            , bool UserControl_, int ZeihoType_, string Ban_, Icon Icon_)
        {
            kyoyuFolderPath = MahoujinKyoyuFolderPath_;
            myNumberFolderPath = MyNumberFolderPath_;
            userControl = UserControl_;
            zeihoType = ZeihoType_;
            ban = Ban_;
            icon = Icon_;
        }
        #endregion

        #region "メソッド"
        /// <summary>
        /// 明細を書込み待ちにする（スレッドプールから呼ばれる）
        /// </summary>
        /// <param name="Logs_">明細</param>
        public void WriteMyNumberLog(List<CsvLogMyNumberObjctClass> Logs_)
        {
            // The finally bumps the shared completion counter even when building a line throws, so
            // every call that ends is counted.
            try
            {
                // With userControl the IsUserName value names the folder, otherwise the Windows
                // account does; the same name goes into every CSV line. For type 1 the folder ends
                // in machine name, user name and "\01申告".
                string sUserName = userControl ? userName : Environment.UserName;
                string sFolder = myNumberFolderPath + "\\" + Environment.MachineName + "\\" + sUserName
                    + MahoujinLogCommon.GetZeihoTypeFolderName(zeihoType);
                lock (spoolLock)
                {
                    foreach (CsvLogMyNumberObjctClass oLog in Logs_)
                    {
                        // Rows are grouped by their own year and month, not by the call time. One
                        // call can therefore feed several monthly files, and same-month rows from
                        // different calls share one list.
                        string sFile = sFolder + "\\Mahoujin_MLog" + oLog.camelExecDateTime.ToString("yyyyMM") + ".xml";
                        if (!spool.ContainsKey(sFile))
                            spool.Add(sFile, new List<string>());
                        spool[sFile].Add(MakeCsvLine(oLog, sUserName));
                    }
                }
            }
            finally
            {
                //WaitPoolの完了数
                Interlocked.Increment(ref MahoujinLogControl.camelThreadPoolExecCount);
            }
        }

        /// <summary>
        /// 書込み待ちの明細をファイルへ出力（書けなかったファイルの明細は待ちに残る）
        /// </summary>
        public void WriteMyNumberLog_To_File()
        {
            lock (spoolLock)
            {
                // The keys are copied first, because removing entries from a Dictionary while
                // enumerating its key collection would throw.
                foreach (string sFile in new List<string>(spool.Keys))
                {
                    WriteLogFile(sFile, spool[sFile]);
                    // An entry is removed only after WriteLogFile returns. If writing throws, the
                    // exception leaves the loop, so that file and any file not yet reached stay
                    // queued for the next flush.
                    spool.Remove(sFile);
                }
            }
        }

        //ログファイルへ追記（なければキーを作って新規作成）
        private void WriteLogFile(string FilePath_, List<string> Meisai_)
        {
            XmlDocument oXml = new XmlDocument();
            byte[] CipherKey;
            // An existing file must carry a Keys element. Its text is decrypted with the constant
            // to recover the file's data key, so new entries use the same key as the earlier ones.
            if (File.Exists(FilePath_))
            {
                using (StreamReader reader = new StreamReader(FilePath_, Encoding.UTF8))
                {
                    oXml.Load(reader);
                }
                CipherKey = CipherUtility.DecryptKey(oXml.DocumentElement["Keys"].InnerText, LogCipherKey);
            }
            else
            {
                // A new file gets its folder created, including any missing PC, user or type
                // level. It also gets a newly generated data key and a Logs root whose first child
                // is the encrypted key.
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath_));
                CipherKey = CipherUtility.GenerateEncryptKey();
                oXml.AppendChild(oXml.CreateXmlDeclaration("1.0", "utf-8", null));
                oXml.AppendChild(oXml.CreateElement("Logs"));
                oXml.DocumentElement.AppendChild(oXml.CreateElement("Keys")).InnerText = CipherUtility.EncryptKey(CipherKey, LogCipherKey);
            }
            foreach (string sMeisai in Meisai_)
            {
                // Each line is encrypted on its own and appended after the existing Log elements,
                // so order in the file follows spool order.
                oXml.DocumentElement.AppendChild(oXml.CreateElement("Log")).InnerText = CipherUtility.EncryptData(sMeisai, CipherKey);
            }
            // The whole document is rewritten with append set to false, replacing the old file
            // contents.
            using (StreamWriter writer = new StreamWriter(FilePath_, false, Encoding.UTF8))
            {
                oXml.Save(writer);
            }
        }

        //明細１行（日時,種別,PC名,ユーザ名,税法種別,税番号,明細1～15 のCSV）
        private string MakeCsvLine(CsvLogMyNumberObjctClass Log_, string UserName_)
        {
            // Twenty-one fields: time, log type, machine, user, tax type and number, then the
            // fifteen details. The invariant culture keeps "/" and ":" literal whatever the
            // machine's settings are.
            string[] saItem = new string[] {
                Log_.camelExecDateTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture),
                Log_.camelMahoujinMyNumberLogType.ToString(), Environment.MachineName, UserName_,
                zeihoType.ToString(), ban,
                Log_.camelDetail1, Log_.camelDetail2, Log_.camelDetail3, Log_.camelDetail4, Log_.camelDetail5,
                Log_.camelDetail6, Log_.camelDetail7, Log_.camelDetail8, Log_.camelDetail9, Log_.camelDetail10,
                Log_.camelDetail11, Log_.camelDetail12, Log_.camelDetail13, Log_.camelDetail14, Log_.camelDetail15 };
            for (int i = 0; i < saItem.Length; i++)
            {
                // Every field is quoted, inner quotes are doubled and null becomes empty: ab"c
                // becomes "ab""c". Commas and quotes inside details therefore cannot shift
                // columns.
                saItem[i] = "\"" + (saItem[i] ?? string.Empty).Replace("\"", "\"\"") + "\"";
            }
            return string.Join(",", saItem);
        }
        #endregion
    }
}
