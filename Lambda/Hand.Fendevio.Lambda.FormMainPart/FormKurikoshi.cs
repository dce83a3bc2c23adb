/*
 * Sets the title and instruction text of the carry-forward dialog. Its behaviour comes from
 * FormKurikoshiBase.
 */
namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// データ繰越：前の事業年度のデータから次の事業年度のデータを作ります。
    /// </summary>
    public class FormKurikoshi : FormKurikoshiBase
    {
        public FormKurikoshi()
        {
            this.Text = "データ繰越";
            this.Description = "繰り越すデータ（前の事業年度）を選んでください。次の事業年度のデータを新しく作ります。";
        }
    }
}
