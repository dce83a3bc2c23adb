using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// スキーマチェックの画面（チェックする帳票を選んで実行します）
    /// </summary>
    public class FormSchemaCheck : FormBase
    {
        public FormSchemaCheck(SchemaCheckClass schema_, DataManager dataManager_, SchemaIkkatsuCheck ikkatsuCheck_)
        {
            this.Text = "スキーマチェック";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.DefaultMessageNote = "";
        }

        public bool IsgroupBoxVisible { get; set; }
        public bool IsSizeChange { get; set; }
        public string IsReMessageNote { get; set; }
        public string DefaultMessageNote { get; private set; }
    }
}
