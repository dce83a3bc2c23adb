/*
 * Shows return data files in a details ListView and lets the user open, check, filter and inspect
 * them. LoadFolder or LoadFiles read the files into _datas, which is the full set. Filter narrows
 * that set, and Draw rebuilds every column and row from Datas, storing each data object in its
 * item's Tag. SelectedData, CheckedDatas and the DataOpen event all read back through those Tags,
 * so they only see the rows drawn by the last Draw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.FormMainPart;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 申告データの一覧（法人名・事業年度・申告の種類・ステータス・保存日時）
    /// </summary>
    public class UserControlDataList : UserControl
    {
        /// <summary>
        /// データファイルの拡張子
        /// </summary>
        public const string EXTENSION = ".h27";

        private readonly ListView _list = new ListView();
        /// <summary>
        /// All data read by the last load, before filtering; Draw shows only the part that passes
        /// _filter.
        /// </summary>
        private readonly List<FendevioData> _datas = new List<FendevioData>();
        /// <summary>
        /// Null means no filter; it is set only through Filter, so that the list is redrawn.
        /// </summary>
        private Predicate<FendevioData> _filter;

        public UserControlDataList()
        {
            // HojinKubun must exist before any Draw, because Draw reads its IsUse; IsUse starts
            // false, so the column stays hidden until a caller turns it on and redraws.
            this.HojinKubun = new DataListColumn("法人区分");
            _list.Dock = DockStyle.Fill;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.HideSelection = false;
            _list.MultiSelect = false;
            _list.DoubleClick += (sender, e) => this.OnDataOpen();
            _list.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.OnDataOpen();
                }
            };
            this.Controls.Add(_list);
        }

        /// <summary>
        /// 一覧のデータを開く（ダブルクリック・Enter）
        /// </summary>
        public event EventHandler DataOpen;

        /// <summary>
        /// 一覧を使う画面のデータ
        /// </summary>
        public DataManager DataManager { get; set; }

        /// <summary>
        /// 法人区分の列（IsUse のとき表示）
        /// </summary>
        public DataListColumn HojinKubun { get; private set; }

        /// <summary>
        /// チェックで複数のデータを選ばせるか
        /// </summary>
        public bool CheckUse
        {
            get { return _list.CheckBoxes; }
            set { _list.CheckBoxes = value; }
        }

        /// <summary>
        /// 一覧に出すデータの条件（null は全部）
        /// </summary>
        public Predicate<FendevioData> Filter
        {
            get { return _filter; }
            set
            {
                _filter = value;
                // Assigning a filter redraws at once, even when the same predicate is set again.
                this.Draw();
            }
        }

        /// <summary>
        /// 一覧のデータ（条件に合うもの）
        /// </summary>
        public List<FendevioData> Datas
        {
            // Builds a new list on each read, so changing that list does not change the control.
            get { return _datas.Where(d => _filter == null || _filter(d)).ToList(); }
        }

        /// <summary>
        /// 選んでいるデータ（無ければ null）
        /// </summary>
        public FendevioData SelectedData
        {
            get { return _list.SelectedItems.Count == 0 ? null : (FendevioData)_list.SelectedItems[0].Tag; }
            set
            {
                foreach (ListViewItem item in _list.Items)
                {
                    // Matches by reference against the Tag; a value that is not in the list, or
                    // null, leaves every row deselected.
                    item.Selected = item.Tag == value;
                }
            }
        }

        /// <summary>
        /// チェックしたデータ（チェックが無ければ選んでいるデータ）
        /// </summary>
        public List<FendevioData> CheckedDatas
        {
            get
            {
                List<FendevioData> datas = _list.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => (FendevioData)i.Tag).ToList();
                // With nothing checked, falls back to the single selected data; with neither,
                // returns an empty list.
                if (datas.Count == 0 && this.SelectedData != null)
                {
                    datas.Add(this.SelectedData);
                }
                return datas;
            }
        }

        /// <summary>
        /// フォルダの申告データを一覧にします。
        /// </summary>
        public void LoadFolder(string folder_)
        {
            // A missing folder gives an empty list rather than an error, and still clears what was
            // shown.
            this.LoadFiles(Directory.Exists(folder_) ? Directory.GetFiles(folder_, "*" + EXTENSION) : new string[0]);
        }

        /// <summary>
        /// ファイルの申告データを一覧にします（読めないファイルは除きます）。
        /// </summary>
        public void LoadFiles(IEnumerable<string> files_)
        {
            // Clears first, so each load replaces the list instead of adding to it.
            _datas.Clear();
            foreach (string file in files_)
            {
                // A path that no longer exists, or one for which Read returns null, is skipped
                // without a message.
                FendevioData data = File.Exists(file) ? FendevioData.Read(file) : null;
                if (data != null)
                {
                    _datas.Add(data);
                }
            }
            this.Draw();
        }

        /// <summary>
        /// 検索の画面（search_ が null なら新しいもの）で条件を聞き、一覧を絞り込みます。
        /// </summary>
        public void Search(IWin32Window owner_, FormSearch search_)
        {
            // A dialog passed in keeps its condition between searches; a dialog made here is
            // disposed afterwards, and Cancel leaves the current filter unchanged.
            FormSearch search = search_ ?? new FormSearch();
            if (search.ShowDialog(owner_) == DialogResult.OK)
            {
                this.Filter = search.Condition;
            }
            if (search_ == null)
            {
                search.Dispose();
            }
        }

        /// <summary>
        /// データがメイン画面で開いているデータ（open_）か
        /// </summary>
        public static bool IsOpenData(DataManager open_, FendevioData data_)
        {
            // The empty-path check comes before GetFullPath, which rejects an empty string;
            // comparing full paths without case treats different spellings of one Windows path as
            // the same file.
            return open_ != null && open_.IsDataAlive && open_.FilePath != ""
                && string.Equals(Path.GetFullPath(open_.FilePath), Path.GetFullPath(data_.FilePath), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 選んでいるデータのプロパティを表示し、変えられたらフォルダの一覧を読み直します。
        /// 開いているデータ（open_）のファイルは変えません（M204）。
        /// </summary>
        public void ShowProperty(IWin32Window owner_, DialogPropertyEdit property_, string folder_, DataManager open_)
        {
            if (this.SelectedData == null || property_ == null)
            {
                return;
            }
            // The data open in the main screen is refused with M204 and its file name before the
            // dialog can change its file.
            if (IsOpenData(open_, this.SelectedData))
            {
                open_.MessageMan.MessageShow("M204", Path.GetFileName(this.SelectedData.FilePath));
                return;
            }
            property_.Data = this.SelectedData;
            if (property_.ShowDialog(owner_) == DialogResult.OK)
            {
                // Reloading the folder, rather than only redrawing, picks up whatever the dialog
                // wrote to disk.
                this.LoadFolder(folder_);
            }
        }

        /// <summary>
        /// 一覧を表示し直します（列の設定を変えたとき）。
        /// </summary>
        public void Draw()
        {
            // Columns are rebuilt on every call, so the optional 法人区分 column appears or disappears
            // with IsUse; BeginUpdate and EndUpdate hold back painting until the rebuild ends.
            _list.BeginUpdate();
            _list.Columns.Clear();
            _list.Columns.Add("法人名", 200);
            _list.Columns.Add("事業年度", 190);
            _list.Columns.Add("申告の種類", 90);
            _list.Columns.Add("ステータス", 80);
            if (this.HojinKubun.IsUse)
            {
                _list.Columns.Add(this.HojinKubun.Caption, 80);
            }
            _list.Columns.Add("保存日時", 130);
            _list.Items.Clear();
            foreach (FendevioData data in this.Datas)
            {
                ListViewItem item = new ListViewItem(data[LambdaMainProperty.NameField]) { Tag = data };
                item.SubItems.Add(PeriodText(data));
                item.SubItems.Add(KindText(data["X_SHINKOKUKBNkubunCD"]));
                item.SubItems.Add(data["X_STATUS"]);
                // Subitems must be added in the same order as the columns above, so this check
                // mirrors the one that added the column.
                if (this.HojinKubun.IsUse)
                {
                    // For example, an X_HOJINKUBUN of "1" shows as 公益, and a code outside the list
                    // shows as stored.
                    item.SubItems.Add(Utility.FieldFormatDecode(data, "<X_HOJINKUBUN=0:普通,1:公益,2:協同組合>"));
                }
                item.SubItems.Add(data.SavedAt.ToString("yyyy/MM/dd HH:mm"));
                _list.Items.Add(item);
            }
            _list.EndUpdate();
        }

        /// <summary>
        /// 事業年度（平成 年.月.日～年.月.日）
        /// </summary>
        public static string PeriodText(FendevioData data_)
        {
            // Only the start year is tested; when it is empty, the whole period is blank.
            if (data_["X_JIGYONENDOFROMyy"] == "")
            {
                return "";
            }
            // For example, start fields 27, 4, 1 and end fields 28, 3, 31 give 平成27.4.1～28.3.31.
            return string.Format("平成{0}.{1}.{2}～{3}.{4}.{5}", data_["X_JIGYONENDOFROMyy"], data_["X_JIGYONENDOFROMmm"], data_["X_JIGYONENDOFROMdd"],
                data_["X_JIGYONENDOTOyy"], data_["X_JIGYONENDOTOmm"], data_["X_JIGYONENDOTOdd"]);
        }

        /// <summary>
        /// 申告の種類の名前（X_SHINKOKUKBNkubunCD から）
        /// </summary>
        public static string KindText(string code_)
        {
            switch (code_)
            {
                case "1": return "確定";
                case "2": return "中間";
                case "3": return "修正";
                case "27": return "予定";
                default: return code_;
            }
        }

        private void OnDataOpen()
        {
            // Nothing is raised when no row is selected or when nobody has subscribed.
            if (this.SelectedData != null && this.DataOpen != null)
            {
                this.DataOpen(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 一覧の列の設定
        /// </summary>
        public class DataListColumn
        {
            public DataListColumn(string caption_)
            {
                this.Caption = caption_;
            }

            public string Caption { get; private set; }

            /// <summary>
            /// 列を表示するか
            /// </summary>
            public bool IsUse { get; set; }
        }
    }
}
