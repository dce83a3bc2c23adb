using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 設定
    /// </summary>
    public class FormOptionSetting : FormBase
    {
        public FormOptionSetting()
        {
            this.Text = "設定";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
