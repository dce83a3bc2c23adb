/*
 * Shows a note and a single checkbox bound to C06900_T_3_1_1; the shared base loads it on opening
 * and writes it on OK as 1 or 0.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 申告税額の印字設定：C06900_T_3_1_1（帳票を追加したときに FormMain.DefaultValueSetProc が 1 にする項目。
    /// 読む様式はこのリポジトリにありません）。
    /// </summary>
    public class Dialog_C06900 : DialogOptionBase
    {
        public Dialog_C06900(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "印字設定")
        {
            this.AddNote("帳票を追加したときは「する」になる項目です。");
            this.AddCheck("C06900_T_3_1_1", "印字する（C06900_T_3_1_1）");
        }
    }
}
