/*
 * Shared helpers for the log tools. They turn a tax-law type number into its name and into the
 * folder name used under a user folder, and find the grid row under a mouse point.
 */
namespace Hand.Fendevio.MahoujinLog
{
    using System.Drawing;
    using Infragistics.Win.UltraWinGrid;

    /// <summary>
    /// 共通処理
    /// </summary>
    public class MahoujinLogCommon
    {
        /// <summary>
        /// 税法名称（1=申告,2=年調,3=償却,4=総務,5=個人、それ以外は空）
        /// </summary>
        public static string GetZeihoName(int ZeihoType_)
        {
            switch (ZeihoType_)
            {
                case 1: return "申告";
                case 2: return "年調";
                case 3: return "償却";
                case 4: return "総務";
                case 5: return "個人";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 税法種別フォルダ名（ユーザフォルダのパスにそのまま付ける、例 "\01申告"）
        /// </summary>
        public static string GetZeihoTypeFolderName(int ZeihoType_)
        {
            // Two-digit type plus name after a backslash: 1 gives "\01申告", while an unknown type
            // such as 7 gives just "\07".
            return "\\" + ZeihoType_.ToString("00") + GetZeihoName(ZeihoType_);
        }

        /// <summary>
        /// マウス位置の行（なければnull）
        /// </summary>
        /// <param name="Grid_">グリッド</param>
        /// <param name="X_">X座標（グリッド内）</param>
        /// <param name="Y_">Y座標（グリッド内）</param>
        public static UltraGridRow GetMouseSelectRow(UltraGrid Grid_, int X_, int Y_)
        {
            Infragistics.Win.UIElement oElement = Grid_.DisplayLayout.UIElement.ElementFromPoint(new Point(X_, Y_));
            if (oElement == null)
                return null;
            // The hit element may be a header or empty area; as yields null unless the element
            // belongs to a row's context.
            return oElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;
        }
    }
}
