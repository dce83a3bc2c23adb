using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// バックアップ・リストアのログ
    /// </summary>
    public class FormBackupLog : FormBase
    {
        public FormBackupLog()
        {
            this.Text = "バックアップログ";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// ログの表示の設定を既定に戻します。
        /// </summary>
        public void SettingFileReset()
        {
        }
    }
}
