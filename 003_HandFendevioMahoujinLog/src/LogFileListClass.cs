namespace Hand.Fendevio.MahoujinLog
{
    /// <summary>
    /// ログファイル１件
    /// </summary>
    public class LogFileListClass
    {
        //ファイルのフルパス
        public string camelFilePath;
        //ファイル名
        public string camelFileName;
        //コピー（リストア）できたか
        public bool camelComplete;
    }
}
