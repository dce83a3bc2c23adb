/*
 * Shows a three-item list whose position is stored as H08000_T_6_1_1, and a checkbox for
 * H08000_T_6_1_2 where checked stores 1 for the 40 percent rate and unchecked stores 0 for 20
 * percent.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表八（一）の処理選択：CalculateH08000 が読む入力条件 H08000_T_6_1_1（0 基本、1 更正・今回青色申告法人、
    /// 2 更正・青色申告法人（法人税が白色））と、白色申告法人の計算の割合 H08000_T_6_1_2（0 20％、1 40％）。
    /// </summary>
    public class Dialog_H08000 : DialogOptionBase
    {
        public Dialog_H08000(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            this.AddChoice("H08000_T_6_1_1", "入力条件", "基本的な入力条件", "更正　今回青色申告法人（法人税が青色）", "更正　青色申告法人（法人税が白色）");
            this.AddCheck("H08000_T_6_1_2", "白色申告法人の計算の割合を40％とする（しないときは20％）");
        }
    }
}
