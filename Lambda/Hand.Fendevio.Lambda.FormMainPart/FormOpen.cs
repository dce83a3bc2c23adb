/*
 * Dialog that lists the saved return data in DataFolder and reports the chosen file through
 * SelectedFile when it closes with OK. The list is loaded in OnLoad, so DataFolder, SearchForm,
 * PropertyDialog and DataManager must be set before the dialog is shown. The search and property
 * buttons simply forward these values to the list control. Subclasses reuse the protected open and
 * property buttons to change the dialog's purpose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// データを開く：データのフォルダの申告データの一覧から一つを選びます。
    /// </summary>
    public class FormOpen : FormBase
    {
        private readonly UserControlDataList _list = new UserControlDataList { Dock = DockStyle.Fill };
        /// <summary>
        /// 選んだデータで進むボタン（開く）
        /// </summary>
        protected readonly Button _buttonOpen = new Button { Text = "開く", DialogResult = DialogResult.OK, Width = 90 };
        private readonly Button _buttonSearch = new Button { Text = "検索", Width = 90 };

        /// <summary>
        /// 選んだデータのプロパティのボタン
        /// </summary>
        protected readonly Button _buttonProperty = new Button { Text = "プロパティ", Width = 90 };
        private readonly Button _buttonCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Width = 90 };

        public FormOpen()
        {
            this.Size = new Size(820, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            // With right-to-left flow the first control added sits at the right edge, so from left
            // to right the buttons read search, property, open, cancel.
            buttons.Controls.AddRange(new Control[] { _buttonCancel, _buttonOpen, _buttonProperty, _buttonSearch });
            this.Controls.Add(_list);
            this.Controls.Add(buttons);
            this.AcceptButton = _buttonOpen;
            this.CancelButton = _buttonCancel;
            _list.HojinKubun.IsUse = true;
            // Opening an entry directly from the list ends the dialog the same way as the open
            // button does.
            _list.DataOpen += (sender, e) =>
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            };
            _buttonSearch.Click += (sender, e) => _list.Search(this, this.SearchForm);
            _buttonProperty.Click += (sender, e) => _list.ShowProperty(this, this.PropertyDialog, this.DataFolder, this.DataManager);
        }

        /// <summary>
        /// データのフォルダ
        /// </summary>
        public string DataFolder { get; set; }

        /// <summary>
        /// 選んだデータのプロパティの画面
        /// </summary>
        public DialogPropertyEdit PropertyDialog { get; set; }

        /// <summary>
        /// 開いている申告データ（そのファイルのプロパティは変えません）
        /// </summary>
        public DataManager DataManager { get; set; }

        /// <summary>
        /// 一覧の画面に付ける検索の画面（無ければ作ります）
        /// </summary>
        public FormSearch SearchForm { get; set; }

        /// <summary>
        /// 一覧
        /// </summary>
        public UserControlDataList DataList
        {
            get { return _list; }
        }

        /// <summary>
        /// 選んだデータのファイル（無ければ null）
        /// </summary>
        public string SelectedFile
        {
            get { return _list.SelectedData == null ? null : _list.SelectedData.FilePath; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The folder is reloaded every time the dialog is shown, and the first entry is
            // preselected, so OK without a click returns the top file. An empty folder leaves
            // nothing selected, and SelectedFile then returns null.
            _list.LoadFolder(this.DataFolder);
            if (_list.Datas.Count > 0)
            {
                _list.SelectedData = _list.Datas[0];
            }
        }
    }
}
