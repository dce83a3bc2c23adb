using System;
using System.Data;
using System.Globalization;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 申告データの一つの項目
    /// </summary>
    /// <remarks>
    /// 値は一つの文字列として保存され、C（金額）・I（整数）・D（実数）はそれを数値として読みます。
    /// 空または数値でない値は 0 です。書込みはそのまま DataManager に反映されます。
    /// </remarks>
    public class DataItem
    {
        private readonly DataManager _dataManager;
        private readonly string _key;

        internal DataItem(DataManager dataManager_, string key_)
        {
            _dataManager = dataManager_;
            _key = key_;
        }

        /// <summary>
        /// 文字列の値（無い項目は空文字列）
        /// </summary>
        public string S
        {
            get
            {
                DataRow row = _dataManager.FindField(_key);
                return row == null ? "" : (string)row["VALUE"];
            }
            set { _dataManager.SetFieldValue(_key, value ?? ""); }
        }

        /// <summary>
        /// 保存された文字列として値を設定します（属性は変わらず、演算もしません）。
        /// </summary>
        public string SS
        {
            set { this.S = value; }
        }

        /// <summary>
        /// 利用者の編集として値を設定します。演算で値が入る項目は利用者の入力（Input）になり、
        /// 空にすると演算の値に戻ります。続いてその帳票が演算されます（InvokeEvent のとき）。
        /// </summary>
        public string SC
        {
            set
            {
                string text = value ?? "";
                // The attribute is switched before the value is written. A non-empty entry on a
                // Normal field makes it Input, and clearing an Input field returns it to Normal.
                if (this.A == FieldAttribute.Normal && text != "")
                {
                    this.A = FieldAttribute.Input;
                }
                else if (this.A == FieldAttribute.Input && text == "")
                {
                    this.A = FieldAttribute.Normal;
                }
                this.S = text;
                // The form id is the key up to its first underscore, so "ABC_T_1_2" gives "ABC".
                // DataManager skips the run when events are off or a calculation is already under
                // way.
                _dataManager.Recalculate(_key.Split('_')[0], new CalcEventArgs(_key, text));
            }
        }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal C
        {
            get
            {
                decimal value;
                // The invariant Number style accepts a sign, a decimal point and thousands
                // separators: "1,234.5" gives 1234.5, while "" or "abc" give 0.
                return decimal.TryParse(this.S, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
            }
            // The format drops trailing zeros, so 1500.50 is stored as "1500.5".
            set { this.S = value.ToString("0.############################", CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// 整数（フラグ・コード・年月日）
        /// </summary>
        public int I
        {
            // Truncates toward zero: "-3.7" reads as -3.
            get { return (int)decimal.Truncate(this.C); }
            set { this.S = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// 実数（率）
        /// </summary>
        public double D
        {
            get { return (double)this.C; }
        }

        /// <summary>
        /// 属性
        /// </summary>
        public FieldAttribute A
        {
            get
            {
                DataRow row = _dataManager.FindField(_key);
                // A missing row reads as Normal; setting A creates the row.
                return row == null ? FieldAttribute.Normal : (FieldAttribute)(int)row["ATTR"];
            }
            set { _dataManager.SetFieldAttribute(_key, value); }
        }
    }
}
