/*
 * Sets the title and guidance text for the screen that creates amended return data; selection
 * behaviour comes from FormKurikoshiBase.
 */
namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 修正申告データ作成：申告したデータから修正申告のデータを作ります。
    /// </summary>
    public class FormSyusei : FormKurikoshiBase
    {
        public FormSyusei()
        {
            this.Text = "修正申告データ作成";
            this.Description = "修正する申告のデータを選んでください。修正申告のデータを新しく作ります。";
        }
    }
}
