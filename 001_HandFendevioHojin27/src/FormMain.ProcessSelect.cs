/*
 * Routes menu and print requests either to modal data-entry dialogs or to MDI child windows, using
 * the shared _dataManager for both the dialogs and the checks that decide what may open.
 * ProcessSelect maps an ID, and for a few IDs a process type, to one dialog class, shows it
 * modally and reports whether it closed with OK. TyouhyouShow and ShowKihonJohoTable both end in
 * MakeMdiChild, which activates a child already open under the key id_ + "_" + kubun_ or else
 * creates one. Before a new child is placed with SettingMdi, per-ID checks on _dataManager values
 * may show a message and drop the instance instead. ActiveChildRedraw asks the MDI parent of the
 * active child to redraw its children.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class FormMain : FormMainBase
    {
        /// <summary>
        /// 表示するデータ画面を判別する
        /// </summary>
        /// <param name="ID_"></param>
        /// <param name="processType_"></param>
        /// <returns></returns>
        private bool ProcessSelect(string ID_, string processType_)
        {
            // Starts as None so that an ID matched by no case, or a branch that never shows a
            // dialog, makes the method return false.
            DialogResult _dr = DialogResult.None;
            // Each case builds its dialog from the shared _dataManager and the same ID_, so one
            // dialog class can serve several IDs; for example H01010, H01011, H01020, H01021 and
            // HUKKO1 all open Dialog_H01010 and tell it apart only by the ID passed in.
            switch (ID_)
            {
                case "H01010":
                case "H01011":
                case "H01020":
                case "H01021":
                case "HUKKO1":
                    // The using block disposes the dialog as soon as ShowDialog returns; only its
                    // DialogResult is kept in _dr.
                    using (Dialog_H01010 _dialog = new Dialog_H01010(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H03010":
                    using (Dialog_H03010 _dialog = new Dialog_H03010(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H04000":
                case "H05010":
                    using (Dialog_H04000 _dialog = new Dialog_H04000(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                // The dialog class here does not carry the same number as the IDs: H06350 and
                // H06370 open Dialog_H06060, and below H06380 opens Dialog_H06330.
                case "H06350":
                case "H06370":
                    using (Dialog_H06060 _dialog = new Dialog_H06060(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H06380":
                    using (Dialog_H06330 _dialog = new Dialog_H06330(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H06260":
                case "H06200":
                    using (Dialog_H06260 _dialog = new Dialog_H06260(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H06261":
                case "H06262":
                    using (Dialog_H06261 _dialog = new Dialog_H06261(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H07010":
                    // Exact string comparison: only the value "処理選択" opens the Syori dialog for
                    // new creation, and any other value, null included, opens Dialog_H07010 for
                    // edit or copy.
                    if (processType_ == "処理選択")
                    {//新規作成
                        using (Dialog_H07010Syori _dialog = new Dialog_H07010Syori(this._dataManager, ID_))
                        {
                            _dr = _dialog.ShowDialog();
                        }
                    }
                    else
                    {//修正・複写
                        using (Dialog_H07010 _dialog = new Dialog_H07010(this._dataManager, ID_))
                        {
                            _dr = _dialog.ShowDialog();
                        }
                    }
                    break;
                case "H07030":
                    using (Dialog_H07030 _dialog = new Dialog_H07030(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H08000":
                    using (Dialog_H08000 _dialog = new Dialog_H08000(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H11010":
                    using (Dialog_H11010 _dialog = new Dialog_H11010(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H11012":
                    using (Dialog_H11012 _dialog = new Dialog_H11012(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H14010":
                    using (Dialog_H14010 _dialog = new Dialog_H14010(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H16010":
                case "H16020":
                case "H16040":
                    using (Dialog_H16010 _dialog = new Dialog_H16010(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "H16060":
                    using (Dialog_H16060 _dialog = new Dialog_H16060(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "HKANPU":
                    using (Dialog_HKANPU _dialog = new Dialog_HKANPU(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                // C06002 and C06003 follow the same rule as H07010, choosing between
                // Dialog_C06000Syori and Dialog_C06000 by processType_.
                case "C06002":
                case "C06003":
                    if (processType_ == "処理選択")
                    {//新規作成
                        using (Dialog_C06000Syori _dialog = new Dialog_C06000Syori(this._dataManager, ID_))
                        {
                            _dr = _dialog.ShowDialog();
                        }
                    }
                    else
                    {//修正・複写
                        using (Dialog_C06000 _dialog = new Dialog_C06000(this._dataManager, ID_))
                        {
                            _dr = _dialog.ShowDialog();
                        }
                    }
                    break;
                // For new creation these IDs take up to three decisions in order: first
                // X_SHINKOKUKBNkubunCD, then K01000_T_2_1_12, then the answer of a selection
                // dialog; edit or copy always uses Dialog_C06000.
                case "C20000":
                case "C20001":    //議員等報酬
                    if (processType_ == "処理選択")
                    {//新規作成
                         // A value of 3 opens Dialog_C20000Syori directly and skips the question
                         // about reusing data.
                         if (this._dataManager["X_SHINKOKUKBNkubunCD"].I == 3)
                        {//届出書の場合
                            using (Dialog_C20000Syori _dialog = new Dialog_C20000Syori(this._dataManager, ID_))
                            {
                                _dr = _dialog.ShowDialog();
                            }
                        }
                        else
                        {//申告書の場合
                            //当事業年度に「流用する・しない」を判別
                            if (this._dataManager["K01000_T_2_1_12"].I == 1)
                            {//流用する
                                // Only when K01000_T_2_1_12 is 1 is the user asked first; the
                                // selection dialog stays open in its using block while the second
                                // dialog is shown, and it is disposed afterwards.
                                using (Dialog_C20000SyoriSelect _dialogS = new Dialog_C20000SyoriSelect(this._dataManager, ID_))
                                {

                                    // Yes opens Dialog_C20000Syori and No opens
                                    // Dialog_C06000Syori; any other result, such as closing the
                                    // selection dialog, shows no second dialog, so _dr stays None
                                    // and the method returns false.
                                    switch (_dialogS.ShowDialog())
                                    {
                                        case DialogResult.Yes://過年度表示へ
                                            using (Dialog_C20000Syori _dialog = new Dialog_C20000Syori(this._dataManager, ID_))
                                            {
                                                _dr = _dialog.ShowDialog();
                                            }
                                            break;
                                        case DialogResult.No://当事業年度表示へ
                                            using (Dialog_C06000Syori _dialog = new Dialog_C06000Syori(this._dataManager, ID_))
                                            {
                                                _dr = _dialog.ShowDialog();
                                            }
                                            break;
                                    }
                                }
                            }
                            else
                            {//流用しない
                                // Any value of K01000_T_2_1_12 other than 1 goes straight to
                                // Dialog_C06000Syori, the same dialog the No answer leads to.
                                using (Dialog_C06000Syori _dialog = new Dialog_C06000Syori(this._dataManager, ID_))
                                {
                                    _dr = _dialog.ShowDialog();
                                }
                            }
                        }
                    }
                    else
                    {
                        using (Dialog_C06000 _dialog = new Dialog_C06000(this._dataManager, ID_))
                        {
                            _dr = _dialog.ShowDialog();
                        }
                    }   
                    break;
                // These two IDs always open Dialog_C06000, whatever processType_ holds.
                case "C07001":
                case "C20300":
                    using (Dialog_C06000 _dialog = new Dialog_C06000(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "C06520":
                    using (Dialog_C06520 _dialog = new Dialog_C06520(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "C06523":
                    using (Dialog_C06523 _dialog = new Dialog_C06523(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
                case "C06900":
                    using (Dialog_C06900 _dialog = new Dialog_C06900(this._dataManager, ID_))
                    {
                        _dr = _dialog.ShowDialog();
                    }
                    break;
            }
            // True only when the last dialog shown closed with OK; the Yes or No of the C20000
            // selection dialog does not count toward the result.
            return _dr == DialogResult.OK;
        }

        /// <summary>
        /// データリストの列名を判別する
        /// </summary>
        /// <param name="dataList_"></param>
        /// <param name="checkUse_"></param>
        private void formZeirishiIkkatu_DataListColumnSet(UserControlDataList dataList_, bool checkUse_)
        {
            // Switches on the HojinKubun column of the given list; the result is the same for
            // either value of checkUse_.
            dataList_.HojinKubun.IsUse = true;
        }

        /// <summary>
        /// Does nothing unless the active MDI child is a FormMDIBase; if there is no active child,
        /// the type test is simply false.
        /// </summary>
        private void ActiveChildRedraw()
        {
            if ((this.ActiveMdiChild is FormMDIBase) == true)
            {
                FormMDIBase _mdiBase = (FormMDIBase)this.ActiveMdiChild;
                // An MDI child's Parent is the MdiClient control and that control's Parent is the
                // MDI form, so this reaches the owning FormMainBase and asks it to redraw all of
                // its MDI children.
                if (((_mdiBase.Parent.Parent) is FormMainBase) == true)
                {
                    (_mdiBase.Parent.Parent as FormMainBase).RedrawMDIChildren();
                }
            }
        }

        /// <summary>
        /// 印刷のサブメニューITEMのクリック時の処理
        /// </summary>
        /// <param name="Key_">ITEMのKEY</param>
        public override void TyouhyouShow(string Key_, string Text_)
        {
            string[] _ID;

            // Only keys that contain one of these six markers open a window; any other key is
            // ignored without a message.
            if ((Key_.IndexOf("_KIHON") >= 0) || (Key_.IndexOf("_HOJIN") >= 0) ||
                (Key_.IndexOf("_TIHOU") >= 0) || (Key_.IndexOf("_NOFU") >= 0) || (Key_.IndexOf("_ITIRAN") >= 0) ||
                (Key_.IndexOf("_DENSHI") >= 0))
            {
                _ID = Key_.Split('_');
                // Because every accepted key contains an underscore, Split yields at least two
                // parts: "C06002_TIHOU" gives id "C06002" and kubun "TIHOU", and in "A_B_HOJIN"
                // only "A" and "B" are used.
                this.MakeMdiChild(_ID[0], _ID[1], Text_);
            }
        }
        /// <summary>
        /// 基本情報を表示する
        /// </summary>
        protected override void ShowKihonJohoTable()
        {
            // A declaration code of 27 shows the KYOTEI table, and any other code shows K01000;
            // both use kubun "KIHON" and the same caption, so each is keyed on its own.
            if (this._dataManager["X_SHINKOKUKBNkubunCD"].I != 27)
            {
                this.MakeMdiChild("K01000", "KIHON", "基本情報");
            }
            else
            {
                this.MakeMdiChild("KYOTEI", "KIHON", "基本情報");
            }
        }
        /// <summary>
        /// mdiChildを生成する
        /// </summary>
        /// <param name="id_"></param>
        /// <param name="kubun_"></param>
        protected override void MakeMdiChild(string id_, string kubun_, string text_)
        {
            FormMDIBase _formMdiChild = null;
            // A window is identified by id_ and kubun_ together, so the same id under two kubun
            // values can be open at once.
            if (this.IsMdiChildExistence(id_ + "_" + kubun_) == false)
            {
                // The instance is created before the checks below; a failed check sets it back to
                // null, which is the only thing that keeps SettingMdi from running for that ID.
                _formMdiChild = this.GetMdiChildInstance(id_);

                switch (id_)
                {
                    // For the basic-information tables the caption is forced to 基本情報, overriding
                    // whatever text_ the caller passed.
                    case "K01000":
                        text_ = "基本情報";
                        break;
                    case "KYOTEI":
                        text_ = "基本情報";
                        break;
                    // Passes the lambda message manager to the new child; this requires
                    // GetMdiChildInstance to return a Table_KZKIHO for this id, because the as
                    // cast gives null for any other type.
                    case "KZKIHO":
                        (_formMdiChild as Table_KZKIHO).MessageManagerLambda = this.messageManagerLambda;
                        break;
                    case "HTEKIY":
                        // HTEKIY cannot open when K01000_T_1_1_2 is 1, the same flag that blocks
                        // C06570 further down.
                        if (this._dataManager["K01000_T_1_1_2"].I == 1)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN052", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "HUKKO2":
                    case "HUKKO3":
                        // HUKKO2 and HUKKO3 are refused while HUKKO1_T_4_1_2 is 0.
                        if (this._dataManager["HUKKO1_T_4_1_2"].I == 0)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN069", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "H06510":
                        // H06510 and H06480 are gated on opposite values of K01000_T_2_1_7, 0 and
                        // 1 respectively, so for either value of that flag at most one of the two
                        // can open.
                        if (this._dataManager["K01000_T_2_1_7"].I == 0)      //設立届の場合
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN075", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "H06480":
                        if (this._dataManager["K01000_T_2_1_7"].I == 1)      //事業年度変更の場合
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN076", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "H06260":		//異動届出書（給与支払事務所等の開設、移転又は廃止）（変更前）
                        // H06260 and the H06261/H06262 pair are split the same way on
                        // K01000_T_2_1_21: value 1 blocks H06260, and value 0 blocks the other
                        // two.
                        if (this._dataManager["K01000_T_2_1_21"].I == 1)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN080", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "H06261":		//異動届出書（給与支払事務所等の開設、移転又は廃止）（変更後）
                    case "H06262":		//異動届出書（給与支払事務所等の開設、移転又は廃止）（変更後）
                        if (this._dataManager["K01000_T_2_1_21"].I == 0)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN081", text_);
                            _formMdiChild = null;
                        }
                        break;
                    // The second message argument differs per form while the message key stays the
                    // same; C06002 and C07001 both pass "01" with HOJIN009, and C20000 and C20300
                    // both pass "01" with HOJIN010.
                    case "C06002":        //様式第二　号（その1）
                        if (CalculateCJIGYO.IsExistPrefecture(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "01", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06003":        //様式第二　号（その2）
                        // Checks run in order and the partition check is reached only when a
                        // prefecture exists, so the user sees at most one message.
                        if (CalculateCJIGYO.IsExistPrefecture(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "02", text_);
                            _formMdiChild = null;
                        }
                        else if (CalculateCKKISO.IsBunkatuHojinPrefecture(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN013", "01", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C20230":        //次葉　号
                        if (CalculateCJIGYO.IsExistCity(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "06", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06430":        //特別控除額の計算に関する明細書
                        // Only the exact string "無" blocks this form; any other value of
                        // CKKISO_T_5_1_1 lets it open.
                        if (this._dataManager["CKKISO_T_5_1_1"].S == "無")
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN011");
                            _formMdiChild = null;
                        }
                        break;
                    case "C06520":        //外形標準課税　付表一　付表一の二
                        // Each form in this external-standard-taxation group gives HOJIN012 its
                        // own code, "01" through "10", so one message key can name the refused
                        // form.
                        if (!CalculateCKYOTU.IsGaikeiHyojun(this._dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "01", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06522":        //外形標準課税　付表一の四
                        if (!CalculateCKYOTU.IsGaikeiHyojun(this._dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "02", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06523":        //外形標準課税　付表二
                        if (!CalculateCKYOTU.IsGaikeiHyojun(this._dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "03", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06524":        //外形標準課税　付表二の二
                        if (!CalculateCKYOTU.IsGaikeiHyojun(this._dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "04", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06530":        //外形標準課税　附表四
                        if (!CalculateCKYOTU.IsGaikeiHyojun(this._dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "05", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06532":        //外形標準課税　付表四の二
                        if (!CalculateCKYOTU.IsGaikeiHyojun(this._dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "06", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06540":        //外形標準課税　付表五
                        if (!CalculateCKYOTU.IsGaikeiHyojun(this._dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "07", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06550":        //外形標準課税　付表六
                        if (!CalculateCKYOTU.IsGaikeiHyojun(this._dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "08", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06560":        //外形標準課税　付表六の二
                        // The date gate comes first: the form is refused when K01000_T_2_1_7 is 0,
                        // when X_JIGYONENDOFROMyy is 30 and the month is 4 or later, or when the
                        // year is 31 or more. Example: year 30, month 3 passes; year 30, month 4
                        // is refused; year 29, month 12 passes.
                        if ((this._dataManager["K01000_T_2_1_7"].I == 0) //事業年度
                            || (this._dataManager["X_JIGYONENDOFROMyy"].I == 30
                            && this._dataManager["X_JIGYONENDOFROMmm"].I >= 4)
                            || this._dataManager["X_JIGYONENDOFROMyy"].I >= 31
                            )
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN077", text_);
                            _formMdiChild = null;
                            // Leaves the switch at once, so a form refused on date is not also
                            // tested by IsGaikeiHyojun and only one message appears.
                            break;
                        }
                        if (!CalculateCKYOTU.IsGaikeiHyojun(this._dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "09", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06570":        //様式第二号　次葉二
                        if (CalculateCJIGYO.IsExistPrefecture(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "08", text_);
                            _formMdiChild = null;
                            break;
                        }
                        // Same pattern as C06560, but the cutoff is one year earlier, at year 29
                        // from month 4 or any year of 30 and up, and it also refuses when
                        // K01000_T_1_1_2 is 1. Example: year 29, month 3 passes this gate and goes
                        // on to the IsGaikeiHyojun test.
                        if ((this._dataManager["K01000_T_2_1_7"].I == 0) //事業年度
                            || (this._dataManager["X_JIGYONENDOFROMyy"].I == 29
                            && this._dataManager["X_JIGYONENDOFROMmm"].I >= 4)
                            || this._dataManager["X_JIGYONENDOFROMyy"].I >= 30
                            || this._dataManager["K01000_T_1_1_2"].I == 1) //中間法人のチェック
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN078", text_);
                            _formMdiChild = null;
                            break;
                        }
                        if (!CalculateCKYOTU.IsGaikeiHyojun(this._dataManager))
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN012", "10", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C06140":        //様式第六号　次葉三
                        if (!PrefectureSubtotalCalculator.IsSyotokuwariTyoka(this._dataManager))
                        {
                            // Unlike the other cases, the message names the form by the MEI of the
                            // main-menu row found for this id with kubun "TIHOU", not by text_.
                            this.messageManagerKobetu.MessageShow("HOJIN030", this.mainMenuDataSet.MainMenu.FindByIDKUBUN(id_, "TIHOU").MEI);
                            _formMdiChild = null;
                        }
                        break;
                    case "C07001":        //付表七
                        if (CalculateCJIGYO.IsExistPrefecture(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "01", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C10000":        //次葉四
                        if (CalculateCJIGYO.IsExistPrefecture(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "03", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C10001":        //別紙・次葉四別紙
                        if (CalculateCJIGYO.IsExistPrefecture(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "04", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C20000":        //議員等報酬　資金　係数
                        if (CalculateCJIGYO.IsExistCity(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "01", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C20001":        //別紙三
                        if (CalculateCJIGYO.IsExistCity(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "02", text_);
                            _formMdiChild = null;
                        }
                        else if (CalculateCKKISO.IsBunkatuHojinCity(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN013", "02", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C22020":        //附表九の十
                        if (CalculateCJIGYO.IsExistCity(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "03", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "C20300":        //付表十二
                        if (CalculateCJIGYO.IsExistCity(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "01", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "NFUKE1":        //届書・付表一　⑻
                        if (CalculateCJIGYO.IsExistPrefecture(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "05", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "NSICHO":        //市町村民税申告書　職員別別紙
                        if (CalculateCJIGYO.IsExistCity(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "04", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "LFUKEN":        //都道府県民税の納付書
                        if (CalculateCJIGYO.IsExistPrefecture(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "06", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "LSICHO":        //市町村民税の納付書
                        if (CalculateCJIGYO.IsExistCity(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN010", "05", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "DORGNZ":        //同心円の按分
                        if (CalculateCJIGYO.IsExistPrefecture(_dataManager) == false)
                        {
                            this.messageManagerKobetu.MessageShow("HOJIN009", "07", text_);
                            _formMdiChild = null;
                        }
                        break;
                    case "DCHECK":
                        // Opens a modal schema-check dialog only when schema data are loaded;
                        // otherwise the M126 message is shown with schemaCheckLoadErrorMessage.
                        if (_schemaClass != null)
                        {

                            using (SchemaCheck.FormSchemaCheck _dialog = new SchemaCheck.FormSchemaCheck(this._schemaClass, this._dataManager, this._schemaIkkatsu))
                            {
                                _dialog.IsgroupBoxVisible = true;
                                _dialog.IsSizeChange = false;
                                // The extra note goes before the dialog's default note and states
                                // that the local-tax check can be chosen only when eLTAX use is
                                // ticked in basic information, every office has a local government
                                // code, and a submission body has been selected.
                                _dialog.IsReMessageNote =
                                    "・" + "「地方税」チェックは次の条件を満たしている場合にのみ選択可能です" + Environment.NewLine +
                                    "　　" + "①" + "基本情報_「eLTAXを利用」にチェックが入っている" + Environment.NewLine +
                                    "　　" + "②" + "地方税_「事業所情報」で全ての事業所について地方公共団体コードを選択している" + Environment.NewLine +
                                    "　　" + "③" + "電子申告_「提出先公共団体」で公共団体の提出先名を選択している" +
                                     Environment.NewLine + "・" + _dialog.DefaultMessageNote;
                                // This case never sets _formMdiChild to null, so after the dialog
                                // closes, whatever GetMdiChildInstance returned for DCHECK still
                                // goes on to the null test below.
                                _dialog.ShowDialog();
                            }
                        }
                        else
                        {
                            this.messageManagerLambda.MessageShow("M126", schemaCheckLoadErrorMessage);
                        }
                        break;
                }

                // Null here means either that a check refused the form or that GetMdiChildInstance
                // returned nothing; otherwise the child is placed with the possibly overridden
                // text_ as its caption.
                if (_formMdiChild != null)
                {
                    this.SettingMdi(_formMdiChild, id_, kubun_, text_);
                }
            }
            else
            {
                // A window already open under this key is only brought forward: none of the checks
                // above run, and text_ is not used.
                this.ActivateMdi(id_ + "_" + kubun_);
            }
        }
    }
}
