using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// 保存された申告データを選び、変換して新しいデータを作る画面（データ繰越・修正申告・予定申告）の基本
    /// </summary>
    public class FormKurikoshiBase : FormBase
    {
        private readonly UserControlDataList _list = new UserControlDataList { Dock = DockStyle.Fill };
        private readonly Label _description = new Label { Dock = DockStyle.Top, Height = 36, Padding = new Padding(8, 8, 8, 0) };
        private readonly Button _buttonExecute = new Button { Text = "実行", DialogResult = DialogResult.OK, Width = 90 };
        private readonly Button _buttonSearch = new Button { Text = "検索", Width = 90 };
        private readonly Button _buttonCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Width = 90 };

        public FormKurikoshiBase()
        {
            this.Size = new Size(820, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { _buttonCancel, _buttonExecute, _buttonSearch });
            this.Controls.Add(_list);
            this.Controls.Add(_description);
            this.Controls.Add(buttons);
            this.AcceptButton = _buttonExecute;
            this.CancelButton = _buttonCancel;
            _list.HojinKubun.IsUse = true;
            _list.DataOpen += (sender, e) =>
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            };
            _buttonSearch.Click += (sender, e) =>
            {
                using (FormSearch search = new FormSearch())
                {
                    if (search.ShowDialog(this) == DialogResult.OK)
                    {
                        _list.Filter = search.Condition;
                    }
                }
            };
        }

        /// <summary>
        /// 画面の説明（何を選ぶか）
        /// </summary>
        public string Description
        {
            get { return _description.Text; }
            set { _description.Text = value; }
        }

        /// <summary>
        /// データのフォルダ
        /// </summary>
        public string DataFolder { get; set; }

        /// <summary>
        /// 一覧
        /// </summary>
        public UserControlDataList DataList
        {
            get { return _list; }
        }

        /// <summary>
        /// 選んだ元のデータのファイル（無ければ null）
        /// </summary>
        public string SelectedFile
        {
            get { return _list.SelectedData == null ? null : _list.SelectedData.FilePath; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _list.LoadFolder(this.DataFolder);
            if (_list.Datas.Count > 0)
            {
                _list.SelectedData = _list.Datas[0];
            }
        }
    }
}
