/*
 * Builds the 処理選択 dialog for 別表十一（一）. It has a single check box under the key H11010_T_3_1_1, and
 * DialogOptionBase handles reading and storing its value.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表十一（一）の処理選択：H11010_T_3_1_1（0 特定同族会社でない。CalculateH11010・CalculateH11012 が読みます）。
    /// </summary>
    public class Dialog_H11010 : DialogOptionBase
    {
        public Dialog_H11010(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            // The label describes the checked state, so a stored value of 0 means the company is
            // not a specified family company.
            this.AddCheck("H11010_T_3_1_1", "特定同族会社に該当する");
        }
    }
}
