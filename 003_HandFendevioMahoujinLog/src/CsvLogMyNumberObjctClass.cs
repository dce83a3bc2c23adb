/*
 * Holds one My Number log row as public fields: an integer log type, the execution time and
 * fifteen free-text details. MahoujinMyNumberLog files each row by the year and month of its
 * execution time. It quotes the details into one CSV line, treating null as empty.
 */
namespace Hand.Fendevio.MahoujinLog
{
    using System;

    /// <summary>
    /// マイナンバーログ１行分
    /// </summary>
    public class CsvLogMyNumberObjctClass
    {
        //ログ種別（MahoujinMyNumberLogType）
        public int camelMahoujinMyNumberLogType;
        //実行日時
        public DateTime camelExecDateTime;
        //明細
        public string camelDetail1;
        public string camelDetail2;
        public string camelDetail3;
        public string camelDetail4;
        public string camelDetail5;
        public string camelDetail6;
        public string camelDetail7;
        public string camelDetail8;
        public string camelDetail9;
        public string camelDetail10;
        public string camelDetail11;
        public string camelDetail12;
        public string camelDetail13;
        public string camelDetail14;
        public string camelDetail15;
    }
}
