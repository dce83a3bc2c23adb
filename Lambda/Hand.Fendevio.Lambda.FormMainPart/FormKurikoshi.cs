namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// データ繰越
    /// </summary>
    public class FormKurikoshi : FormKurikoshiBase
    {
        public FormKurikoshi()
        {
            this.Text = "データ繰越";
        }
    }
}
