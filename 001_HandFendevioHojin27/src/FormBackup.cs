/*
 * A backup and restore form for Hojin27, built on FormBackupBase. The constructor turns on the
 * HojinKubun column in both data-list controls. Each log row records the decoded X_HOJINKUBUN
 * value in EXT1, and the log grid shows EXT1 with the caption 法人区分.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    public partial class FormBackup : FormBackupBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">DataManager</param>
        /// <param name="messageManager_">MessageManager</param>
        /// <param name="isBackup_">true：バックアップ false：リストア</param>
        public FormBackup(DataManager dataManager_, MessageManager messageManager_, Boolean isBackup_)
            : base(dataManager_, messageManager_, isBackup_)
        {
            this.InitializeComponent();

            this.dataManager = dataManager_;
            this.MessageMan = messageManager_;

            try
            {
                // Both data-list controls get HojinKubun enabled. If the first lookup throws, the
                // second is skipped, and the error is swallowed.
                UserControlDataList userControlDataList = this.GetDataListControl();
                userControlDataList.HojinKubun.IsUse = true;

                UserControlDataList userControlDataList3 = this.GetDataListControlStep3();
                userControlDataList3.HojinKubun.IsUse = true;
            }
            catch (Exception)
            {
            }
        }

        private void FormBackup_Load(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// バックアップログ用拡張ログを設定
        /// </summary>
        protected override void ExtLogSet(BackupDB.LOGLSTRow row_, FendevioData fendevioData_)
        {
            // FieldFormatDecode turns the X_HOJINKUBUN value of the data into the label given for
            // it in the format string (0, 1 or 2), and that label is stored in EXT1.
            row_.EXT1 = Utility.FieldFormatDecode(fendevioData_, "<X_HOJINKUBUN=0:普通,1:公益,2:協同組合>");
        }

        /// <summary>
        /// ログ簡易表示用のヘッダ設定
        /// </summary>
        protected override void LogHeaderSet(Infragistics.Win.UltraWinGrid.UltraGrid _grid)
        {
            // The base layout is applied first, so these settings override it for EXT1 only.
            base.LogHeaderSet(_grid);

            _grid.DisplayLayout.Bands[0].Columns["EXT1"].Hidden = false;
            _grid.DisplayLayout.Bands[0].Columns["EXT1"].Header.Caption = "法人区分";
            // EXT1 takes the position one after KUBUN, so it appears directly to its right. For
            // example, KUBUN at position 3 puts EXT1 at 4.
            _grid.DisplayLayout.Bands[0].Columns["EXT1"].Header.VisiblePosition = _grid.DisplayLayout.Bands[0].Columns["KUBUN"].Header.VisiblePosition + 1;
        }
    }
}
