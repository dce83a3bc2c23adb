using System.Windows.Forms;
using Hand.Fendevio.Lambda.FormMainPart;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 申告データのバックアップ・リストア
    /// </summary>
    public class FormBackupBase : FormBase
    {
        private readonly UserControlDataList _dataList = new UserControlDataList();
        private readonly UserControlDataList _dataListStep3 = new UserControlDataList();

        public FormBackupBase()
        {
        }

        public FormBackupBase(DataManager dataManager_, MessageManager messageManager_, bool isBackup_)
        {
            this.dataManager = dataManager_;
            this.MessageMan = messageManager_;
            this.IsBackup = isBackup_;
            this.Text = isBackup_ ? "バックアップ" : "リストア";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }

        protected DataManager dataManager;

        public MessageManager MessageMan { get; set; }

        /// <summary>
        /// 真のときバックアップ、偽のときリストア
        /// </summary>
        public bool IsBackup { get; private set; }

        public FormSearch SearchForm { get; set; }

        public FormBackupLog BackupLogForm { get; set; }

        /// <summary>
        /// データを選ぶ一覧
        /// </summary>
        public UserControlDataList GetDataListControl()
        {
            return _dataList;
        }

        /// <summary>
        /// 処理の結果の一覧
        /// </summary>
        public UserControlDataList GetDataListControlStep3()
        {
            return _dataListStep3;
        }

        /// <summary>
        /// バックアップのログの、製品ごとの列を設定します。
        /// </summary>
        protected virtual void ExtLogSet(BackupDB.LOGLSTRow row_, FendevioData fendevioData_)
        {
        }

        /// <summary>
        /// バックアップのログの表の見出しを設定します。
        /// </summary>
        protected virtual void LogHeaderSet(Infragistics.Win.UltraWinGrid.UltraGrid _grid)
        {
        }
    }
}
