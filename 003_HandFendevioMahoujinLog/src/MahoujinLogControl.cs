/*
 * Collects log entries from callers, turns each string array into a row object whose detail fields
 * are filled by position, and hands the personal-number rows to a MahoujinMyNumberLog instance on
 * thread-pool threads. ExecWriteMLog and ExecWriteMLogs build rows only while IsMyNumberLogExec is
 * true. WriteLogData counts each queued item in a static counter and queues it to Write_SPOOL_Log,
 * which turns one row or a row list into a list and calls WriteMyNumberLog. WaitPool is the call
 * to make before relying on the output: it waits a bounded time for the two static counters to
 * meet, optionally writes a local copy, and resets both counters. A MahoujinLogConfig is loaded
 * from the application folder in the constructor and written back from the finalizer.
 */
namespace Hand.Fendevio.MahoujinLog
{
    using Hand.Fendevio.MahoujinCipher;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;


    /// <summary>
    /// 魔方陣ログ出力制御クラス（呼出し元）
    /// </summary>
    public class MahoujinLogControl
    {
        #region "フィールド"
        //インスタンスクラス
        private static MahoujinLogControl mahoujinLogControl;
        /// <summary>
        /// Static and shared by every instance; nothing in this class assigns these three, so they
        /// stay null until a caller sets them through the static properties below.
        /// </summary>
        private static MahoujinMyNumberBackupRestore mahoujinMyNumberBackupRestore;
        private static MahoujinMyNumberLogList mahoujinMyNumberLogList;

        /// <summary>
        /// Loaded by ConfigSirialize(true) in the constructor and never null after construction,
        /// because a failed or missing load falls back to a new default instance.
        /// </summary>
        private MahoujinLogConfig mahoujinLogConfig;
        /// <summary>
        /// Created first in the constructor; every pass-through property and both MLog methods
        /// dereference it, so it must exist before any of them is used.
        /// </summary>
        private MahoujinMyNumberLog mahoujinMyNumberLog;

        /// <summary>
        /// Built once in the constructor and reused for every queued item, so each work item runs
        /// Write_SPOOL_Log on the instance that queued it.
        /// </summary>
        private WaitCallback waitCallbackMahoujinLogWrite;

        /// <summary>
        /// Static, so the counts are shared across all instances and threads: WriteLogData raises
        /// camelThreadPoolCount, WaitPool compares it with camelThreadPoolExecCount and then sets
        /// both back to zero.
        /// </summary>
        public static int camelThreadPoolExecCount = 0;
        public static int camelThreadPoolCount = 0;
        #endregion

        #region "プロパティ"
        //LogControlクラス
        public static MahoujinLogControl IsMahoujinLogControl
        {
            // Static storage, so the same MahoujinLogControl is returned to every caller that
            // reads this property.
            get { return MahoujinLogControl.mahoujinLogControl; }
            set { MahoujinLogControl.mahoujinLogControl = value; }
        }
        //バックアップ・リストア
        public static MahoujinMyNumberBackupRestore IsMahoujinMyNumberBackupRestore
        {
            get { return MahoujinLogControl.mahoujinMyNumberBackupRestore; }
            set { MahoujinLogControl.mahoujinMyNumberBackupRestore = value; }
        }
        //ログリストクラス
        public static MahoujinMyNumberLogList IsMahoujinMyNumberLogList
        {
            get { return mahoujinMyNumberLogList; }
            set { mahoujinMyNumberLogList = value; }
        }

