using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class FormVersionInfo : FormBase
    {
        public static string ProgramVersion = "";
        public static string LambdaDLLVersion = "";
        public static string PrintDLLVersion = "";
        public static string DenshiMasterDLLVersion = "";
        public static string MahoujinCommonDLLVersion = "";

        public FormVersionInfo()
        {
            this.Text = "バージョン情報";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// 申告データ
        /// </summary>
        public DataManager DM { get; set; }
    }
}
