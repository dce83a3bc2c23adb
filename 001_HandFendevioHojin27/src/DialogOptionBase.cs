/*
 * Provides the shared layout and read/write cycle for option dialogs. Subclasses call AddCheck,
 * AddChoice and AddNote in their constructors to stack controls into one top-down panel, and each
 * keyed control is remembered in _checks or _choices. OnLoad then sets each control from the
 * current value of its key and sizes the window to the panel, so all items must be added before
 * the form loads. The OK button's Click handler calls WriteOptions, which sends each remembered
 * value through Write; subclasses may override WriteOptions to replace that step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 処理選択・印字設定のダイアログの共通部分：帳票の選択項目をチェックボックス（"1"/"0"）か
    /// 一覧（0, 1, 2…）で並べ、表示の時に今の値を読み、OK の時に値の変わった項目（値の無かった項目を含む）を .SC で書きます
    /// （Dialog_H07010Syori と同じ扱い）。キャンセルでは何も書きません。
    /// </summary>
    public class DialogOptionBase : FormDialogBaseHojin
    {
        private readonly FlowLayoutPanel _panel;
        /// <summary>
        /// Both lists keep insertion order, so values are loaded and written in the order the
        /// controls were added. A key added twice is loaded and written twice.
        /// </summary>
        private readonly List<KeyValuePair<string, CheckBox>> _checks = new List<KeyValuePair<string, CheckBox>>();
        private readonly List<KeyValuePair<string, ComboBox>> _choices = new List<KeyValuePair<string, ComboBox>>();

        /// <summary>
        /// その帳票（formName_ は帳票ID）のダイアログ。見出しは帳票の名前（帳票メニュー）と kind_（処理選択・印字設定）。
        /// </summary>
        public DialogOptionBase(DataManager dataManager_, string formName_, string kind_)
            : base(dataManager_, formName_)
        {
            this.Title = FormTitle(dataManager_, formName_) + "　" + kind_;
            this.buttonHelp.Visible = false;
            _panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Location = new Point(20, 24), BackColor = Color.Transparent };
            this.ultraGroupBox1.Controls.Add(_panel);
            // This handler is attached in the base constructor, so it runs before any Click
            // handler a subclass attaches later.
            this.buttonOK.Click += (sender, e) => this.WriteOptions();
        }

        /// <summary>
        /// 帳票メニューにある帳票の名前（無ければ帳票ID）
        /// </summary>
        private static string FormTitle(DataManager dataManager_, string formName_)
        {
            DataTable menu = dataManager_.T.Tables["MainMenu"];
            // Single quotes in the form ID are doubled so the DataTable filter expression stays
            // well formed. With no MainMenu table, or no matching row, the form ID itself becomes
            // the title.
            DataRow[] rows = (menu == null) ? new DataRow[0] : menu.Select("ID = '" + formName_.Replace("'", "''") + "'");
            return (rows.Length > 0) ? rows[0]["MEI"].ToString() : formName_;
        }

        /// <summary>
        /// チェックボックスの項目（チェックは値が 1 のとき。OK で "1"/"0"。key_ が null なら項目に結び付けません）
        /// </summary>
        protected CheckBox AddCheck(string key_, string text_)
        {
            CheckBox check = new CheckBox { Name = key_ ?? "", Text = text_, AutoSize = true, Margin = new Padding(3, 6, 3, 6) };
            _panel.Controls.Add(check);
            // A null key gives a control that appears on screen but is never loaded or written
            // here, so the caller must read its state itself.
            if (key_ != null)
            {
                _checks.Add(new KeyValuePair<string, CheckBox>(key_, check));
            }
            return check;
        }

        /// <summary>
        /// 一覧から選ぶ項目（選んだ位置 0, 1, 2… が値。範囲外の値は先頭を選びます）
        /// </summary>
        protected ComboBox AddChoice(string key_, string caption_, params string[] items_)
        {
            Label label = new Label { Text = caption_, AutoSize = false, Size = new Size(170, 24), TextAlign = ContentAlignment.MiddleLeft, Margin = new Padding(3, 4, 6, 4) };
            ComboBox combo = new ComboBox { Name = key_, DropDownStyle = ComboBoxStyle.DropDownList, Width = 360, Margin = new Padding(3, 4, 3, 4) };
            combo.Items.AddRange(items_);
            FlowLayoutPanel line = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty, BackColor = Color.Transparent };
            line.Controls.Add(label);
            line.Controls.Add(combo);
            _panel.Controls.Add(line);
            _choices.Add(new KeyValuePair<string, ComboBox>(key_, combo));
            return combo;
        }

        /// <summary>
        /// 説明の文
        /// </summary>
        protected Label AddNote(string text_)
        {
            Label label = new Label { Text = text_, AutoSize = true, MinimumSize = new Size(420, 0), MaximumSize = new Size(420, 0), Margin = new Padding(3, 6, 3, 6) };
            _panel.Controls.Add(label);
            return label;
        }

        protected override void OnLoad(EventArgs e)
        {
            foreach (KeyValuePair<string, CheckBox> check in _checks)
            {
                check.Value.Checked = (this.dataManager[check.Key].I == 1);
            }
            foreach (KeyValuePair<string, ComboBox> choice in _choices)
            {
                int value = this.dataManager[choice.Key].I;
                // Out-of-range values fall back to the first item; for example, a stored 3 with
                // three items, or a stored -1, selects index 0.
                choice.Value.SelectedIndex = (value >= 0 && value < choice.Value.Items.Count) ? value : 0;
            }
            Size size = _panel.GetPreferredSize(Size.Empty);
            // Width is the panel's preferred width plus 60, but never less than 469; height is the
            // panel's height plus 114. A panel preferring 300 by 100 gives a client size of 469 by
            // 214.
            this.ClientSize = new Size(Math.Max(469, size.Width + 60), size.Height + 54 + 60);
            base.OnLoad(e);
        }

        /// <summary>
        /// OK：値の変わった項目を .SC で書きます（帳票の演算が続きます）。
        /// </summary>
        protected virtual void WriteOptions()
        {
            if (this.dataManager.IsReadOnly)
            {
                return;
            }
            foreach (KeyValuePair<string, CheckBox> check in _checks)
            {
                this.Write(check.Key, check.Value.Checked ? 1 : 0);
            }
            foreach (KeyValuePair<string, ComboBox> choice in _choices)
            {
                // SelectedIndex is -1 when nothing is selected, and Math.Max turns that into 0.
                this.Write(choice.Key, Math.Max(choice.Value.SelectedIndex, 0));
            }
        }

        private void Write(string key_, int value_)
        {
            if (this.dataManager[key_].S == "" || this.dataManager[key_].I != value_)
            {
                this.dataManager[key_].SC = value_.ToString();
            }
        }
    }
}
