namespace Hand.Fendevio.MahoujinLog
{
    using System.Collections.Generic;

    /// <summary>
    /// 設定（MahoujinMLog.configへシリアライズ）
    /// </summary>
    public class MahoujinLogConfig
    {
        private List<string> camelBackupFavoriteDirectory = new List<string>();

        //よく使うフォルダ
        public List<string> BackupFavoriteDirectory
        {
            get { return camelBackupFavoriteDirectory; }
            set { camelBackupFavoriteDirectory = value; }
        }

        /// <summary>
        /// よく使うフォルダの追加（先頭へ、同じフォルダは１つだけ）
        /// </summary>
        /// <param name="Directory_">フォルダパス</param>
        public void BackupFavoriteDirectoryAdd(string Directory_)
        {
            camelBackupFavoriteDirectory.Remove(Directory_);
            camelBackupFavoriteDirectory.Insert(0, Directory_);
        }
    }
}
