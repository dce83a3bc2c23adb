/*
 * Shows or hides pairs of toolbar tools and tree nodes, depending on values read from
 * _dataManager. SetMenuList runs the base behaviour first. For the "HOJIN" and "TIHOU" kinds it
 * then picks one of several alternative form sets, and for "DENCHI"-style "DENSHI" it adjusts the
 * DCHECK tool. LoadMenuEx rebuilds the selected sections by calling MenuClear then SetMenuList for
 * each, wrapped in BeginUpdate/EndUpdate on both controls. Tool and node keys are a form ID joined
 * to the kind, e.g. "H01010_" + "HOJIN" gives "H01010_HOJIN".
 */
using System.Data;
using System.Windows.Forms;
using System.Management;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hojin27
{
    public partial class FormMain : FormMainBase
    {
        #region TreeView

		/// <summary>
		/// ツリーメニュー選択不可項目取得
		/// </summary>
		/// <param name="kubun_">区分</param>
		/// <param name="ParentKey_">ルートキー</param>
		public override void SetMenuList(string kubun_, string ParentKey_)
		{
			// The base implementation runs before any change here, so the visibility settings
			// below are applied on top of whatever it set.
			base.SetMenuList(kubun_, ParentKey_);
            // Any exception, such as a missing tool or node key, is dropped by the empty catch:
            // settings made before the failing line stay, and every later line is skipped.
            try
            {
                // When this value reads 27, the HOJIN and TIHOU adjustments are skipped entirely
                // and only the DENSHI branch below can apply.
                if (_dataManager["X_SHINKOKUKBNkubunCD"].I != 27)
                {
                    if (kubun_ == "HOJIN" && ParentKey_ == "法人税")
                    {
                        // True only when K01000_T_2_1_12 reads 1; it decides which member of each
                        // alternative group is shown.
                        bool kakudaiShouhyou = (_dataManager["K01000_T_2_1_12"].I == 1);

                        //トグルボタンで申告書選択→消費税課税品目の記載ありで税抜経理
                        if (_dataManager["K01000_T_1_1_19"].C == 0 || (_dataManager["K01000_T_1_1_19"].C == 1 && (_dataManager["K01000_T_1_1_42"].C == 1 || _dataManager["K01000_T_1_1_43"].C == 1)))
                        {
                            // Each form is toggled both as a toolbar tool and as a tree node so
                            // the two stay in step. In this branch H01010 shows when
                            // kakudaiShouhyou is false, while H01011 and H01012 show when it is
                            // true. For example, with kakudaiShouhyou true: H01011 and H01012 are
                            // visible; H01010, H01020, H01021 and H01022 are hidden.
                            Toolbars.Tools["H01010_" + kubun_].SharedProps.Visible = !kakudaiShouhyou;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01010_" + kubun_].Visible = !kakudaiShouhyou;
                            Toolbars.Tools["H01011_" + kubun_].SharedProps.Visible = kakudaiShouhyou;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01011_" + kubun_].Visible = kakudaiShouhyou;
                            Toolbars.Tools["H01012_" + kubun_].SharedProps.Visible = kakudaiShouhyou;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01012_" + kubun_].Visible = kakudaiShouhyou;
                            Toolbars.Tools["H01020_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01020_" + kubun_].Visible = false;
                            Toolbars.Tools["H01021_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01021_" + kubun_].Visible = false;
                            Toolbars.Tools["H01022_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01022_" + kubun_].Visible = false;
                        }
                        else
                        {
                            // Mirror of the branch above: all H0101x forms are hidden, and H01020
                            // (false case) or H01021/H01022 (true case) are shown.
                            Toolbars.Tools["H01010_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01010_" + kubun_].Visible = false;
                            Toolbars.Tools["H01011_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01011_" + kubun_].Visible = false;
                            Toolbars.Tools["H01012_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01012_" + kubun_].Visible = false;
                            Toolbars.Tools["H01020_" + kubun_].SharedProps.Visible = !kakudaiShouhyou;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01020_" + kubun_].Visible = !kakudaiShouhyou;
                            Toolbars.Tools["H01021_" + kubun_].SharedProps.Visible = kakudaiShouhyou;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01021_" + kubun_].Visible = kakudaiShouhyou;
                            Toolbars.Tools["H01022_" + kubun_].SharedProps.Visible = kakudaiShouhyou;
                            TreeTyohyo.Nodes["法人税"].Nodes["H01022_" + kubun_].Visible = kakudaiShouhyou;
                        }
                        //事業概況書の記載有無によって制御
                        bool BangouWariateChange = (_dataManager["HUKKO1_T_4_1_2"].I == 1);	//個人番号利用事務書面 出力

                        // K01000_T_2_1_18 reading 1 selects the H06012/H06013 pair; otherwise the
                        // H06010/H06011 pair is used and the other pair is hidden. Within the
                        // chosen pair exactly one form is visible, picked by BangouWariateChange.
                        if (_dataManager["K01000_T_2_1_18"].I == 1)
                        {
                            Toolbars.Tools["H06012_" + kubun_].SharedProps.Visible = BangouWariateChange;
                            TreeTyohyo.Nodes["法人税"].Nodes["H06012_" + kubun_].Visible = BangouWariateChange;
                            Toolbars.Tools["H06013_" + kubun_].SharedProps.Visible = !BangouWariateChange;
                            TreeTyohyo.Nodes["法人税"].Nodes["H06013_" + kubun_].Visible = !BangouWariateChange;
                            Toolbars.Tools["H06010_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["法人税"].Nodes["H06010_" + kubun_].Visible = false;
                            Toolbars.Tools["H06011_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["法人税"].Nodes["H06011_" + kubun_].Visible = false;
                        }
                        else
                        {
                            Toolbars.Tools["H06012_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["法人税"].Nodes["H06012_" + kubun_].Visible = false;
                            Toolbars.Tools["H06013_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["法人税"].Nodes["H06013_" + kubun_].Visible = false;
                            Toolbars.Tools["H06010_" + kubun_].SharedProps.Visible = BangouWariateChange;
                            TreeTyohyo.Nodes["法人税"].Nodes["H06010_" + kubun_].Visible = BangouWariateChange;
                            Toolbars.Tools["H06011_" + kubun_].SharedProps.Visible = !BangouWariateChange;
                            TreeTyohyo.Nodes["法人税"].Nodes["H06011_" + kubun_].Visible = !BangouWariateChange;
                        }
                    }
                    // Exactly one of C10000 and C10001 ends up visible. C10000 is shown when
                    // CKYOTU_T_3_1_2 is nonzero or K01000_T_1_1_40 is 1; otherwise C10001 is
                    // shown.
                    if (kubun_ == "TIHOU" && ParentKey_ == "地方税")
                    {
                        //都府県・市区町村申告書の記載有無によって制御
                        if (_dataManager["CKYOTU_T_3_1_2"].C != 0 || _dataManager["K01000_T_1_1_40"].C == 1)
                        {
                            Toolbars.Tools["C10000_" + kubun_].SharedProps.Visible = true;
                            TreeTyohyo.Nodes["地方税"].Nodes["C10000_" + kubun_].Visible = true;
                            Toolbars.Tools["C10001_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["地方税"].Nodes["C10001_" + kubun_].Visible = false;
                        }
                        else
                        {
                            Toolbars.Tools["C10000_" + kubun_].SharedProps.Visible = false;
                            TreeTyohyo.Nodes["地方税"].Nodes["C10000_" + kubun_].Visible = false;
                            Toolbars.Tools["C10001_" + kubun_].SharedProps.Visible = true;
                            TreeTyohyo.Nodes["地方税"].Nodes["C10001_" + kubun_].Visible = true;
                        }
                    }
                }
                // This branch is outside the check for 27, so it runs for every value of
                // X_SHINKOKUKBNkubunCD.
                if (kubun_ == "DENSHI" && ParentKey_ == "電子申告")
                {
                    // The filter is built by concatenating kubun_, which is always "DENSHI" here.
                    // The rows are only tested for existence, so the DCHECK tool is touched only
                    // when the MainMenu table holds that row.
                    DataRow[] rows = _dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND ID = 'DCHECK'");
                    if (rows.Length > 0)
                    {
                        // Enabled state follows X_JUNBI.
                        Toolbars.Tools["DCHECK_" + kubun_].SharedProps.Enabled = (_dataManager["X_JUNBI"].S == "");
                        // Visible only when GetSchemaFileVersion returns a non-empty string.
                        Toolbars.Tools["DCHECK_" + kubun_].SharedProps.Visible = SchemaUtility.GetSchemaFileVersion(_dataManager) != "";
                    }
                }
            }
            catch { }
		}

		/// <summary>
		/// ツリービューメニュー再表示（法人・地方税制御あり）
		/// </summary>
		public void LoadMenuEx(bool isHOJINChange_, bool isTIHOUChange_, bool isNOFUChange_, bool isITIRANChange_)
		{
			// Updates on both controls are suspended while sections are cleared and rebuilt.
			Toolbars.BeginUpdate();
            TreeTyohyo.BeginUpdate();
            try
            {
                // Each flag is independent, and MenuClear runs before SetMenuList for the same
                // kind and key, so the visibility rules are reapplied after the clear. For NOFU
                // and ITIRAN, the override adds nothing beyond the base call. DENSHI is never
                // rebuilt through this method.
                if (isHOJINChange_)
                {
                    MenuClear("HOJIN", "法人税");
                    SetMenuList("HOJIN", "法人税");
                }
                if (isTIHOUChange_)
                {
                    MenuClear("TIHOU", "地方税");
                    SetMenuList("TIHOU", "地方税");
                }
                if (isNOFUChange_)
                {
                    MenuClear("NOFU", "納付書");
                    SetMenuList("NOFU", "納付書");
                }
                if (isITIRANChange_)
                {
                    MenuClear("ITIRAN", "一覧");
                    SetMenuList("ITIRAN", "一覧");
                }
            }
            finally
            {
                // EndUpdate sits in finally, so both controls leave update mode even if MenuClear
                // or SetMenuList throws.
                Toolbars.EndUpdate();
                TreeTyohyo.EndUpdate();
            }
		}
        #endregion
    }
}
