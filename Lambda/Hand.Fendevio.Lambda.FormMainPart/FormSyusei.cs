namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 修正申告データ作成
    /// </summary>
    public class FormSyusei : FormKurikoshiBase
    {
        public FormSyusei()
        {
            this.Text = "修正申告データ作成";
        }
    }
}
