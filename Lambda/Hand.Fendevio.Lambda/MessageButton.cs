/*
 * Describes one message button: ID is the key MessageManager looks up, Text is its caption, and
 * every property starts non-null and enabled.
 */
using System.ComponentModel;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// メッセージのボタン
    /// </summary>
    public class MessageButton : Component
    {
        public MessageButton()
        {
            this.ID = "";
            this.Text = "";
            this.Tooltip = "";
            this.Enable = true;
        }

        public string ID { get; set; }
        public string Text { get; set; }
        public string Tooltip { get; set; }
        public bool Enable { get; set; }
    }
}
