/*
 * Carries the key of the current cell's item and the pressed key to a move handler, which sets
 * Handled once the screen has moved by itself.
 */
using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// セルを移るキーが押されたときのイベント情報
    /// </summary>
    public class MoveEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are fixed here, and only Handled can change later.
        /// </summary>
        public MoveEventArgs(string fNo_, KeyEventArgs keyEventArgs_)
        {
            this.FNo = fNo_;
            this.KeyEventArgs = keyEventArgs_;
        }

        /// <summary>
        /// 今いるセルの項目のキー
        /// </summary>
        public string FNo { get; private set; }

        /// <summary>
        /// 押されたキー
        /// </summary>
        public KeyEventArgs KeyEventArgs { get; private set; }

        /// <summary>
        /// 真のとき、画面が移動を済ませています。
        /// </summary>
        public bool Handled { get; set; }
    }
}
