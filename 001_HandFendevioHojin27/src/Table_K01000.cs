/*
 * Code-behind for the form whose controls are built in InitializeComponent.
 * FormMDIBase_BeforeCalculate reacts to edits of a few fields before they are applied: it may
 * close dependent child forms after a confirmation, rewrite related values, or reject the edit by
 * setting e.Handled and redrawing. It also snapshots four flags, which FormMDIBase_CalculatedCell
 * later compares with their current values to close child forms whose flag changed, before it
 * refreshes the menu and range-checks the period end. Load, FormClosing and KeyDown adjust radio
 * buttons, check the six period fields and track a Space key press.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hojin27
{
	public partial class Table_K01000 : FormMDIBase
	{
		/// <summary>
		/// Set true only by a Space key press and cleared by every key press and by the HOJIN015
		/// branch; while true, HOJIN015 is shown one extra time.
		/// </summary>
		bool CheckSpaceFlg;
		
		/// <summary>
		/// This and the four flags below are snapshots taken in FormMDIBase_BeforeCalculate;
		/// FormMDIBase_CalculatedCell treats any difference from the current value as a change.
		/// </summary>
		int FukkoCalcFlg;

		int TihouHojinFlg;			//地方税法人区分フラグ
		int ShuryoYoken2Flg;
		int KaishiYokenFlg;
		int TiikiSaiseihoYoken;		//地域再生法等フラグ

		public Table_K01000()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Assigns this.D only after InitializeComponent has built the controls.
		/// </summary>
		public Table_K01000(DataManager dataManager_)
		{
			InitializeComponent();
			this.D = dataManager_;
		}

		public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
		{
			// Without an MDI parent no child forms can be looked up, so the snapshots below are
			// left as they were.
			FormMainBase formMain = this.MdiParentForm;
			if (formMain == null)
			{
				return;
			}
			FukkoCalcFlg = this.D["HUKKO1_T_4_1_2"].I;

			TihouHojinFlg = this.D["K01000_T_2_1_12"].I;
			ShuryoYoken2Flg = this.D["K01000_T_2_1_18"].I;
			KaishiYokenFlg = this.D["K01000_T_2_1_7"].I;
			TiikiSaiseihoYoken = this.D["K01000_T_2_1_21"].I;

			FormMDIBase fTmp = null;
			FormMDIBase fTmp2 = null;
			try
			{
				// Any exception thrown in these branches, such as int.Parse on a non-numeric
				// e.Value, ends the method silently.
				switch (e.FNo)
				{
					case "K01000_T_1_1_19":
						// The stored value still holds the previous setting; e.Value is the
						// incoming one, so each branch tells the direction of the change by
						// comparing them.
						if (e.Value == "0")
						{
							// The flag picks the set of child forms: one form when it is 0, a pair
							// when it is anything else.
							if (TihouHojinFlg == 0)
							{
								fTmp = formMain.SearchChildForm("H01020_HOJIN");
							}
							else
							{
								fTmp = formMain.SearchChildForm("H01021_HOJIN");
								fTmp2 = formMain.SearchChildForm("H01022_HOJIN");
							}
							if (fTmp != null || fTmp2 != null)
							{
								if (MessageMan.MessageShow("HOJIN003") == "HOJIN003OK")
								{
									if (fTmp != null)
									{
										fTmp.Close();
									}
									if (fTmp2 != null)
									{
										fTmp2.Close();
									}
								}
								else
								{
									// Declining the prompt rejects the edit: e.Handled marks it as
									// handled and ReDraw repaints the old value.
									e.Handled = true;
									ReDraw();
									return;
								}
							}
							if (0 == this.D["K01000_T_1_1_2"].C)
							{
								laRadioButton4.Enabled = true;
							}
						}
						else if (this.D["K01000_T_1_1_19"].C == 0 || this.D["K01000_T_1_1_19"].C == 1)
						{
							if (TihouHojinFlg == 0)
							{
								fTmp = formMain.SearchChildForm("H01010_HOJIN");
							}
							else
							{
								fTmp = formMain.SearchChildForm("H01011_HOJIN");
								fTmp2 = formMain.SearchChildForm("H01012_HOJIN");
							}
							if (fTmp != null || fTmp2 != null)
							{
								if (MessageMan.MessageShow("HOJIN002") == "HOJIN002OK")
								{
									if (fTmp != null)
									{
										fTmp.Close();
									}
									if (fTmp2 != null)
									{
										fTmp2.Close();
									}
								}
								else
								{
									e.Handled = true;
									ReDraw();
									return;
								}
							}
							// Leaving the value at 1 would keep a choice that the next line
							// disables, so it is reset to "0" first.
							if (1 == this.D["K01000_T_1_1_2"].C)
							{
								this.D["K01000_T_1_1_2"].SS = "0";	// 確定申告に戻して
							}
							laRadioButton4.Enabled = false;		// 申告の種類=中間申告を使用不可にする
						}
						break;
					case "K01000_T_1_1_42":   //法人税申告書種類フラグ(通常)
					case "K01000_T_1_1_43":   //法人税申告書種類フラグ(公益)
						// Checking either box closes the same forms as setting K01000_T_1_1_19 to
						// "0", after the same HOJIN003 prompt.
						if (e.Value == "1")
						{
							if (TihouHojinFlg == 0)
							{
								fTmp = formMain.SearchChildForm("H01020_HOJIN");
							}
							else
							{
								fTmp = formMain.SearchChildForm("H01021_HOJIN");
								fTmp2 = formMain.SearchChildForm("H01022_HOJIN");
							}
							if (fTmp != null || fTmp2 != null)
							{
								if (MessageMan.MessageShow("HOJIN003") == "HOJIN003OK")
								{
									if (fTmp != null)
									{
										fTmp.Close();
									}
									if (fTmp2 != null)
									{
										fTmp2.Close();
									}
								}
								else
								{
									e.Handled = true;
									ReDraw();
									return;
								}
							}
						}
            // 両方チェックが外れた場合とそれぞれチェックが付きなしになった場合を if 文にしていしています
            if (e.FNo == "K01000_T_1_1_42" && e.Value == "0" && this.D["K01000_T_1_1_43"].I == 0 && this.D["K01000_T_1_1_19"].I == 1
             || e.FNo == "K01000_T_1_1_43" && e.Value == "0" && this.D["K01000_T_1_1_42"].I == 0 && this.D["K01000_T_1_1_19"].I == 1)
						{
							// Reached only when the edited box is cleared while the other box is
							// already 0 and K01000_T_1_1_19 is 1; a "1" value never gets here, so
							// at most one prompt is shown.
							if (TihouHojinFlg == 0)
							{
								fTmp = formMain.SearchChildForm("H01010_HOJIN");
							}
							else
							{
								fTmp = formMain.SearchChildForm("H01011_HOJIN");
								fTmp2 = formMain.SearchChildForm("H01012_HOJIN");
							}
							if (fTmp != null || fTmp2 != null)
							{
								if (MessageMan.MessageShow("HOJIN002") == "HOJIN002OK")
								{
									if (fTmp != null)
									{
										fTmp.Close();
									}
									if (fTmp2 != null)
									{
										fTmp2.Close();
									}
								}
								else
								{
									e.Handled = true;
									ReDraw();
									return;
								}
							}
						}
						break;

					case "K01000_T_1_1_2":	//申告の種類
						// Values 0 to 3 each map to a ShinkokuKubunCD; any other number falls back
						// to Kakutei, like 0.
						switch (int.Parse(e.Value))
						{
							case 0:
								this.D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.Kakutei);
								break;
							case 1:
								this.D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.appendix);
								break;
							case 2:
								this.D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.middle);
								break;
							case 3:
								this.D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.Syusei);
								break;
							default:
								this.D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.Kakutei);
								break;
						}
						// Stored 0 going to 1 resets the period fields and closes two child forms;
						// stored 1 going to 0 sets NKYOTU_T_1_1_1 to "3" instead.
						if (this.D["K01000_T_1_1_2"].I == 0 && int.Parse(e.Value) == 1)
						{	// 確定->修正 の場合
							this.D["NKYOTU_T_1_1_1"].SS = "0";	// 事業年度区分を いつからいつまで に戻して
							this.D["NKYOTU_T_1_1_2"].SS = "";
							formMain.ChildFormClose("HTEKIY_HOJIN");
							formMain.ChildFormClose("C06570_TIHOU");
						}
						else if (this.D["K01000_T_1_1_2"].I == 1 && int.Parse(e.Value) == 0)
						{	// 修正->確定 の場合
							this.D["NKYOTU_T_1_1_1"].SS = "3";	// 事業年度区分を いつから いつまで にして
							this.D["NKYOTU_T_1_1_2"].SS = "";
						}
						FormMDIBase f = null;
						Table_NKYOTU notice = null;
						// If the NKYOTU_NOFU form is open, KubunSet is called on it after the
						// values above have been written.
						f = formMain.SearchChildForm("NKYOTU_NOFU"); // 申告書の提出区分set
						if (f != null && f is Table_NKYOTU)
						{
							notice = f as Table_NKYOTU;
							notice.KubunSet();
						}
						break;
					case "K01000_T_1_1_40":	// 更正の請求書
						// Only transitions 0 to 1 and 1 to 0 act; re-entering the same value just
						// recomputes X_TihozeiCheck.
						if (this.D[e.FNo].I == 0 && int.Parse(e.Value) == 1)
						{
							if (CheckSpaceFlg)
							{
								CheckSpaceFlg = false;
								MessageMan.MessageShow("HOJIN015");
							}
							// The answer of this call decides the branch; OK closes four child
							// forms, writes "1" and reopens CJIGYO_TIHOU.
							string msgidTmp = MessageMan.MessageShow("HOJIN015");
							if (msgidTmp == "HOJIN015OK")
							{
								formMain.ChildFormClose("CJIGYO_TIHOU");
								formMain.ChildFormClose("C10000_TIHOU");
								formMain.ChildFormClose("C10001_TIHOU");
								formMain.ChildFormClose("C22020_TIHOU");

								this.D[e.FNo].SC = "1";
								formMain.ChildFormChange("CJIGYO_TIHOU", "CJIGYO_TIHOU");
							}
							else
							{
								e.Handled = true;
								ReDraw();
							}
						}
						else if (this.D[e.FNo].I == 1 && int.Parse(e.Value) == 0)
						{
							this.D[e.FNo].SC = "0";
							formMain.ChildFormClose("CJIGYO_TIHOU");
							formMain.ChildFormClose("C10000_TIHOU");
							formMain.ChildFormClose("C10001_TIHOU");
							formMain.ChildFormClose("C22020_TIHOU");
						}
						this.D["X_TihozeiCheck"].SS = HojinUtility.IsTihozeiCheck(this.D);
						break;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Packs year and month into one comparable number, e.g. year 27, month 4 gives 2704.
		/// </summary>
		private int EncodeYYMM( int yy_ , int mm_ )
		{
			return yy_ * 100 + mm_;
		}

		// 事業年度の年月のチェック
		public override void FormMDIBase_CalculatedCell(string fno_)
		{
			base.FormMDIBase_CalculatedCell(fno_);

			// When no FormMain is two parents up, the child-form closing and menu reload are
			// skipped, but the period-end check below still runs.
			FormMain f = Parent.Parent as FormMain;
			int toYear;
			int toMonth;
			int toYYMM;
			int preMax;

			if (null != f)
			{
				switch (fno_)
				{
					case "X_JIGYONENDOFROMyy":
					case "X_JIGYONENDOFROMmm":
						// The calculation changed this flag since the snapshot, so the forms tied
						// to the old value are closed.
						if (FukkoCalcFlg != this.D["HUKKO1_T_4_1_2"].I)
						{
							if (this.D["HUKKO1_T_4_1_2"].I == 1)
							{
								f.ChildFormClose("H06011_HOJIN");
								f.ChildFormClose("H06013_HOJIN");
							}
							else
							{
								f.ChildFormClose("H06010_HOJIN");
								f.ChildFormClose("H06012_HOJIN");
								f.ChildFormClose("HUKKO2_HOJIN");
								f.ChildFormClose("HUKKO3_HOJIN");
							}
						}
						if (TihouHojinFlg != this.D["K01000_T_2_1_12"].I)
						{
							if (this.D["K01000_T_2_1_12"].I == 0)
							{
								f.ChildFormClose("H01011_HOJIN");
								f.ChildFormClose("H01012_HOJIN");
								f.ChildFormClose("H01021_HOJIN");
								f.ChildFormClose("H01022_HOJIN");
							}
							else
							{
								f.ChildFormClose("H01010_HOJIN");
								f.ChildFormClose("H01020_HOJIN");
							}
						}
						if (KaishiYokenFlg != this.D["K01000_T_2_1_7"].I)
						{
							if (this.D["K01000_T_2_1_7"].I == 0)
							{
								f.ChildFormClose("H06510_HOJIN");
								f.ChildFormClose("C06560_TIHOU");
								f.ChildFormClose("C06570_TIHOU");
							}
							else
							{
								f.ChildFormClose("H06480_HOJIN");
							}
						}
						// Example: start year 30 with month 4 or later, or any year from 31,
						// closes C06560_TIHOU; the next test uses 29 and 30 for C06570_TIHOU.
						if ((this.D["X_JIGYONENDOFROMyy"].I == 30 && this.D["X_JIGYONENDOFROMmm"].I >= 4) || this.D["X_JIGYONENDOFROMyy"].I >= 31)
						{
							f.ChildFormClose("C06560_TIHOU");
						}
						if ((this.D["X_JIGYONENDOFROMyy"].I == 29 && this.D["X_JIGYONENDOFROMmm"].I >= 4) || this.D["X_JIGYONENDOFROMyy"].I >= 30)
						{
							f.ChildFormClose("C06570_TIHOU");
						}
						break;

					case "X_JIGYONENDOTOyy":
					case "X_JIGYONENDOTOmm":
					case "X_JIGYONENDOTOdd":
						if (ShuryoYoken2Flg != this.D["K01000_T_2_1_18"].I)
						{
							if (this.D["K01000_T_2_1_18"].I == 0)
							{
								f.ChildFormClose("H06012_HOJIN");
								f.ChildFormClose("H06013_HOJIN");
							}
							else
							{
								f.ChildFormClose("H06010_HOJIN");
								f.ChildFormClose("H06011_HOJIN");
							}
						}
						if (TiikiSaiseihoYoken != this.D["K01000_T_2_1_21"].I)
						{//地域再生法等
							if (this.D["K01000_T_2_1_21"].I == 1)
							{
								f.ChildFormClose("H06260_HOJIN");
							}
							else
							{
								f.ChildFormClose("H06261_HOJIN");
								f.ChildFormClose("H06262_HOJIN");
							}
						}
					break;
			}

				// Runs after every calculated field, not only the cases above.
				f.LoadMenuEx(true , true , true, false);
			}

			switch( fno_ )
			{
				case "X_JIGYONENDOTOyy":		// 事業年度が選択されたら
				case "X_JIGYONENDOTOmm":
					toYear		= this.D["X_JIGYONENDOTOyy"].I;
					toMonth		= this.D["X_JIGYONENDOTOmm"].I;
					toYYMM		= EncodeYYMM( toYear , toMonth );
					preMax		= int.Parse( "27" );

					// Year 27 or 28 with month 0 skips the check; otherwise year 27, month 0 would
					// give 2700 and trigger the warning.
					if( toMonth == 0 && (toYear == preMax || toYear == preMax+1) )	// 年のみで設定したら,のチェックはしない
						break;

					// Accepts 2704 through 2803: year 28, month 3 passes, while year 28, month 4
					// (2804) or year 27, month 3 (2703) shows HOJIN004.
					if( toYYMM < EncodeYYMM( preMax , 4 ) || EncodeYYMM( preMax + 1 , 4 ) <= toYYMM )
					{
						MessageMan.MessageShow("HOJIN004");
					}
					break;
				default:
					break;
			}
		}

		private void Table_K01000_Load(object sender, System.EventArgs e)
		{
			// 修正申告の場合
			if (this.D["K01000_T_1_1_2"].I == 2)
			{
				laRadioButton3.Enabled = false;
				laRadioButton4.Enabled = false;
				laRadioButton8.Enabled = true;

			}
			if (this.D["K01000_T_1_1_2"].I == 0 || this.D["K01000_T_1_1_2"].I == 1)
			{
				// For values 0 and 1, laRadioButton4 is usable only while K01000_T_1_1_19 is 0,
				// matching what FormMDIBase_BeforeCalculate sets.
				laRadioButton4.Enabled = (0 == this.D["K01000_T_1_1_19"].I);
			}
			else
			{
				laRadioButton4.Enabled = false;
			}
		}

		// SetFocusするかどうか
		private bool JigyoNendoCheck( string FieldNo_ )
		{
			// A zero counts as not entered; focus moves to that field and false stops the later
			// checks.
			if( this.D[FieldNo_].I == 0 )
			{
				MoveFieldNo( FieldNo_ );
				return false;
			}
			return true;
		}

		private void Table_K01000_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Read-only data skips every check and lets the form close.
			if( this.D.IsReadOnly )
				return;

			string midTmp;
			bool eventflg = true;
			// 未入力の項目があればカレント移動させる
			// 事業年度開始年
			if( eventflg )
				eventflg = JigyoNendoCheck("X_JIGYONENDOFROMyy");

			// 事業年度開始月
			if( eventflg )
				eventflg = JigyoNendoCheck("X_JIGYONENDOFROMmm");

			// 事業年度開始日
			if( eventflg )
				eventflg = JigyoNendoCheck("X_JIGYONENDOFROMdd");

			// 事業年度終了年
			if( eventflg )
				eventflg = JigyoNendoCheck("X_JIGYONENDOTOyy" );

			// 事業年度終了月
			if( eventflg )
				eventflg = JigyoNendoCheck("X_JIGYONENDOTOmm");

			// 事業年度終了日
			if( eventflg )
				eventflg = JigyoNendoCheck("X_JIGYONENDOTOdd");

			// With an empty field the user is asked; only "HOJIN001Yes" cancels the close, any
			// other answer lets it close.
			if( !eventflg )
			{
				midTmp = MessageMan.MessageShow("HOJIN001");
				if( midTmp == "HOJIN001Yes" )	e.Cancel = true;
			}
		}

		private void Table_K01000_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Cleared first so the flag is true only when the most recent key was Space.
			CheckSpaceFlg = false;

			// F1:ショートカットヘルプ
			if( System.Windows.Forms.Keys.F1 == e.KeyCode )
			{
                ShowHelp.ShowPDFHelp(168);
				return;
			}

			if( System.Windows.Forms.Keys.Space == e.KeyCode )
			{	// スペースチェック用
				CheckSpaceFlg = true;
			}
		}
	}
}
