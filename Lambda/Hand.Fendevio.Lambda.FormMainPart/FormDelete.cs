namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// データの削除
    /// </summary>
    public class FormDelete : FormDataListBase
    {
        public FormDelete()
        {
            this.Text = "削除";
        }
    }
}
