/*
 * Holds one output record of a form layout: its text lines, print flags, font, position in
 * millimetres, and three nested objects for print conditions, formatting and alignment. The
 * constructor gives every record usable defaults, so nothing needs a null check before the record
 * is filled and printed.
 */
using System.Drawing;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 帳票の一つの出力レコード（項目名・文字・位置・書式・条件）。
    /// DrawClass が頁ごとに作り、値を入れ、0印字条件と各ハンドラを通してから印刷します。
    /// </summary>
    public class OutRecClass
    {
        public OutRecClass(FieldNameClass fieldName_)
        {
            // Every member that needs one gets a starting value here: one empty line of text,
            // printing on, no horizontal stretch, and fresh nested objects.
            FieldName = fieldName_;
            // One element per printed line, so a single empty string stands for one blank line.
            Text = new string[] { "" };
            IsPrint = true;
            Jyoken = new JyokenClass();
            OutFormat = new OutFormatClass();
            Position = new PositionClass();
            Stretch = 1f;
        }

        public FieldNameClass FieldName { get; set; }

        /// <summary>
        /// 印刷する文字（要素ごとに一行）
        /// </summary>
        public string[] Text { get; set; }

        public bool IsPrint { get; set; }

        /// <summary>
        /// 負の値：文字は絶対値で、符号（△）を前に付けて印刷します。
        /// </summary>
        public bool IsMinus { get; set; }

        /// <summary>
        /// 縦書き
        /// </summary>
        public bool IsVert { get; set; }

        /// <summary>
        /// 横方向の伸縮率
        /// </summary>
        public float Stretch { get; set; }

        public DrawCode Code { get; set; }
        public Font Font { get; set; }

        /// <summary>
        /// 印刷位置（mm）
        /// </summary>
        public RectangleF Range { get; set; }

        /// <summary>
        /// The nested objects have private setters. Each record keeps the instances made in its
        /// constructor, and callers change their properties rather than replace them.
        /// </summary>
        public JyokenClass Jyoken { get; private set; }
        public OutFormatClass OutFormat { get; private set; }
        public PositionClass Position { get; private set; }

        /// <summary>
        /// 値が 0（または空）の数値項目か（0印字条件の対象）
        /// </summary>
        internal bool IsZero { get; set; }

        /// <summary>
        /// 印字条件
        /// </summary>
        public class JyokenClass
        {
            public JyokenClass()
            {
                個別判定要素 = "";
            }

            /// <summary>ハンドラが印字を判定する項目か</summary>
            public bool 条件あり { get; set; }

            /// <summary>データに結び付かない項目（記号・固定文字）か</summary>
            public bool 実体なし { get; set; }

            /// <summary>ハンドラが見分けに使う文字（無ければ空）</summary>
            public string 個別判定要素 { get; set; }
        }

        /// <summary>
        /// 書式
        /// </summary>
        public class OutFormatClass
        {
            public OutFormatClass()
            {
                // "{0}" prints the value as it is, and a unit of 1 prints amounts without scaling.
                FormatString = "{0}";
                切捨単位 = 1;
            }

            /// <summary>値を文字にする書式（string.Format の書式）</summary>
            public string FormatString { get; set; }

            /// <summary>文字の固定桁数（0 は指定なし）</summary>
            public int 固定桁数 { get; set; }

            /// <summary>金額を印刷する単位（1000 は千円単位）</summary>
            public int 切捨単位 { get; set; }
        }

        /// <summary>
        /// 枠の中での文字の揃え
        /// </summary>
        public class PositionClass
        {
            public PositionClass()
            {
                // Alignment keeps its default of StringAlignment.Near, so text starts at the near
                // edge and is centred vertically unless changed.
                LineAlignment = StringAlignment.Center;
            }

            public StringAlignment Alignment { get; set; }
            public StringAlignment LineAlignment { get; set; }
        }
    }
}
