/*
 * Holds the favourite folder list, most recent first; adding a folder moves it to the front
 * instead of duplicating it.
 */
namespace Hand.Fendevio.MahoujinLog
{
    using System.Collections.Generic;

    /// <summary>
    /// 設定（MahoujinMLog.configへシリアライズ）
    /// </summary>
    public class MahoujinLogConfig
    {
        private List<string> backupFavoriteDirectory = new List<string>();

        //よく使うフォルダ
        public List<string> BackupFavoriteDirectory
        {
            get { return backupFavoriteDirectory; }
            set { backupFavoriteDirectory = value; }
        }

        /// <summary>
        /// よく使うフォルダの追加（先頭へ、同じフォルダは１つだけ）
        /// </summary>
        /// <param name="Directory_">フォルダパス</param>
        public void BackupFavoriteDirectoryAdd(string Directory_)
        {
            // Remove drops an existing equal string first, so adding B to [A, B] gives [B, A]. The
            // comparison is exact, so paths differing in case or trailing separator are kept as
            // separate entries.
            backupFavoriteDirectory.Remove(Directory_);
            backupFavoriteDirectory.Insert(0, Directory_);
        }
    }
}
