using System.Data;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 帳票メニューの設定：区分ごとに帳票を表示する・しないを選びます。
    /// </summary>
    public class FormMenuEdit : FormBase
    {
        /// <summary>
        /// 編集する帳票メニュー（MainMenu テーブルの写し）
        /// </summary>
        public DataSet dataSet;

        public FormMenuEdit(DataSet dataSet_)
        {
            this.Text = "帳票メニューの設定";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.dataSet = new DataSet();
            this.dataSet.Tables.Add(dataSet_.Tables["MainMenu"].Copy());
        }

        public bool IsReadOnly { get; set; }
        public MessageManager MessageMan { get; set; }
        public bool IsHOJINChange { get; private set; }
        public bool IsTIHOUChange { get; private set; }
        public bool IsNOFUChange { get; private set; }
        public bool IsITIRANChange { get; private set; }
    }
}
