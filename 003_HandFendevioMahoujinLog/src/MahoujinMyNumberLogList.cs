/*
 * Reads the My Number log folder tree into LogListClass entries that list the XML files found; the
 * tree goes PC name, then user name, then tax-type folder. ALLLogFolderSearch scans every PC and
 * user. ReadTargetUserMeisai reads one user, optionally one tax type, and marks that user as
 * checked. Both replace the list exposed by GetLogUserListClass and turn any exception into false.
 * Nothing is read from inside the files.
 */
namespace Hand.Fendevio.MahoujinLog
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// マイナンバーログフォルダの一覧（PC名\ユーザ名\税法種別フォルダ\*.xml）
    /// </summary>
    public class MahoujinMyNumberLogList
    {
        #region "フィールド"
        private string myNumberFolderPath;
        private bool userControl;
        private List<LogListClass> logLists = new List<LogListClass>();
        #endregion

        #region "プロパティ"
        //共有mynumberログフォルダパス
        public string IsMyNumberFolderPath
        {
            get { return myNumberFolderPath; }
            set { myNumberFolderPath = value; }
        }
        //最後に読んだ一覧
        public List<LogListClass> GetLogUserListClass
        {
            get { return logLists; }
        }
        #endregion

        #region "コンストラクタ"
        public MahoujinMyNumberLogList(string MyNumberFolderPath_, bool UserControl_)
        {
            myNumberFolderPath = MyNumberFolderPath_;
            userControl = UserControl_;
        }
        #endregion

        #region "メソッド"
        /// <summary>
        /// 全PC・全ユーザの一覧を読む（ログフォルダがなければfalse）
        /// </summary>
        public bool ALLLogFolderSearch()
        {
            // The list is replaced before searching, so a false result never leaves the previous
            // search's entries visible.
            logLists = new List<LogListClass>();
            try
            {
                DirectoryInfo oDirectoryInfo = new DirectoryInfo(myNumberFolderPath);
                if (!oDirectoryInfo.Exists)
                    return false;
                foreach (DirectoryInfo oPC in oDirectoryInfo.GetDirectories())
                {
                    foreach (DirectoryInfo oUser in oPC.GetDirectories())
                    {
                        // Every folder two levels down counts as a user, even with no tax-type
                        // folders inside; such a user gets an entry with an empty type list.
                        // camelCheck stays false here.
                        logLists.Add(ReadUserMeisai(oPC.Name, oUser.Name, 0));
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定PC・ユーザの一覧を読む（対象にチェック、フォルダがなければfalse）
        /// </summary>
        public bool ReadTargetUserMeisai(string PCName_, string PCUser_)
        {
            return ReadTargetUserMeisai(PCName_, PCUser_, 0);
        }

        /// <summary>
        /// 指定PC・ユーザ・税法種別の一覧を読む（ZeihoType_=0は全税法）
        /// </summary>
        public bool ReadTargetUserMeisai(string PCName_, string PCUser_, int ZeihoType_)
        {
            logLists = new List<LogListClass>();
            try
            {
                // Only the user folder is tested. Missing type folders are skipped later, so an
                // existing user with no logs still returns true with an empty type list.
                if (!Directory.Exists(myNumberFolderPath + "\\" + PCName_ + "\\" + PCUser_))
                    return false;
                LogListClass oClass = ReadUserMeisai(PCName_, PCUser_, ZeihoType_);
                oClass.camelCheck = true;
                logLists.Add(oClass);
            }
            catch
            {
                return false;
            }
            return true;
        }

        //ユーザフォルダの税法種別フォルダとファイルを読む
        private LogListClass ReadUserMeisai(string PCName_, string PCUser_, int ZeihoType_)
        {
            LogListClass oClass = new LogListClass();
            oClass.camelPCName = PCName_;
            oClass.camelUserName = PCUser_;
            for (int iZeiho = 1; iZeiho <= 5; iZeiho++)
            {
                // ZeihoType_ 0 keeps all five types, and any other value keeps just that one; a
                // value outside 1 to 5 keeps none.
                if (ZeihoType_ != 0 && ZeihoType_ != iZeiho)
                    continue;
                DirectoryInfo oDirectoryInfo = new DirectoryInfo(myNumberFolderPath + "\\" + PCName_ + "\\" + PCUser_
                                                                    + MahoujinLogCommon.GetZeihoTypeFolderName(iZeiho));
                // Only existing type folders are added, so absent types leave no empty entries.
                if (!oDirectoryInfo.Exists)
                    continue;
                LogZeihoListClass oZeihoClass = new LogZeihoListClass();
                oZeihoClass.camelZeihoType = iZeiho;
                // Only files matching *.xml directly in the type folder are listed, not files in
                // subfolders, in whatever order the file system returns them.
                foreach (FileInfo oFile in oDirectoryInfo.GetFiles("*.xml"))
                {
                    LogFileListClass oFileClass = new LogFileListClass();
                    oFileClass.camelFilePath = oFile.FullName;
                    oFileClass.camelFileName = oFile.Name;
                    oZeihoClass.camelLogUserFileList.Add(oFileClass);
                }
                oClass.camelLogUserListFileClass.Add(oZeihoClass);
            }
            return oClass;
        }
        #endregion
    }
}
