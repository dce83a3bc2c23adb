/*
 * Shows a two-item list stored as 0 or 1 under H07030_T_1_1_1, then a checkbox stored as 1 or 0
 * under H07030_T_5_1_1.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表七（三）の処理選択：H07030_T_1_1_1（0 再生等欠損金の場合、1 解散の場合。CalculateH07030・CalculateC06110 が読みます）と
    /// H07030_T_5_1_1（1 のとき、開始要件に該当すれば別表七（一）の明細を転記しません）。
    /// </summary>
    public class Dialog_H07030 : DialogOptionBase
    {
        public Dialog_H07030(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            this.AddChoice("H07030_T_1_1_1", "欠損金の区分", "再生等欠損金の場合", "解散の場合");
            this.AddCheck("H07030_T_5_1_1", "開始要件に該当する場合に、別表七（一）の明細を転記しない");
        }
    }
}
