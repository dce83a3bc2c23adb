/*
 * Checks folders for the log tools. FolderCheck reports the first problem found with a path as a
 * MahoujinMyNumberErrorType, testing the drive, then the folder, then read access.
 * CheckFavoriteDirectory refuses the system drive root and system locations as favourites. Both
 * methods are static and keep no state.
 */
namespace Hand.Fendevio.MahoujinLog
{
    using System;
    using System.IO;

    /// <summary>
    /// フォルダチェック
    /// </summary>
    public class MahoujinFolderSystem
    {
        /// <summary>
        /// フォルダの状態（問題なし、またはエラーのビット）
        /// </summary>
        /// <param name="FolderPath_">フォルダパス</param>
        public static MahoujinMyNumberErrorType FolderCheck(string FolderPath_)
        {
            //ドライブ
            if (!Directory.Exists(Path.GetPathRoot(FolderPath_)))
                return MahoujinMyNumberErrorType.ドライブの準備ができていません;
            //フォルダ
            if (!Directory.Exists(FolderPath_))
                return MahoujinMyNumberErrorType.フォルダが存在しません;
            //読込
            try
            {
                // Listing the entries is the read test: the result is discarded, and only the type
                // of exception chooses the error.
                Directory.GetFileSystemEntries(FolderPath_);
            }
            catch (UnauthorizedAccessException)
            {
                return MahoujinMyNumberErrorType.アクセス権エラーでフォルダの読込ができません;
            }
            catch (IOException)
            {
                return MahoujinMyNumberErrorType.IOエラーでフォルダの読込ができません;
            }
            return MahoujinMyNumberErrorType.問題なし;
        }

        /// <summary>
        /// よく使うフォルダに指定できるか（システムドライブのルート、Windows・Program Files・ProgramDataの下は不可）
        /// </summary>
        /// <param name="FolderPath_">フォルダパス</param>
        public static bool CheckFavoriteDirectory(string FolderPath_)
        {
            // Full path without trailing separators, so "C:\" becomes "C:" and can equal the
            // trimmed root of the system folder.
            string sPath = Path.GetFullPath(FolderPath_).TrimEnd('\\', '/');
            //システムドライブのルート
            string sSystem = Environment.GetFolderPath(Environment.SpecialFolder.System);
            // Skipped when GetFolderPath returns an empty string, which it does for a folder that
            // is not available.
            if (sSystem != string.Empty
                && string.Equals(sPath, Path.GetPathRoot(sSystem).TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
                return false;
            //Windows・Program Files・ProgramDataの下
            foreach (Environment.SpecialFolder oFolder in new Environment.SpecialFolder[] {
                Environment.SpecialFolder.Windows, Environment.SpecialFolder.ProgramFiles,
                Environment.SpecialFolder.ProgramFilesX86, Environment.SpecialFolder.CommonApplicationData })
            {
                string sFolder = Environment.GetFolderPath(oFolder).TrimEnd('\\', '/');
                // Equal to the folder, or starting with it plus a separator, counts as inside.
                // "C:\Program Files" and its subfolders are refused, while a sibling such as
                // "C:\Program FilesX" is not. Empty results are skipped, so a missing folder never
                // matches.
                if (sFolder != string.Empty
                    && (string.Equals(sPath, sFolder, StringComparison.OrdinalIgnoreCase)
                        || sPath.StartsWith(sFolder + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)))
                    return false;
            }
            return true;
        }
    }
}
