/*
 * Shows two checkboxes for H06260_T_3_1_3 and H06260_T_3_1_4; checked stores 1 and unchecked
 * stores 0. The base class loads them on opening and writes them on OK.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表六（十七）・別表六（二十）の処理選択：CalculateH06260 が読む H06260_T_3_1_3（前事業年度が1年未満：
    /// 前事業年度法人税額による控除可能額の欄 H06260_T_6_2_6 を使う）と H06260_T_3_1_4（比べる額が0円のときの割合50％を使わない）。
    /// </summary>
    public class Dialog_H06260 : DialogOptionBase
    {
        public Dialog_H06260(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            this.AddCheck("H06260_T_3_1_3", "前事業年度が1年未満（前事業年度法人税額による控除可能額を入力する）");
            this.AddCheck("H06260_T_3_1_4", "比べる額が0円の場合に、割合を50％としない");
        }
    }
}
