/*
 * Shows each form's amount and current selection text as plain notes. No editable items are added,
 * so OK writes nothing.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表六（三十五）・別表六（三十七）の処理選択：両方の帳票を使うとき、控除額の大きい方が「選択」になります
    /// （CalculateH06310_1 が H06310_T_5_1_1・H06320_T_4_1_1 を演算するので、ここでは書かずに表示します）。
    /// </summary>
    public class Dialog_H06060 : DialogOptionBase
    {
        public Dialog_H06060(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            this.AddNote("別表六（三十五）と別表六（三十七）の両方を使うときは、控除額の大きい方を適用します（同額のときは別表六（三十七））。");
            // The #,0 format inserts thousands separators, so 1234567 shows as 1,234,567.
            this.AddNote("別表六（三十五）　" + dataManager_["H06310_T_5_1_2"].C.ToString("#,0") + "　" + dataManager_["H06310_T_5_1_1"].S);
            this.AddNote("別表六（三十七）　" + dataManager_["H06320_T_4_1_2"].C.ToString("#,0") + "　" + dataManager_["H06320_T_4_1_1"].S);
        }
    }
}
