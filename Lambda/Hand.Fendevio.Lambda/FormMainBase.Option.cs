using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.FormMainPart;
using Hand.Fendevio.Lambda.FormZeirishiIkkatu;

namespace Hand.Fendevio.Lambda
{
    public partial class FormMainBase
    {
        /// <summary>
        /// 設定の画面を表示します。
        /// </summary>
        protected void OptionFormShowProc(FormOptionSetting f_)
        {
            f_.ShowDialog(this);
        }
    }
}
