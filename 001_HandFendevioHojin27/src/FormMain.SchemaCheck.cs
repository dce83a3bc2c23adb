/*
 * Holds the schema-check callbacks of the main form, which decide by form ID and by row whether a
 * form's data takes part in the check. TyohyoKobetuCheck judges a whole form from field values,
 * form selections and table contents. GetSeqRows and GetDatas choose which rows are searched,
 * RowKobetuCheck filters single rows, and ChangeDetailItem adjusts one detail entry. All of them
 * read the shared _dataManager, through its field indexer (.I, .C, .S) and its DataSet T.
 * AfterExecuteProcess can recalculate and redraw, then shows the error list it is given in the
 * dock pane along with a result message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hojin27
{
    public partial class FormMain : FormMainBase
    {
        #region SchemaCheckのデリゲートメソッド

        /// <summary>
        /// ExeF9/T 定型のメッセージを出すか否か(個別判定)を戻します。
        /// </summary>
        /// <param name="ID_">フォームID</param>
        /// <param name="kubun_">Nullableとされた内部区分コード</param>
        /// <param name="target_">OUT:メッセージのタイプ</param>
        /// <returns>&lt;c&gt;真&lt;/c&gt; 定型メッセージを出す / &lt;c&gt;偽&lt;/c&gt; 定型メッセージを出さない。 メッセージは Target_ で変更することが望まれる。</returns>
        private bool TyohyoKobetuCheck(string ID_, string kubun_, ref STargets target_)
        {
            #region Table条件データ設定 - Dictionary<カラムフルネーム,カラムの既定値>

            // Picks one rule per form ID and returns true when that form counts as filled in or
            // applicable. Cases that end in break, and IDs with no case, fall through to the final
            // false. setData is the condition map for IsExistHashData: the key is a full field
            // name and the value is what that field must hold. It starts empty, so most cases that
            // pass it add no condition.
            Dictionary<string, string> setData = new Dictionary<string, string>();

            #endregion

            #region Table条件検索コード設定

            // Extra columns passed to IsExistHashData; only the KZDAIS case adds to it.
            List<string> viewColumn = new List<string>();

            #endregion

            // 以下、随時追加
            switch (ID_)
            {
                #region K01000 地方税 - T  通則 データ入力必須判定

                // K01000 and KYOTEI test the same field in opposite ways, so exactly one of them
                // is true: a value of 3 selects KYOTEI, and any other value selects K01000.
                case "K01000": return _dataManager["K01000_T_1_1_2"].I != 3;

                #endregion
                #region HKYOTEI  国税 - T  通則 データ入力必須判定

                case "KYOTEI": return _dataManager["K01000_T_1_1_2"].I == 3;

                #endregion
                #region HKIHO_T_1 基礎 - D  データが無い場合 表示しない

                // The KZKIHO decision is left entirely to SchemaUtility.IsExistKZKIHOData.
                case "KZKIHO": return SchemaUtility.IsExistKZKIHOData(_dataManager);

                #endregion
                #region HDAIS1/2 別表一 - T  頁単位 データ入力必須

                // Searches the KZDAIR table rather than one named after ID_, requiring
                // KZDAIR_T_5_2_1 to be "1". KZDAIR_T_2_1_13 is added as a view column only when
                // KZKIHO_T_1_1_11 is 1.
                case "KZDAIS":
                    if (_dataManager[@"KZKIHO_T_1_1_11"].I == 1)
                    {
                        viewColumn.Add(@"KZDAIR_T_2_1_13");
                    }
                    setData.Add(@"KZDAIR_T_5_2_1", "1");
                    return _dataManager.IsExistHashData(@"KZDAIR", setData, viewColumn);

                #endregion
                #region HTMP1/2 - T  ページ単位 データ入力必須

                // The condition key is built from the ID, for example "KZTMP2_T_1_1_29", so both
                // pages look up their own field for the same text.
                case "KZTMP1":
                case "KZTMP2":
                    setData.Add(string.Format(@"{0}_T_1_1_29", ID_), "法人税・地方法人税");
                    return _dataManager.IsExistHashData(ID_, setData);

                #endregion
                #region H01010 申告書別表一次葉①(法人税・地方法人税以外用) - T  頁単位 データ入力必須

                // K01000_T_2_1_12 chooses the form family: 0 lets only H01010/H01020 return true,
                // and 1 lets only H01011/H01021 do so. Any other value makes all four break to
                // false. For example, 1 with K01000_T_1_1_19 = 0 gives H01011 true and H01010
                // false.
                case "H01010":
                    if (_dataManager["K01000_T_2_1_12"].I == 0)
                    {
                        return ((_dataManager["K01000_T_1_1_19"].I == 0 || _dataManager["K01000_T_1_1_42"].I == 1 || _dataManager["K01000_T_1_1_43"].I == 1));
                    }
                    break;

                #endregion
                #region H01011 申告書別表一次葉①(法人税・地方法人税別一) - T  頁単位 データ入力必須

                case "H01011":
                    if (_dataManager["K01000_T_2_1_12"].I == 1)
                    {
                        return ((_dataManager["K01000_T_1_1_19"].I == 0 || _dataManager["K01000_T_1_1_42"].I == 1 || _dataManager["K01000_T_1_1_43"].I == 1));
                    }
                    break;

                #endregion
                #region H01020 申告書別表一次葉③(法人税・地方法人税以外用) - T  頁単位 データ入力必須

                // This is the ③ condition: field 19 is 1 with fields 42 and 43 both 0, or field 19
                // is 2. For example, 19 = 1 with 42 = 1 meets the ① condition instead. A value of
                // 3 in field 19 with 42 and 43 at 0 meets neither condition.
                case "H01020":
                    if (_dataManager["K01000_T_2_1_12"].I == 0)
                    {
                        return ((_dataManager["K01000_T_1_1_19"].I == 1 && _dataManager["K01000_T_1_1_42"].I == 0 && _dataManager["K01000_T_1_1_43"].I == 0) || (_dataManager["K01000_T_1_1_19"].I == 2));
                    }
                    break;

                #endregion
                #region H01021 申告書別表一次葉③(法人税・地方法人税別一) - T  頁単位 データ入力必須

                case "H01021":
                    if (_dataManager["K01000_T_2_1_12"].I == 1)
                    {
                        return ((_dataManager["K01000_T_1_1_19"].I == 1 && _dataManager["K01000_T_1_1_42"].I == 0 && _dataManager["K01000_T_1_1_43"].I == 0) || (_dataManager["K01000_T_1_1_19"].I == 2));
                    }
                    break;

                #endregion
                #region HUKKO1 申告書別表一付表二 - T  購入価額が「その他」の場合 全頁無効

                // A value of 2 in X_SHINKOKUKBNkubunCD overrides the flag and always gives false.
                case "HUKKO1":
                    if (_dataManager["X_SHINKOKUKBNkubunCD"].I == 2)
                    {
                        return false;
                    }

                    return (_dataManager["HUKKO1_T_4_1_2"].I == 1);

                #endregion
                #region H02000 所得の金額に関する明細書 - T  頁単位 データが無い場合 表示しない

                // Applies only when K01000 fields 19 and 20 are both 0; otherwise it breaks to
                // false.
                case "H02000":
                    if (_dataManager["K01000_T_1_1_19"].I == 0 && _dataManager["K01000_T_1_1_20"].I == 0)
                    {
                        return (_dataManager["K01000_T_1_1_41"].I == 0);
                    }
                    break;

                #endregion

                // These three forms are always counted; their rows are narrowed later in
                // RowKobetuCheck.
                case "H04000":
                case "H05010":
                case "H05020":
                    return true;
                #region H06012 所得税額計特例－分配時調整外国税相当額の控除を受ける法人－ - T  法人格が株式会社かつ前期課税留保金必要区分が1(いる)の場合のみ 全頁表示

                // HUKKO1_T_4_1_2 and K01000_T_2_1_18 split four forms: (1,1) H06012, (0,1) H06013,
                // (1,0) H06010, (0,0) H06011. For example, flags 0 and 1 let only H06013 pass, and
                // it then needs H06010_T_1_3_14 to be non-zero.
                case "H06012":
                    if (_dataManager["HUKKO1_T_4_1_2"].I == 1 && _dataManager["K01000_T_2_1_18"].I == 1)
                    {
                        return (_dataManager["H06010_T_1_3_14"].C != 0);
                    }
                    break;

                #endregion
                #region H06013 所得税額計特例－分配時調整外国税相当額の控除を受けない法人－ - T  法人格が株式会社以外かつ前期課税留保金必要区分が1(いる)の場合のみ 全頁表示

                case "H06013":
                    if (_dataManager["HUKKO1_T_4_1_2"].I == 0 && _dataManager["K01000_T_2_1_18"].I == 1)
                    {
                        return (_dataManager["H06010_T_1_3_14"].C != 0);
                    }
                    break;

                #endregion
                #region H06010 所得税額計 - T  株式会社の場合 全頁表示

                // The pair with K01000_T_2_1_18 = 0 tests H06010_T_1_3_7 instead of
                // H06010_T_1_3_14.
                case "H06010":
                    if (_dataManager["HUKKO1_T_4_1_2"].I == 1 && _dataManager["K01000_T_2_1_18"].I == 0)
                    {
                        return (_dataManager["H06010_T_1_3_7"].C != 0);
                    }
                    break;

                #endregion

                case "H06011":
                    if (_dataManager["HUKKO1_T_4_1_2"].I == 0 && _dataManager["K01000_T_2_1_18"].I == 0)
                    {
                        return (_dataManager["H06010_T_1_3_7"].C != 0);
                    }
                    break;
                #region H06020 使途秘匿金支出税額計算 - T  頁単位 データ入力必須

                // From here many cases return true when any one of the listed fields is non-zero;
                // no other condition applies.
                case "H06020":
                    return (_dataManager["H06020_T_1_1_3"].C != 0 || _dataManager["H06020_T_1_1_23"].C != 0);

                #endregion
                #region H06022 使途秘匿金の支出に関する明細書 - T  頁単位 データ入力必須

                case "H06022":
                    return (_dataManager["H06022_T_2_2_13"].C != 0 || _dataManager["H06022_T_2_2_14"].C != 0);

                #endregion
                #region H06030 受取配当等の益金不算入に関する明細書 - T  頁単位 データ入力必須

                case "H06030":
                    return (_dataManager["H06030_T_1_2_4"].C != 0 || _dataManager["H06030_T_1_2_5"].C != 0 || _dataManager["H06030_T_2_2_22"].C != 0 || _dataManager["H06030_T_2_5_7"].C != 0);

                #endregion
                #region H06031 受取配当等の益金不算入に関する明細書(別表八(二)への記載がある場合) - T  頁単位 データ入力必須

                case "H06031":
                    return (_dataManager["H06031_T_1_2_2"].C != 0 || _dataManager["H06031_T_1_2_3"].C != 0);

                #endregion
                #region H06040 所得税等の額から控除される所得税額等の計算に関する明細書 - T  法人格が株式会社かつ親会社がいる場合のみ 全頁表示

                case "H06040":
                    return (_dataManager["H06040_T_1_1_1"].C != 0 || _dataManager["H06040_T_1_1_2"].C != 0 || _dataManager["H06040_T_1_1_3"].C != 0 || _dataManager["H06040_T_1_1_4"].C != 0);

                #endregion
                #region H06042 地方税等の額から控除される所得税額等の計算に関する明細書 - T  法人格が株式会社かつ親会社がいる場合のみ 全頁表示

                case "H06042":
                    return (_dataManager["H06042_T_1_1_1"].C != 0 || _dataManager["H06042_T_1_1_2"].C != 0);

                #endregion
                #region H06350 租税特別措置法による法人税額の特別控除に関する明細書

                // Both H06350 and H06370 may be selected under HOJIN. In that case each form also
                // needs its own trimmed 選択 field (H06310_T_5_1_1 here) to read exactly "選択". When
                // only this form is selected, that field is not read. In every case at least one
                // listed amount must be non-zero. For example, both selected, " 選択 " stored and
                // H06310_T_1_1_15 non-zero gives true.
                case "H06350":
                    if (MenuUtility.IsFormSelected(_dataManager, "H06350", @"HOJIN"))
                    {
                        return (!MenuUtility.IsFormSelected(_dataManager, "H06370", @"HOJIN") || _dataManager["H06310_T_5_1_1"].S.Trim().Equals("選択")) &&
                        (_dataManager["H06310_T_1_1_1"].C != 0 || _dataManager["H06310_T_1_1_15"].C != 0 || _dataManager["H06310_T_2_2_3"].C != 0);
                    }

                    return false;

                #endregion
                #region H06370 特定同族会社の特別税率 - T  頁単位 データ入力必須

                // Mirror of H06350: the 選択 field of H06320 is needed only when H06350 is selected
                // too.
                case "H06370":
                    if (MenuUtility.IsFormSelected(_dataManager, "H06370", @"HOJIN"))
                    {
                        return (!MenuUtility.IsFormSelected(_dataManager, "H06350", @"HOJIN") || _dataManager["H06320_T_4_1_1"].S.Trim().Equals("選択")) &&
                        (_dataManager["H06320_T_1_1_1"].C != 0 || _dataManager["H06320_T_1_1_7"].C != 0);
                    }

                    return false;

                #endregion
                #region H06510 租税特別措置法人税額の特別控除に関する明細書 - T  頁単位 全頁無効

                // An unselected form returns false without reading any fields.
                case "H06510":
                    if (MenuUtility.IsFormSelected(_dataManager, "H06510", @"HOJIN"))
                    {
                        return (_dataManager["H06510_T_1_1_1"].C != 0 || _dataManager["H06510_T_1_2_5"].C != 0);
                    }

                    return false;

                #endregion
                #region H06340 当期税額等の当期控除税額特別控除に関する明細書 - T  頁単位 データ入力必須

                case "H06340":
                    return (_dataManager["H06340_T_1_4_8"].C != 0 || _dataManager["H06340_T_2_4_7"].C != 0);

                #endregion
                #region H06390 中小法人投資損失特別控除に関する明細書 - T  税額控除用申告書に対する法人格が中小法人等の場合(株式会社の場合は資本金が1億円以下)全頁表示

                // The selection is checked under H06390, but the amounts are read from H06090
                // fields.
                case "H06390":
                    if (MenuUtility.IsFormSelected(_dataManager, "H06390", @"HOJIN"))
                    {
                        return (_dataManager["H06090_T_1_1_1"].C != 0 || _dataManager["H06090_T_1_1_20"].C != 0 || _dataManager["H06090_T_1_1_27"].C != 0 || _dataManager["H06090_T_1_1_13"].C != 0);
                    }

                    return false;

                #endregion
                #region H06260 外国子会社配当益金不算入に関する明細書 - T  頁単位 データ入力必須

                // K01000_T_2_1_21 decides which family can pass: 0 for H06260, 1 for
                // H06261/H06262. If H06200 is also selected, H06260_T_3_1_1 must read "選択".
                case "H06260":
                    if (_dataManager["K01000_T_2_1_21"].I == 0 && MenuUtility.IsFormSelected(_dataManager, "H06260", @"HOJIN"))
                    {
                        return ((!MenuUtility.IsFormSelected(_dataManager, "H06200", @"HOJIN") || _dataManager["H06260_T_3_1_1"].S.Trim().Equals("選択")) &&
                        (_dataManager["H06260_T_1_2_1"].C != 0 || _dataManager["H06260_T_1_4_6"].C != 0));
                    }
                    break;

                #endregion
                #region H06261/62 外国子会社配当益金不算入に関する明細書 - T  収益配分額が1の場合 全頁表示

                // H06262 shares this branch, including the selection test, which is made on H06261
                // and not on H06262.
                case "H06261":

                case "H06262":
                    if (_dataManager["K01000_T_2_1_21"].I == 1 && MenuUtility.IsFormSelected(_dataManager, "H06261", @"HOJIN"))
                    {
                        return ((!MenuUtility.IsFormSelected(_dataManager, "H06200", @"HOJIN") || _dataManager["H06260_T_3_1_1"].S.Trim().Equals("選択")) &&
                                 (_dataManager["H06260_T_1_2_1"].C != 0 || _dataManager["H06260_T_7_1_1"].C != 0));
                    }
                    break;

                #endregion
                #region H06480 欠損金の損金算入等に関する明細書(再生計画認可決定等による債務免除等があった場合) - T  頁単位 データ入力必須

                // Needs both the selection and a non-zero H06480_T_3_1_2.
                case "H06480":
                    if (MenuUtility.IsFormSelected(_dataManager, "H06480", @"HOJIN"))
                    {
                        return (_dataManager["H06480_T_3_1_2"].C != 0);
                    }
                    return false;

                #endregion
                #region H06490 欠損金額の計算に関する明細書

                // The early return gives the same result as an OR of the two fields.
                case "H06490":

                    if (MenuUtility.IsFormSelected(_dataManager, "H06490", @"HOJIN"))
                    {
                        if (_dataManager["H06490_T_1_1_1"].C != 0)
                        {
                            return true;
                        }

                        return (_dataManager["H06490_T_1_1_9"].C != 0);
                    }
                    return false;

                #endregion

                // The partner form is chosen from K01000_T_2_1_21: 0 gives H06260, and any other
                // value gives H06261. If the partner is selected, H06200_T_5_1_1 must read "選択".
                case "H06200":
                    if (MenuUtility.IsFormSelected(_dataManager, "H06200", @"HOJIN"))
                    {
                        #region H06200(H06261) 外国法人税に関する明細書 - T  収益配分額が0の場合は6項目(16.),1の場合は21項目(16.),証券数が0.0001以上表示

                        return ((!MenuUtility.IsFormSelected(_dataManager, (_dataManager["K01000_T_2_1_21"].I == 0 ? "H06260" : "H06261"), @"HOJIN") || _dataManager["H06200_T_5_1_1"].S.Trim().Equals("選択")) &&
                                 (_dataManager["H06200_T_1_2_1"].C != 0 || _dataManager["H06200_T_1_4_6"].C != 0));

                        #endregion
                    }
                    return false;

                #region H06500 同族会社の行為計算否認等に関する明細書 - T  頁単位 データ入力必須

                // A non-zero H06500_T_1_1_1 counts only while H06500 is selected.
                case "H06500":
                    if (MenuUtility.IsFormSelected(_dataManager, "H06500", @"HOJIN"))
                    {
                        return (_dataManager["H06500_T_1_1_1"].C != 0);
                    }

                    return false;

                #endregion
                #region H07010 中間確定申告用付表 - T  選択により全頁有効無効

                // No selection gate applies; any of the four fields being non-zero is enough.
                case "H07010":
                    return (_dataManager["H07010_T_1_2_19"].C != 0 || _dataManager["H07010_T_2_1_1"].C != 0 || _dataManager["H07010_T_2_3_3"].C != 0 || _dataManager["H07010_T_3_3_11"].C != 0);

                #endregion
                #region H07020 地方法人税 中間申告用付表 - T  頁単位 データ入力必須

                // Needs the H07020 selection and either of two fields to be non-zero.
                case "H07020":
                    if (MenuUtility.IsFormSelected(_dataManager, "H07020", @"HOJIN"))
                    {
                        return (_dataManager["H07020_T_1_2_6"].C != 0 || _dataManager["H07020_T_2_2_5"].C != 0);
                    }

                    return false;

                #endregion
                #region H08000 報酬の支払明細書 - T  頁単位 データ入力必須

                case "H08000":
                    return (_dataManager["H08000_T_1_1_12"].C != 0 || _dataManager["H08000_T_1_2_12"].C != 0);

                #endregion
                #region H08020 議員報酬・地方議員年金の支払い明細書 - T  の明細行に入力があれば摘要以外無効

                case "H08020":
                    return (_dataManager["H08020_T_1_1_1"].C != 0);

                #endregion
                #region H10070 認定特定非営利活動法人等の寄附金の額の計算に関する明細書 - T  頁単位 データ入力必須

                // When H10070 is not selected, the case breaks and the method returns false.
                case "H10070":
                    if (MenuUtility.IsFormSelected(_dataManager, "H10070", @"HOJIN"))
                    {
                        return (_dataManager["H10070_T_1_1_2"].C != 0 || _dataManager["H10070_T_2_2_3"].C != 0 || _dataManager["H10070_T_6_1_1"].C != 0);
                    }
                    break;

                #endregion
                #region H11010 受贈益の額の明細書 - T  各明細行に入力があれば有効

                // Scans H11010_T_1_1_1 to H11010_T_1_1_21 and stops at the first non-zero field.
                case "H11010":
                    for (int i = 1; i <= 21; i++)
                    {
                        if (_dataManager[string.Format(@"H11010_T_1_1_{0}", i)].C != 0)
                        {
                            return true;
                        }
                    }

                    return false;

                #endregion
                #region H11012 受贈益の額の明細書(長期保有に該当する場合) - T  頁単位 データ入力必須

                case "H11012":
                    return (_dataManager["H11012_T_1_1_1"].C != 0);

                #endregion
                #region H14020 事業税の課税標準となる所得金額又は収入金額の計算に関する明細書 - T

                case "H14020":
                    return (_dataManager["H14020_T_1_1_7"].C != 0 || _dataManager["H14020_T_1_1_22"].C != 0 || _dataManager["H14020_T_1_2_5"].C != 0 || _dataManager["H14020_T_1_2_17"].C != 0);

                #endregion
                #region H14040 事業税の外形標準課税法人における 課税標準となる付加価値額、資本金等の額及び 所得金額の計算に関する明細書

                // Same scan pattern over H14040_T_1_1_1 to H14040_T_1_1_8.
                case "H14040":
                    for (int i = 1; i <= 8; i++)
                    {
                        if (_dataManager[string.Format(@"H14040_T_1_1_{0}", i)].C != 0)
                        {
                            return true;
                        }
                    }

                    return false;

                #endregion
                #region H15000 修正申告書(避難特区の集中復興期間における特別法人税額の免除等)の提出に関する付表 - T  頁単位 データ入力必須

                case "H15000":
                    return (_dataManager["H15000_T_2_1_1"].C != 0);

                #endregion
                #region H16010 中小企業者等の法人税額軽減に関する明細書 - T  申告書が2通り存在するのでどちらか一方のみ表示 もしくは中小企業者等の法人税額軽減に関する明細書　(１)のみ

                // The table tested is "H160101", the form ID with "1" appended.
                case "H16010":
                    return (_dataManager.IsExistTableData(@"H16010" + "1"));
                #endregion
                #region H16020 中小企業者等の法人税額軽減に関する明細書　(２)(平成27年4月1日以後に開始する事業年度から控除対象事業年度のうち最も古い控除事業年度とする事業年度終了の日までの期間に係る繰越税額控除額を計算する場合) - T  H16010で選択された明細書を表示 もしくは中小企業者等の法人税額軽減に関する明細書　(１)のみ

                // H16020 falls through to H16040; both test the table named ID_ plus "1", for
                // example "H160201".
                case "H16020":
                #endregion
                #region H16040 中小企業者等の法人税額軽減に関する明細書　(４)(平成27年4月1日前に開始した事業年度において特別控除機械等の取得等をした中小企業者等である法人が繰越税額控除を受けようとする場合) - T  H16010で選択された明細書を表示 もしくは中小企業者等の法人税額軽減に関する明細書　(１)のみ

                case "H16040":
                    return (_dataManager.IsExistTableData(ID_ + "1"));

                #endregion
                #region H16060 中小企業者等の法人税額軽減に関する明細書　(６)(平成27年4月1日以後に開始する事業年度から控除対象事業年度のうち最も古い控除事業年度とする事業年度において特別控除税額のうち法人税額から控除しきれなかった金額があるものの当該特別控除税額に係る税額控除を受けようとする場合) - T  H16010で選択された明細書を表示 もしくは中小企業者等の法人税額軽減に関する明細書　(１)のみ

                // Either sub-table counts, for example "H160601" or "H160602".
                case "H16060":
                    return (_dataManager.IsExistTableData(ID_ + "1") || _dataManager.IsExistTableData(ID_ + "2"));

                #endregion
                #region H16070 沖縄の認定法人税額軽減に関する明細書 - T  頁単位 データ入力必須

                case "H16070":
                    return _dataManager["H16070_T_1_1_1"].C != 0;

                #endregion
                #region H16080 分割承継法人等に係る寄附金の損金算入および特別控除額に係る付表 - T  H16010で選択された明細書を表示

                // H16080 falls through to H16100; both call IsExistHashData with the still-empty
                // setData.
                case "H16080":
                #endregion
                #region H16100 学習塾等へ通うための交通費等に係る所得税額(個人事業者の所得税額)特別控除額に関する明細書 - T  H16010で選択された明細書を表示

                case "H16100":
                    return (_dataManager.IsExistHashData(ID_, setData));

                #endregion
                #region H16090 学習塾等へ通うための交通費等に係る所得税額(法人の法人税額)特別控除に関する明細書 - T  H16010で選択された明細書を表示もしくは中小企業者等の法人税

                // Counts stored hash data or rows in table ID_ plus "1".
                case "H16090":
                    return (_dataManager.IsExistHashData(ID_, setData) || _dataManager.IsExistTableData(ID_ + "1"));

                #endregion
                #region HKANPU 国等寄附金の明細書 - T  頁単位 データ入力必須

                case "HKANPU":
                    return (_dataManager["HKANPU_T_2_1_15"].C != 0);

                #endregion
                #region HSAIEK 災害損失金額の計算に関する明細書 - T  頁単位 データ入力必須

                case "HSAIEK":
                    return (_dataManager["HSAIEK_T_1_2_1"].C != 0 || _dataManager["HSAIEK_T_1_2_2"].C != 0);

                #endregion
                #region HTEKIY 適用額明細書 - T

                // Uses the same two K01000 conditions as H01010 and H01020, and the first one that
                // matches wins. It then checks that form's flag for the exact string "有", with no
                // Trim. If neither condition matches, the case breaks to false.
                case "HTEKIY":
                    if (_dataManager["K01000_T_1_1_19"].I == 0 || _dataManager["K01000_T_1_1_42"].I == 1 || _dataManager["K01000_T_1_1_43"].I == 1)
                    {
                        return (_dataManager["H01010_T_5_2_2"].S == "有");
                    }
                    if ((_dataManager["K01000_T_1_1_19"].I == 1 && _dataManager["K01000_T_1_1_42"].I == 0 && _dataManager["K01000_T_1_1_43"].I == 0) || (_dataManager["K01000_T_1_1_19"].I == 2))
                    {
                        return (_dataManager["H01020_T_4_2_4"].S == "有");
                    }
                    break;

                #endregion
                #region HT0002～HT0049 帳簿

                // All listed ledger forms share one rule: stored hash data, or rows in the table
                // named ID_ plus "1".
                case "HT0007":
                case "HT0010":
                case "HT0015":
                case "HT0016":
                case "HT0018":
                case "HT0019":
                case "HT0029":
                case "HT0030":
                case "HT0031":
                case "HT0032":
                case "HT0033":
                case "HT0036":
                case "HT0037":
                case "HT0038":
                case "HT0041":
                case "HT0002":
                case "HT0006":
                case "HT0023":
                case "HT0024":
                case "HT0026":
                case "HT0027":
                case "HT0034":
                case "HT0035":
                case "HT0040":
                case "HT0042":
                case "HT0043":
                case "HT0044":
                case "HT0045":
                case "HT0046":
                case "HT0047":
                case "HT0048":
                case "HT0049":
                    return (_dataManager.IsExistHashData(ID_, setData) || _dataManager.IsExistTableData(ID_ + "1"));

                #endregion
                #region H18000
                // Only the H18000_T_1_1_5 field is tested.
                case "H18000":
                    return _dataManager["H18000_T_1_1_5"].C != 0;
                #endregion

                #region CKYOTU 共通 - T  頁単位 確定フラグの設定があった場合か電子公告の種類選択無しでない場合に有効

                // Passes the empty setData, so the result rests on whatever IsExistHashData finds
                // for CKYOTU.
                case "CKYOTU":
                    return (_dataManager.IsExistHashData(ID_, setData));

                #endregion
                #region CJIGYO

                // Tests the table "CJIGYO1".
                case "CJIGYO":
                    return (_dataManager.IsExistTableData(ID_ + "1"));

                #endregion
                #region C×6002 住民税派生別表一次葉③(法人税・地方法人税以外の租税公課かつ法人税・地方法人税附帯税)

                // The filter keeps rows of C060001 whose C401 is not an empty string. Only the
                // count matters, so the VIEWIDX sort does not affect the result.
                case "C06002":
                    return (_dataManager.T.Tables[@"C060001"].Select(@"C401 <> ''", "VIEWIDX").Length > 0);

                #endregion
                #region C×6230 住民税派生別表一次葉③(一 純損益金額の計算に関する明細の法人税・地方法人税以外用) / C20230 派生別表一次葉③(一 純損益金額の計算に関する明細の地方法人税付表一用)

			    // Needs both a filled C401 row and a non-zero C06230_T_1_5_12.
			    case "C06230":
				    return (_dataManager.T.Tables[@"C060001"].Select(@"C401 <> ''", "VIEWIDX").Length > 0) && _dataManager[@"C06230_T_1_5_12"].C != 0;
			
			    // Reads C200001 and its C402 column but the same C06230 field.
			    case "C20230":
				    return (_dataManager.T.Tables[@"C200001"].Select(@"C402 <> ''", "VIEWIDX").Length > 0) && _dataManager[@"C06230_T_1_5_12"].C != 0;
			
				#endregion
				#region C×6430 総勘定元帳(印紙税)

			    // kiso is true when the trimmed CKKISO_T_5_1_1 reads "有". When
			    // X_SHINKOKUKBNkubunCD is 27, CKYOTU_T_6_1_3 must also equal "要". For example, 27
			    // with "否" gives false even if kiso is true.
			    case "C06430":
				    bool kiso	= _dataManager[@"CKKISO_T_5_1_1"].S.Trim().Equals("有");
				    if (_dataManager["X_SHINKOKUKBNkubunCD"].I == 27) 
				    {
					    if ((_dataManager[@"CKYOTU_T_6_1_3"].S == "要")) return kiso;
                        else
                        {
                            return false;
                        }
				    }
				
				    return kiso;
				#endregion
				#region C×6500 住民税 - T  表示有無

				// Depends only on whether C06500 is selected under TIHOU.
				case "C06500":
				    return MenuUtility.IsFormSelected(_dataManager, "C06500", @"TIHOU");

				#endregion
				#region C×6520 住民税

				// Needs C06520_T_3_1_1 to be anything but 2, and CKYOTU_T_6_1_1 to equal
				// "外形標準課税法人" exactly.
				case "C06520":
					if (_dataManager["C06520_T_3_1_1"].C != 2)
				    {
					    return (_dataManager["CKYOTU_T_6_1_1"].S == "外形標準課税法人");
				    }
				    return false;
				#endregion
				#region C×6524 住民税 - T  均等割

				// Requires C06520_T_3_1_1 to be exactly 0, which is stricter than the "not 2" test
				// of C06520.
				case "C06524":
				    
                    if(_dataManager["C06520_T_3_1_1"].C == 0)
				    {
					    return _dataManager["C06524_T_1_2_14"].C != 0;
				    }
                    else
                    {
                        return false;
                    }

				#endregion
				#region C×6530/6540/6550 住民税 - T  各別表六頁単位

				// Uses the same gate as C06520, then needs a C060001 row with C3 = '1' and a
				// filled C401.
				case "C06530":
				case "C06540":
				case "C06550":
                if((_dataManager["C06520_T_3_1_1"].C != 2) && (_dataManager["CKYOTU_T_6_1_1"].S == "外形標準課税法人"))
			    {
				    return (_dataManager.T.Tables[@"C060001"].Select(@"C3 = '1' AND C401 <> ''", "VIEWIDX").Length > 0);
			    }
			    return false;
			    #endregion
                #region C×6560 住民税

			    // isKikan is true from year value 27 month 4 through year value 30 month 3.
			    // Example: 27/3 fails the second clause, 28/any passes, 30/3 passes and 30/4 fails
			    // the third clause.
			    case "C06560":
                    bool isKikan = _dataManager[@"X_JIGYONENDOFROMyy"].I >= 27
                        && (_dataManager[@"X_JIGYONENDOFROMyy"].I != 27 || _dataManager[@"X_JIGYONENDOFROMmm"].I >= 4)
                        && (_dataManager[@"X_JIGYONENDOFROMyy"].I != 30 || _dataManager[@"X_JIGYONENDOFROMmm"].I < 4)
                        && _dataManager[@"X_JIGYONENDOFROMyy"].I <= 30;

                    if (isKikan && _dataManager["C06520_T_3_1_1"].C == 0)
                    {
                        return (_dataManager["C06560_T_1_1_1"].C != 0 || _dataManager["C06560_T_8_1_1"].C != 0);
                    }
				    return false;
                
                #endregion
                #region C×6532 住民税 - T  各別表六頁単位

                // If any gate fails, the case breaks to false.
                case "C06532":
                    if(_dataManager["C06520_T_3_1_1"].C != 2)
			        {
				        if ((_dataManager["C06532_T_1_1_1"].C != 0) || (_dataManager["C06532_T_2_1_1"].C != 0) || (_dataManager["C06532_T_2_1_2"].C != 0))
				        {
					        return (_dataManager.T.Tables[@"C060001"].Select(@"C3 = '1' AND C401 <> ''", "VIEWIDX").Length > 0);
				        }
			        }
                    break;
                #endregion
                #region C×6900 住民税 - T  総勘定元帳数無

                case "C06900":
                    return (_dataManager["C06900_T_1_2_12"].C != 0 || _dataManager["C06900_T_1_2_13"].C != 0 || _dataManager["C06900_T_1_4_13"].C != 0 || _dataManager["C06900_T_2_2_6"].C != 0);
                #endregion
                #region C×6100 住民税 - T  表示有無

                // The selection is checked on C06100, but the amounts come from C06110 fields.
                case "C06100":
                    if (MenuUtility.IsFormSelected(_dataManager, "C06100", @"TIHOU"))
                    {
                        return (_dataManager["C06110_T_1_2_4"].C != 0 || _dataManager["C06110_T_2_2_5"].C != 0);
                    }

                    return false;
                #endregion
                #region C×6440 総勘定元帳(法人税・地方法人税附帯税) / C20000 法人税地方法人税付・派生別表一次葉①(法人税・地方法人税)

                // These forms always count here; which of their rows count is decided in
                // RowKobetuCheck.
                case "C06440":
                case "C20000":
                    return true;

                #endregion
                #region C07001 地方法人税付表二(使用人兼務役員等)以外の役員に対する給与の支給状況等に関する明細書

                case "C07001":
                    return true;

                #endregion
                #region C20300

                // Needs CKYOTU_T_6_1_3 to equal "要" exactly.
                case "C20300":
                    return (_dataManager["CKYOTU_T_6_1_3"].S == "要");

                #endregion

                #region DKIHON 基本 - T  常時表示

                case "DKIHON":
                    return true;

                #endregion
                #region DSOUFU 通知 - T  頁単位 確定フラグの設定があった場合か電子公告の種類選択無しでない場合に有効

                case "DSOUFU":
                    return (_dataManager.IsExistHashData(ID_, setData));

                    #endregion
            }

            // Reached by any ID with no case and by every case that breaks.
            return false;
        }
        #endregion

        /// <summary>
        /// フォームを戻します。
        /// </summary>
        /// <param name="ID_">フォームID</param>
        /// <returns>帳票のFormMDIBase</returns>
        private FormMDIBase GetForm(string ID_)
        {
            // Returns the MDI child that GetMdiChildInstance finds for the form ID.
            return GetMdiChildInstance(ID_);
        }

        /// <summary>
        /// ExeF9/T 定型のメッセージを出すか否か(行単位)を戻します。
        /// </summary>
        /// <param name="ID_">フォームID</param>
        /// <param name="row_">メッセージを出すか否かを判別する必要のある行</param>
        /// <param name="fields_">項目フルネーム</param>
        /// <param name="target_">メッセージを出すか否か(個別判定がいる場合は Nullable とされていること)</param>
        /// <param name="isIkkatu_">F7/T からの全帳票一括判定の有無</param>
        /// <returns></returns>
        private bool RowKobetuCheck(string ID_, DataRow row_, string fields_, ref STargets target_, bool isIkkatu_)
        {
            //フィールドから帳票を取得して処理する方針に変更

			string kubun = "";
			// fields_ is a ';'-separated list of full field names. Only the first non-empty entry
			// is examined. If it contains "_D_", kubun becomes its third '_' part; for example,
			// "H06010_D_2_C5" gives "2". Otherwise kubun stays empty.
			string[] fmField = fields_.Split(';');

			for(int i=0; i< fmField.Length;i++){
				string s = fmField[i];
				if(s != ""){
					if(s.Contains(@"_D_") == false) break;
					kubun = s.Split('_')[2];
					break;
				}
			}

            switch (ID_)
            {
                #region H04000 / H06012 CONST / H06013 国税付表二(二の付表二の付表) - D  2文字目を切り取り比較 1文字目必要時は外す

                // For these forms, a non-empty kubun must equal the table name after its sixth
                // character. For example, table "H060102" gives "2". This assumes table names of
                // at least six characters. An empty kubun accepts every row.
                case "H04000":

                case "H06012":
                case "H06013":
                case "H06010":
                case "H06011":
                case "H08000":
                case "H14020":
                case "H16060":
                case "C06524":
                case "C06532":
                case "C06540":
                case "C06550":

					if( kubun != "" ) {
						return (row_.Table.TableName.Substring(6, row_.Table.TableName.Length - 6) == kubun);
					}
                    return true;
                #endregion
                #region HTEKIY 適用額明細書個別チェック

                // Unboxes C7 as decimal, so the column must hold decimal values; the row counts
                // when the amount is non-zero.
                case "HTEKIY":
                    return (decimal)row_["C7"] != 0;

                #endregion
                #region C×6002 住民税派生別表一次葉③

                // Without a row-level kubun, the same K01000 conditions as HTEKIY decide which
                // form's fields may count. With one, the row counts when C401 is non-empty.
                case "C06002":
                    if (kubun == "")
                    {
                        if (_dataManager["K01000_T_1_1_19"].I == 0 || _dataManager["K01000_T_1_1_42"].I == 1 || _dataManager["K01000_T_1_1_43"].I == 1)
                        {
                            return fields_.Contains("H01010");
                        }
                        return fields_.Contains("H01020");
                    }
                    return (string)row_["C401"] != "";

                #endregion
                #region C×6430 総勘定元帳(印紙税)

                // Ignores row_ and answers for the whole table: does any C060001 row have C1 =
                // '48' and a filled C401?
                case "C06430":
                    return _dataManager.T.Tables[@"C060001"].Select(@"C1 = '48' AND C401 <> ''", "VIEWIDX").Length > 0;

                #endregion
                #region C×6440 総勘定元帳(法人税・地方法人税附帯税)

                // The table suffix must match kubun first. An empty kubun therefore never matches
                // a suffix such as "1" and returns false.
                case "C06440":
                    if (row_.Table.TableName.Substring(6, row_.Table.TableName.Length - 6) != kubun)
                    {
                        return false;
                    }
                    // Suffix "1" reads flag C9 and suffix "2" reads C11; both are unboxed as byte
                    // and must equal 1. Any other kubun gives false.
                    switch (kubun)
                    {
                        case "1":
                            return (byte)row_["C9"] == 1;
                        case "2":
                            return (byte)row_["C11"] == 1;
                    }
                    return false;
                #endregion
                #region C20000 法人税地方法人税付・派生別表一次葉①(法人税・地方法人税)

                // C20000 and C20300 count a row when C402 is non-empty; C07001 tests C401 instead.
                case "C20000":
                    return (string)row_["C402"] != "";
                #endregion
                #region C07001 地方法人税付表二(使用人兼務役員等)以外の役員に対する給与の支給状況等に関する明細書

                case "C07001":
                    return ((string)row_["C401"] != "");

                #endregion
                #region C20300 派生別表一次葉③(一 純損益金額の計算に関する明細の地方法人税付表一用)

                case "C20300":
                    return (string)row_["C402"] != "";

                // Any form not listed accepts every row.
                default:
                    return true;

                #endregion
            }
        }

        /// <summary>
        /// ExeF9/T 詳細情報の内容を変更する
        /// </summary>
        /// <param name="detail_">詳細情報</param>
        /// <param name="row_">DataRow</param>
        private void ChangeDetailItem(ref Detail detail_, DataRow row_)
        {
            // Changes only details whose fields include CJIGYO_D_1_C6 and whose row comes from
            // CJIGYO1. The first row by VIEWIDX becomes Ready and every other row becomes
            // Invisible; detail_ is passed by ref so the caller gets the change.
            if (detail_.Fields.Contains(@"CJIGYO_D_1_C6") && row_ != null && row_.Table.TableName == @"CJIGYO1")
            {
                detail_.Required = Convert.ToInt32(row_[@"VIEWIDX"]) == 1 ? STargets.Ready : STargets.Invisible;
            }
        }
        /// <summary>
        /// Tによって使用する行を指定する
        /// </summary>
        /// <param name="ID_">フォームID</param>
        /// <returns></returns>
        private Dictionary<string, DataRow[]> GetSeqRows(string ID_)
        {
            // Maps table name to that table's rows sorted by VIEWIDX; the empty filter selects
            // every row.
            Dictionary<string, DataRow[]> ret = new Dictionary<string, DataRow[]>();

            List<string> tables = new List<string>();

            // Forms with a case use a fixed table list, while every other ID falls back to a name
            // search.
            switch (ID_)
            {
                #region H06012/6013/6011 所得税額控除限度額の計算に関する明細書
                case "H06012":
                    tables.Add("H060101");
                    tables.Add("H060102");
                    tables.Add("H060103");
                    break;
                case "H06013":
                    tables.Add("H060101");
                    tables.Add("H060102");
                    tables.Add("H060103");
                    break;
                case "H06011":
                    tables.Add("H060101");
                    tables.Add("H060102");
                    tables.Add("H060103");
                    break;
                #endregion
                #region H06390 中小法人投資損失特別控除に関する明細書 - T  税額控除用申告書に対する法人格が中小法人等の場合(株式会社の場合は資本金が1億円以下)全頁表示
                case "H06390":
                    tables.Add("H060901");
                    break;
                #endregion

                #region C06002/C06430/C07001/C20300
                // ランク付けありのFormをテーブル指定にする※注意※分割テーブルにする際はここを見直す。

                case "C06002":
                // C06002 has no body and runs into C07001, so both use C060001.
                case "C07001":
                    tables.Add("C060001");
                    break;

                case "C06430":
                    tables.Add("C060001");
                    break;
                #endregion
                #region C06440
                // C06440 reads the H06010 tables, whose suffixes "1" and "2" RowKobetuCheck
                // compares with kubun.
                case "C06440":
                    tables.Add("H060101");
                    tables.Add("H060102");
                    break;
                #endregion


                case "C20300":
                    tables.Add("C200001");
                    break;
            }

            // Listed tables missing from T are skipped. If none exist, an empty map is returned
            // without falling back to the name search.
            if (tables.Count > 0)
            {
                foreach (string table in tables)
                {
                    if (_dataManager.T.Tables.IndexOf(table) >= 0)
                    {
                        // 並び順はビュー順に
                        ret.Add(table, _dataManager.T.Tables[table].Select("", "VIEWIDX"));
                    }
                }
                return ret;
            }
            else
            {
                // Any table whose name contains the ID is taken; for example, "H06010" matches
                // "H060101", "H060102" and "H060103".
                foreach (DataTable table in _dataManager.T.Tables)
                {
                    if (table.TableName.Contains(ID_))
                    {
                        ret.Add(table.TableName, table.Select("", "VIEWIDX"));
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// Dで検索する行を指定する
        /// </summary>
        /// <param name="ID_"></param>
        /// <param name="row_"></param>
        /// <returns></returns>
        private Dictionary<string, DataRow> GetDatas(string ID_, DataRow row_)
        {
            // Returns a one-entry map that keys row_ by its table name; row_ must not be null.
            Dictionary<string, DataRow> ret = new Dictionary<string, DataRow>();

            try
            {
                ret.Add(row_.Table.TableName, row_);

            }
            catch (Exception ex)
            {
                throw (ex);
            }

            return ret;
        }

        /// <summary>
        /// 画面の再表示、SchemaCheckデータの保持を行う
        /// </summary>
        /// <param name="isReCalc_"></param>
        /// <param name="errorList_"></param>
        private void AfterExecuteProcess(bool isReCalc_, SchemaErrorClass[] errorList_)
        {
            // 再計算し直す
            if (isReCalc_)
            {
                // Event dispatch from _dataManager stays off while AllExecute recalculates, and
                // only then are the MDI children redrawn.
                _dataManager.InvokeEvent = false;
                CalculateMain.AllExecute(_dataManager, new EventArgs());
                _dataManager.InvokeEvent = true;
                RedrawMDIChildren();
            }

            // The list goes to the error control before the pane opens or closes. With no errors
            // the pane is closed and M129 is shown.
            ucSchemaError.SetErrorList(errorList_);
            if (errorList_.Length <= 0)
            {
                UtilityDockMan.SchemaCheckPaneForceOpenClose(ultraDockManager1, false);
                messageManagerLambda.MessageShow(@"M129");
            }
            else
            {
                UtilityDockMan.SchemaCheckPaneForceOpenClose(ultraDockManager1, true);
                // Growing the height by one and shrinking it back leaves the pane at its starting
                // size after two size assignments. M131 follows.
                Size d = ((DockablePaneBase)UtilityDockMan.GetSchemaCheckDockAreaPane(ultraDockManager1)).Size;
                d.Height += 1;
                ((DockablePaneBase)UtilityDockMan.GetSchemaCheckDockAreaPane(ultraDockManager1)).Size = d;
                d.Height -= 1;
                ((DockablePaneBase)UtilityDockMan.GetSchemaCheckDockAreaPane(ultraDockManager1)).Size = d;

                messageManagerLambda.MessageShow(@"M131");
            }
        }

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合 false</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only if it exists; the base
            // class always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
