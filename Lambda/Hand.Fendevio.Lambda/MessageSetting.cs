/*
 * Holds the settings of one message: title, main and detail text, check box text, icon, the button
 * IDs to show, and which of those buttons answer Enter and Esc.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// メッセージ一件の設定（タイトル・本文の &lt;0&gt; &lt;1&gt; … は表示時の引数に置き換わります）
    /// </summary>
    public class MessageSetting : Component
    {
        /// <summary>
        /// Every string starts empty and Button starts as an empty list, so a setting that is never
        /// filled can still be read without null checks.
        /// </summary>
        public MessageSetting()
        {
            this.ID = "";
            this.Title = "";
            this.MessageMain = "";
            this.MessageDetail = "";
            this.CheckBoxText = "";
            this.AcceptButton = "";
            this.CancelButton = "";
            this.Button = new List<string>();
        }

        public string ID { get; set; }
        public string Title { get; set; }
        public string MessageMain { get; set; }
        public string MessageDetail { get; set; }
        public string CheckBoxText { get; set; }
        public MessageIconType IconType { get; set; }

        /// <summary>
        /// 表示するボタンの ID
        /// </summary>
        public List<string> Button { get; set; }

        /// <summary>
        /// Enter と Esc（閉じる）に当たるボタンの ID
        /// </summary>
        public string AcceptButton { get; set; }
        public string CancelButton { get; set; }
    }
}
