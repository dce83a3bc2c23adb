using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.FormMainPart;
using Hand.Fendevio.Lambda.FormZeirishiIkkatu;

namespace Hand.Fendevio.Lambda
{
    public partial class FormMainBase
    {
        /// <summary>
        /// データ繰越・修正申告・予定申告のデータ作成
        /// </summary>
        protected void FormKurikoshiShowProc(FormKurikoshiBase f_, Action<DataManager> convert_, string title_, string helpCode_, DialogPropertyEdit property_)
        {
            f_.Text = title_;
            f_.ShowDialog(this);
        }
    }
}
