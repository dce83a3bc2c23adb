using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 画面の今の明細の行のデータ（デバッグ）
    /// </summary>
    public class RowDebugForm : FormBase
    {
        public RowDebugForm(FormMDIBase mdi_)
        {
            this.Text = "RowDataMonitor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
