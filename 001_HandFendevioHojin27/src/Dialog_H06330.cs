/*
 * Shows one three-item list whose selected position is stored directly as the value, so choosing
 * the third entry stores 2.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表六（三十八）の処理選択：計算する欄 H06330_T_3_1_1（0 両方、1 第2の1のみ、2 第2の2のみ。CalculateH06380 が読みます）。
    /// </summary>
    public class Dialog_H06330 : DialogOptionBase
    {
        public Dialog_H06330(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            this.AddChoice("H06330_T_3_1_1", "計算する欄", "第2の1と第2の2の両方", "第2の1のみ", "第2の2のみ");
        }
    }
}
