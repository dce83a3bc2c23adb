using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.FormMainPart;
using Hand.Fendevio.Lambda.FormZeirishiIkkatu;

namespace Hand.Fendevio.Lambda
{
    public partial class FormMainBase
    {
        /// <summary>
        /// バックアップ・リストアの画面を表示します。
        /// </summary>
        protected void FormBackUpShowProc(FormBackupBase f_, string title_)
        {
            f_.Text = title_;
            f_.ShowDialog(this);
        }

        /// <summary>
        /// 削除・ステータス変更の画面を表示します。
        /// </summary>
        protected void DeleteStatusFormShowProc(FormDataListBase f_, DialogPropertyEdit property_)
        {
            f_.ShowDialog(this);
        }

        /// <summary>
        /// 税理士基本情報一括変更
        /// </summary>
        protected void ZeirishiIkkatuProc(FormSearch f_, DataListColumnSetEventHandler columnSet_)
        {
        }
    }
}
