namespace Hand.Fendevio.MahoujinLog
{
    /// <summary>
    /// Positive codes are single bits (1, 2, 4 … 128), so an OR such as 2 | 16 = 18 differs from
    /// every single code. The negative selection codes are not bits: -1 has all bits set, so
    /// compare them by equality.
    /// </summary>
    public enum MahoujinMyNumberErrorType
    {
        /// <summary>
        /// 問題なし
        /// </summary>
        問題なし = 0,
        /// <summary>
        /// ドライブの準備ができていません
        /// </summary>
        ドライブの準備ができていません = 1,
        /// <summary>
        /// フォルダが存在しません
        /// </summary>
        フォルダが存在しません = 2,
        /// <summary>
        /// IOエラーでフォルダの読込ができません
        /// </summary>
        IOエラーでフォルダの読込ができません = 4,
        /// <summary>
        /// アクセス権エラーでフォルダの読込ができません
        /// </summary>
        アクセス権エラーでフォルダの読込ができません = 8,
        /// <summary>
        /// IOエラーでファイルの作成ができません
        /// </summary>
        IOエラーでファイルの作成ができません = 16,
        /// <summary>
        /// アクセス権エラーでファイルの作成ができません
        /// </summary>
        アクセス権エラーでファイルの作成ができません = 32,
        /// <summary>
        /// IOエラーでフォルダの作成ができません
        /// </summary>
        IOエラーでフォルダの作成ができません = 64,
        /// <summary>
        /// アクセス権エラーでフォルダの作成ができません
        /// </summary>
        アクセス権エラーでフォルダの作成ができません = 128,
        /// <summary>ドライブかフォルダが読めない（ドライブの準備・IOエラー・アクセス権エラー）</summary>
        ダイバーフォルダ異常 = 1 | 4 | 8,
        /// <summary>フォルダが存在しない</summary>
        フォルダが存在しない = 2,
        /// <summary>いずれかのエラー</summary>
        全エラー = 255,

        /// <summary>
        /// データが選択されていません
        /// </summary>
        データが選択されていません = -1,
        /// <summary>
        /// 選択されたデータがありません
        /// </summary>
        選択されたデータがありません = -2
    }
}
