namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// データのステータス変更
    /// </summary>
    public class FormStatusEdit : FormDataListBase
    {
        public FormStatusEdit()
        {
            this.Text = "ステータス変更";
        }
    }
}
