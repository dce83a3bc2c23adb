/*
 * Shows the settings dialog and applies it only on OK. A reset restores the defaults through
 * UltraSettingReset; otherwise the edited settings are saved, and tooltips and menus are updated.
 * Both paths then copy ColorIndex into every open FormMDIBase and redraw.
 */
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.FormMainPart;

namespace Hand.Fendevio.Lambda
{
    public partial class FormMainBase
    {
        /// <summary>
        /// 設定の画面を表示します。OK なら設定を保存して、ツールチップ・メニュー・開いている画面の色に反映します。
        /// 「初期値に戻す」が選ばれたときは UltraSettingReset で設定を既定に戻します。
        /// </summary>
        protected void OptionFormShowProc(FormOptionSetting f_)
        {
            if (f_.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (f_.IsReset)
            {
                this.UltraSettingReset();
            }
            else
            {
                this.configManager.Save();
                this.SetTooltipEnabled();
                this.MenuEnableSet();
            }
            foreach (FormMDIBase form in this.MdiChildren.OfType<FormMDIBase>())
            {
                form.CalcColor = this.configManager.Setting.ColorIndex;
            }
            this.RedrawMDIChildren();
        }
    }
}
