/*
 * Log entry kinds, with None as zero and later members numbered upward from 1.
 */
namespace Hand.Fendevio.MahoujinLog
{
    public enum MahoujinMyNumberLogType
    {
        None = 0,
        マイナンバーファイル保存先の変更,
        マイナンバーファイル作成,
        マイナンバーファイルパスワード設定,
        マイナンバーファイルパスワード入力,
        b,
        c,
    }
}
