using System;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 画面の項目が編集され、演算される前のイベント情報
    /// </summary>
    public class CalcEventArgs : EventArgs
    {
        /// <summary>
        /// イニシャライザ
        /// </summary>
        /// <param name="fNo_">編集された項目のキー</param>
        /// <param name="value_">新しい値（文字列）</param>
        public CalcEventArgs(string fNo_, string value_)
        {
            this.FNo = fNo_;
            this.Value = value_;
        }

        /// <summary>
        /// 編集された項目のキー
        /// </summary>
        public string FNo { get; private set; }

        /// <summary>
        /// 新しい値
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// 真のとき、編集を取り消します。
        /// </summary>
        public bool Handled { get; set; }
    }
}
