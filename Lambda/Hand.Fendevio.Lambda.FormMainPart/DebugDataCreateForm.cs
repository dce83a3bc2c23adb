using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// ＤＢデータ作成（デバッグ）
    /// </summary>
    public class DebugDataCreateForm : FormBase
    {
        public DebugDataCreateForm(DataManager dataManager_)
        {
            this.Text = "ＤＢデータ作成";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
