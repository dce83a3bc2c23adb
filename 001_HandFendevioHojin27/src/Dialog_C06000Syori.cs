/*
 * Shows one checkbox bound to C20000_T_1_1_4 for C20000 and C20001, and to C06000_T_1_1_4 for
 * every other form ID, including C20300. The key itself appears in the checkbox text.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 都道府県・市町村の申告書（当事業年度）の処理選択：C06000_T_1_1_4（C20000・C20001 では C20000_T_1_1_4）。
    /// 繰越・中間申告のデータ作成が「0」に戻すだけで、読む画面・様式はこのリポジトリにありません。
    /// </summary>
    public class Dialog_C06000Syori : DialogOptionBase
    {
        public Dialog_C06000Syori(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            string key = (formName_ == "C20000" || formName_ == "C20001") ? "C20000_T_1_1_4" : "C06000_T_1_1_4";
            this.AddNote("繰越・中間申告のデータ作成で「しない」に戻る項目です。");
            this.AddCheck(key, "選択する（" + key + "）");
        }
    }
}
