/*
 * Holds one general log row as public fields: an integer action number, the execution time and ten
 * free-text details, five fewer than the My Number row.
 */
namespace Hand.Fendevio.MahoujinLog
{
    using System;

    /// <summary>
    /// 汎用ログ１行分
    /// </summary>
    public class CsvLogObjctClass
    {
        //アクション番号（MahoujinActionType）
        public int camelActionType;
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
    }
}
