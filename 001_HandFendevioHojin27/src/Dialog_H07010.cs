/*
 * Shows one checkbox bound to H07010_T_5_1_1. On OK, a checked box stores 1 and an unchecked box
 * stores 0.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表七（一）の印字設定：H07010_T_5_1_1 が 1 のとき、PrintH07010 は文字の欄を印字しません（帳票を追加したときは 1）。
    /// </summary>
    public class Dialog_H07010 : DialogOptionBase
    {
        public Dialog_H07010(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "印字設定")
        {
            this.AddCheck("H07010_T_5_1_1", "文字の欄を印字しない（金額の欄だけを印字する）");
        }
    }
}
