namespace Hand.Fendevio.MahoujinLog
{
    using System.Collections.Generic;

    /// <summary>
    /// 税法種別毎のログファイル一覧
    /// </summary>
    public class LogZeihoListClass
    {
        //税法種別（1=申告,2=年調,3=償却,4=総務,5=個人）
        public int camelZeihoType;
        //ログファイル
        public List<LogFileListClass> camelLogUserFileList = new List<LogFileListClass>();
    }
}
