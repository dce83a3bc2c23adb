/*
 * Edits the blank-paper print offsets as two tabs, corporate tax and local tax, each with an
 * up-down and a left-right box in millimetres. Position i of GROUPS, of the captions, of the
 * numeric arrays and of the tab index all refer to the same group. LoadSettings and SaveSettings
 * map each group to the keys INJI_group_Y and INJI_group_X, clamping stored values into the boxes'
 * range. The static Clamp and NewNumeric helpers are shared with InjiSetteiOCR.
 */
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 白紙印刷の印字設定：法人税・地方税の帳票の印字位置のずれ（上下・左右、mm）。
    /// 申告データの INJI_HOJIN_Y / _X、INJI_TIHOU_Y / _X に保存し、白紙の印刷とプレビューで
    /// 帳票メニューの区分（HOJIN、TIHOU）の帳票の頁をずらします（DrawClass）。
    /// </summary>
    public class InjiSettei : UserControl
    {
        /// <summary>
        /// The order must match the captions and tabs: index 0 is HOJIN and index 1 is TIHOU, which
        /// InitSelectTab relies on.
        /// </summary>
        private static readonly string[] GROUPS = { "HOJIN", "TIHOU" };
        private readonly TabControl tabGroups = new TabControl { Dock = DockStyle.Fill };
        private readonly NumericUpDown[] numericY = new NumericUpDown[2];
        private readonly NumericUpDown[] numericX = new NumericUpDown[2];

        public InjiSettei()
        {
            string[] captions = { "法人税", "地方税" };
            for (int i = 0; i < GROUPS.Length; i++)
            {
                TabPage page = new TabPage(captions[i]);
                numericY[i] = NewNumeric(page, "上下（mm、＋は下へ）", 16);
                numericX[i] = NewNumeric(page, "左右（mm、＋は右へ）", 56);
                tabGroups.TabPages.Add(page);
            }
            Controls.Add(tabGroups);
        }

        /// <summary>
        /// 印字設定だけの画面として使うか（印刷ダイアログの中では false）
        /// </summary>
        public bool IsInjiSettei { get; set; }

        public void LoadSettings(DataManager dm_)
        {
            for (int i = 0; i < GROUPS.Length; i++)
            {
                // Clamping avoids the exception NumericUpDown.Value throws on out-of-range values.
                // A stored 25 shows as 20.
                numericY[i].Value = Clamp(numericY[i], dm_["INJI_" + GROUPS[i] + "_Y"].C);
                numericX[i].Value = Clamp(numericX[i], dm_["INJI_" + GROUPS[i] + "_X"].C);
            }
        }

        public void SaveSettings(DataManager dm_)
        {
            for (int i = 0; i < GROUPS.Length; i++)
            {
                dm_["INJI_" + GROUPS[i] + "_Y"].C = numericY[i].Value;
                dm_["INJI_" + GROUPS[i] + "_X"].C = numericX[i].Value;
            }
        }

        /// <summary>
        /// 地方税だけの申告（K01000_T_1_1_2 が 3）なら地方税のタブを開きます。
        /// </summary>
        public void InitSelectTab(DataManager dm_)
        {
            // Tab index 1 is the TIHOU group, from GROUPS.
            tabGroups.SelectedIndex = dm_["K01000_T_1_1_2"].I == 3 ? 1 : 0;
        }

        /// <summary>
        /// 保存したずれを入力欄の範囲に収めます（InjiSetteiOCR も使います）。
        /// </summary>
        internal static decimal Clamp(NumericUpDown numeric_, decimal value_)
        {
            // Example: with range -20..20, a value of -23.5 becomes -20 and 7 stays 7.
            return System.Math.Max(numeric_.Minimum, System.Math.Min(numeric_.Maximum, value_));
        }

        /// <summary>
        /// ずれ（mm）の入力欄を項目名と共に parent_ に加えます（InjiSetteiOCR も使います）。
        /// </summary>
        internal static NumericUpDown NewNumeric(Control parent_, string caption_, int y_)
        {
            // The label sits 3 pixels below the box's top so its text lines up with the box's
            // text.
            parent_.Controls.Add(new Label { Text = caption_, Location = new Point(12, y_ + 3), AutoSize = true });
            // Offsets run from -20 to 20 mm in steps of 0.5 with one decimal place.
            NumericUpDown numeric = new NumericUpDown { Minimum = -20, Maximum = 20, DecimalPlaces = 1, Increment = 0.5m, Location = new Point(200, y_), Width = 80 };
            parent_.Controls.Add(numeric);
            return numeric;
        }
    }
}
