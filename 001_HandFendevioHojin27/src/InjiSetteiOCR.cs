/*
 * Edits the print offset for one OCR form, identified by the form ID passed to LoadSettings, using
 * the same boxes and clamping as InjiSettei. Values are stored under INJI_formId_Y and
 * INJI_formId_X. SaveSettings writes only after a form ID has been loaded and only when asked to
 * save.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// OCR印刷の印字設定：帳票の印字位置のずれ（上下・左右、mm）。申告データの INJI_帳票ID_Y / _X に保存し、
    /// OCR印刷（テスト印刷も）でその帳票の頁をずらします（DrawClass）。
    /// </summary>
    public class InjiSetteiOCR : UserControl
    {
        private readonly NumericUpDown numericY;
        private readonly NumericUpDown numericX;
        /// <summary>
        /// Empty until LoadSettings runs, which keeps SaveSettings from writing keys without a form
        /// ID.
        /// </summary>
        private string formId = "";

        public InjiSetteiOCR()
        {
            numericY = InjiSettei.NewNumeric(this, "上下（mm、＋は下へ）", 16);
            numericX = InjiSettei.NewNumeric(this, "左右（mm、＋は右へ）", 56);
        }

        /// <summary>
        /// 印字設定だけの画面として使うか（印刷ダイアログの中では false）
        /// </summary>
        public bool IsInjiSettei { get; set; }

        public void LoadSettings(DataManager dm_, string formId_)
        {
            formId = formId_;
            numericY.Value = InjiSettei.Clamp(numericY, dm_["INJI_" + formId + "_Y"].C);
            numericX.Value = InjiSettei.Clamp(numericX, dm_["INJI_" + formId + "_X"].C);
        }

        /// <summary>
        /// isSave_ が true なら設定を申告データに保存します。
        /// </summary>
        public void SaveSettings(DataManager dm_, bool isSave_)
        {
            // Saving before LoadSettings, or with isSave_ false, writes nothing.
            if (isSave_ && formId != "")
            {
                dm_["INJI_" + formId + "_Y"].C = numericY.Value;
                dm_["INJI_" + formId + "_X"].C = numericX.Value;
            }
        }
    }
}
