/*
 * Describes the cells a screen is built from and lets them be written as strings in resources.
 * Cell carries a key, a caption and an editor name, and derives the detail table and column names
 * from the key. Rows ties a Cell to a row index, and FixedCell is plain text. CellConverter parses
 * "key|caption|editor" into a Cell, the same format Cell.ToString produces. FixedCellConverter
 * takes the whole string as a FixedCell's text.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 画面の入力セル。FNo は項目のキー（明細は 帳票ID_D_番号_C列）です。
    /// </summary>
    /// <remarks>
    /// リソースには "キー|見出し|入力コントロールの名前" の文字列で書けます（後ろの二つは省けます）。
    /// 入力コントロールの名前があれば、画面のそのコントロール（la～）で入力します。
    /// </remarks>
    [Serializable]
    [TypeConverter(typeof(CellConverter))]
    public class Cell
    {
        public Cell()
        {
            this.FNo = "";
            this.Caption = "";
            this.Editor = "";
        }

        public Cell(string fNo_, string caption_)
        {
            this.FNo = fNo_;
            this.Caption = caption_;
            this.Editor = "";
        }

        /// <summary>
        /// 項目のキー
        /// </summary>
        public string FNo { get; set; }

        /// <summary>
        /// 見出し（空のときはキー）
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 入力コントロールの名前（空のときは表で入力）
        /// </summary>
        public string Editor { get; set; }

        /// <summary>
        /// 明細の列名（C と番号。明細でなければ空）
        /// </summary>
        public string ColumnName
        {
            get
            {
                string[] parts = this.FNo.Split('_');
                // A detail key must split into exactly four parts with D second: F1_D_2_C3 gives
                // C3. A form ID containing an underscore gives five parts and counts as not a
                // detail.
                return parts.Length == 4 && parts[1] == "D" ? parts[3] : "";
            }
        }

        /// <summary>
        /// 明細のテーブル名（帳票ID＋番号。明細でなければ空）
        /// </summary>
        public string TableName
        {
            get
            {
                string[] parts = this.FNo.Split('_');
                // The form ID and the number are joined without a separator, so F1_D_2_C3 gives
                // F12.
                return parts.Length == 4 && parts[1] == "D" ? parts[0] + parts[2] : "";
            }
        }

        public override string ToString()
        {
            // Always three parts joined by |, even when empty, such as "F1||". Parsing it back
            // restores the same values only while no field itself contains |.
            return this.FNo + "|" + this.Caption + "|" + this.Editor;
        }
    }

    /// <summary>
    /// 明細の行のセル（どの行か）
    /// </summary>
    public class Rows : Cell
    {
        public Rows(Cell cell_, int rowIndex_) : base(cell_.FNo, cell_.Caption)
        {
            // The base constructor sets Editor to empty, so the editor is copied after it.
            this.Editor = cell_.Editor;
            this.RowIndex = rowIndex_;
        }

        /// <summary>
        /// 行の番号（0 から）
        /// </summary>
        public int RowIndex { get; private set; }
    }

    /// <summary>
    /// 画面の固定の文字（見出し）
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(FixedCellConverter))]
    public class FixedCell
    {
        public FixedCell()
        {
            this.Text = "";
        }

        public string Text { get; set; }

        public override string ToString()
        {
            return this.Text;
        }
    }

    /// <summary>
    /// Cell・FixedCell と文字列の変換
    /// </summary>
    public class CellConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
            {
                return base.ConvertFrom(context, culture, value);
            }
            string[] parts = text.Split('|');
            // Missing parts become empty, so "F1" gives key F1 with empty caption and editor;
            // parts after the third are ignored.
            return new Cell(parts[0], parts.Length > 1 ? parts[1] : "") { Editor = parts.Length > 2 ? parts[2] : "" };
        }
    }

    /// <summary>
    /// FixedCell と文字列の変換
    /// </summary>
    public class FixedCellConverter : CellConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // No splitting here, so a FixedCell's text may contain |. Non-string values go to
            // CellConverter, which passes them on to the base TypeConverter.
            return value is string ? new FixedCell { Text = (string)value } : base.ConvertFrom(context, culture, value);
        }
    }
}
