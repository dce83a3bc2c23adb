/*
 * Shows one checkbox bound to H05010_T_4_1_1 when the form is H05010, and to H04000_T_14_1_1 for
 * any other form ID. The key appears in the checkbox text.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表四・別表五（一）の処理選択：H04000_T_14_1_1（別表五（一）では H05010_T_4_1_1）。
    /// この項目は繰越・中間申告のデータ作成が「0」に戻すだけで、読む画面・様式はこのリポジトリにありません。
    /// </summary>
    public class Dialog_H04000 : DialogOptionBase
    {
        public Dialog_H04000(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            string key = (formName_ == "H05010") ? "H05010_T_4_1_1" : "H04000_T_14_1_1";
            this.AddNote("繰越・中間申告のデータ作成で「しない」に戻る項目です。");
            this.AddCheck(key, "選択する（" + key + "）");
        }
    }
}
