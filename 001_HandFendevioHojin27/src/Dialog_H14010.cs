/*
 * Builds the shared option dialog frame with no check box, so it has no key to write. A note
 * explains this, and OK is switched off so the dialog can only be left by cancelling.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// H14010 の処理選択：この帳票の項目のうち、演算や印刷が切り替えに読み、演算が書かない項目はありません。
    /// 選ぶ処理が無いことを示し、OK は押せません（キャンセルで閉じます）。
    /// </summary>
    public class Dialog_H14010 : DialogOptionBase
    {
        public Dialog_H14010(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            this.AddNote("この帳票に選択する処理はありません。");
            this.buttonOK.Enabled = false;
        }
    }
}
