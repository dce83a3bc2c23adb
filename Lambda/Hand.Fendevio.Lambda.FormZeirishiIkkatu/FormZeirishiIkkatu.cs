using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormZeirishiIkkatu
{
    /// <summary>
    /// データの一覧の列を製品ごとに設定します（checkUse_ はチェックで選ぶ一覧か）。
    /// </summary>
    public delegate void DataListColumnSetEventHandler(UserControlDataList dataList_, bool checkUse_);

    /// <summary>
    /// 税理士基本情報一括変更
    /// </summary>
    public class FormZeirishiIkkatu : FormBase
    {
        public FormZeirishiIkkatu()
        {
            this.Text = "税理士基本情報一括変更";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// 一覧の列の設定
        /// </summary>
        public event DataListColumnSetEventHandler DataListColumnSet;
    }
}
