using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 減額更正の請求書の付表の印字設定：HKANPU_T_4_1_1（0 なら PrintHKANPU は様式 HKANPU_1、1 なら HKANPU）。
    /// </summary>
    public class Dialog_HKANPU : DialogOptionBase
    {
        public Dialog_HKANPU(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "印字設定")
        {
            this.AddChoice("HKANPU_T_4_1_1", "印字する様式", "HKANPU_1", "HKANPU");
        }
    }
}
