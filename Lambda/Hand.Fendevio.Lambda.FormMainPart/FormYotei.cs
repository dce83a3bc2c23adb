/*
 * A FormKurikoshiBase screen whose only own code sets its title and the prompt asking the user to
 * pick the earlier return's data.
 */
namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 予定申告データ作成：この事業年度のデータから次の事業年度の予定申告のデータを作ります。
    /// </summary>
    public class FormYotei : FormKurikoshiBase
    {
        public FormYotei()
        {
            this.Text = "予定申告データ作成";
            this.Description = "元にするデータ（前の事業年度の確定申告）を選んでください。予定申告のデータを新しく作ります。";
        }
    }
}
