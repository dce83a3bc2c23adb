/*
 * Backs up and restores log files kept under a shared folder in a PC, then user, then tax-type
 * folder layout. A backup asks MahoujinMyNumberLogList for the entries to copy and has ExecBackUp
 * create a folder named after the current minute, adding _1, _2 and so on when that name is taken.
 * ExecBackUp copies every file of each checked entry into that folder, recording success per file
 * in camelComplete, and OutSerializeFile then stores the whole list there as MahoujinLog.xml. A
 * restore reads that XML back with InSerializeFile, and ExecReStore rebuilds the same layout under
 * myNumberFolderPath, checking every target with IsInFolder. When a target file already exists and
 * sameFile is false, the backup's encrypted entries are decrypted and appended into a temporary
 * copy of the target, which then replaces it.
 */
namespace Hand.Fendevio.MahoujinLog
{
    using Hand.Fendevio.MahoujinCipher;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    /// <summary>
    /// マイナンバー・バックアップリストアログクラス
    /// </summary>
    public class MahoujinMyNumberBackupRestore
    {
        #region "クラスファイル"
        /// <summary>
        /// Supplies the folder scans used by the Backup overloads; built in the constructor with
        /// the same root folder and user flag, and kept in step with the root by
        /// IsMyNumberFolderPath.
        /// </summary>
        MahoujinMyNumberLogList mahoujinMyNumberLogList;
        #endregion
        #region "フィールド"
        /// <summary>
        /// Stored from the constructor; the same value is also given to the list reader.
        /// </summary>
        private bool userControl;
        /// <summary>
        /// Set through SetSamefile; ExecReStore reads it to choose between merging into an existing
        /// target file (false) and a plain copy (true).
        /// </summary>
        private bool sameFile;

        //フォルダ名称
        private string myNumberFolderPath = string.Empty;
        /// <summary>
        /// Path of the folder created by the most recent backup, read back through
        /// GetMakeFolderPath; empty until a backup reaches ExecBackUp.
        /// </summary>
        private string makeFolderPath = string.Empty;

        //暗号化キー
        private const string LogCipherKey = "CIPHER_KEY_PLACEHOLDER";
        #endregion
        #region "プロパティ"
        #endregion
        #region "コンストラクタ"
        public MahoujinMyNumberBackupRestore(string MyNumberFolderPath_, bool UserControl_)
        {
            myNumberFolderPath = MyNumberFolderPath_;
            userControl = UserControl_;
            mahoujinMyNumberLogList = new MahoujinMyNumberLogList(MyNumberFolderPath_, UserControl_);
        }
        #endregion
        #region "以下メソッド"

        public string IsMyNumberFolderPath
        {
            get { return myNumberFolderPath; }
            set
            {
                myNumberFolderPath = value;
                // The list reader is updated together with the field so that backup scans and
                // restores work on the same root.
                mahoujinMyNumberLogList.IsMyNumberFolderPath = value;
            }
        }

        public bool SetSamefile
        {
            set { sameFile = value; }
        }

        //作成したバックアップフォルダ
        public string GetMakeFolderPath
        {
            get { return makeFolderPath; }
        }

