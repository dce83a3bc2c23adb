/*
 * Reuses the data-opening dialog for creating new data from a saved return. The list, search and
 * OK result come from FormOpen; this class adds a description line, relabels the open button and
 * hides the property button.
 */
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 保存された申告データを選び、変換して新しいデータを作る画面（データ繰越・修正申告・予定申告）の基本：
    /// データを開く画面の一覧と検索に、何を選ぶかの説明と「実行」のボタン。
    /// </summary>
    public class FormKurikoshiBase : FormOpen
    {
        private readonly Label _description = new Label { Dock = DockStyle.Top, Height = 36, Padding = new Padding(8, 8, 8, 0) };

        public FormKurikoshiBase()
        {
            // Added after the base's fill list and button bar, so WinForms docks it first and the
            // list fills the space below it.
            this.Controls.Add(_description);
            _buttonOpen.Text = "実行";
            _buttonProperty.Visible = false;
        }

        /// <summary>
        /// 画面の説明（何を選ぶか）
        /// </summary>
        public string Description
        {
            get { return _description.Text; }
            set { _description.Text = value; }
        }
    }
}
