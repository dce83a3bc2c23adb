/*
 * Builds five checkboxes for the signature fields of the chosen form; a checked box stores 1 and
 * so suppresses that field. H01020 and H01021 use the H01020_T_5_1_ keys, HUKKO1 uses its own
 * keys, and every other form ID uses the H01010_T_6_1_ keys.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 別表一（一）・別表一（二）（付表を含む）・復興特別法人税 付表1 の印字設定：署名欄の項目ごとに「印字しない」を選びます。
    /// 項目は PrintH01010・PrintH01011・PrintH01021・PrintHUKKO1（と PrintCKYOTU の税理士事務所名）が、値が 0 のときだけ印字します。
    /// </summary>
    public class Dialog_H01010 : DialogOptionBase
    {
        public Dialog_H01010(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "印字設定")
        {
            string prefix;
            switch (formName_)
            {
                case "H01020":
                case "H01021":
                    prefix = "H01020_T_5_1_";
                    break;
                case "HUKKO1":
                    prefix = "HUKKO1_T_5_1_";
                    break;
                default:
                    prefix = "H01010_T_6_1_";
                    break;
            }
            this.AddNote("チェックした項目は申告書に印字しません。");
            // Key numbers do not follow screen order: items 4 and 5 appear between 1, 2 and 3.
            this.AddCheck(prefix + "1", "代表者氏名");
            this.AddCheck(prefix + "4", "代表者氏名のふりがな");
            this.AddCheck(prefix + "2", "経理責任者氏名");
            this.AddCheck(prefix + "5", "税理士事務所の名称");
            this.AddCheck(prefix + "3", "税理士の肩書・氏名・直接受任");
        }
    }
}
