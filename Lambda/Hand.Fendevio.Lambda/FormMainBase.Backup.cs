/*
 * Shows the backup and restore, delete and status, and bulk tax-accountant dialogs over the main
 * window. Each dialog gets the data folder, and the list dialogs also get the data and message
 * managers. After every one of these modal dialogs closes, whatever its result,
 * AfterDataFilesChange drops vanished files from the recent list and refreshes the menus, the
 * title and the open screens, because the dialogs may have created, replaced or removed data
 * files.
 */
using System.IO;
using Hand.Fendevio.Lambda.FormMainPart;
using Hand.Fendevio.Lambda.FormZeirishiIkkatu;

namespace Hand.Fendevio.Lambda
{
    public partial class FormMainBase
    {
        /// <summary>
        /// バックアップ・リストアの画面を表示します。
        /// </summary>
        protected void FormBackUpShowProc(FormBackupBase f_, string title_)
        {
            f_.Text = title_;
            f_.DataFolder = this.configManager.Setting.SelectDirectory;
            f_.ShowDialog(this);
            // This runs even when the dialog was cancelled, so the recent-file list is checked
            // against the disk every time.
            this.AfterDataFilesChange();
        }

        /// <summary>
        /// 削除・ステータス変更の画面を表示します。
        /// </summary>
        protected void DeleteStatusFormShowProc(FormDataListBase f_, DialogPropertyEdit property_)
        {
            f_.PropertyDialog = property_;
            this.DataListFormShowProc(f_);
        }

        /// <summary>
        /// 税理士基本情報一括変更：税理士の情報を入力し、選んだデータに書き込む画面を表示します。
        /// </summary>
        protected void ZeirishiIkkatuProc(FormSearch f_, DataListColumnSetEventHandler columnSet_)
        {
            // The using block disposes the form once DataListFormShowProc returns, and the column
            // handler is attached before the form is shown.
            using (FormZeirishiIkkatu.FormZeirishiIkkatu form = new FormZeirishiIkkatu.FormZeirishiIkkatu())
            {
                form.SearchForm = f_;
                form.DataListColumnSet += columnSet_;
                this.DataListFormShowProc(form);
            }
        }

        private void DataListFormShowProc(FormDataListBase f_)
        {
            f_.DataFolder = this.configManager.Setting.SelectDirectory;
            f_.DataManager = _dataManager;
            f_.MessageMan = this.messageManagerLambda;
            f_.ShowDialog(this);
            this.AfterDataFilesChange();
        }

        /// <summary>
        /// データのファイルが変わった後：無くなったファイルを最近開いたデータから除き、メニューと表示を整えます。
        /// </summary>
        private void AfterDataFilesChange()
        {
            // RemoveAll returns how many paths no longer exist, and the settings are saved only
            // when at least one was removed: 3 of 10 missing leaves 7 and saves, while 0 missing
            // saves nothing.
            if (this.configManager.Setting.RecentFiles.RemoveAll(f => !File.Exists(f)) > 0)
            {
                this.configManager.Save();
            }
            this.UCDataListRecentOpen.LoadFiles(this.configManager.Setting.RecentFiles);
            this.MenuEnableSet();
            this.UpdateTitle();
            this.RedrawMDIChildren();
        }
    }
}
