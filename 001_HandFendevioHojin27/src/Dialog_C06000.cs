/*
 * Builds the signature-field print settings as three-way choices. For C20000, C20001 and C20300 it
 * uses the municipal C20000 key family; every other form ID uses the C06000 family.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 都道府県・市町村の申告書と納付書の印字設定：署名欄の項目ごとに 0 印字する・1 印字しない・2 本店以外の分に印字する
    /// （PrintC06000・PrintC07000・PrintC20300 などが読みます）と、印字する様式（C06000_T_1_1_10、市町村は C20000_T_1_1_11）。
    /// C20000・C20001・C20300 は C20000 の項目、ほかは C06000 の項目です。
    /// </summary>
    public class Dialog_C06000 : DialogOptionBase
    {
        public Dialog_C06000(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "印字設定")
        {
            bool city = (formName_ == "C20000" || formName_ == "C20001" || formName_ == "C20300");
            string prefix = city ? "C20000_T_1_1_" : "C06000_T_1_1_";
            string[] items = { "印字する", "印字しない", "本店以外の分に印字する" };
            this.AddChoice(prefix + "6", "代表者名", items);
            this.AddChoice(prefix + "1", "代表者印", items);
            // The accountant-name item uses number 10 in the municipal family but 9 otherwise,
            // because in the C06000 family number 10 is the print-style item added below.
            this.AddChoice(prefix + (city ? "10" : "9"), "経理責任者名", items);
            this.AddChoice(prefix + "2", "経理責任者印", items);
            this.AddChoice(prefix + "7", "税理士事務所名", items);
            this.AddChoice(prefix + "3", "税理士名・肩書・直接受任", items);
            this.AddChoice(prefix + "8", "連絡先", items);
            if (city)
            {
                // The stored value is the item's position, so 0 means the first listed form and 1
                // the second.
                this.AddChoice("C20000_T_1_1_11", "付表十二の様式", "C20300_1", "C20300");
            }
            else
            {
                this.AddChoice("C06000_T_1_1_10", "印字する様式", "C06005・C07002", "C06004・C07001");
            }
        }
    }
}
