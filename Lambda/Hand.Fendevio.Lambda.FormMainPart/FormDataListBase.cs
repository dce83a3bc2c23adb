/*
 * Base for dialogs that act on data files checked in a list of one data folder. OnLoad fills the
 * list from DataFolder. The buttons search the list, show the property dialog, print the list, or
 * run ExecuteChecked, which passes the checked data to the virtual Execute and closes with OK when
 * it returns true. Derived forms set buttonExecute's text, put their settings in panelOption and
 * override Execute. They use ForEachData to run one action per file while collecting file errors,
 * and WriteFields to change fields in a file and in the open data together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// データの一覧から申告データをチェックで選んで処理する画面（削除・ステータス変更・税理士基本情報一括変更）の基本。
    /// 一覧はデータのフォルダの申告データで、検索・プロパティ・印刷（データリスト DATLST）ができます。
    /// </summary>
    public class FormDataListBase : FormBase
    {
        private readonly UserControlDataList _list = new UserControlDataList { Dock = DockStyle.Fill, CheckUse = true };
        private readonly Button _buttonSearch = new Button { Name = "buttonSearch", Text = "検索", Width = 90 };
        private readonly Button _buttonProperty = new Button { Name = "buttonProperty", Text = "プロパティ", Width = 90 };
        private readonly Button _buttonPrint = new Button { Name = "buttonPrint", Text = "印刷", Width = 90 };
        private readonly Button _buttonClose = new Button { Name = "buttonClose", Text = "閉じる", DialogResult = DialogResult.Cancel, Width = 90 };

        /// <summary>
        /// 処理を実行するボタン（文字は派生クラスが設定します）
        /// </summary>
        protected readonly Button buttonExecute = new Button { Name = "buttonExecute", Text = "実行", Width = 90 };

        /// <summary>
        /// 一覧の上の、処理の設定を置く欄
        /// </summary>
        protected readonly FlowLayoutPanel panelOption = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6) };

        public FormDataListBase()
        {
            this.Size = new Size(820, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            // With RightToLeft flow the row reads Search, Property, Print, Execute, Close from
            // left to right.
            buttons.Controls.AddRange(new Control[] { _buttonClose, this.buttonExecute, _buttonPrint, _buttonProperty, _buttonSearch });
            // The Fill list is added first, so the Top option panel and the Bottom buttons are
            // docked before it.
            this.Controls.Add(_list);
            this.Controls.Add(this.panelOption);
            this.Controls.Add(buttons);
            this.CancelButton = _buttonClose;
            _buttonSearch.Click += (sender, e) => _list.Search(this, this.SearchForm);
            _buttonProperty.Click += (sender, e) => _list.ShowProperty(this, this.PropertyDialog, this.DataFolder, this.DataManager);
            _buttonPrint.Click += (sender, e) => this.PrintList();
            this.buttonExecute.Click += (sender, e) => this.ExecuteChecked();
        }

        /// <summary>
        /// データのフォルダ
        /// </summary>
        public string DataFolder { get; set; }

        /// <summary>
        /// メイン画面で開いているデータ
        /// </summary>
        public DataManager DataManager { get; set; }

        public MessageManager MessageMan { get; set; }

        /// <summary>
        /// 選んだデータのプロパティの画面
        /// </summary>
        public DialogPropertyEdit PropertyDialog { get; set; }

        /// <summary>
        /// 検索の画面（無ければ作ります）
        /// </summary>
        public FormSearch SearchForm { get; set; }

        /// <summary>
        /// 一覧
        /// </summary>
        public UserControlDataList DataList
        {
            get { return _list; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The list is loaded here rather than in the constructor, because DataFolder is a
            // property the caller sets after construction.
            _buttonPrint.Visible = ListPrint.IsAvailable;
            _list.LoadFolder(this.DataFolder);
        }

        /// <summary>
        /// チェックしたデータを処理します（処理したら真）。
        /// </summary>
        protected virtual bool Execute(List<FendevioData> datas_)
        {
            // The default handles nothing and returns false, so the form stays open.
            return false;
        }

        /// <summary>
        /// データがメイン画面で開いているデータか
        /// </summary>
        protected bool IsOpenData(FendevioData data_)
        {
            return UserControlDataList.IsOpenData(this.DataManager, data_);
        }

        /// <summary>
        /// 申告データのファイルの項目を書き換えて保存します（版はファイルのまま）。
        /// メイン画面で開いているデータなら、開いているデータの項目も書き換えます（変更の有無はそのまま）。
        /// </summary>
        protected void WriteFields(FendevioData data_, IDictionary<string, string> fields_)
        {
            // The file is written first, then the open copy. Modified is saved and restored, so
            // these changes do not mark the open data as modified, since the file already holds
            // them.
            DataManager.UpdateFile(data_.FilePath, fields_);
            if (this.IsOpenData(data_))
            {
                bool modified = this.DataManager.Modified;
                foreach (KeyValuePair<string, string> field in fields_)
                {
                    this.DataManager[field.Key].SS = field.Value;
                }
                this.DataManager.Modified = modified;
            }
        }

        /// <summary>
        /// チェックしたデータをそれぞれ処理し、処理できなかったデータを知らせます（処理した件数を返します）。
        /// </summary>
        protected int ForEachData(List<FendevioData> datas_, Action<FendevioData> action_)
        {
            // Only IO, access, invalid data and XML exceptions are caught and reported per file.
            // Any other exception is rethrown, which ends the loop before the earlier errors are
            // shown. Example: with 5 data and 2 IOExceptions it returns 3, and M207 lists 2 lines
            // of the form "file：message".
            int count = 0;
            List<string> errors = new List<string>();
            foreach (FendevioData data in datas_)
            {
                try
                {
                    action_(data);
                    count++;
                }
                catch (Exception ex)
                {
                    if (!(ex is IOException || ex is UnauthorizedAccessException || ex is InvalidDataException || ex is System.Xml.XmlException))
                    {
                        throw;
                    }
                    errors.Add(Path.GetFileName(data.FilePath) + "：" + ex.Message);
                }
            }
            if (errors.Count > 0)
            {
                this.MessageMan.MessageShow("M207", new string[] { this.Text, string.Join("\r\n", errors) });
            }
            return count;
        }

        private void ExecuteChecked()
        {
            // With nothing checked, M201 is shown and Execute is not called.
            List<FendevioData> datas = _list.CheckedDatas;
            if (datas.Count == 0)
            {
                this.MessageMan.MessageShow("M201", this.Text);
                return;
            }
            if (this.Execute(datas))
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 一覧のデータを印刷します（データリスト DATLST）。
        /// </summary>
        private void PrintList()
        {
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add("DATLST");
            // The column order here must match the order of the values in Rows.Add below.
            foreach (string column in new string[] { "法人名", "事業年度", "申告の種類", "ステータス", "保存日時", "ファイル" })
            {
                table.Columns.Add(column, typeof(string));
            }
            // Prints every data in the list, not only the checked ones.
            foreach (FendevioData data in _list.Datas)
            {
                table.Rows.Add(data[LambdaMainProperty.NameField], UserControlDataList.PeriodText(data), UserControlDataList.KindText(data["X_SHINKOKUKBNkubunCD"]),
                    data["X_STATUS"], data.SavedAt.ToString("yyyy/MM/dd HH:mm"), Path.GetFileName(data.FilePath));
            }
            ListPrint.Preview("DATLST", ds, this.MessageMan);
        }
    }
}
