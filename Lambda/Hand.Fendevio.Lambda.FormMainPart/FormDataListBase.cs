using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// データの一覧から申告データを選んで処理する画面（削除・ステータス変更）の基本
    /// </summary>
    public class FormDataListBase : FormBase
    {
        public FormDataListBase()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