        //フォルダ移動
        public int MyNumberFolderChange(string BeforeFolder_, string AfterFolder_, bool BeforFolderDelete_)
        {
            DirectoryInfo bDir;
            DirectoryInfo aDir;

            // Only builds DirectoryInfo objects for the two paths: -99 means the constructor
            // rejected one of them, for example a null or malformed path, and 0 means both were
            // accepted; no file or folder is moved.
            try
            {
                bDir = new DirectoryInfo(BeforeFolder_);
                aDir = new DirectoryInfo(AfterFolder_);
            }
            catch
            {
                return -99;
            }
            return 0;
        }
        //バックアップ処理（全部）
        public bool Backup(string BackUpFolder_)
        {
            //予めList<>作ってから・・
            List<LogListClass> oLogLists = new List<LogListClass>();
            // ALLLogFolderSearch fills the list reader first; GetLogUserListClass is read only
            // after it returns true.
            DirectoryInfo oDirectoryInfo = new DirectoryInfo(BackUpFolder_);
            //エラーコード
            try
            {
                //対象フォルダ存在確認
                if (mahoujinMyNumberLogList.ALLLogFolderSearch())
                {
                    //全PC
                    oLogLists = mahoujinMyNumberLogList.GetLogUserListClass;
                    for (int iCnt = 0; iCnt < oLogLists.Count; iCnt++)
                    {
                        // Every entry is checked because ExecBackUp copies only entries whose
                        // camelCheck is set.
                        oLogLists[iCnt].camelCheck = true;
                    }
                    //バックアップフォルダ作成処理(作成後のpath取得)
                    makeFolderPath = ExecBackUp(BackUpFolder_, oLogLists);
                    //作成されたフォルダにシリアライズ
                    OutSerializeFile(makeFolderPath, oLogLists);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other overloads, this one passes exceptions to the caller instead of
                // returning false; false here only means the search found nothing.
                throw ex;
            }
            return true;
        }
        //バックアップ処理（対象）
        public bool Backup(string BackUpFolder_, List<LogListClass> Target_)
        {
            //予めList<>作ってから・・
            DirectoryInfo oDirectoryInfo = new DirectoryInfo(BackUpFolder_);
            //エラーコード
            try
            {
                // Entries in the caller's list are copied only where camelCheck is already true,
                // and the camelComplete flags are updated in that same list.
                makeFolderPath = ExecBackUp(BackUpFolder_, Target_);
                //作成されたフォルダにシリアライズ
                OutSerializeFile(makeFolderPath, Target_);
            }
            catch
            {
                return false;
            }
            // The result of OutSerializeFile is not checked, so a MahoujinLog.xml that failed to
            // write still returns true.
            return true;
        }
        //バックアップ処理（指定PC）
        public bool Backup(string BackUpFolder_, string PCName_, string PCUser_)
        {
            //予めList<>作ってから・・
            List<LogListClass> oLogLists = new List<LogListClass>();
            // Scans only the named PC and user; camelCheck is not set here, so only entries the
            // reader has already marked are copied. Exceptions become false.
            DirectoryInfo oDirectoryInfo = new DirectoryInfo(BackUpFolder_);
            //エラーコード
            try
            {
                //対象フォルダ存在確認
                if (mahoujinMyNumberLogList.ReadTargetUserMeisai(PCName_, PCUser_))
                {
                    //全PC
                    oLogLists = mahoujinMyNumberLogList.GetLogUserListClass;
                    //バックアップフォルダ作成処理(作成後のpath取得)
                    makeFolderPath = ExecBackUp(BackUpFolder_, oLogLists);
                    //作成されたフォルダにシリアライズ
                    OutSerializeFile(makeFolderPath, oLogLists);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        //バックアップ処理（指定パソコン）
        public bool Backup(string BackUpFolder_, string PCName_, string PCUser_, int ZeihoType_)
        {
            //予めList<>作ってから・・
            List<LogListClass> oLogLists = new List<LogListClass>();
            // Same as the PC and user overload but narrowed to one tax type by the reader; the
            // same camelCheck rule applies.
            DirectoryInfo oDirectoryInfo = new DirectoryInfo(BackUpFolder_);
            //エラーコード
            try
            {
                //対象フォルダ存在確認
                if (mahoujinMyNumberLogList.ReadTargetUserMeisai(PCName_, PCUser_, ZeihoType_))
                {
                    //全PC
                    oLogLists = mahoujinMyNumberLogList.GetLogUserListClass;
                    //バックアップフォルダ作成処理(作成後のpath取得)
                    makeFolderPath = ExecBackUp(BackUpFolder_, oLogLists);
                    //作成されたフォルダにシリアライズ
                    OutSerializeFile(makeFolderPath, oLogLists);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        //リストア処理（バックアップフォルダは)
        public bool ReStore(string BackUpFolder_)
        {
            //対象フォルダ存在確認
            DirectoryInfo oDirectoryInfo = new DirectoryInfo(BackUpFolder_);
            //予めList<>作ってから・・
            List<LogListClass> LogListClass = new List<LogListClass>();
            try
            {
                // InSerializeFile returns 0 on success, -1 when MahoujinLog.xml is missing and -2
                // when reading fails; -1 falls through to the final return true, and -2 returns
                // false.
                int ireturn = InSerializeFile(BackUpFolder_, ref LogListClass);
                //デシリ成功
                if (ireturn == 0)
                {
                    // Only a successful read runs the copy, and the copy's result becomes this
                    // method's result.
                    return ExecReStore(BackUpFolder_, LogListClass);
                }
                //リストが存在しない
                else if (ireturn == -1)
                {
                }
                //逆シリアライズエラー
                else
                {
                    return false;
                }
            }
            catch
            { }
            return true;
        }
        //リストア処理（バックアップフォルダはbackupを選択での対応とする）
        public bool ReStore(string BackUpFolder_, List<LogListClass> LogListClass_)
        {
            //対象フォルダ存在確認
            DirectoryInfo oDirectoryInfo = new DirectoryInfo(BackUpFolder_);
            return true;
        }
        //リストア処理（PC名のみ）
        public bool ReStore(string BackUpFolder_, string PCName_)
        {
            //対象フォルダ存在確認
            DirectoryInfo oDirectoryInfo = new DirectoryInfo(BackUpFolder_);
            return true;
        }
        //リストア処理（PCｕｓｅｒ名のみ）
        public bool ReStore(string BackUpFolder_, string PCName_, string PCUser_)
        {
            //対象フォルダ存在確認
            DirectoryInfo oDirectoryInfo = new DirectoryInfo(BackUpFolder_);
            return true;
        }
        //バックアップ処理の実行
        private string ExecBackUp(string BackUpFolder_, List<LogListClass> InListClass_)
        {
            // The folder name uses the current time to the minute, so two backups made in the same
            // minute are told apart by the numbered suffix MakeBackUpFolder adds.
            string sFolderPath = MakeBackUpFolder(BackUpFolder_, System.DateTime.Now.ToString("yyyyMMddHHmm"));
            DirectoryInfo oDirectoryInfo = new DirectoryInfo(sFolderPath);
            try
            {
                //PCフォルダを作る
                foreach (LogListClass oClass in InListClass_)
                {
                    // Unchecked entries create no folders and copy nothing.
                    if (oClass.camelCheck)
                    {
                        //PCフォルダの作成
                        oDirectoryInfo = new DirectoryInfo(sFolderPath + "\\" + oClass.camelPCName);
                        if (!oDirectoryInfo.Exists)
                            oDirectoryInfo.Create();
                        // Backups are laid out as <backup>\<PC>\<User>, mirroring the shared log
                        // folder.
                        oDirectoryInfo = new DirectoryInfo(sFolderPath + "\\" + oClass.camelPCName
                                                                    + "\\" + oClass.camelUserName);
                        if (!oDirectoryInfo.Exists)
                            oDirectoryInfo.Create();
                        foreach (LogZeihoListClass oZeihoClass in oClass.camelLogUserListFileClass)
                        {
                            {
                                // The tax-type folder name is appended to the user path with no
                                // separator added here, exactly as ExecReStore builds it, so
                                // backup and restore paths match.
                                oDirectoryInfo = new DirectoryInfo(sFolderPath + "\\" + oClass.camelPCName
                                                                            + "\\" + oClass.camelUserName
                                                                            + MahoujinLogCommon.GetZeihoTypeFolderName(oZeihoClass.camelZeihoType));
                                if (!oDirectoryInfo.Exists)
                                    oDirectoryInfo.Create();
                                for (int iCnt = 0; iCnt < oZeihoClass.camelLogUserFileList.Count; iCnt++)
                                {
                                    try
                                    {
                                        // File.Copy runs without overwrite; each file's success or
                                        // failure is stored in camelComplete and the loop goes on
                                        // with the next file, while folder-creation errors reach
                                        // the caller through the rethrow below.
                                        File.Copy(oZeihoClass.camelLogUserFileList[iCnt].camelFilePath,
                                                                    oDirectoryInfo.FullName + "\\" + oZeihoClass.camelLogUserFileList[iCnt].camelFileName);
                                        oZeihoClass.camelLogUserFileList[iCnt].camelComplete = true;
                                    }
                                    catch
                                    {
                                        oZeihoClass.camelLogUserFileList[iCnt].camelComplete = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            { throw; }
            //最後の場所を返す
            return sFolderPath;
        }
        //設定ファイルをシリアライズして格納しておく（各ファイル名でもして、このリストからCSVを集計できるようにしとこう・・）
        private bool OutSerializeFile(string OutFolderPath_, List<LogListClass> InListClass_)
        {
            //ファイル名を提供しない（時間で判定）
            string sFileName = OutFolderPath_ + "\\MahoujinLog.xml";
            // The whole list, including the camelComplete flags just set by ExecBackUp, is written
            // as MahoujinLog.xml in the backup folder, replacing any file of that name;
            // InSerializeFile reads the same name back.
            try
            {
                //シリアライズ
                XmlSerializer Serializer = new XmlSerializer(typeof(List<LogListClass>));
                using (StreamWriter writer = new StreamWriter(sFileName, false, System.Text.Encoding.UTF8))
                {
                    Serializer.Serialize(writer, InListClass_);
                }
            }
            catch { return false; }
            return true;
        }

        //設定ファイルをシリアライズして格納しておく（各ファイル名でもして、このリストからCSVを集計できるようにしとこう・・）
        private int InSerializeFile(string InFolderPath_, ref List<LogListClass> InListClass_)
        {
            //ファイル名を提供しない（時間で判定）
            string sFileName = InFolderPath_ + "\\MahoujinLog.xml";
            try
            {//存在チェック
                // The ref list is replaced only on a successful read; on -1 or -2 the caller keeps
                // the list it passed in.
                if (File.Exists(sFileName))
                {
                    //シリアライズ
                    XmlSerializer Serializer = new XmlSerializer(typeof(List<LogListClass>));
                    using (StreamReader stReader = new StreamReader(sFileName, System.Text.Encoding.UTF8))
                    {
                        InListClass_ = (List<LogListClass>)Serializer.Deserialize(stReader);
                    }
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -2;
            }
            return 0;
        }
        //リストア開始（参考）
        private bool ExecReStore(string BackUpFolderPath_, List<LogListClass> InListClass_)
        {
            string CopyFile = string.Empty, RestoreFile = string.Empty;
            //コピー先
            DirectoryInfo oRestoreDirectoryInfo = new DirectoryInfo(myNumberFolderPath);
            //コピー元
            DirectoryInfo oCopyDirectoryInfo = new DirectoryInfo(BackUpFolderPath_);
            // Copies from <backup>\<PC>\<User><tax-type> to the same layout under
            // myNumberFolderPath; a missing source folder at any level skips that branch without
            // an error.
            try
            {
                foreach (LogListClass oClass in InListClass_)
                {
                    //コピー前にパソコンを指定する
                    oCopyDirectoryInfo = new DirectoryInfo(BackUpFolderPath_ + "\\" + oClass.camelPCName);
                    // PC and user names come from the XML in the backup folder. The restore target
                    // is checked to stay under myNumberFolderPath before any directory is
                    // created.
                    if (oCopyDirectoryInfo.Exists
                        && IsInFolder(myNumberFolderPath, myNumberFolderPath + "\\" + oClass.camelPCName))
                    {
                        oRestoreDirectoryInfo = new DirectoryInfo(myNumberFolderPath + "\\" + oClass.camelPCName);
                        //ないフォルダを作る
                        if (!oRestoreDirectoryInfo.Exists)
                            oRestoreDirectoryInfo.Create();
                        oCopyDirectoryInfo = new DirectoryInfo(BackUpFolderPath_ + "\\" + oClass.camelPCName + "\\" + oClass.camelUserName);
                        if (oCopyDirectoryInfo.Exists
                            && IsInFolder(myNumberFolderPath, myNumberFolderPath + "\\" + oClass.camelPCName + "\\" + oClass.camelUserName))
                        {
                            //ないフォルダを作る
                            oRestoreDirectoryInfo = new DirectoryInfo(myNumberFolderPath + "\\" + oClass.camelPCName + "\\" + oClass.camelUserName);

                            if (!oRestoreDirectoryInfo.Exists)
                                oRestoreDirectoryInfo.Create();

                            foreach (LogZeihoListClass oZeihoClass in oClass.camelLogUserListFileClass)
                            {
                                //コピー前税申告種別にする
                                oCopyDirectoryInfo = new DirectoryInfo(BackUpFolderPath_ + "\\" + oClass.camelPCName + "\\" + oClass.camelUserName
                                                                                    + MahoujinLogCommon.GetZeihoTypeFolderName(oZeihoClass.camelZeihoType));
                                if (oCopyDirectoryInfo.Exists)
                                {
                                    //ないフォルダを作る
                                    oRestoreDirectoryInfo = new DirectoryInfo(myNumberFolderPath + "\\" + oClass.camelPCName + "\\" + oClass.camelUserName
                                                                                            + MahoujinLogCommon.GetZeihoTypeFolderName(oZeihoClass.camelZeihoType));
                                    // The complete tax-type path is checked as well, and a path
                                    // that resolves outside the root skips that tax type.
                                    if (!IsInFolder(myNumberFolderPath, oRestoreDirectoryInfo.FullName))
                                        continue;
                                    if (!oRestoreDirectoryInfo.Exists)
                                        oRestoreDirectoryInfo.Create();
                                    for (int iCnt = 0; iCnt < oZeihoClass.camelLogUserFileList.Count; iCnt++)
                                    {
                                        CopyFile = oCopyDirectoryInfo.FullName + "\\" + oZeihoClass.camelLogUserFileList[iCnt].camelFileName;
                                        RestoreFile = oRestoreDirectoryInfo.FullName + "\\" + oZeihoClass.camelLogUserFileList[iCnt].camelFileName;
                                        // File names come from the XML and may contain separators
                                        // or '..'; a name that resolves outside either folder
                                        // marks the entry as failed and is skipped.
                                        if (!IsInFolder(oCopyDirectoryInfo.FullName, CopyFile)
                                            || !IsInFolder(oRestoreDirectoryInfo.FullName, RestoreFile))
                                        {
                                            oZeihoClass.camelLogUserFileList[iCnt].camelComplete = false;
                                            continue;
                                        }
                                        // A file missing from the backup leaves that entry's
                                        // camelComplete as it was.
                                        if (File.Exists(CopyFile))
                                        {
                                            // An existing target with sameFile false is merged,
                                            // with the backup's entries appended by
                                            // ReadWriteLogFile. With sameFile true and an existing
                                            // target, the File.Copy below runs without overwrite,
                                            // throws, and the entry is marked false.
                                            if (File.Exists(RestoreFile) && !sameFile)
                                            {
                                                oZeihoClass.camelLogUserFileList[iCnt].camelComplete =
                                                ReadWriteLogFile(CopyFile, oRestoreDirectoryInfo.FullName, RestoreFile, oCopyDirectoryInfo.FullName);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    File.Copy(CopyFile, RestoreFile);
                                                    oZeihoClass.camelLogUserFileList[iCnt].camelComplete = true;
                                                }
                                                catch
                                                {
                                                    oZeihoClass.camelLogUserFileList[iCnt].camelComplete = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            { return false; }
            return true;
        }
        //パスが指定フォルダ配下にあるか
        private static bool IsInFolder(string FolderPath_, string TargetPath_)
        {
            try
            {
                // The base gets exactly one trailing backslash so that C:\Logs does not accept
                // C:\Logs2\a, and GetFullPath resolves '..' before the prefix test. For base
                // C:\Logs, C:\Logs\PC\..\..\Other becomes C:\Other and fails; C:\Logs itself also
                // fails because it lacks the trailing backslash.
                string sBase = Path.GetFullPath((FolderPath_ ?? string.Empty).TrimEnd('\\', '/') + "\\");
                string sTarget = Path.GetFullPath(TargetPath_);
                // The prefix test ignores case, in line with Windows path rules.
                return sTarget.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // A path that GetFullPath rejects counts as outside the folder.
                return false;
            }
        }
        #region "NEW CSVLogControl"
        //ログファイルの内容を読み取り、既存ログへ追記する
        private bool ReadWriteLogFile(string CopyFile_, string RestoreFolderPath_, string RestoreFile_, string CopyFolder_)
        {
            List<string> Meisai = new List<string>();
            string strComputer = string.Empty;
            // The merge goes into a temporary file in the restore folder, named with the current
            // minute in the form Mahoujin_MLog<yyyyMMddHHmm>.tmplog.
            string FileName = RestoreFolderPath_ + "\\" + string.Format("Mahoujin_MLog{0}.tmplog", System.DateTime.Now.ToString("yyyyMMddHHmm"));

            try
            {
                // The backup file's entries are decrypted with that file's own key, then written
                // into the temp file after the full current content of the target.
                Meisai = ReadMeisaiCSV(CopyFile_);
                if (ReadWriteLog(RestoreFile_, FileName, Meisai))
                {
                    bool bDiFile=false;
                    try
                    {//old
                        // The target is swapped by deleting it and moving the temp file into its
                        // place; bDiFile records that the original is already gone.
                        File.Delete(RestoreFile_);
                        bDiFile = true;
                        File.Move(FileName, RestoreFile_);
                    }
                    catch
                    {
                        // If the delete fails, the temp file is removed and the target is
                        // untouched; if the move fails after the delete, the temp file stays, as
                        // the only copy holding the merged data.
                        if(!bDiFile)
                            try
                            {
                                File.Delete(FileName);
                            }
                            catch { }
                        return false;
                    }
                }
                else
                {
                    // A failed merge deletes the partial temp file and leaves the target as it
                    // was.
                    if(File.Exists(FileName))
                        try
                        {
                            File.Delete(FileName);
                        }
                        catch { }
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        //暗号化された明細を読み取る
        private List<string> ReadMeisaiCSV(string FilePath_)
        {
            // Expects a Keys element whose text is the file's encrypted key, followed by Log
            // elements that each hold one encrypted entry, all inside Logs.
            string CipherKey = string.Empty;
            string CsvMeisai = string.Empty;
            bool bRead = false;
            bool bRead2 = false;
            bool bRead3 = false;
            List<string> Meisai = new List<string>();
            try
            {
                using (XmlTextReader StringXml = new XmlTextReader(FilePath_))
                {
                    // Stops the reader from resolving external DTDs or entities referenced by the
                    // file.
                    StringXml.XmlResolver = null;
                    while (StringXml.Read())
                    {
                        switch (StringXml.NodeType)
                        {
                            case XmlNodeType.Element:
                                if (StringXml.Name == "Log")
                                {
                                    // bRead stays true after the first Log, so every later text
                                    // node is decrypted as an entry; the Keys text must come
                                    // before the first Log for CipherKey to be set when the
                                    // entries are decrypted.
                                    bRead = true;
                                    bRead2 = false;
                                }
                                else if (StringXml.Name == "Keys")
                                {
                                    bRead2 = true;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                // Reading stops at the closing Logs tag, so anything after it is
                                // ignored.
                                if (StringXml.Name == "Logs")
                                {
                                    bRead3 = true;
                                }
                                break;
                            case XmlNodeType.Text:
                                if (bRead2)
                                {
                                    CipherKey = StringXml.Value;
                                }
                                if (bRead)
                                {
                                    // Each entry is decrypted with the file's key text and the
                                    // LogCipherKey constant, and kept in file order.
                                    Meisai.Add(CipherUtility.DecryptDataString(StringXml.Value, CipherKey, LogCipherKey));
                                }
                                break;
                            case XmlNodeType.Attribute:
                                break;
                        }
                        if (bRead3)
                            break;
                    }
                }
            }
            catch
            { }
            // On a read or decrypt error, the entries decoded up to that point are returned.
            return Meisai;
        }

        //子書き込み（明細）
        private bool ReadWriteLog(string FilePath_, string MakeFilePath_, List<string> Meisai_)
        {
            // Copies FilePath_ node by node into MakeFilePath_ and, at the closing Logs tag,
            // appends one Log element per entry before closing it. The new entries are encrypted
            // with the key decrypted from the target's own Keys text, so the merged file keeps a
            // single key.
            byte[] CipherKey = null;
            string Mojiretsu = string.Empty;
            string sColumName = string.Empty;
            //存在チェック
            try
            {
                using (XmlTextWriter WriteXml = new XmlTextWriter(MakeFilePath_, System.Text.Encoding.UTF8))
                {
                    using (XmlTextReader StringXml = new XmlTextReader(FilePath_))
                    {
                        StringXml.XmlResolver = null;
                        while (StringXml.Read())
                        {
                            switch (StringXml.NodeType)
                            {
                                case XmlNodeType.XmlDeclaration:
                                    // The declaration is rewritten with standalone set to yes.
                                    WriteXml.WriteStartDocument(true);
                                    break;
                                case XmlNodeType.Attribute:
                                    WriteXml.WriteAttributeString(StringXml.Name, StringXml.Value);
                                    break;
                                case XmlNodeType.Element:
                                    sColumName = StringXml.Name;
                                    WriteXml.WriteStartElement(StringXml.Name);
                                    // Attributes are copied, then the reader moves back to the
                                    // element so that IsEmptyElement refers to it; an empty
                                    // element yields no EndElement node, so it is closed right
                                    // here.
                                    if (StringXml.HasAttributes)
                                    {
                                        while (StringXml.MoveToNextAttribute())
                                        {
                                            WriteXml.WriteAttributes(StringXml, true);
                                        }
                                    }
                                    StringXml.MoveToElement();
                                    if (StringXml.IsEmptyElement)
                                        WriteXml.WriteEndElement();
                                    break;
                                case XmlNodeType.EndElement:
                                    // New entries go at the end of Logs, after the target's own
                                    // entries, each followed by a line break.
                                    if (StringXml.Name == "Logs")
                                    {
                                        foreach (string sMeisai in Meisai_)
                                        {
                                            WriteXml.WriteStartElement("Log");
                                            WriteXml.WriteValue(CipherUtility.EncryptData(sMeisai, CipherKey));
                                            WriteXml.WriteEndElement();
                                            WriteXml.WriteWhitespace(Environment.NewLine);
                                        }
                                        WriteXml.WriteEndElement();
                                    }
                                    else
                                    {
                                        WriteXml.WriteEndElement();
                                    }
                                    break;
                                case XmlNodeType.Text:
                                    // sColumName holds the most recent start tag, so text directly
                                    // inside Keys also sets the encryption key used for the
                                    // appended entries.
                                    if (sColumName == "Keys")
                                    {
                                        CipherKey = CipherUtility.DecryptKey(StringXml.Value, LogCipherKey);
                                    }
                                    WriteXml.WriteValue(StringXml.Value);
                                    break;
                                // Plain whitespace is copied; significant whitespace and node
                                // types not handled here, such as comments and CDATA, are dropped
                                // from the merged file.
                                case XmlNodeType.Whitespace:
                                    WriteXml.WriteWhitespace(StringXml.Value);
                                    break;
                                case XmlNodeType.SignificantWhitespace:
                                    break;
                                case XmlNodeType.EndEntity:
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any error leaves the temp file behind for the caller to delete.
                return false;
            }
            return true;
        }
        //バックアップフォルダ作成（同名があれば連番を付ける）
        private string MakeBackUpFolder(string BackUpFolder_, string FolderName_)
        {
            bool bCreated = false;
            int iCount = 0;

            string MakeFolderPath = string.Empty;
            DirectoryInfo oDirectoryInfo = new DirectoryInfo(BackUpFolder_ + "\\" + FolderName_);
            try
            {
                // Tries the plain name first, then appends _1, _2 and so on: if <stamp> and
                // <stamp>_1 exist, <stamp>_2 is created.
                do
                {
                    if (!oDirectoryInfo.Exists)
                    {
                        oDirectoryInfo.Create();
                        bCreated = true;
                    }
                    else
                    {
                        iCount++;
                        oDirectoryInfo = new DirectoryInfo(BackUpFolder_ + "\\" + FolderName_ + "_" + iCount.ToString());
                    }
                } while (!bCreated);
            }
            catch { }

            // If Create throws, the catch ends the loop and the failed candidate's path is still
            // returned, so later copies into it fail instead.
            return oDirectoryInfo.FullName;
        }

        #endregion
        #endregion

    }
}
