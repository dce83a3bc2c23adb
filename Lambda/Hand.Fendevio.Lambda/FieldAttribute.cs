/*
 * Gives each cell attribute one number, so the different words used by each form's calculation
 * class map onto shared values. Names with the same meaning therefore compare equal across forms.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 項目（セル）の属性
    /// </summary>
    /// <remarks>
    /// 各帳票の演算クラスは、それぞれの言葉で属性を切り替えます。同じ意味の名前は同じ値にしています。
    /// Normal（既定値）の項目は演算で上書きされ、Input の項目は利用者の入力値が残ります
    /// （Utility.DataFieldInputCheck）。
    /// </remarks>
    public enum FieldAttribute
    {
        /// <summary>通常（演算で値が入る）</summary>
        Normal = 0,
        /// <summary>
        /// From here to Color every name equals Normal, so a test against any one matches all of
        /// them, and two of them cannot be separate case labels in one switch.
        /// </summary>
        NORMAL = Normal,
        Calc = Normal,
        CALC = Normal,
        CALCULATE = Normal,
        Calculated = Normal,
        UNINPUT = Normal,
        WHITE = Normal,
        Color = Normal,

        /// <summary>利用者の入力（演算で上書きしない）</summary>
        Input = 1,
        /// <summary>
        /// These equal Input, so any check for Input treats them the same.
        /// </summary>
        INPUTED = Input,
        Nyuryoku = Input,

        /// <summary>入力必須</summary>
        MUST_INPUT = 2,
        /// <summary>読取専用</summary>
        ReadOnly = 3,
        READ = ReadOnly,
        /// <summary>保護（繰越等で確定した値）</summary>
        Protect = 4,
        /// <summary>使用不可</summary>
        Disabled = 5,
        DISABLE = Disabled,
        /// <summary>
        /// From here on each name has its own value, even where its meaning resembles an earlier
        /// one.
        /// </summary>
        INPUTDISABLE = 6,
        UNENABLED = 7,
        DONT_TOUCH = 8,
        Locked = 9,
        LockWithColor = 10,
        ProHibited = 11,
        NonAssignment = 12,
        NotEntry = 13,
        NotActive = 14,
        FIXED = 15,
        /// <summary>表示のみ</summary>
        Output = 16,
        Content = 17,
        Text = 18,
        SHOW = 19,
        Unvisible = 20,
        /// <summary>表示色</summary>
        Black = 21,
        GRAY = 22,
        YELLOW = 23,
        NumZero = 24,
        表示色属性_水色 = 25,
        表示色属性_黒 = 26,
        金額表示色属性_黒 = 27,
        /// <summary>印字の種類</summary>
        Tenji = 28,
        P = 29,
        L = 30,
        F1 = 31,
        F4 = 32,
    }
}
