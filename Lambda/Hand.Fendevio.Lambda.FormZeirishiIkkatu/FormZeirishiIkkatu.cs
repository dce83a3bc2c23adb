/*
 * Lets the user enter the tax accountant master once and copy its fields onto every checked data
 * item. The master is read through FormZeirishiMaster.LoadMaster. This screen shows the
 * accountant's name and office, opens the editor on request, and in Execute writes the whole
 * master dictionary into each item through the shared list helpers. The DataListColumnSet event
 * lets the host set up the list columns before the list screen loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.FormMainPart;

namespace Hand.Fendevio.Lambda.FormZeirishiIkkatu
{
    /// <summary>
    /// データの一覧の列を製品ごとに設定します（checkUse_ はチェックで選ぶ一覧か）。
    /// </summary>
    public delegate void DataListColumnSetEventHandler(UserControlDataList dataList_, bool checkUse_);

    /// <summary>
    /// 税理士基本情報一括変更：税理士の基本情報（FormZeirishiMaster）を一度入力し、チェックしたデータに書き込んで保存します。
    /// </summary>
    public class FormZeirishiIkkatu : FormDataListBase
    {
        private readonly Label _master = new Label { AutoSize = true, Anchor = AnchorStyles.Left };

        public FormZeirishiIkkatu()
        {
            this.Text = "税理士基本情報一括変更";
            this.buttonExecute.Text = "変更";
            Button edit = new Button { Name = "buttonZeirishi", Text = "税理士情報", Width = 110 };
            edit.Click += (sender, e) => this.EditMaster();
            this.panelOption.Controls.Add(edit);
            this.panelOption.Controls.Add(_master);
            // Shows the stored master immediately, so the label is filled before any edit.
            this.ShowMaster();
        }

        /// <summary>
        /// 一覧の列の設定（表示の前に呼びます）
        /// </summary>
        public event DataListColumnSetEventHandler DataListColumnSet;

        protected override void OnLoad(EventArgs e)
        {
            if (this.DataListColumnSet != null)
            {
                // Raised before base.OnLoad so the columns are set up before the base screen's
                // load work runs.
                this.DataListColumnSet(this.DataList, this.DataList.CheckUse);
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 税理士の情報をチェックしたデータに書き込みます（情報が無ければ先に入力してもらいます）。
        /// </summary>
        protected override bool Execute(List<FendevioData> datas_)
        {
            // An empty accountant name means there is no usable master. The editor opens, and
            // cancelling it aborts without writing anything.
            if (FormZeirishiMaster.LoadMaster()["X_ZEIRISHINM"] == "" && !this.EditMaster())
            {
                return false;
            }
            // Reloaded after the check because the editor may have just saved a new master.
            Dictionary<string, string> master = FormZeirishiMaster.LoadMaster();
            int count = this.ForEachData(datas_, data => this.WriteFields(data, master));
            this.MessageMan.MessageShow("M206", new string[] { this.Text, count.ToString() });
            return true;
        }

        private bool EditMaster()
        {
            using (FormZeirishiMaster f = new FormZeirishiMaster())
            {
                bool ok = f.ShowDialog(this) == DialogResult.OK;
                // Refreshes the label whether the editor was confirmed or cancelled.
                this.ShowMaster();
                return ok;
            }
        }

        private void ShowMaster()
        {
            Dictionary<string, string> master = FormZeirishiMaster.LoadMaster();
            _master.Text = "税理士：" + master["X_ZEIRISHINM"] + "　事務所：" + master["X_ZEIRISHIJIMUSYONM"];
        }
    }
}
