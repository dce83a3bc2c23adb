/*
 * One class serves several 別表十六 forms. The two check-box keys are built from the form name passed
 * in, so for H16010 they become H16010_T_3_1_1 and H16010_T_3_1_2.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表十六（一）・（二）・（四）の処理選択：その帳票の T_3_1_1・T_3_1_2（中間申告のデータ作成が「0」に戻す項目。
    /// 読む画面・様式はこのリポジトリにありません）。
    /// </summary>
    public class Dialog_H16010 : DialogOptionBase
    {
        public Dialog_H16010(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            this.AddNote("中間申告のデータ作成で「しない」に戻る項目です。");
            // The caption repeats the generated key, so each form's dialog shows exactly which
            // item it sets.
            this.AddCheck(formName_ + "_T_3_1_1", "選択する（" + formName_ + "_T_3_1_1）");
            this.AddCheck(formName_ + "_T_3_1_2", "選択する（" + formName_ + "_T_3_1_2）");
        }
    }
}
