/*
 * Appends timing and diagnostic lines to one UTF-8 text file in the application's startup folder.
 * Each method opens that file in append mode, writes a single line and closes it again, so no
 * writer is held between calls and the methods can be called in any order. Three methods swallow
 * every exception, so a failed write is silently lost, while the thread-pool method lets errors
 * reach its caller.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Text;
using System.Windows.Forms;

namespace Hand.Fendevio.MahoujinLog
{
    public class DebugWrite
    {
        public DebugWrite(){}

        /// <summary>
        /// logファイル作成
        /// </summary>
        /// <param name="st_">開始時間</param>
        /// <param name="ed_">終了時間</param>
        /// <param name="ExecTarget_">実行対象</param>
        public static void WriteLogFile(DateTime st_, DateTime ed_ ,string ExecTarget_)
        {
            try
            {
                //経過時間の出力
                TimeSpan ts = (ed_-st_);

                // Append mode creates the file if it is absent and otherwise adds to its end.
                using(StreamWriter writer = 
                          new StreamWriter(Application.StartupPath + @"\mahoujinlogTimer.logs",
                                              true,
                                              System.Text.Encoding.UTF8))
                {
                    // テキストの書き出し
                    writer.WriteLine("【" + ExecTarget_ + "】経過時間:" + ts.ToString());
                }
            }
            catch { }
        }

        /// <summary>
        /// ログファイル
        /// </summary>
        public static void WriteEndThreadPool()
        {
            int ST = 0;
            int ET = 0;
            // ST receives the free worker-thread count and ET the free completion-port count, but
            // only ST is logged.
            ThreadPool.GetAvailableThreads(out ST, out ET);

            // With no try block here, an I/O failure propagates to the caller.
            using(StreamWriter writer = 
                          new StreamWriter(Application.StartupPath + @"\mahoujinlogTimer.logs",
                                              true,
                                              System.Text.Encoding.UTF8))
            {
                // テキストの書き出し
                writer.WriteLine("【ThreadPool残】" + ST.ToString());
            }
            
        }

        /// <summary>
        /// logファイル作成
        /// </summary>
        /// <param name="Message_">メッセージ</param>
        public static void WriteLogFile(string Message_)
        {
            try
            {
                // Message_ is written unchanged, and a null message gives an empty line.
                using(StreamWriter writer = 
                          new StreamWriter(Application.StartupPath + @"\mahoujinlogTimer.logs",
                                              true,
                                              System.Text.Encoding.UTF8))
                {
                    // テキストの書き出し
                    writer.WriteLine(Message_);
                }
            }
            catch { }
        }

        /// <summary>
        /// logファイル作成
        /// </summary>
        /// <param name="Action_">動作</param>
        /// <param name="FileName">ファイル名</param>
        /// <param name="sw_">計測用ストップウォッチ</param>
        public static void WriteLogFile(string Action_, string FileName, Stopwatch sw_)
        {
            try
            {
                using(StreamWriter writer = new StreamWriter(Application.StartupPath + @"\mahoujinlogTimer.logs",true,Encoding.UTF8))
                {
                    // Elapsed is read at write time, so a still-running stopwatch logs its current
                    // reading; a null sw_ throws inside the try, and nothing is written.
                    writer.WriteLine("【" + Action_ + "】(" + FileName + ") 経過時間:" + sw_.Elapsed.ToString());
                }
            }
            catch { }
        }

    }
}
