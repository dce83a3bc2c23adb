using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 外形標準課税 付表二の印字設定：C06523_T_4_1_1（0 なら PrintC06523 は様式 C06523_1、1 なら C06523）。
    /// </summary>
    public class Dialog_C06523 : DialogOptionBase
    {
        public Dialog_C06523(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "印字設定")
        {
            this.AddChoice("C06523_T_4_1_1", "印字する様式", "C06523_1", "C06523");
        }
    }
}
