/*
 * Fits text and forms to fixed limits for printing and display: an address is split by Shift_JIS
 * byte width, a path is shortened from the front, and form sizes are capped to the working area of
 * the screen that holds the form.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Lambda
{
    public static partial class Utility
    {
        #region 印刷・画面

        /// <summary>
        /// 住所を幅（Shift_JIS のバイト数）に収めます。長ければ幅で二行に分けます。
        /// </summary>
        public static void ZeirishiAddressStringAdjust(ref OutRecClass outrec_, int width_)
        {
            Encoding sjis = Encoding.GetEncoding("Shift_JIS");
            string text = outrec_.Text[0] ?? "";
            if (sjis.GetByteCount(text) <= width_)
            {
                return;
            }
            int length = 0;
            // Grows the first line one character at a time while its bytes still fit; for width 10
            // and a seven-character full-width address (14 bytes), it stops at five characters,
            // and the remaining two go to the second line whatever their length.
            while (sjis.GetByteCount(text.Substring(0, length + 1)) <= width_)
            {
                length++;
            }
            outrec_.Text = new string[] { text.Substring(0, length), text.Substring(length) };
        }

        /// <summary>
        /// 長い文字列（パスなど）を先頭を省いて length_ 文字にします（"..." + 末尾）。
        /// </summary>
        public static string GetEllipsisString(string text_, int length_)
        {
            text_ = text_ ?? "";
            // For a 10-character text and a length_ of 8, the result is "..." followed by the last
            // 5 characters.
            return text_.Length <= length_ ? text_ : "..." + text_.Substring(text_.Length - (length_ - 3));
        }

        /// <summary>
        /// 画面の大きさを変えます（画面より大きくはしません）。
        /// </summary>
        public static void FormSizeChange(Form form_, Size size_)
        {
            Rectangle area = Screen.FromControl(form_).WorkingArea;
            form_.Size = new Size(System.Math.Min(size_.Width, area.Width), System.Math.Min(size_.Height, area.Height));
        }

        /// <summary>
        /// 画面の最小の大きさを変えます（画面より大きくはしません）。
        /// </summary>
        public static void FormMinimumSizeChange(Form form_, Size size_)
        {
            Rectangle area = Screen.FromControl(form_).WorkingArea;
            form_.MinimumSize = new Size(System.Math.Min(size_.Width, area.Width), System.Math.Min(size_.Height, area.Height));
        }

        #endregion
    }
}
