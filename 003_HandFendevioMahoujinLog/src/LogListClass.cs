namespace Hand.Fendevio.MahoujinLog
{
    using System.Collections.Generic;

    /// <summary>
    /// ログフォルダのPC・ユーザ単位の一覧（MahoujinLog.xmlへシリアライズ）
    /// </summary>
    public class LogListClass
    {
        //コンピュータ名
        public string camelPCName;
        //ログインユーザ名
        public string camelUserName;
        //対象とするか
        public bool camelCheck;
        //税法種別毎のファイル
        public List<LogZeihoListClass> camelLogUserListFileClass = new List<LogZeihoListClass>();
    }
}
