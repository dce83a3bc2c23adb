using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 保存された申告データを選び、変換して新しいデータを作る画面（データ繰越・修正申告・予定申告）の基本
    /// </summary>
    public class FormKurikoshiBase : FormBase
    {
        public FormKurikoshiBase()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
