using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表十一（一）の二の処理選択：CalculateH11012 が読む法人の種別 H11012_T_4_1_1（0 普通法人以外、1 普通法人、2 大法人）と
    /// 区分 H11012_T_4_1_2（割合 H11012_T_1_1_5 を 10・8・3・13・6 とする）。
    /// </summary>
    public class Dialog_H11012 : DialogOptionBase
    {
        public Dialog_H11012(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            this.AddChoice("H11012_T_4_1_1", "法人の種別", "普通法人以外", "普通法人", "大法人");
            this.AddChoice("H11012_T_4_1_2", "法人の区分", "中小法人等", "地方法人税課税標準法人（中小法人等を除く）", "人格のない社団法人", "公益法人等", "人格のない社団法人（公益法人等を除く）");
        }
    }
}
