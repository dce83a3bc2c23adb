/*
 * Reuses the parent's two checkboxes unchanged; the form ID passed in still sets the dialog title,
 * so only the heading differs.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表六（十八）・別表六（十八）付表の処理選択：帳票を追加したときに既定値を置く H06260_T_3_1_3・H06260_T_3_1_4
    /// （FormMain.DefaultValueSetProc）を、別表六（十七）と同じに選びます。
    /// </summary>
    public class Dialog_H06261 : Dialog_H06260
    {
        public Dialog_H06261(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_)
        {
        }
    }
}
