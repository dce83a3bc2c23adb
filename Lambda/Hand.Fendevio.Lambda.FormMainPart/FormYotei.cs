namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 予定申告データ作成
    /// </summary>
    public class FormYotei : FormKurikoshiBase
    {
        public FormYotei()
        {
            this.Text = "予定申告データ作成";
        }
    }
}