        public MahoujinLogConfig IsMahoujinLogConfig
        {
            get { return mahoujinLogConfig; }
            set { mahoujinLogConfig = value; }
        }
        //共有mynumberログフォルダパス
        public string IsMyNumberFolderPath
        {
            // Reads and writes go straight to mahoujinMyNumberLog; the catch in the setter
            // rethrows unchanged, so an exception from the log object's setter reaches the caller.
            get { return mahoujinMyNumberLog.IsMyNumberFolderPath; }
            set
            {
                try
                {
                    mahoujinMyNumberLog.IsMyNumberFolderPath = value;
                }
                catch { throw; }
            }
        }
        //ログインユーザ
        public string IsUserName
        {
            get { return mahoujinMyNumberLog.IsUserName; }
            set { mahoujinMyNumberLog.IsUserName = value; }
        }
        //ログ出力者
        public bool IsMyNumberLogExec
        {
            get { return mahoujinMyNumberLog.IsMyNumberLogExec; }
            set { mahoujinMyNumberLog.IsMyNumberLogExec = value; }
        }
        //税法種別
        public int SetZeihoType { set { mahoujinMyNumberLog.SetZeihoType = value; } }
        //支援番号(種別毎)
        public string SetBan { set { mahoujinMyNumberLog.SetBan = value; } }
        
        
        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// Tuning for WaitPool: it sleeps camelThreadWaitSleep milliseconds per round for at most
        /// camelMaxLogThreadWaitCount rounds, so with 100 and 5 the wait is capped at about 500 ms.
        /// </summary>
        protected int camelThreadWaitSleep = 100;
        protected int camelMaxLogThreadWaitCount = 5;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="MahoujinKyoyuFolderPath_">魔方陣共有フォルダパス</param>
        /// <param name="UserControl_">ユーザ単位でログ出力を行うかどうか（true=する、false=しない</param>
        /// <param name="ZeihoType_">税法種別（1=申告,2=年調,3=償却,4=総務,5=個人）</param>
        /// <param name="Ban_">税番号</param>
        public MahoujinLogControl(string MahoujinKyoyuFolderPath_, string MyNumberFolderPath_
            , bool UserControl_, int ZeihoType_, string Ban_, Icon Icon_)
        {
            // The log object is built before anything else because the properties and MLog methods
            // forward to it; the constructor arguments are handed over unchanged.
            mahoujinMyNumberLog = new MahoujinMyNumberLog(MahoujinKyoyuFolderPath_,
                MyNumberFolderPath_, UserControl_, ZeihoType_, Ban_, Icon_);

            waitCallbackMahoujinLogWrite = new WaitCallback(Write_SPOOL_Log);
            // The saved config is loaded last; a missing or unreadable file leaves a default
            // MahoujinLogConfig.
            ConfigSirialize(true);
        }

        //デストラクタ
        ~MahoujinLogControl()
        {
            // Runs on the finalizer thread when the object is collected, writing the current
            // config back to MahoujinMLog.config in the startup folder.
            ConfigSirialize(false);
        }
 
        #endregion

