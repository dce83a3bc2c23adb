/*
 * Same layout as the shared 別表十六 dialog, but both check-box keys are fixed to H16060. The form
 * name passed in only reaches the base dialog.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表十六（六）の処理選択：H16060_T_3_1_1・H16060_T_3_1_2（中間申告のデータ作成が「0」に戻す項目。
    /// 読む画面・様式はこのリポジトリにありません）。
    /// </summary>
    public class Dialog_H16060 : DialogOptionBase
    {
        public Dialog_H16060(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            this.AddNote("中間申告のデータ作成で「しない」に戻る項目です。");
            this.AddCheck("H16060_T_3_1_1", "選択する（H16060_T_3_1_1）");
            this.AddCheck("H16060_T_3_1_2", "選択する（H16060_T_3_1_2）");
        }
    }
}
