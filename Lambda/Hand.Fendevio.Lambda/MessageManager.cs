/*
 * Shows a message dialog for a message ID and returns the ID of the pressed button. MessageShow
 * looks up the ID in MessageSettings before the built-in LAMBDA_MESSAGES, fills the <n>
 * placeholders and gets button captions through MessageButtons. It then passes everything to Show,
 * which builds and runs a modal form. SimpleMessageShow skips the lookup and shows a single
 * button.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// メッセージを表示し、押されたボタンの ID を返します。
    /// </summary>
    public class MessageManager : Component
    {
        /// <summary>
        /// Lambda 自身のメッセージ
        /// </summary>
        private static readonly MessageSetting[] LAMBDA_MESSAGES =
        {
            Setting("M1", "確認", "データが変更されています。\r\n保存しますか？", "M1Yes", "M1Cancel", "M1Yes", "M1No", "M1Cancel"),
            Setting("M3", "上書き保存", "読取専用のデータは上書き保存できません。\r\n名前を付けて保存してください。", "M3OK", "M3OK"),
            Setting("M4", "データを開く", "データを開けませんでした。\r\n<0>\r\n<1>", "M4OK", "M4OK"),
            Setting("M64", "確認", "<0>", "M64OK", "M64OK"),
            Setting("M126", "スキーマチェック", "電子申告のチェックの規則（スキーマ）を読み込めなかったため、チェックできません。\r\n<0>", "M126OK", "M126OK"),
            Setting("M129", "スキーマチェック", "チェックが終了しました。エラーはありません。", "M129OK", "M129OK"),
            Setting("M131", "スキーマチェック", "チェックが終了しました。エラーがあります。\r\n画面の下のエラーの一覧の行をダブルクリックすると、その帳票の項目を開きます。", "M131OK", "M131OK"),
            Setting("M160", "ヘルプ", "ヘルプを表示できません。\r\n<0>\r\n<1>", "M160OK", "M160OK"),
            Setting("M201", "<0>", "<0>するデータを選択してください。", "M201OK", "M201OK"),
            Setting("M202", "フォルダの選択", "データのフォルダとは別の、既にあるフォルダを選択してください。", "M202OK", "M202OK"),
            Setting("M203", "確認", "<0> は既にあります。\r\n置き換えますか？", "M203No", "M203Cancel", "M203Yes", "M203No", "M203Cancel"),
            Setting("M204", "確認", "<0> は開いているデータです。\r\nデータを閉じてから実行してください。", "M204OK", "M204OK"),
            Setting("M205", "削除", "選択した <0> 件のデータを削除します。\r\nよろしいですか？", "M205No", "M205No", "M205Yes", "M205No"),
            Setting("M206", "<0>", "<0>が終了しました。（<1> 件）", "M206OK", "M206OK"),
            Setting("M207", "<0>", "次のデータを処理できませんでした。\r\n<1>", "M207OK", "M207OK"),
        };

        public MessageManager()
        {
            // Both lists start empty, so until something adds to them every message comes from
            // LAMBDA_MESSAGES and every caption from the suffix rules in ButtonText.
            this.MessageSettings = new List<MessageSetting>();
            this.MessageButtons = new List<MessageButton>();
        }

        public List<MessageSetting> MessageSettings { get; private set; }
        public List<MessageButton> MessageButtons { get; private set; }

        /// <summary>
        /// 詳細を表示するか
        /// </summary>
        public bool IsDetailMessageDisp { get; set; }

        /// <summary>
        /// メッセージを表示します。引数は &lt;0&gt; &lt;1&gt; … に入ります。
        /// </summary>
        public string MessageShow(string id_, params string[] args_)
        {
            // Custom settings are searched first, so one with the same ID as a built-in message
            // replaces it; an unknown ID throws.
            MessageSetting setting = this.MessageSettings.Concat(LAMBDA_MESSAGES).FirstOrDefault(s => s.ID == id_);
            if (setting == null)
            {
                throw new LambdaException("MessageManager : メッセージ " + id_ + " がありません");
            }
            string text = Fill(setting.MessageMain, args_);
            // Detail text is added only when IsDetailMessageDisp is on and the setting has some,
            // and it receives the same arguments.
            if (this.IsDetailMessageDisp && setting.MessageDetail != "")
            {
                text += "\r\n\r\n" + Fill(setting.MessageDetail, args_);
            }
            // A setting with no button list gets just its accept button, and an empty cancel ID
            // falls back to the accept ID; for the built-in M205 both are "M205No", so Enter and
            // closing the window both answer No.
            List<string> buttons = setting.Button.Count > 0 ? setting.Button : new List<string> { setting.AcceptButton };
            return Show(Fill(setting.Title, args_), text, buttons.Select(b => new KeyValuePair<string, string>(b, this.ButtonText(b))).ToList(),
                setting.AcceptButton, setting.CancelButton != "" ? setting.CancelButton : setting.AcceptButton);
        }

        /// <summary>
        /// メッセージを表示します。sub_ は呼び出し元の区分の番号（"01" など）で、文には入りません。
        /// args_ が &lt;0&gt; &lt;1&gt; … に入ります。
        /// </summary>
        public string MessageShow(string id_, string sub_, string[] args_)
        {
            return this.MessageShow(id_, args_);
        }

        /// <summary>
        /// メッセージを表示します。sub_ は呼び出し元の区分の番号（"01" など）、arg_ が &lt;0&gt; に入ります。
        /// </summary>
        public string MessageShow(string id_, string sub_, string arg_)
        {
            // A call with exactly three strings binds to this overload, so MessageShow("M206",
            // "削除", "3") drops "削除" and fills only <0> with "3"; pass an array to fill several
            // placeholders.
            return this.MessageShow(id_, new string[] { arg_ });
        }

        /// <summary>
        /// 設定の無いメッセージ（OK のみ）を表示します。
        /// </summary>
        public static void SimpleMessageShow(string title_, string main_, string detail_, string button_, MessageIconType icon_)
        {
            // An empty button_ becomes "OK", the same string serves as both ID and caption, and
            // detail_ is added after a blank line only when it is not empty.
            string button = button_ != "" ? button_ : "OK";
            Show(title_, detail_ != "" ? main_ + "\r\n\r\n" + detail_ : main_,
                new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(button, button) }, button, button);
        }

        private string ButtonText(string id_)
        {
            MessageButton button = this.MessageButtons.FirstOrDefault(b => b.ID == id_);
            // Without a matching MessageButton the caption depends on the ID suffix, checked in
            // this order: "M1Cancel" gives "キャンセル", "M205No" gives "いいえ(&N)", "M205Yes" gives
            // "はい(&Y)", and anything else, such as "M3OK", gives "OK"; the & marks the access key.
            return button != null ? button.Text : id_.EndsWith("Cancel") ? "キャンセル" : id_.EndsWith("No") ? "いいえ(&N)" : id_.EndsWith("Yes") ? "はい(&Y)" : "OK";
        }

        private static string Fill(string text_, string[] args_)
        {
            for (int i = 0; i < args_.Length; i++)
            {
                // Placeholders are replaced in index order and any without an argument stay as
                // written, so "<0>が終了しました。（<1> 件）" with {"削除", "3"} becomes "削除が終了しました。（3 件）".
                text_ = text_.Replace("<" + i + ">", args_[i]);
            }
            return text_;
        }

        private static MessageSetting Setting(string id_, string title_, string main_, string accept_, string cancel_, params string[] buttons_)
        {
            // Arguments come in this order: accept ID, cancel ID, then the buttons in display
            // order.
            return new MessageSetting { ID = id_, Title = title_, MessageMain = main_, AcceptButton = accept_, CancelButton = cancel_, Button = buttons_.ToList() };
        }

        /// <summary>
        /// メッセージの画面を表示し、押されたボタンの ID を返します（閉じたときは取消のボタン）。
        /// </summary>
        private static string Show(string title_, string text_, List<KeyValuePair<string, string>> buttons_, string accept_, string cancel_)
        {
            using (Form form = new Form())
            {
                form.Text = title_;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(12) };
                panel.Controls.Add(new Label { Text = text_, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(0, 0, 0, 12) });
                FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
                // Starting with the cancel ID makes closing the window without pressing a button
                // return it.
                string result = cancel_;
                foreach (KeyValuePair<string, string> b in buttons_)
                {
                    Button button = new Button { Name = b.Key, Text = b.Value, AutoSize = true };
                    string id = b.Key;
                    // Each handler captures its own ID, records it and closes the form, so the
                    // button pressed decides the result.
                    button.Click += (sender, e) => { result = id; form.Close(); };
                    buttonPanel.Controls.Add(button);
                    // Enter presses the accept button; if accept_ matches none of the buttons, no
                    // button gets that role.
                    if (id == accept_)
                    {
                        form.AcceptButton = button;
                    }
                }
                panel.Controls.Add(buttonPanel);
                form.Controls.Add(panel);
                // ShowDialog blocks until the form closes, and the form is disposed when the using
                // block ends after result is read.
                form.ShowDialog();
                return result;
            }
        }
    }
}
