/*
 * Every area icon getter calls Blank, so all six show the same picture, and each call builds a new
 * Icon from a freshly opened resource stream.
 */
using System.Drawing;
using System.Reflection;

namespace Hand.Fendevio.Hojin27.Properties
{
    /// <summary>
    /// 画面のアイコン（区分ごと）。絵は白紙の代わり（Blank.ico）です。
    /// </summary>
    internal static class Resources
    {
        internal static Icon Kihon { get { return Blank(); } }
        internal static Icon Hojinzei { get { return Blank(); } }
        internal static Icon Tihouzei { get { return Blank(); } }
        internal static Icon Nofusho { get { return Blank(); } }
        internal static Icon Itiran { get { return Blank(); } }
        internal static Icon Denshi { get { return Blank(); } }

        /// <summary>
        /// The resource name is the assembly's namespace path plus the file name, so moving or
        /// renaming Blank.ico means changing this string.
        /// </summary>
        private static Icon Blank()
        {
            return new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("Hand.Fendevio.Hojin27.Properties.Blank.ico"));
        }
    }
}