        #region "メソッド"
        /// <summary>
        /// シリアライズ処理
        /// </summary>
        /// <param name="isStart_">アプリケーション起動時の処理=true アプリケーション終了時＝false</param>
        private void ConfigSirialize(bool isStart_)
        {
            // Both branches use this same file next to the executable: the load reads
            // ConfigFileName and the save builds the same path again.
            string ConfigFileName = Application.StartupPath + "\\MahoujinMLog.config";

            if (isStart_) //起動
            {
                try
                {
                    // Returning here still runs the finally block, so a missing file gives a new
                    // default config rather than null.
                    if (!File.Exists(ConfigFileName))
                        return;
                    XmlSerializer Serializer = new XmlSerializer(typeof(MahoujinLogConfig));
                    using (StreamReader readerConfig = new StreamReader(ConfigFileName, System.Text.Encoding.UTF8))
                    {
                        mahoujinLogConfig = (MahoujinLogConfig)Serializer.Deserialize(readerConfig);
                    }
                }
                catch { }
                finally
                {
                    // A deserialization error is swallowed by the empty catch and also lands here,
                    // so IsMahoujinLogConfig does not return null after a failed load.
                    if (mahoujinLogConfig == null)
                        mahoujinLogConfig = new MahoujinLogConfig();
                }
            }
            else//終了
            {
                try
                {
                    XmlSerializer Serializer = new XmlSerializer(typeof(MahoujinLogConfig));

                    // append is false, so the file is overwritten on every save; any serialization
                    // or I/O error is swallowed by the catch below.
                    using (StreamWriter writer = new StreamWriter(Application.StartupPath + "\\MahoujinMLog.config", false, System.Text.Encoding.UTF8))
                    {
                        Serializer.Serialize(writer, mahoujinLogConfig);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// ログ出力処理
        /// </summary>
        /// <param name="MahoujinActionType_">アクション番号</param>
        /// <param name="Detail_">出力用配列</param>
        public void ExecWriteLog(MahoujinActionType ActionType_, string[] Details_)
        {
            //create
            CsvLogObjctClass oCsvLogObjctClass = new CsvLogObjctClass();

            // Each array element i goes to camelDetail(i+1); a null array or a missing position
            // gives an empty string, and elements past the tenth are ignored. For {"a","b"},
            // Detail1 is "a", Detail2 is "b" and Detail3 to Detail10 are empty.
            try
            {
                //セット
                oCsvLogObjctClass.camelActionType = (int)ActionType_;
                // The timestamp is the call time, not a caller value, unlike ExecWriteLogs where
                // the first column supplies it.
                oCsvLogObjctClass.camelExecDateTime = DateTime.Now;
                oCsvLogObjctClass.camelDetail1 = Details_ != null ? (Details_.Length >= 1 ? Details_[0] : string.Empty) : string.Empty;
                oCsvLogObjctClass.camelDetail2 = Details_ != null ? (Details_.Length >= 2 ? Details_[1] : string.Empty) : string.Empty;
                oCsvLogObjctClass.camelDetail3 = Details_ != null ? (Details_.Length >= 3 ? Details_[2] : string.Empty) : string.Empty;
                oCsvLogObjctClass.camelDetail4 = Details_ != null ? (Details_.Length >= 4 ? Details_[3] : string.Empty) : string.Empty;
                oCsvLogObjctClass.camelDetail5 = Details_ != null ? (Details_.Length >= 5 ? Details_[4] : string.Empty) : string.Empty;
                oCsvLogObjctClass.camelDetail6 = Details_ != null ? (Details_.Length >= 6 ? Details_[5] : string.Empty) : string.Empty;
                oCsvLogObjctClass.camelDetail7 = Details_ != null ? (Details_.Length >= 7 ? Details_[6] : string.Empty) : string.Empty;
                oCsvLogObjctClass.camelDetail8 = Details_ != null ? (Details_.Length >= 8 ? Details_[7] : string.Empty) : string.Empty;
                oCsvLogObjctClass.camelDetail9 = Details_ != null ? (Details_.Length >= 9 ? Details_[8] : string.Empty) : string.Empty;
                oCsvLogObjctClass.camelDetail10 = Details_ != null ? (Details_.Length >= 10 ? Details_[9] : string.Empty) : string.Empty;
            }
            catch
            { }
        }

        /// <summary>
        /// ログ出力処理
        /// </summary>
        /// <param name="MahoujinActionType_">アクション番号</param>
        /// <param name="Detail_">出力用配列</param>
        public void ExecWriteLogs(MahoujinActionType ActionType_, List<string[]> Details_)
        {
            //create
            CsvLogObjctClass oCsvLogObjctClass;
            List<CsvLogObjctClass> csvLogs = new List<CsvLogObjctClass>();
            // A null list throws at the foreach and the catch swallows it, so the Details_ != null
            // tests inside the loop only ever see a non-null list; a null inner array likewise
            // throws on Length and ends the loop.
            try
            {
                //セット
                foreach (string[] saDetails in Details_)
                {
                    //初期生成
                    oCsvLogObjctClass = new CsvLogObjctClass();
                    oCsvLogObjctClass.camelActionType = (int)ActionType_;
                    // Here the first element of each row is timestamp text parsed with
                    // DateTime.Parse, and the details shift by one: element 1 goes to Detail1 up
                    // to element 10 to Detail10. For {t, "x"}, the time comes from t and Detail1
                    // is "x"; an empty row gets DateTime.Now. A row whose first element does not
                    // parse throws, and the catch ends the whole loop at that row.
                    oCsvLogObjctClass.camelExecDateTime = Details_ != null ? (saDetails.Length >= 1 ? DateTime.Parse(saDetails[0]) : DateTime.Now) : DateTime.Now;
                    oCsvLogObjctClass.camelDetail1 = Details_ != null ? (saDetails.Length >= 2 ? saDetails[1] : string.Empty) : string.Empty;
                    oCsvLogObjctClass.camelDetail2 = Details_ != null ? (saDetails.Length >= 3 ? saDetails[2] : string.Empty) : string.Empty;
                    oCsvLogObjctClass.camelDetail3 = Details_ != null ? (saDetails.Length >= 4 ? saDetails[3] : string.Empty) : string.Empty;
                    oCsvLogObjctClass.camelDetail4 = Details_ != null ? (saDetails.Length >= 5 ? saDetails[4] : string.Empty) : string.Empty;
                    oCsvLogObjctClass.camelDetail5 = Details_ != null ? (saDetails.Length >= 6 ? saDetails[5] : string.Empty) : string.Empty;
                    oCsvLogObjctClass.camelDetail6 = Details_ != null ? (saDetails.Length >= 7 ? saDetails[6] : string.Empty) : string.Empty;
                    oCsvLogObjctClass.camelDetail7 = Details_ != null ? (saDetails.Length >= 8 ? saDetails[7] : string.Empty) : string.Empty;
                    oCsvLogObjctClass.camelDetail8 = Details_ != null ? (saDetails.Length >= 9 ? saDetails[8] : string.Empty) : string.Empty;
                    oCsvLogObjctClass.camelDetail9 = Details_ != null ? (saDetails.Length >= 10 ? saDetails[9] : string.Empty) : string.Empty;
                    oCsvLogObjctClass.camelDetail10 = Details_ != null ? (saDetails.Length >= 11 ? saDetails[10] : string.Empty) : string.Empty;
                    //配列に追加
                    csvLogs.Add(oCsvLogObjctClass);
                }
            }
            catch { }
        }
        /// <summary>
        /// ログ出力処理
        /// </summary>
        /// <param name="MahoujinActionType_">アクション番号</param>
        /// <param name="Detail_">出力用配列</param>
        public void ExecWriteMLog(MahoujinMyNumberLogType MahoujinMyNumberLogType_, string[] Details_)
        {
            //create
            CsvLogMyNumberObjctClass oCsvLogMyNumberObjctClass = new CsvLogMyNumberObjctClass();

            try
            {
                // With logging switched off, nothing is queued and the static counters are left
                // unchanged.
                if (mahoujinMyNumberLog.IsMyNumberLogExec == false)
                {
                    return;
                }
                //セット
                oCsvLogMyNumberObjctClass.camelMahoujinMyNumberLogType = (int)MahoujinMyNumberLogType_;
                oCsvLogMyNumberObjctClass.camelExecDateTime = DateTime.Now;
                // Same positional mapping as ExecWriteLog but over fifteen fields: element i to
                // camelDetail(i+1), an empty string for a null array or a missing position, and
                // elements beyond the fifteenth are ignored.
                oCsvLogMyNumberObjctClass.camelDetail1 = Details_ != null ? (Details_.Length >= 1 ? Details_[0] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail2 = Details_ != null ? (Details_.Length >= 2 ? Details_[1] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail3 = Details_ != null ? (Details_.Length >= 3 ? Details_[2] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail4 = Details_ != null ? (Details_.Length >= 4 ? Details_[3] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail5 = Details_ != null ? (Details_.Length >= 5 ? Details_[4] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail6 = Details_ != null ? (Details_.Length >= 6 ? Details_[5] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail7 = Details_ != null ? (Details_.Length >= 7 ? Details_[6] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail8 = Details_ != null ? (Details_.Length >= 8 ? Details_[7] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail9 = Details_ != null ? (Details_.Length >= 9 ? Details_[8] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail10 = Details_ != null ? (Details_.Length >= 10 ? Details_[9] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail11 = Details_ != null ? (Details_.Length >= 11 ? Details_[10] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail12 = Details_ != null ? (Details_.Length >= 12 ? Details_[11] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail13 = Details_ != null ? (Details_.Length >= 13 ? Details_[12] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail14 = Details_ != null ? (Details_.Length >= 14 ? Details_[13] : string.Empty) : string.Empty;
                oCsvLogMyNumberObjctClass.camelDetail15 = Details_ != null ? (Details_.Length >= 15 ? Details_[14] : string.Empty) : string.Empty;

                // Only queues the row; the write happens later on a pool thread, so returning from
                // here does not mean the entry has been stored.
                WriteLogData(oCsvLogMyNumberObjctClass);
            }
            catch
            { }
        }

        /// <summary>
        /// ログ出力処理
        /// </summary>
        /// <param name="MahoujinActionType_">アクション番号</param>
        /// <param name="Detail_">出力用配列</param>
        public void ExecWriteMLogs(MahoujinMyNumberLogType MahoujinMyNumberLogType_, List<string[]> Details_)
        {
            //create
            CsvLogMyNumberObjctClass oCsvLogMyNumberObjctClass = new CsvLogMyNumberObjctClass();
            // All rows go out as one list in a single work item, so the whole batch counts once in
            // camelThreadPoolCount.
            List<CsvLogMyNumberObjctClass> csvMyNumberLogs = new List<CsvLogMyNumberObjctClass>();
            try
            {
                // Same switch as in ExecWriteMLog: nothing is queued while logging is off.
                if (mahoujinMyNumberLog.IsMyNumberLogExec == false)
                {
                    return;
                }
                //セット
                foreach (string[] saDetails in Details_)
                {
                    //セット
                    oCsvLogMyNumberObjctClass = new CsvLogMyNumberObjctClass();
                    oCsvLogMyNumberObjctClass.camelMahoujinMyNumberLogType = (int)MahoujinMyNumberLogType_;
                    // Every row gets the call time; unlike ExecWriteLogs, the first element here
                    // is a detail, not a timestamp.
                    oCsvLogMyNumberObjctClass.camelExecDateTime = DateTime.Now;
                    oCsvLogMyNumberObjctClass.camelDetail1 = Details_ != null ? (saDetails.Length >= 1 ? saDetails[0] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail2 = Details_ != null ? (saDetails.Length >= 2 ? saDetails[1] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail3 = Details_ != null ? (saDetails.Length >= 3 ? saDetails[2] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail4 = Details_ != null ? (saDetails.Length >= 4 ? saDetails[3] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail5 = Details_ != null ? (saDetails.Length >= 5 ? saDetails[4] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail6 = Details_ != null ? (saDetails.Length >= 6 ? saDetails[5] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail7 = Details_ != null ? (saDetails.Length >= 7 ? saDetails[6] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail8 = Details_ != null ? (saDetails.Length >= 8 ? saDetails[7] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail9 = Details_ != null ? (saDetails.Length >= 9 ? saDetails[8] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail10 = Details_ != null ? (saDetails.Length >= 10 ? saDetails[9] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail11 = Details_ != null ? (saDetails.Length >= 11 ? saDetails[10] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail12 = Details_ != null ? (saDetails.Length >= 12 ? saDetails[11] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail13 = Details_ != null ? (saDetails.Length >= 13 ? saDetails[12] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail14 = Details_ != null ? (saDetails.Length >= 14 ? saDetails[13] : string.Empty) : string.Empty;
                    oCsvLogMyNumberObjctClass.camelDetail15 = Details_ != null ? (saDetails.Length >= 15 ? saDetails[14] : string.Empty) : string.Empty;

                    //配列に追加
                    csvMyNumberLogs.Add(oCsvLogMyNumberObjctClass);
                }
                // An empty input list is still queued, and Write_SPOOL_Log passes that empty list
                // on to WriteMyNumberLog.
                WriteLogData(csvMyNumberLogs);
            }
            catch { }
        }


        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="LogClass_"></param>
        /// 出力対象データクラスをシリアライズするようなイメージで呼出し、Log出力クラスで可変処理させる方式とする
        /// データはClass内に保証、出力先等はconfigクラスで保証
        private void WriteLogData(Object LogClass_)
        {
            // Counted before queueing, so a WaitPool call made right after this returns already
            // sees the item as pending.
            camelThreadPoolCount++;
            // The row object itself is the state argument; Write_SPOOL_Log tells single rows from
            // lists by their runtime type.
            ThreadPool.QueueUserWorkItem(waitCallbackMahoujinLogWrite, LogClass_);
        }

        /// <summary>
        /// WaitPool制御(全件出力完了待ち）
        /// </summary>
        public void WaitPool()
        {
            int iWaitCount = 0;
            try
            {
                // Waits while more items were queued than recorded as done, but gives up after
                // camelMaxLogThreadWaitCount sleeps; with 100 ms and 5 rounds, a pool that never
                // catches up costs about 500 ms.
                while (camelThreadPoolCount > camelThreadPoolExecCount)
                {
                    Thread.Sleep(camelThreadWaitSleep);
                    //無理にログを取らせない
                    iWaitCount++;
                    if (iWaitCount >= camelMaxLogThreadWaitCount)
                        break;
                }
                // After the wait, a local copy is written through WriteMyNumberLog_To_File only
                // when the log object reports GetLocalCsvWrite.
                if (mahoujinMyNumberLog.GetLocalCsvWrite == true)
                {
                    mahoujinMyNumberLog.WriteMyNumberLog_To_File();
                }
            }
            catch { }
            finally
            {
                // Both counters are reset even after a timeout or an exception, so items still
                // running in the pool at that point are not counted by the next WaitPool.
                camelThreadPoolCount = 0;
                camelThreadPoolExecCount = 0;
            }
        }

        /// <summary>
        /// ログ出力待ち
        /// Memo:ここではlog表示動作を制御しない事とする、対象クラスで動作すること
        /// </summary>
        private void Write_SPOOL_Log(object obj_)
        {
            // Runs on a thread-pool thread, and the outer catch keeps any exception inside the
            // work item, where an unhandled one would end the process. Objects of any type other
            // than the four checked are ignored.
            try
            {
                //汎用
                if (obj_ is CsvLogObjctClass || obj_ is List<CsvLogObjctClass>)
                {
                    //対象クラス
                    List<CsvLogObjctClass> oCsvLogObjctClass = new List<CsvLogObjctClass>();
                    if (obj_ is CsvLogObjctClass)
                    {
                        oCsvLogObjctClass.Add((CsvLogObjctClass)obj_);
                    }
                    else
                    {
                        oCsvLogObjctClass = (List<CsvLogObjctClass>)obj_;
                    }
                    var cActionType = oCsvLogObjctClass[0].camelActionType;
                    DateTime dtExecDateTime = oCsvLogObjctClass[0].camelExecDateTime;
                }
                else if (obj_ is CsvLogMyNumberObjctClass || obj_ is List<CsvLogMyNumberObjctClass>)
                {
                    //対象クラス
                    List<CsvLogMyNumberObjctClass> oCsvLogMyNumberObjctClass = new List<CsvLogMyNumberObjctClass>();
                    // A single personal-number row is wrapped in a one-item list and a queued list
                    // is passed on as the same object, so WriteMyNumberLog always receives a list.
                    if (obj_ is CsvLogMyNumberObjctClass)
                    {
                        oCsvLogMyNumberObjctClass.Add((CsvLogMyNumberObjctClass)obj_);
                    }
                    else
                    {
                        oCsvLogMyNumberObjctClass = (List<CsvLogMyNumberObjctClass>)obj_;
                    }
                    
                    mahoujinMyNumberLog.WriteMyNumberLog(oCsvLogMyNumberObjctClass);
                }
            }
            catch { }
        }
        #endregion
    }
}
