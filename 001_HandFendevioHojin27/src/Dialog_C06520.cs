using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 外形標準課税 付表一の印字設定：C06520_T_4_1_1（0 なら PrintC06520 は様式 C06520_1、1 なら C06520）。
    /// </summary>
    public class Dialog_C06520 : DialogOptionBase
    {
        public Dialog_C06520(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "印字設定")
        {
            this.AddChoice("C06520_T_4_1_1", "印字する様式", "C06520_1", "C06520");
        }
    }
}
