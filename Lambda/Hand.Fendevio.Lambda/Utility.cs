/*
 * Collects shared helpers for calculation and data handling: rounding to a power of ten, guarded
 * arithmetic, checks that a field was not typed by the user, row renumbering and swapping, copying
 * old-format tables into the current data, Japanese era dates, decoding coded values for display,
 * and a single-instance check. All the rounding methods turn digits into a unit through Unit and
 * work on value / unit.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 演算・データのユーティリティ
    /// </summary>
    public static partial class Utility
    {
        #region 端数処理

        /// <summary>
        /// 切り捨て（0 の方向）。桁が正なら 10^桁 の倍数に（3 で千円未満切捨て）、0 で整数に、
        /// 負なら小数点以下 -桁 位までにします。
        /// </summary>
        public static decimal RoundDown(decimal value_, int digits_)
        {
            // For example, RoundDown(12345, 3) uses unit 1000; 12.345 truncates to 12, giving
            // 12000, and negative values also move toward zero.
            decimal unit = Unit(digits_);
            return decimal.Truncate(value_ / unit) * unit;
        }

        /// <summary>
        /// 切り上げ（0 から遠い方向）。桁は RoundDown と同じです。
        /// </summary>
        public static decimal RoundUp(decimal value_, int digits_)
        {
            decimal unit = Unit(digits_);
            decimal quotient = value_ / unit;
            decimal truncated = decimal.Truncate(quotient);
            // Only a value that had a fraction is pushed one unit away from zero: RoundUp(-12345,
            // 3) goes -12.345 → -12 → -13, giving -13000, while 12000 stays as it is.
            if (truncated != quotient)
            {
                truncated += Math.Sign(value_);
            }
            return truncated * unit;
        }

        /// <summary>
        /// 四捨五入。桁は RoundDown と同じです。
        /// </summary>
        public static decimal Round(decimal value_, int digits_)
        {
            decimal unit = Unit(digits_);
            // Halves go away from zero: Round(2500, 3) is 2.5 units, which becomes 3, giving 3000.
            return Math.Round(value_ / unit, MidpointRounding.AwayFromZero) * unit;
        }

        /// <summary>
        /// 値の 10^桁 未満の部分
        /// </summary>
        public static decimal Remainder(decimal value_, int digits_)
        {
            // The remainder keeps the sign of the value, so Remainder(-12345, 3) is -345.
            return value_ % Unit(digits_);
        }

        /// <summary>
        /// Positive digits multiply by ten and negative digits divide: Unit(3) is 1000, Unit(-2) is
        /// 0.01, and Unit(0) is 1.
        /// </summary>
        private static decimal Unit(int digits_)
        {
            decimal unit = 1m;
            for (int i = 0; i < Math.Abs(digits_); i++)
            {
                unit = digits_ > 0 ? unit * 10m : unit / 10m;
            }
            return unit;
        }

        /// <summary>
        /// 負の値を 0 にします。
        /// </summary>
        public static decimal NegativeToZero(decimal value_)
        {
            return value_ < 0 ? 0 : value_;
        }

        /// <summary>
        /// 負の値を 0 にします。
        /// </summary>
        public static int NegativeToZero(int value_)
        {
            return value_ < 0 ? 0 : value_;
        }

        /// <summary>
        /// 割り算（割る数が 0 のときは 0）
        /// </summary>
        public static decimal CalcDivision(decimal dividend_, decimal divisor_)
        {
            return divisor_ == 0 ? 0 : dividend_ / divisor_;
        }

        /// <summary>
        /// 最も少ない金額
        /// </summary>
        public static decimal Smallest(params decimal[] values_)
        {
            // Enumerable.Min throws InvalidOperationException when no values are passed.
            return values_.Min();
        }

        #endregion

        #region 入力判定・明細

        /// <summary>
        /// 演算で値を書いてよいか（利用者が入力した値でないか）。
        /// </summary>
        public static bool DataFieldInputCheck(DataRow row_, string column_)
        {
            DataManager owner;
            if (DataManager.Owners.TryGetValue(row_.Table, out owner))
            {
                // The cell is marked with its owning DataManager whether or not the result is
                // true; a table with no registered owner is only checked, using the companion A_
                // column.
                owner.MarkOverridable(row_.Table.TableName + "." + column_);
            }
            return (FieldAttribute)row_["A_" + column_] != FieldAttribute.Input;
        }

        /// <summary>
        /// 演算で値を書いてよいか（利用者が入力した値でないか）。
        /// </summary>
        public static bool DataFieldInputCheck(DataManager D_, string key_)
        {
            D_.MarkOverridable(key_);
            return D_[key_].A != FieldAttribute.Input;
        }

        /// <summary>
        /// 並び順の列の順に VIEWIDX を 1 から振り直します。
        /// </summary>
        public static void ResetVIEWIDX(DataTable table_, string sortColumn_)
        {
            // An empty filter selects all current rows, sorted by sortColumn_, so three rows get
            // VIEWIDX 1, 2 and 3 in that order.
            DataRow[] rows = table_.Select("", sortColumn_);
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i]["VIEWIDX"] = i + 1;
            }
        }

        /// <summary>
        /// 二つの項目の値と属性を入れ替えます。
        /// </summary>
        public static void ChangeTreeData(DataManager D_, string key1_, string key2_)
        {
            // The first field's value and attribute are saved before it is overwritten; otherwise
            // both fields would end up with the second field's data.
            string value = D_[key1_].S;
            FieldAttribute attribute = D_[key1_].A;
            D_[key1_].SS = D_[key2_].S;
            D_[key1_].A = D_[key2_].A;
            D_[key2_].SS = value;
            D_[key2_].A = attribute;
        }

        /// <summary>
        /// 旧形式のデータ（OldT）のテーブルを申告データ（T）へ移します。
        /// </summary>
        public static bool MoveToNewDB(DataManager D_, object progress_, bool isClear_)
        {
            foreach (DataTable table in D_.OldT.Tables)
            {
                if (D_.T.Tables.Contains(table.TableName))
                {
                    // An existing table is cleared and then merged, so its rows are replaced while
                    // the same table object stays in T.
                    D_.T.Tables[table.TableName].Clear();
                    D_.T.Tables[table.TableName].Merge(table);
                }
                else
                {
                    // A copy is added because a DataTable can belong to only one DataSet, so OldT
                    // keeps its own table.
                    D_.T.Tables.Add(table.Copy());
                }
            }
            return true;
        }

        #endregion

        #region 和暦

        private static readonly string[] GENGO = { "", "明治", "大正", "昭和", "平成" };
        private static readonly int[] GENGO_OFFSET = { 0, 1867, 1911, 1925, 1988 };

        /// <summary>
        /// 年の前に表示する元号コード（年があれば平成 4、無ければ 0）
        /// </summary>
        public static int HeiseiSet(int yy_)
        {
            return yy_ != 0 ? 4 : 0;
        }

        /// <summary>
        /// 日付和暦初期表示：年の元号コード（年があれば平成 4、無ければ 0）
        /// </summary>
        public static int DefaultGengoSet(int yy_)
        {
            return HeiseiSet(yy_);
        }

        /// <summary>
        /// 和暦（元号名）の日付を DateTime にします。日付として正しくないときは例外になります。
        /// </summary>
        public static DateTime WarekiToDateTime(string gengo_, string yy_, string mm_, string dd_)
        {
            // An unknown era name gives index -1 and the empty first entry gives 0, and the range
            // check below rejects both; non-numeric parts throw from int.Parse.
            return WarekiToDateTime(Array.IndexOf(GENGO, gengo_), int.Parse(yy_), int.Parse(mm_), int.Parse(dd_));
        }

        /// <summary>
        /// 和暦（元号コード 1:明治 2:大正 3:昭和 4:平成）の日付を DateTime にします。
        /// </summary>
        public static DateTime WarekiToDateTime(int gengo_, string yy_, string mm_, string dd_)
        {
            return WarekiToDateTime(gengo_, int.Parse(yy_), int.Parse(mm_), int.Parse(dd_));
        }

        /// <summary>
        /// 和暦（元号コード 1:明治 2:大正 3:昭和 4:平成）の日付を DateTime にします。
        /// </summary>
        public static DateTime WarekiToDateTime(int gengo_, int yy_, int mm_, int dd_)
        {
            if (gengo_ < 1 || gengo_ >= GENGO.Length || yy_ < 1)
            {
                throw new ArgumentOutOfRangeException("gengo_");
            }
            // The calendar year is the era's offset plus yy_; a month or day outside the calendar
            // makes the DateTime constructor throw.
            return new DateTime(GENGO_OFFSET[gengo_] + yy_, mm_, dd_);
        }

        /// <summary>
        /// 平成の年月日が日付として正しいか。
        /// </summary>
        public static bool IsDate(int yy_, int mm_, int dd_)
        {
            // The range checks run first, so DaysInMonth is only reached with a month from 1 to
            // 12.
            return yy_ >= 1 && mm_ >= 1 && mm_ <= 12 && dd_ >= 1 && dd_ <= DateTime.DaysInMonth(GENGO_OFFSET[4] + yy_, mm_);
        }

        /// <summary>
        /// 平成の年月日が月末日か。
        /// </summary>
        public static bool IsYMLastDay_Wareki(int yy_, int mm_, int dd_)
        {
            return IsDate(yy_, mm_, dd_) && dd_ == DateTime.DaysInMonth(GENGO_OFFSET[4] + yy_, mm_);
        }

        #endregion

        #region データ一覧

        /// <summary>
        /// 「&lt;項目キー=コード:名称,コード:名称,…&gt;」の書式で、データの項目の値を名称にします
        /// （書式に無い値はそのまま）。
        /// </summary>
        public static string FieldFormatDecode(FendevioData data_, string format_)
        {
            // For "<X_HOJINKUBUN=0:普通,1:公益>", the key is X_HOJINKUBUN and a stored "1" returns 公益;
            // the format must contain '=' for parts[1] to exist.
            string[] parts = format_.Trim('<', '>').Split(new char[] { '=' }, 2);
            string value = data_[parts[0]];
            foreach (string pair in parts[1].Split(','))
            {
                string[] codeName = pair.Split(':');
                if (codeName[0] == value)
                {
                    return codeName[1];
                }
            }
            return value;
        }

        #endregion

        #region 起動

        private static Mutex _duplexMutex;

        /// <summary>
        /// 同じ製品が既に起動しているか。
        /// </summary>
        public static bool IsDuplexExecution(string productName_)
        {
            bool createdNew;
            // The mutex is kept in a static field so the named mutex stays open and owned while
            // the process runs; createdNew is false when a mutex of that name already existed.
            _duplexMutex = new Mutex(true, productName_, out createdNew);
            return !createdNew;
        }

        #endregion
    }
}
