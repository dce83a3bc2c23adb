/*
 * Supplies this program's overrides of the main-form hooks: default values for forms newly shown
 * in the menu, recalculation, row moves in a few grids, cost-data import, saving of toolbar and
 * tooltip settings, schema-check wiring, and jumping from a schema-error entry to the form and
 * field it names. Defaults flow from DefaultValueSet into DefaultValueSetProc, which writes string
 * values through _dataManager by field number. RowEdit exchanges field values between neighbouring
 * rows using the Table_* index helpers, then forces recalculation and redraw. SchemaMapFileLoad
 * subscribes TyohyoOpen and SetCellValue to the error control, and these resolve the target form,
 * open it, pick a tab or grid row and place the cursor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;

using Hand.Fendevio.SchemaCheck;
using Hand.Fendevio.Lambda;

using Encoder = Hand.Fendevio.DenshiMaster.Encoder;
using EnumConverter = Hand.Fendevio.DenshiMaster.EnumConverter;
using Decoder = Hand.Fendevio.DenshiMaster.Decoder;
using EnumUtility = Hand.Fendevio.DenshiMaster.EnumUtility;
using GenkaData = Hand.Fendevio.GenkaData.GenkaData;
using MessageKobetu = Hand.Fendevio.Lambda.MessageKobetu;

namespace Hand.Fendevio.Hojin27
{
    public partial class FormMain : FormMainBase
    {
        #region デフォルト値設定メソッド
        /// <summary>
        /// デフォルト値設定メソッド
        /// </summary>
        protected override void DefaultValueSet()
        {
            // The base defaults are applied first, so the form-specific values set below overwrite
            // any shared value for the same field.
            base.DefaultValueSet();

            // Passing null as the old table makes every visible menu row count as newly shown, so
            // every default block in DefaultValueSetProc whose form is visible is applied.
            DefaultValueSetProc(_dataManager.T.Tables["MainMenu"], null);
            _dataManager["X_ZEIRISHIKBN"].SS = "0";

            // Runs last, after X_ZEIRISHIKBN has already been set to "0".
            FormZeirishiMaster.DefaultZeirishiSet(_dataManager);
        }
        #endregion

        #region 引継ぎファイル移動メソッド
        /// <summary>
        /// 引継ぎファイル移動メソッド
        /// </summary>
        protected override void IniFileMove()
        {
        }
        #endregion

        #region 引継ぎリスト移動メソッド
        /// <summary>
        /// 引継ぎリスト移動メソッド
        /// </summary>
        protected override void OldListMove()
        {
        }
        #endregion

        #region デフォルト値設定処理メソッド
        /// <summary>
        /// Applies defaults only to forms that became visible. It builds "ID_KUBUN" keys for
        /// visible rows of newTable_ and removes keys that were also visible in oldTable_, then
        /// tests each literal key. Example: H02000_HOJIN is visible in the new table but not the
        /// old, so H02000_T_1_2_8 gets its default text. If it was visible in both, that field is
        /// left untouched. With a null oldTable_, nothing is removed.
        /// </summary>
        private void DefaultValueSetProc(DataTable newTable_, DataTable oldTable_)
        {
            DataRow[] drs;
            List<string> ids = new List<string>();
            // Only rows whose VISIBLE column compares equal to true are taken. Rows with false or
            // null in that column contribute no key.
            drs = newTable_.Select("VISIBLE = true");
            foreach (DataRow dr in drs)
            {
                // Example: ID "H07010" with KUBUN "HOJIN" gives "H07010_HOJIN", the same form as
                // the literal keys tested below.
                ids.Add(dr["ID"] + "_" + dr["KUBUN"]);
            }

            List<string> oldIds = new List<string>();
            if (oldTable_ != null)
            {
                drs = oldTable_.Select("VISIBLE = true");
                foreach (DataRow dr in drs)
                {
                    oldIds.Add(dr["ID"] + "_" + dr["KUBUN"]);
                }
            }

            // List.Remove drops only the first occurrence. If the new table yielded the same key
            // twice, one copy survives and that form still receives its defaults.
            foreach (string id in oldIds)
            {
                if (ids.IndexOf(id) >= 0)
                {
                    ids.Remove(id);
                }
            }

            // 法01-010
            if (ids.IndexOf("H01010_HOJIN") >= 0 || ids.IndexOf("H01011_HOJIN") >= 0)
            {
                // Either the H01010 or the H01011 form being newly visible sets the same five
                // H01010 fields to "1".
                _dataManager["H01010_T_5_1_2"].SS = "1";
                _dataManager["H01010_T_5_1_3"].SS = "1";
                _dataManager["H01010_T_5_1_4"].SS = "1";
                _dataManager["H01010_T_5_1_5"].SS = "1";
                _dataManager["H01010_T_5_1_6"].SS = "1";
            }

            // 法01-020
            if (ids.IndexOf("H01020_HOJIN") >= 0 || ids.IndexOf("H01021_HOJIN") >= 0)
            {
                // Likewise, either H01020 or H01021 sets the five H01020 fields to "1".
                _dataManager["H01020_T_4_1_1"].SS = "1";
                _dataManager["H01020_T_4_1_2"].SS = "1";
                _dataManager["H01020_T_4_1_3"].SS = "1";
                _dataManager["H01020_T_4_1_4"].SS = "1";
                _dataManager["H01020_T_4_1_5"].SS = "1";
            }

            if (ids.IndexOf("H02000_HOJIN") >= 0)
            {
                _dataManager["H02000_T_1_2_8"].SS = "非同族会社";
            }

            if (ids.IndexOf("H06500_HOJIN") >= 0)
            {
                _dataManager["H06500_T_3_1_1"].SS = "0";
            }

            if (ids.IndexOf("H06261_HOJIN") >= 0)
            {
                // The visibility test uses the H06261 key, while the fields written carry the
                // H06260 prefix.
                _dataManager["H06260_T_3_1_3"].SS = "0";
                _dataManager["H06260_T_3_1_4"].SS = "0";
            }

            if (ids.IndexOf("H07010_HOJIN") >= 0)
            {
                _dataManager["H07010_T_5_1_1"].SS = "1";
                _dataManager["H07010_T_6_1_1"].SS = "0";
            }

            if (ids.IndexOf("H07030_HOJIN") >= 0)
            {
                _dataManager["H07030_T_5_1_1"].SS = "0";
            }

            if (ids.IndexOf("HKANPU_HOJIN") >= 0)
            {
                _dataManager["HKANPU_T_4_1_1"].SS = "0";
            }

            if (ids.IndexOf("CKYOTU_TIHOU") >= 0)
            {
                _dataManager["CKYOTU_T_3_1_1"].SS = "1";
            }

            if ((ids.IndexOf("C06000_TIHOU") >= 0) || (ids.IndexOf("C07001_TIHOU") >= 0))
            {
                // Either C06000 or C07001 being newly visible writes the two C06000 fields.
                _dataManager["C06000_T_1_1_9"].SS = "0";
                _dataManager["C06000_T_1_1_10"].SS = "0";
            }

            if (ids.IndexOf("C06520_TIHOU") >= 0)
            {
                _dataManager["C06520_T_4_1_1"].SS = "0";
            }

            if (ids.IndexOf("C06523_TIHOU") >= 0)
            {
                _dataManager["C06523_T_4_1_1"].SS = "0";
            }

            if (ids.IndexOf("C06900_TIHOU") >= 0)
            {
                _dataManager["C06900_T_3_1_1"].SS = "1";
            }

            if ((ids.IndexOf("C20000_TIHOU") >= 0) || (ids.IndexOf("C20300_TIHOU") >= 0))
            {
                // Either C20000 or C20300 being newly visible writes the two C20000 fields.
                _dataManager["C20000_T_1_1_10"].SS = "0";
                _dataManager["C20000_T_1_1_11"].SS = "0";
            }

            if (ids.IndexOf("NKYOTU_NOFU") >= 0)
            {
                // Three fields of the common payment form get fixed values: a code, a fixed text
                // and a flag.
                _dataManager["NKYOTU_T_1_1_1"].SS = "3";
                _dataManager["NKYOTU_T_1_1_8"].SS = "三菱東京ＵＦＪ銀行(旧ＵＦＪ銀行)";
                _dataManager["NKYOTU_T_1_1_9"].SS = "1";
            }

            if (ids.IndexOf("KZTMP1_KIHON") >= 0)
            {
                _dataManager["KZTMP1_T_1_1_29"].SS = "法人税・地方法人税";
            }

            if (ids.IndexOf("KZTMP2_KIHON") >= 0)
            {
                _dataManager["KZTMP2_T_1_1_29"].SS = "法人税・地方法人税";
            }

            if (ids.IndexOf("DZAIMU_DENSHI") >= 0)
            {
                _dataManager["DZAIMU_T_3_1_1"].SS = "0";
            }

            if (ids.IndexOf("KZDAIS_KIHON") >= 0)
            {
                // The KZDAIS key controls these eight KZDAIR flag fields. Only the
                // health-insurance flag starts as "1".
                _dataManager["KZDAIR_T_5_1_1"].SS = "0";    // 国民年金
                _dataManager["KZDAIR_T_5_2_1"].SS = "1";    // 健康保険
                _dataManager["KZDAIR_T_5_3_1"].SS = "0";    // 厚生年金
                _dataManager["KZDAIR_T_5_4_1"].SS = "0";    // 後期高齢者
                _dataManager["KZDAIR_T_5_5_1"].SS = "0";    // 介護
                _dataManager["KZDAIR_T_5_6_1"].SS = "0";    // 二次
                _dataManager["KZDAIR_T_5_7_1"].SS = "0";    // 労災
                _dataManager["KZDAIR_T_5_8_1"].SS = "0";    // 雇用
            }

            // Event-driven processing is turned off only around CalculateHTEKIY.SetDefaultValue.
            // The field writes above run with whatever InvokeEvent setting was already in force.
            _dataManager.InvokeEvent = false;

            try
            {
                // Any exception from SetDefaultValue is swallowed, so InvokeEvent is always set
                // back to true on the next line.
                CalculateHTEKIY.SetDefaultValue(_dataManager);
            }
            catch
            {
            }

            _dataManager.InvokeEvent = true;
        }
        #endregion

        #region 再計算処理メソッド
        /// <summary>
        /// 再計算処理メソッド
        /// </summary>
        public override void RecalculationProc()
        {
            // When the recalculation toolbar is hidden, the method does nothing at all: no flag is
            // set and no window is redrawn.
            if (!Toolbars.Toolbars["再計算ツールバー"].Visible)
            {
                return;
            }

            // AllCalculate is set before the forced calculation keyed "C06430". RedrawMDIChildren
            // then repaints open child windows with the recalculated values.
            _dataManager.AllCalculate = true;
            _dataManager.ForcedInvokeCalculate("C06430");
            RedrawMDIChildren();
        }
        #endregion

        #region 最近開いたデータリスト固別設定メソッド
        /// <summary>
        /// 最近開いたデータリスト固別設定メソッド
        /// </summary>
        protected override void RecentDataListKobetuSetting()
        {
            UCDataListRecentOpen.HojinKubun.IsUse = true;
        }
        #endregion

        #region 行編集メソッド
        /// <summary>
        /// 行編集メソッド
        /// </summary>
        /// <remarks>
        /// <para>派生クラスによって機能が変更されるメソッド。</para>
        /// <para>このメソッドを呼ぶと、現在アクティブのFormMdiBaseに実装されたRowEdit処理が実行され</para>
        /// <para>行の削除が指示される。</para>
        /// </remarks>
        protected override void RowEdit(FormMDIBase mdi_, DBEditType type_)
        {
            // For H07010, C06230/C20230 and C06900, only MoveUpRow and MoveDownRow are handled.
            // Other edit types fall through the switch and do nothing for these forms.
            // CJIGYO_TIHOU delegates to the base method and then refreshes a flag after deletes.
            // All other forms delegate to the base method unchanged.
            string fno;
            int idx;
            string[] nos, oldnos;

            // 別表七(一)
            if (mdi_.Name == "H07010_HOJIN")
            {
                try
                {
                    switch (type_)
                    {
                        case DBEditType.MoveUpRow:
                        case DBEditType.MoveDownRow:
                            fno = mdi_.GetActiveFldNo();
                            // idx is the row of the active field. Moving up is refused at row 0
                            // and moving down at row 8, so rows 0 to 8 can move. Example: idx 3
                            // with MoveUpRow pairs row 3 (nos) with row 2 (oldnos).
                            idx = Table_H07010.GetRowIndexH07010(fno);

                            if (idx <= 0 && type_ == DBEditType.MoveUpRow)
                            {
                                return;
                            }
                            else if (idx >= 8 && type_ == DBEditType.MoveDownRow)
                            {
                                return;
                            }

                            nos = Table_H07010.GetRowFieldNoH07010(idx);
                            oldnos = Table_H07010.GetRowFieldNoH07010(type_ == DBEditType.MoveUpRow
                                                                      ? idx - 1 : idx + 1);

                            // Each field of the active row is passed with the field in the same
                            // position of the neighbouring row to Utility.ChangeTreeData. The loop
                            // is bounded by oldnos, so both rows are expected to have the same
                            // number of fields.
                            for (int ii = 0; ii < oldnos.Length; ii++)
                            {
                                Utility.ChangeTreeData(_dataManager, nos[ii], oldnos[ii]);
                            }

                            // The order is: recalculate the form, redraw every child, update the
                            // child's state, then move the cursor. The target field comes from the
                            // original field number and the move direction.
                            _dataManager.ForcedInvokeCalculate("H07010");
                            RedrawMDIChildren();
                            mdi_.StateChange();
                            mdi_.MoveFieldNo(Table_H07010.GetMoveFieldNoH07010(fno, type_ == DBEditType.MoveUpRow));
                            break;
                    }
                }
                catch
                {
                }
            // 地方転嫁外形標準
            }
            else if (mdi_.Name == "C06230_TIHOU" || mdi_.Name == "C20230_TIHOU")
            {
                try
                {
                    switch (type_)
                    {
                        case DBEditType.MoveUpRow:
                        case DBEditType.MoveDownRow:
                            fno = mdi_.GetActiveFldNo();
                            // Both the C06230_TIHOU and C20230_TIHOU windows use the C06230 row
                            // tables. Here moving down stops at row 9, so rows 0 to 9 can move.
                            idx = Table_C06230.GetRowIndexC06230(fno);

                            if (idx <= 0 && type_ == DBEditType.MoveUpRow)
                            {
                                return;
                            }
                            else if (idx >= 9 && type_ == DBEditType.MoveDownRow)
                            {
                                return;
                            }

                            nos = Table_C06230.GetRowFieldNoC06230(idx);
                            oldnos = Table_C06230.GetRowFieldNoC06230(type_ == DBEditType.MoveUpRow
                                                                      ? idx - 1 : idx + 1);

                            for (int ii = 0; ii < oldnos.Length; ii++)
                            {
                                Utility.ChangeTreeData(_dataManager, nos[ii], oldnos[ii]);
                            }

                            // Recalculation is keyed "C06230" even when the window is
                            // C20230_TIHOU.
                            _dataManager.ForcedInvokeCalculate("C06230");
                            RedrawMDIChildren();
                            mdi_.StateChange();
                            mdi_.MoveFieldNo(Table_C06230.GetMoveFieldNoC06230(fno, type_ == DBEditType.MoveUpRow));
                            break;
                    }
                }
                catch
                {
                }
            // 所得 特別分配金及び買換
            }
            else if (mdi_.Name == "C06900_TIHOU")
            {
                try
                {
                    switch (type_)
                    {
                        case DBEditType.MoveUpRow:
                        case DBEditType.MoveDownRow:
                            fno = mdi_.GetActiveFldNo();
                            // C06900 rows follow the same scheme, with moving down refused at row
                            // 9.
                            idx = Table_C06900.GetRowIndexC06900(fno);

                            if (idx <= 0 && type_ == DBEditType.MoveUpRow)
                            {
                                return;
                            }
                            else if (idx >= 9 && type_ == DBEditType.MoveDownRow)
                            {
                                return;
                            }

                            nos = Table_C06900.GetRowFieldNoC06900(idx);
                            oldnos = Table_C06900.GetRowFieldNoC06900(type_ == DBEditType.MoveUpRow
                                                                      ? idx - 1 : idx + 1);

                            for (int ii = 0; ii < oldnos.Length; ii++)
                            {
                                Utility.ChangeTreeData(_dataManager, nos[ii], oldnos[ii]);
                            }

                            _dataManager.ForcedInvokeCalculate("C06900");
                            RedrawMDIChildren();
                            mdi_.StateChange();
                            mdi_.MoveFieldNo(Table_C06900.GetMoveFieldNoC06900(fno, type_ == DBEditType.MoveUpRow));
                            break;
                    }
                }
                catch
                {
                }
            // 4.事業所税
            }
            else if (mdi_.Name == "CJIGYO_TIHOU")
            {
                try
                {
                    // The base row edit runs first. After a DeleteRow, X_TihozeiCheck is
                    // recomputed from the remaining data by HojinUtility.IsTihozeiCheck.
                    base.RowEdit(mdi_, type_);

                    if (type_ == DBEditType.DeleteRow)
                    {
                        _dataManager["X_TihozeiCheck"].SS = HojinUtility.IsTihozeiCheck(_dataManager);
                    }
                }
                catch
                {
                }
            }
            else
            {
                // Every form not matched above gets the base row edit with no extra handling.
                base.RowEdit(mdi_, type_);
            }
        }
        #endregion

        #region 原価データ取込処理メソッド
        /// <summary>
        /// 原価データ取込処理メソッド
        /// </summary>
        private void GenkaDataImport()
        {
            // The import goes ahead only if at least one of the six H16010 to H16080 forms is
            // selected in the menu. Otherwise message HOJIN048 is shown and nothing else happens.
            if (!MenuUtility.IsFormSelected(_dataManager, "H16010", "HOJIN")
                && !MenuUtility.IsFormSelected(_dataManager, "H16020", "HOJIN")
                && !MenuUtility.IsFormSelected(_dataManager, "H16040", "HOJIN")
                && !MenuUtility.IsFormSelected(_dataManager, "H16060", "HOJIN")
                && !MenuUtility.IsFormSelected(_dataManager, "H16070", "HOJIN")
                && !MenuUtility.IsFormSelected(_dataManager, "H16080", "HOJIN"))
            {
                messageManagerKobetu.MessageShow("HOJIN048");   //取り込む対象があません
                return;
            }

            // If the open child windows cannot be closed, the import is abandoned before events
            // are turned off.
            if (!CloseMdiChild())
            {
                return;
            }

            try
            {
                // Events stay off while the import dialog runs, so its writes do not trigger
                // recalculation one field at a time.
                _dataManager.InvokeEvent = false;

                using (FormGenkaImport form = new FormGenkaImport(_dataManager, messageManagerLambda, messageManagerKobetu))
                {
                    form.ShowDialog();
                }
                
                // A single full calculation runs after the dialog closes, followed by re-enabling
                // events. Outside debug mode, an exception is swallowed and execution still
                // reaches the line that turns events back on.
                CalculateMain.AllExecute(_dataManager, new EventArgs());    // クリア前の計算を終わらせる為に再計算させる。
            }
            catch (Exception)
            {
                // デバッグモードの場合は例外をそのまま送出する
                if (ConfigManager.GetInstance().Setting.IsDebugMode)
                {
                    throw;
                }
            }

            _dataManager.InvokeEvent = true;
        }
        #endregion

        #region ツールバー設定保存メソッド
        /// <summary>
        /// ツールバー設定保存メソッド
        /// </summary>
        protected override void ToolbarSettingSave()
        {
            // The base toolbar settings are saved first, then the schema-error grid layout that
            // SchemaMapFileLoad loaded.
            base.ToolbarSettingSave();
            ucSchemaError.GridSettingSave();
        }
        #endregion

        #region ツールチップ表示切替メソッド
        protected override void SetTooltipEnabled()
        {
            base.SetTooltipEnabled();
            // The schema-error control follows the same IsTooltipShow setting as the rest of the
            // form.
            ucSchemaError.SetTooltipEnable(configManager.Setting.IsTooltipShow);
        }
        #endregion

        #region スキーママップファイルロード
        protected override bool SchemaMapFileLoad()
        {
            try
            {
                // A null schema class means no checker is created and nothing is wired. The method
                // then returns false.
                _schemaClass = SchemaUtility.GetSchemaCheckClass(_dataManager);
                if (_schemaClass != null)
                {
                    // The bulk checker is built over the data manager and the form tree. Its hooks
                    // are routed to this form's handlers so per-form and per-row checks, data
                    // lookups and post-run processing run here.
                    _schemaIkkatsu = new SchemaIkkatsuCheck(_schemaClass, _dataManager, TreeTyohyo);
                    _schemaIkkatsu.TyohyoKobetuCheck += TyohyoKobetuCheck;
                    _schemaIkkatsu.GetForm += GetForm;
                    _schemaIkkatsu.RowKobetuCheck += RowKobetuCheck;
                    _schemaIkkatsu.ChangeDetailItem += ChangeDetailItem;
                    _schemaIkkatsu.GetSeqRows += GetSeqRows;
                    _schemaIkkatsu.GetDatas += GetDatas;
                    _schemaIkkatsu.AfterExecute += AfterExecuteProcess;

                    // The error control receives the message manager and checker before its tab
                    // pages are set from the schema's ErrorTabPages and its events are subscribed.
                    this.ucSchemaError.MessageMan = this.messageManagerLambda;
                    this.ucSchemaError.IkkatsuCheck = _schemaIkkatsu;
                    this.ucSchemaError.SetTabPageSetting(_schemaClass.ErrorTabPages.ToArray());
                    ucSchemaError.TyohyoOpen += TyohyoOpen;
                    ucSchemaError.SetCellValue += SetCellValue;
                    ucSchemaError.SchemaErrorDockClose += base.SchemaErrorDockClose;

                    // The grid layout is loaded only after the control is fully configured.
                    // ToolbarSettingSave writes it back.
                    ucSchemaError.GridSettingLoad();
                }

                return (_schemaClass != null);
            }
            catch (Exception ex)
            {
                // Any exception reaches the caller unchanged.
                throw;
            }
        }

        #region エラー発生時帳票オープン
        /// <summary>
        /// エラー発生時帳票オープン
        /// </summary>
        /// <remarks>
        /// 【連結欠損金控除対応】
        /// 連結欠損金控除限度額計算帳票追加伴う修正
        /// </remarks>
        private void TyohyoOpen(string ID_, string kubun_, string text_, string fieldNo_, int viewidx_)
        {
            // An entry on C06002 with viewidx_ 0 really belongs to the form named by the
            // field-number prefix. Example: "H01010_T_5_1_2" gives "H01010", which becomes
            // "H01011" when K01000_T_2_1_12 is nonzero. The kubun is forced to HOJIN and the title
            // is read from MainMenu, where [0] needs a matching row.
            if (ID_ == "C06002" && viewidx_ == 0 && !string.IsNullOrEmpty(fieldNo_))
            {
                ID_ = fieldNo_.Split('_')[0];

                if (ID_ == "H01010")
                {
                    ID_ = (_dataManager["K01000_T_2_1_12"].I != 0) ? "H01011" : "H01010";
                }
                else if (ID_ == "H01020")
                {
                    ID_ = (_dataManager["K01000_T_2_1_12"].I == 0) ? "H01020" : "H01021";
                }

                kubun_ = "HOJIN";
                text_ = _dataManager.T.Tables["MainMenu"].
                    Select("ID = '" + ID_ + "' AND KUBUN = '" + kubun_ + "'")[0]["MEI"].ToString();
            }
            else if (ID_ == "C06440" && viewidx_ > 0 && !string.IsNullOrEmpty(fieldNo_) && fieldNo_.Contains("H06010"))
            {
                // 連結欠損金控除対応
                if (_dataManager["K01000_T_2_1_18"].I == 1)
                {
                    // Chooses among four loss-deduction forms. With K01000_T_2_1_18 equal to 1,
                    // HUKKO1_T_4_1_2 equal to 0 gives H06013 and nonzero gives H06012. Otherwise,
                    // 0 gives H06011 and nonzero gives H06010.
                    ID_ = (_dataManager["HUKKO1_T_4_1_2"].I == 0) ? "H06013" : "H06012";
                }
                else
                {
                ID_ = (_dataManager["HUKKO1_T_4_1_2"].I == 0) ? "H06011" : "H06010";
                }

                kubun_ = "HOJIN";
                text_ = _dataManager.T.Tables["MainMenu"].
                    Select("ID = '" + ID_ + "' AND KUBUN = '" + kubun_ + "'")[0]["MEI"].ToString();
            }

            // メニューに表示する帳票データからＩＤで検索し、あったらToolsを取得する
            string curID = ID_;
            // The loop walks from the target form up through its parents. Each level must be a
            // visible MainMenu row whose toolbar tool is visible and enabled, or the method
            // returns without opening anything. It stops at the first row whose PARENT_ID is
            // empty.
            string curKubun = kubun_;
            string toolsKey = ID_ + "_" + kubun_;
            string[] strArray;

            while (true)
            {
                DataRow[] drs = _dataManager.T.Tables["MainMenu"].
                    Select("ID = '" + curID + "' AND KUBUN = '" + curKubun + "' AND VISIBLE = 'true'");

                if (drs.Length <= 0)
                {
                    return;
                }

                if (!Toolbars.Tools[toolsKey].SharedProps.Visible
                    || !Toolbars.Tools[toolsKey].SharedProps.Enabled)
                {
                    return;
                }

                curID = drs[0]["PARENT_ID"].ToString();
                curKubun = drs[0]["PARENT_KUBUN"].ToString();
                toolsKey = curID + "_" + curKubun;

                // 現在のIDの親IDがない場合は表示する
                if (curID == "")
                {
                    break;
                }
            }

            // MDIを作成
            MakeMdiChild(ID_, kubun_, text_);

            // 帳票のIDによっては（別表特殊処理）、セットするインデックスが異なる為、特殊処理を行う。
            FormMDIBase mdi = ActiveMdiChild as FormMDIBase;
            // The third underscore segment of fieldNo_ picks the tab. Example: "KZTMP1_T_4_1_29"
            // gives "4", so tab 2 is selected. A segment not listed leaves indexes[0] at its
            // default of 0.
            int[] indexes;
            switch (ID_)
            {
                case "KZTMP1":
                case "KZTMP2":
                    indexes = new int[1];
                    string tabKubun = fieldNo_.Split('_')[2];
                    switch (tabKubun)
                    {
                        case "1":
                        case "2":
                            indexes[0] = 0;
                            break;
                        case "3":
                            indexes[0] = 1;
                            break;
                        case "4":
                        case "5":
                            indexes[0] = 2;
                            break;
                        case "6":
                        case "7":
                            indexes[0] = 3;
                            break;
                    }
                    if (ID_ == "KZTMP1")
                    {
                        (mdi as Table_KZTMP1).tabControl1.SelectedIndex = indexes[0];
                    }
                    else
                    {
                        (mdi as Table_KZTMP2).tabControl1.SelectedIndex = indexes[0];
                    }
                    break;

                // 連結欠損金控除対応
                case "H06012":
                    // If the active child is not the expected form type, the method returns before
                    // any tab is selected or the cursor is moved.
                    if (!(mdi is Table_H06012))
                    {
                        return;
                    }
                    indexes = new int[1];
                    string tabKubuns = fieldNo_.Split('_')[2];
                    switch (tabKubuns)
                    {
                        case "1":
                            indexes[0] = 0;
                            break;
                        case "2":
                            indexes[0] = 1;
                            break;
                        case "3":
                            indexes[0] = 2;
                            break;
                    }
                    (mdi as Table_H06012).tabControl1.SelectedIndex = indexes[0];
                    break;

                // 連結欠損金控除対応
                case "H06013":
                    if (!(mdi is Table_H06013))
                    {
                        return;
                    }
                    indexes = new int[1];
                    string tabKubuns1 = fieldNo_.Split('_')[2];
                    switch (tabKubuns1)
                    {
                        case "1":
                            indexes[0] = 0;
                            break;
                        case "2":
                            indexes[0] = 1;
                            break;
                        case "3":
                            indexes[0] = 2;
                            break;
                    }
                    (mdi as Table_H06013).tabControl1.SelectedIndex = indexes[0];
                    break;

                case "H06010":
                    if (!(mdi is Table_H06010))
                    {
                        return;
                    }
                    indexes = new int[1];
                    string tabKubuns2 = fieldNo_.Split('_')[2];
                    switch (tabKubuns2)
                    {
                        case "1":
                            indexes[0] = 0;
                            break;
                        case "2":
                            indexes[0] = 1;
                            break;
                        case "3":
                            indexes[0] = 2;
                            break;
                    }
                    (mdi as Table_H06010).tabControl1.SelectedIndex = indexes[0];
                    break;

                case "H06011":
                    if (!(mdi is Table_H06011))
                    {
                        return;
                    }
                    indexes = new int[1];
                    string tabKubuns3 = fieldNo_.Split('_')[2];
                    switch ((string)tabKubuns3)
                    {
                        case "1":
                            indexes[0] = 0;
                            break;
                        case "2":
                            indexes[0] = 1;
                            break;
                        case "3":
                            indexes[0] = 2;
                            break;
                    }
                    (mdi as Table_H06011).tabControl1.SelectedIndex = indexes[0];
                    break;

                case "H08000":
                    if (!(mdi is Table_H08000))
                    {
                        return;
                    }
                    indexes = new int[1];
                    string tabKubuns4 = fieldNo_.Split('_')[2];
                    switch ((string)tabKubuns4)
                    {
                        case "1":
                            // The H08000 mapping runs backwards for the first three segments: "1"
                            // selects tab 2, "2" tab 1, "3" tab 0, and "4" tab 3.
                            indexes[0] = 2;
                            break;
                        case "2":
                            indexes[0] = 1;
                            break;
                        case "3":
                            indexes[0] = 0;
                            break;
                        case "4":
                            indexes[0] = 3;
                            break;
                    }
                    (mdi as Table_H08000).tabControl1.SelectedIndex = indexes[0];
                    break;

                case "H14020":
                    if (!(mdi is Table_H14020))
                    {
                        return;
                    }
                    indexes = new int[1];
                    string tabKubuns5 = fieldNo_.Split('_')[2];
                    switch (tabKubuns5)
                    {
                        case "1":
                            indexes[0] = 0;
                            break;
                        case "2":
                            indexes[0] = 1;
                            break;
                        case "3":
                            indexes[0] = 2;
                            break;
                    }
                    (mdi as Table_H14020).tabControl1.SelectedIndex = indexes[0];
                    break;

                case "C06002":
                    if (!(mdi is Table_C06002))
                    {
                        return;
                    }
                    // viewidx_ is a 1-based grid row here. A value above the row count returns
                    // without moving. Otherwise row viewidx_ - 1 has its KenMei cell made current.
                    // Example: viewidx_ 3 selects Rows[2].
                    if ((mdi as Table_C06002).dataGridView1.Rows.Count < viewidx_)
                    {
                        return;
                    }
                    (mdi as Table_C06002).dataGridView1.CurrentCell =
                        (mdi as Table_C06002).dataGridView1.Rows[viewidx_ - 1].Cells["KenMei"];
                    // Resetting viewidx_ to 0 makes the final step treat the field as a single
                    // field, not a row of a detail table.
                    viewidx_ = 0;
                    break;

                case "C20000":
                    if (!(mdi is Table_C20000))
                    {
                        return;
                    }
                    if ((mdi as Table_C20000).dataGridView1.Rows.Count < viewidx_)
                    {
                        return;
                    }
                    (mdi as Table_C20000).dataGridView1.CurrentCell =
                        (mdi as Table_C20000).dataGridView1.Rows[viewidx_ - 1].Cells["KenMei"];
                    viewidx_ = 0;
                    break;

                case "C07001":
                    if (!(mdi is Table_C07001))
                    {
                        return;
                    }
                    if ((mdi as Table_C07001).dataGridView1.Rows.Count < viewidx_)
                    {
                        return;
                    }
                    (mdi as Table_C07001).dataGridView1.CurrentCell =
                        (mdi as Table_C07001).dataGridView1.Rows[viewidx_ - 1].Cells["KenMei"];
                    viewidx_ = 0;
                    break;

                case "C20300":
                    if (!(mdi is Table_C20300))
                    {
                        return;
                    }
                    if ((mdi as Table_C20300).dataGridView1.Rows.Count < viewidx_)
                    {
                        return;
                    }

                    (mdi as Table_C20300).dataGridView1.CurrentCell =
                        (mdi as Table_C20300).dataGridView1.Rows[viewidx_ - 1].Cells["KenMei"];
                    viewidx_ = 0;
                    break;
            }

            // フィールドにカーソルを移動
            if (viewidx_ == 0)
            {
                // With no row index, the cursor goes straight to fieldNo_.
                mdi.MoveFieldNo(fieldNo_);
            }
            else
            {
                // The detail table name joins the first and third segments. Example:
                // "H06010_T_2_1_5" gives table "H060102". The cursor is moved to zero-based row
                // viewidx_ - 1 only if that table has at least viewidx_ rows, and otherwise stays
                // where it is.
                strArray = fieldNo_.Split('_');
                if (viewidx_ <= _dataManager.T.Tables[strArray[0] + strArray[2]].Rows.Count)
                {
                    mdi.MoveFieldNo(fieldNo_, viewidx_ - 1);
                }
            }

        }
        #endregion

        #region エラー発生時帳票表示
        /// <summary>
        /// Returns the text shown in an error-grid column for a row. For C06002 and C07001, 都道府県名
        /// comes from C2, and only when row_ is not null. For C20000 and C20300, 都道府県名 comes from
        /// C4 and 市町村名 from C2. Every other form or column yields an empty string.
        /// </summary>
        private string SetCellValue(string columnName_, string ID_, DataRow row_)
        {
            string reval = "";
            switch (ID_)
            {
                case "C06002":
                case "C07001":
                    if (row_ != null)
                    {
                        if (columnName_ == "都道府県名")
                        {
                            reval = (string)row_["C2"];
                        }
                    }

                    break;
                case "C20000":
                case "C20300":
                    if (columnName_ == "都道府県名")
                    {
                        reval = (string)row_["C4"];
                    }
                    else if (columnName_ == "市町村名")
                    {
                        reval = (string)row_["C2"];
                    }
                    break;
            }
            return reval;
        }
        #endregion

        #endregion
    }
}
