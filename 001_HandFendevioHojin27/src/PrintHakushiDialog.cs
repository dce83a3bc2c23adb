/*
 * Implements the blank-form print dialog on top of HandPrintHakushiDialog by overriding its hooks
 * and handling the buttons and tabs. On Load each list tab gets a grid of forms, and
 * SetHandGridViewSub then splits selected rows into colour, black-and-white or 控用 copies. IsID
 * decides which form IDs are listed, and IsRange gives some IDs a per-record flag array that
 * RangeButtonClick later lets the user edit. OnPrintOut saves the InjiSettei control's settings
 * and hooks OnBeforePrint before handing over to the base print. The two select buttons store
 * their toggle state in cell Tags, and ButtonVisible_Chiho swaps two button positions while the
 * 地方税 tab is active.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.MahoujinShared27;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 白紙印刷ダイアログクラス
	/// </summary>
	public partial class PrintHakushiDialog : HandPrintHakushiDialog
	{
		/// <summary>
		/// True while buttonHikaeSelect and buttonAllSelect sit in swapped positions, so
		/// ButtonVisible_Chiho swaps them only once when the 地方税 tab is entered and once when it is
		/// left.
		/// </summary>
		bool isChihoTab = false;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrintHakushiDialog()
		{
			// This must run before the lines below, because it creates injiSettei1, which they
			// use.
			InitializeComponent();
			// 印刷用DLLの名称を設定
			this.PRINTDATADLL = PrintHojin.PRINTDATADLL;

			// 領域選択ボタンのクリック関数を指定
			this.onRangeButtonClick += new RangeButtonClick(RangeButtonClick);

			injiSettei1.IsInjiSettei = false;

			//「全選択」ボタンのツールチップを設定
			this.SetTooltip(this.buttonAllSelect, "入力のある全ての帳票を選択します", "全選択");
			//「ヘルプ」ボタンのツールチップを設定
			this.SetTooltip(this.buttonHelp, "ヘルプを表示します", "ヘルプ");
			//「控用選択」ボタンのツールチップを設定
			this.SetTooltip(this.buttonHikaeSelect, "入力のある控用の帳票を選択します", "控用選択");
			//「提出用選択」ボタンのツールチップを設定
			this.SetTooltip(this.buttonTeishutsuSelect, "入力のある提出用の帳票を選択します", "提出用選択");
			//「プリンタ」ボタンのツールチップを設定
			this.SetTooltip(this.comboBoxPrinters, "使用するプリンタを選択してください", "使用するプリンタ");

			// The tooltips set above are shown only when the configuration setting allows it.
			this.SetTooltipEnable(ConfigManager.GetInstance().Setting.IsTooltipShow);
		}

		/// <summary>
		/// ロード
		/// </summary>
		private void PrintHakushiDialog_Load(object sender, EventArgs e)
		{
			// The InjiSettei control loads its settings from the same DataManager that OnPrintOut
			// and buttonClose_Click later save them to.
			injiSettei1.LoadSettings(base.DataManager);
			//-- 税理士情報
			tabPage1.Tab.Text = "税理士情報";
			// SetHandGridView fills a grid with the forms of the named category, and the lines
			// after it adjust headers and widths of that filled grid.
			SetHandGridView(handDataGridView1, "基本情報");
			handDataGridView1.Columns[3].HeaderText = string.Empty;
			//-- 法人税
			tabPage2.Tab.Text = "法人税";
			SetHandGridView(handDataGridView2, "法人税");
			// A second call on the same grid gives the 法人税 tab the 特別償却 category as well.
			SetHandGridView(handDataGridView2, "特別償却");
			this.handDataGridView2.Columns[3].HeaderText = string.Empty;
			handDataGridView2.Columns[1].Width = 165;
			//-- 復興税
			tabPage7.Tab.Text = "復興税";
			SetHandGridView(handDataGridView7, "復興税");
			//-- 地方税
			tabPage3.Tab.Text = "地方税";
			SetHandGridView(handDataGridView3, "地方税");
			handDataGridView3.Columns[1].Width = 165;
			//-- 納付書
			tabPage4.Tab.Text = "納付書";
			SetHandGridView(handDataGridView4, "納付書");
			this.handDataGridView4.Columns[3].HeaderText = string.Empty;
			//-- 一覧表
			tabPage5.Tab.Text = "一覧表";
			SetHandGridView(handDataGridView5, "一覧表");
			this.handDataGridView5.Columns[3].HeaderText = string.Empty;
			//-- 電子申告
			tabPage6.Tab.Text = "電子申告";
			SetHandGridView(handDataGridView6, "電子申告");
			this.handDataGridView6.Columns[3].HeaderText = string.Empty;

			// This runs after the grids are filled, because it duplicates rows that already exist.
			// It changes nothing when K01000_T_1_1_2 is 3.
			SetHandGridViewSub(handDataGridView2);
			SetHandGridViewSub(handDataGridView7);

			// When HUKKO1_T_4_1_2 is 0, the 復興税 tab is disabled. It is found by the Text assigned
			// to tabPage7 above.
			if (DataManager["HUKKO1_T_4_1_2"].I == 0)
			{
				for (int i = 0; i < this.tabPrintList.Tabs.Count; i++)
				{
					if (this.tabPrintList.Tabs[i].Text == "復興税")
					{
						this.tabPrintList.Tabs[i].Enabled = false;
					}

				}
			}


		}

		/// <summary>
		/// Shown
		/// </summary>
		private void PrintHakushiDialog_Shown(object sender, EventArgs e)
		{
			injiSettei1.InitSelectTab(DataManager);
			// K01000_T_1_1_2 equal to 3 opens the 地方税 list; any other value opens 法人税.
			tabPrintList.SelectedTab = DataManager["K01000_T_1_1_2"].I != 3 ? tabPage2.Tab : tabPage3.Tab;
			// panel4 follows the visibility of the 法人税 tab.
			this.panel4.Visible = this.tabPage2.Tab.Visible;
		}


		/// <summary>
		///追加handGridViewのSet
		/// </summary>
		/// <param name="grid_"></param>
		private void SetHandGridViewSub(HandDataGridView grid_)
		{
			// Every change below happens only when K01000_T_1_1_2 is not 3, the same value that
			// selects the 地方税 tab in Shown.
			if (DataManager["K01000_T_1_1_2"].I != 3)
			{
				// Column 5 is hidden, and its check box in row 0 is disabled and hidden before row
				// 0 is copied.
				grid_.Columns[5].Visible = false;
				((DataGridViewDisableCheckBoxCell)grid_.Rows[0].Cells[5]).EnabledCell = false;
				((DataGridViewDisableCheckBoxCell)grid_.Rows[0].Cells[5]).VisibleCell = false;

				// 法人税（特別備考とカラーチェックボックス）
				int idx = 0;
				// Inserts one copy of row 0 at index 1. The loop below copies the values of the
				// text cells into it.
				grid_.Rows.InsertCopies(0, 1, 1);
				for (int i = 0; i < grid_.Rows[0].Cells.Count; i++)
				{
					// Only text cells get their values copied. Among the other cells, only the
					// copy's カラー cell is set, and it is set to false.
					if (grid_.Rows[0].Cells[i].GetType() == typeof(DataGridViewTextBoxCell))
					{
						grid_.Rows[1].Cells[i].Value = grid_.Rows[0].Cells[i].Value;
						if (grid_.Columns[i].HeaderText.Trim().Equals("帳票名"))
						{
							// idx remembers the 帳票名 column for the name searches below. It stays 0
							// if no column has that header.
							idx = i;
							// For example, a form named X becomes "X  【カラー】" in row 0 and "X
							// 【白黒】" in row 1.
							grid_.Rows[0].Cells[i].Value += "  【カラー】";
							grid_.Rows[1].Cells[i].Value += "  【白黒】";
						}
					}
					else if (grid_.Columns[i].HeaderText.Trim().Equals("カラー"))
					{
						// The copy's カラー value is false, which makes row 1 the black-and-white
						// variant. The カラー column itself is hidden.
						grid_.Rows[1].Cells[i].Value = false;
						grid_.Columns[i].Visible = false;
					}
				}
				int index;
				index = 0;
				for (int i = 0; i < grid_.Rows.Count; i++)
				{
					// The search compares the exact, unsuffixed name. Rows 0 and 1 already carry a
					// suffix, so they cannot match.
					if (grid_.Rows[i].Cells[idx].Value.ToString() == "復興特別法人税")
					{
						index = i;
						break;
					}
				}
				// An index of 0 means the name was not found, and the split is skipped.
				if (index != 0)
				{
					((DataGridViewDisableCheckBoxCell)grid_.Rows[index].Cells[5]).EnabledCell = false;
					((DataGridViewDisableCheckBoxCell)grid_.Rows[index].Cells[5]).VisibleCell = false;
					// Does the same split on the found row: its copy lands at index + 1, directly
					// below it.
					grid_.Rows.InsertCopies(index, index + 1, 1);
					for (int i = 0; i < grid_.Rows[0].Cells.Count; i++)
					{
						if (grid_.Rows[index].Cells[i].GetType() ==  typeof(DataGridViewTextBoxCell))
						{
							grid_.Rows[index + 1].Cells[i].Value = grid_.Rows[index].Cells[i].Value;
							if (grid_.Columns[i].HeaderText.Trim().Equals("帳票名"))
							{
								grid_.Rows[index].Cells[i].Value += "  【カラー】";
								grid_.Rows[index + 1].Cells[i].Value += "  【白黒】";
							}
						}
						else if (grid_.Columns[i].HeaderText.Trim().Equals("カラー"))
						{
							grid_.Rows[index + 1].Cells[i].Value = false;
							grid_.Columns[i].Visible = false;
						}
					}
				}

				//控用
				index = 0;
				for (int i = 0; i < grid_.Rows.Count; i++)
				{
					// 適用額明細書 is split the same way, but its copy is labelled 【控用】 instead of 【白黒】.
					if (grid_.Rows[i].Cells[idx].Value.ToString() == "適用額明細書")
					{
						index = i;
						break;
					}
				}
				if (index != 0)
				{
					((DataGridViewDisableCheckBoxCell)grid_.Rows[index].Cells[5]).EnabledCell = false;
					((DataGridViewDisableCheckBoxCell)grid_.Rows[index].Cells[5]).VisibleCell = false;
					grid_.Rows.InsertCopies(index, index + 1, 1);
					for (int i = 0; i < grid_.Rows[0].Cells.Count; i++)
					{
						if (grid_.Rows[index].Cells[i].GetType() == typeof(DataGridViewTextBoxCell))
						{
							grid_.Rows[index + 1].Cells[i].Value = grid_.Rows[index].Cells[i].Value;
							if (grid_.Columns[i].HeaderText.Trim().Equals("帳票名"))
							{
								grid_.Rows[index].Cells[i].Value += "  【カラー】";
								grid_.Rows[index + 1].Cells[i].Value += "  【控用】";
							}
						}
						else if (grid_.Columns[i].HeaderText.Trim().Equals("カラー"))
						{
							grid_.Rows[index + 1].Cells[i].Value = false;
							grid_.Columns[i].Visible = false;
						}
					}
				}
			}


		}

		/// <summary>
		/// DBに保存する必要のない項目かどうかの判定
		/// </summary>
		/// <param name="ID_">ID（ハイフンで区切られている）</param>
		/// <param name="form_">処理状態</param>
		/// <returns>true:存在する false:存在しない</returns>
		protected override bool IsID(string ID_, string form_)
		{
			// Any ID that contains an underscore returns false at once.
			if (ID_.IndexOf('_') != -1)
			{
				return false;
			}
			switch (ID_)
			{
					//帳票分割
					#region 帳票分割
				case "KZDAIS":	//貴社控え分割印刷
					// KZDAIS and KZDAIN exclude each other: KZKIHO_T_1_1_11 equal to 1 picks
					// KZDAIS, 0 picks KZDAIN, and any other value picks neither.
					return (DataManager["KZKIHO_T_1_1_11"].I == 1);//帳票違い（商工控_種別、貴社控_法人名）
				case "KZDAIN":	//メイン印刷（貴社保存）
					return (DataManager["KZKIHO_T_1_1_11"].I == 0);
				#endregion

					//メニュー印刷不可設定
					#region メニュー印刷不可設定
				case "H01010":
				case "H01011":
				case "H01012":
				case "H01020":
				case "H01021":
				case "H01022":
					// For this group only the existence of a MainMenu row matters. Its VISIBLE
					// column is not read.
					DataRow[] drMenu1 = DataManager.T.Tables["MainMenu"].Select(string.Format("ID = '{0}'", ID_));
					if (drMenu1.Length <= 0)
					{
						return false;
					}
					// 別表九（六）法人税の場合
					if (DataManager["K01000_T_1_1_19"].C == 0
						|| (DataManager["K01000_T_1_1_19"].C == 1 && (DataManager["K01000_T_1_1_42"].C == 1 || DataManager["K01000_T_1_1_43"].C == 1)))
					{
						// This branch is reached when K01000_T_1_1_19 is 0, or is 1 with
						// K01000_T_1_1_42 or K01000_T_1_1_43 equal to 1. Here only the H0101x IDs
						// can be true, chosen by K01000_T_2_1_12: 0 gives H01010, and 1 gives
						// H01011 and H01012.
						switch (ID_)
						{
								//一社一法人か
							case "H01010":
								return (DataManager["K01000_T_2_1_12"].I == 0);
							case "H01011":
							case "H01012":
								return (DataManager["K01000_T_2_1_12"].I == 1);
						}
						return false;
					}
					// 別表九（六）特別の場合
					switch (ID_)
					{
						// Otherwise only the H0102x IDs can be true. For example, with
						// K01000_T_1_1_19 = 1 and both 42 and 43 = 0, H01011 matches no case here
						// and returns false.
						case "H01020":
							return (DataManager["K01000_T_2_1_12"].I == 0);
						case "H01021":
						case "H01022":
							return (DataManager["K01000_T_2_1_12"].I == 1);
					}
					return false;
				case "H03011":
					// H03011 follows the VISIBLE flag of the H03010 row, not a row of its own.
					DataRow[] drMenu2 = DataManager.T.Tables["MainMenu"].Select("ID = 'H03010'");
					if (drMenu2.Length <= 0)
					{
						return false;
					}
					return (bool)drMenu2[0]["VISIBLE"];
				case "H06010":
					DataRow[] drMenu3 = DataManager.T.Tables["MainMenu"].Select(string.Format("ID = '{0}'", ID_));
					if (drMenu3.Length <= 0)
					{
						return false;
					}
					// H06010 needs K01000_T_2_1_18 = 0, and H06012/H06013 need it to be 1, so only
					// one of these sets can be listed at a time.
					return DataManager["K01000_T_2_1_18"].I == 0;
				case "H06012"://事業等省略フラグが0（通常）
				case "H06013"://事業等省略フラグが1（合併等連結以外）
					DataRow[] drMenu4 = DataManager.T.Tables["MainMenu"].Select(string.Format("ID = '{0}'", ID_));
					if (drMenu4.Length <= 0)
					{
						return false;
					}
					return DataManager["K01000_T_2_1_18"].I == 1;
				case "H06021":
					// Like H03011, H06021 takes its visibility from another menu row, here H06020.
					DataRow[] drMenu5 = DataManager.T.Tables["MainMenu"].Select("ID = 'H06020'");
					if (drMenu5.Length <= 0)
					{
						return false;
					}
					return (bool)drMenu5[0]["VISIBLE"];
				case "H06032":
					// H06032 takes its visibility from the H06030 row.
					DataRow[] drMenu6 = DataManager.T.Tables["MainMenu"].Select("ID = 'H06030'");
					if (drMenu6.Length <= 0)
					{
						return false;
					}
					return (bool)drMenu6[0]["VISIBLE"];
				case "H08010":
					// H08010 takes its visibility from the H08000 row.
					DataRow[] drMenu7 = DataManager.T.Tables["MainMenu"].Select("ID = 'H08000'");
					if (drMenu7.Length <= 0)
					{
						return false;
					}
					return (bool)drMenu7[0]["VISIBLE"];
					#endregion
					
					//帳票印刷不可設定
					#region 帳票印刷不可設定 
				case "K01000":
				// These IDs always return false.
				case "KYOTEI":
				case "CJIGYO":
				case "C06001":
				case "C06003":
				case "C20001":
				case "C10001":
				case "C10002":
				case "C22021":
					//コンテンツフォルダにPDFファイルが存在しないので印刷不可
					return false;
				case "HTEKIY":
					DataRow[] drMenu9 = DataManager.T.Tables["MainMenu"].Select(string.Format("ID = '{0}'", "HTEKIY"));
					if (drMenu9.Length <= 0)
					{
						return false;
					}
					return (bool)drMenu9[0]["VISIBLE"];
				case "DKIHON":
				case "DORGNZ":
					//印刷不可への変更のため
					return false;

				// These IDs are listed unless K01000_T_1_1_2 is 3.
				case "DBSHYO":
				case "DPLSYO":
				case "DCRSYO":
				case "DSIHON":
				case "DCHUKI":
					//地方税のみのため印刷不可
					return (DataManager["K01000_T_1_1_2"].I != 3);

				// C06004 follows the VISIBLE flag of the C06002 row.
				case "C06004":
					// 法人事業税
					DataRow[] drForm1 = DataManager.T.Tables["MainMenu"].Select(string.Format("ID = '{0}'", "C06002"));
					if (drForm1.Length <= 0)
					{
						return false;
					}
					return (bool)drForm1[0]["VISIBLE"];

				// C20002 follows the VISIBLE flag of the C20000 row.
				case "C20002":
					//法人住民税法人税割額計算書
					DataRow[] drForm2 = DataManager.T.Tables["MainMenu"].Select(string.Format("ID = '{0}'", "C20000"));
					if (drForm2.Length <= 0)
					{
						return false;
					}
					return (bool)drForm2[0]["VISIBLE"];
					#endregion

				// Any other ID uses the VISIBLE flag of its own MainMenu row, and returns false if
				// that row is missing.
				default:
					DataRow[] drMenu8 = DataManager.T.Tables["MainMenu"].Select(string.Format("ID = '{0}'", ID_));
					if (drMenu8.Length <= 0)
					{
						return false;
					}
					return (bool)drMenu8[0]["VISIBLE"];
			}
		}

		/// <summary>
		/// 範囲を使用するかどうかの判定
		/// </summary>
		/// <param name="ID_">ＩＤ（ハイフンで区切られている）</param>
		/// <returns>true:含める　false:省く</returns>
		protected override bool IsRange(string ID_)
		{
			// Counts extra flag slots beyond the records. RangeButtonClick fills that extra slot
			// with the 合計 label.
			int outOfNumber = 0;
			// An optional row filter. It must match the filter RangeButtonClick uses, so that the
			// flag and label counts agree.
			string sqlWhere = string.Empty;
			switch (ID_)
			{
				case "C06004":
					// DBTableName maps the ID to the table whose records become range entries.
					// RangeButtonClick reads the same map.
					this.DBTableName.Add(ID_, "C060001");
					break;
				case "C20002":
					this.DBTableName.Add(ID_, "C200001");
					break;
				case "NFUKE1":
					this.DBTableName.Add(ID_, "C060001");
					// NFUKE1 and NSICHO get one flag more than their record count.
					outOfNumber++;
					break;
				case "NSICHO":
					this.DBTableName.Add(ID_, "C200001");
					outOfNumber++;
					break;
				case "C07001":
					this.DBTableName.Add(ID_, "C060001");
					break;
				case "C20300":
					this.DBTableName.Add(ID_, "C200001");
					break;
				case "C06140":
					this.DBTableName.Add(ID_, "C060001");
					// Only rows with C150='1' are counted, which matches the Select in
					// RangeButtonClick.
					sqlWhere = "C150='1'";
					break;
				//2013/06/25 課税所得の特例
				case "C06570":
					this.DBTableName.Add(ID_, "C060001");
					break;
				default:
					// An ID not listed above gets no entry in DBTableName or RangeItems, and is
					// reported as having no range.
					return false;
			}
			// For example, NFUKE1 with 3 rows in C060001 gets 3 + 1 = 4 flags.
			bool[] rangeFlags = new bool[PrintUtility.RecordCount(DataManager.T.Tables[(string)DBTableName[ID_]], sqlWhere) + outOfNumber];
			switch (ID_)
			{
				//2013/06/25 課税所得の特例
				case "C06570":
					// C06570 is given an empty flag array, though it is still registered and still
					// returns true, in these cases: K01000_T_2_1_7 is 0, the year field is 29 with
					// a month of 4 or more, the year is 30 or more, IsGaikeiHyojun is false, or
					// the 申告区分 code is 2.
					if (DataManager["K01000_T_2_1_7"].I == 0 || (DataManager["X_JIGYONENDOFROMyy"].I == 29 && DataManager["X_JIGYONENDOFROMmm"].I >= 4) || DataManager["X_JIGYONENDOFROMyy"].I >= 30)
					{
						rangeFlags = new bool[0];
					}
					else if (!CalculateCKYOTU.IsGaikeiHyojun(DataManager))
					{
						rangeFlags = new bool[0];
					}
					else if (DataManager["X_SHINKOKUKBNkubunCD"].I == 2)
					{
						//申告区分　2017/12/26
						rangeFlags = new bool[0];
					}
					break;
				default:
					break;
			}
			// Every flag starts as true, so all records are selected until the user narrows the
			// range.
			for (int i = 0; i < rangeFlags.Length; i++)
			{
				rangeFlags[i] = true;
			}
			// RangeButtonClick reads this entry by ID and replaces it when the user confirms the
			// range dialog.
			this.RangeItems.Add(ID_, rangeFlags);
			return true;
		}

		/// <summary>
		/// 印刷ボタン
		/// </summary>
		private void buttonPrintout_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 印刷するデータに対しての追加処理
		/// </summary>
		/// <returns>0:正常終了　1：例外エラー 2：メッセージ等によるキャンセル</returns>
		protected override  int OnPrintOut()
		{
			// The InjiSettei settings are saved before the base print runs.
			injiSettei1.SaveSettings(DataManager);
			// The handler is attached here and then called by the base print with the document,
			// just before output.
			onBeforePrint += new BeforePrint(OnBeforePrint);
			return base.OnPrintOut();
		}
		/// <summary>
		/// 印刷する直前でまとめて記入する
		/// </summary>
		private void OnBeforePrint(ref HandDocument document_)
		{
			// For C06540 and C06550, a TargetFlags value equal to 2 caps the output at one page.
			foreach (DrawClass drawClass in document_.DrawClassList)
			{
				switch (drawClass.ID)
				{
					case "C06540":
					case "C06550":
						if (drawClass.TargetFlags.Equals(2))
						{
							drawClass.MaxPageNo = 1;
						}
						break;
				}
			}
		}

		/// <summary>
		/// 指定されたIDの印刷クラスのデータを返す
		/// </summary>
		/// <param name="ID_">ID（ハイフンで区切られている</param>
		/// <returns>印刷クラス</returns>
		protected override PrintClass LoadPrintClass(string ID_)
		{
			// Loading is delegated to PrintHojin with this dialog's DataManager.
			return (PrintHojin.Load(ID_, DataManager));
		}

		/// <summary>
		/// 印刷範囲のページ別印刷指定ボタンを押した時の処理
		/// </summary>
		/// <param name="id_">ID</param>
		/// <param name="title_">タイトル</param>
		private void RangeButtonClick(string id_, string title_)
		{
			//納付書印刷、納付一覧表印刷、納付書明細票の場合の条件判定
			if (id_.Equals("C06004") || id_.Equals("C07001"))
			{
				// Each guard below shows a message and returns before the dialog opens, so
				// RangeItems stays unchanged.
				if (!CalculateCJIGYO.IsExistPrefecture(DataManager))
				{
					DataManager.MessageManKobetu.MessageShow("HOJIN009", "01", new string[] { "範囲選択" });
					return;
				}
			}
			else if (id_.Equals("C06140"))
			{
				// C06140 is allowed only when IsSyotokuwariTyoka holds.
				if (!PrefectureSubtotalCalculator.IsSyotokuwariTyoka(DataManager))
				{
					DataManager.MessageManKobetu.MessageShow("HOJIN030", new string[] { "範囲選択" });
					return;
				}
			}
			else if (id_.Equals("C20002") || id_.Equals("C20300"))
			{
				// C20002 and C20300 need at least one city to exist.
				if (!CalculateCJIGYO.IsExistCity(DataManager))
				{
					DataManager.MessageManKobetu.MessageShow("HOJIN010", "01", new string[] { "範囲選択" });
					return;
				}
			}
			else if (id_.Equals("C06570"))
			{
				if (!CalculateCJIGYO.IsExistPrefecture(DataManager))
				{
					DataManager.MessageManKobetu.MessageShow("HOJIN009", "08", new string[] { "範囲選択" });
					return;
				}
				//2013/06/25 課税所得の特例
				//事業年度開始日の西暦年が平成29年3月31日以前であるか判定
				if (DataManager["K01000_T_2_1_7"].I == 0 || (DataManager["X_JIGYONENDOFROMyy"].I == 29 && DataManager["X_JIGYONENDOFROMmm"].I >= 4) || DataManager["X_JIGYONENDOFROMyy"].I >= 30 || DataManager["K01000_T_1_1_2"].I == 1)
				{
					// This repeats the C06570 date test from IsRange, and also refuses when
					// K01000_T_1_1_2 is 1.
					DataManager.MessageManKobetu.MessageShow("HOJIN078", new string[] { "範囲選択" });
					return;
				}
				else if (!CalculateCKYOTU.IsGaikeiHyojun(DataManager))
				{
					// Even when the date test passes, C06570 is refused if IsGaikeiHyojun is
					// false.
					DataManager.MessageManKobetu.MessageShow("HOJIN012", "10", new string[] { "範囲選択" });
					return;
				}
			}

			// The dialog is disposed in finally, whether it was confirmed or not.
			HandPrintRangeDialog dialog = new HandPrintRangeDialog();
			try
			{
				dialog.ID = id_;
				dialog.Title = title_;
				// Both lookups rely on IsRange having registered this ID in RangeItems and
				// DBTableName.
				bool[] rangeFlags = (bool[])RangeItems[id_];
				ArrayList items = new ArrayList();
				DataTable table = DataManager.T.Tables[(string)DBTableName[id_]];
				// 総額の分を調整
				int number = 0;
				// number is 1 for IDs whose last flag is the total. It is subtracted from the
				// record loops and then filled by 合計.
				if (id_.Equals("NFUKEN") || id_.Equals("NFUKE1") || id_.Equals("NSICHO"))
				{
					number = 1;
				}
				switch (id_)
				{
					case "C06004":
					case "C06570":
					case "NFUKE1":
					case "C07001":
						dialog.Letter = "印刷する都道府県を選択してください。";
						DataRow[] drs = null;
						// The rows are looked up by VIEWIDX 1..n. For example, NFUKE1 with 4 flags
						// reads VIEWIDX 1, 2 and 3 (their C2 values), and 合計 becomes the fourth
						// label.
						for (int i = 0; i < rangeFlags.Length - number; i++)
						{
							drs = table.Select("VIEWIDX = " + (i + 1), "VIEWIDX");
							items.Add(drs[0]["C2"]);
						}
						break;
					case "C06140":
						dialog.Letter = "印刷する都道府県を選択してください。";
						// VIEWIDXはDBに格納されている並び順に使われている番号
						DataRow[] dataRows = table.Select("C150='1'", "VIEWIDX");
						foreach (DataRow dr in dataRows)
						{
							items.Add(dr["C2"]);
						}
						break;
					case "C20002":
					case "NSICHO":
					case "C20300":
						dialog.Letter = "印刷する市町村を選択してください。";
						// VIEWIDXはDBに格納されている並び順に使われている番号
						DataRow[] drs2 = null;
						for (int i = 0; i < rangeFlags.Length - number; i++)
						{
							drs2 = table.Select("VIEWIDX = " + (i + 1), "VIEWIDX");
							// The label is C3 right-aligned to width 2, a space, then C1. For
							// example, a C3 of 5 gives " 5 " followed by C1.
							items.Add(string.Format("{0,2} {1}", drs2[0]["C3"], drs2[0]["C1"]));
						}
						break;
					default:
						break;
				}

				if (number != 0)
				{
					// The total label is appended last, matching the extra flag added in IsRange.
					items.Add("合　計");
				}

				dialog.RangeItems = rangeFlags;
				dialog.StringItems = items;
				items.Clear();

				//OKをおした時だけ
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// Only OK stores the edited flags. Cancelling keeps the previous selection.
					this.RangeItems[id_] = dialog.RangeItems;
				}
			}
			finally
			{
				if (dialog != null)
				{
					dialog.Dispose();
				}
			}
		}

		/// <summary>
		/// ダイアログでファンクションキーが押された場合の処理
		/// </summary>
		private void PrintHakushiDialog_KeyDown(object sender, KeyEventArgs e)
		{
			// F1 opens the same PDF help (100) as the help button.
			if (System.Windows.Forms.Keys.F1 == e.KeyCode)
			{
				ShowHelp.ShowPDFHelp(100);
			}
		}

		/// <summary>
		/// ヘルプボタン
		/// </summary>
		private void buttonHelp_Click_1(object sender, EventArgs e)
		{
			ShowHelp.ShowPDFHelp(100);
		}

		/// <summary>
		/// tabPrint_SelectedTabChanged
		/// </summary>
		private void tabPrint_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// Switching the outer tab can move into or out of the 地方税 state.
			ButtonVisible_Chiho();
		}
		
		/// <summary>
		/// 地方税用「提出選択」「控用選択」ボタンの、非表示・表示
		/// </summary>
		private void ButtonVisible_Chiho()
		{
			// Any exception while showing or moving the buttons is ignored.
			try
			{
				int tabIndex;
				//-- 地方税タブ選択中
				if (tabPrint.SelectedTab == tabPagePrint.Tab && tabPrintList.SelectedTab == tabPage3.Tab)
				{
					// The 提出用 and 控用 select buttons are shown only while both the print tab and
					// the 地方税 list tab are selected.
					buttonTeishutsuSelect.Visible = buttonHikaeSelect.Visible = true;

					//-- 地方税専用
					//「控用選択」都合で位置を移動する。
					//移動に必要な情報を保存する
					if (!isChihoTab)
					{
						// tabIndex briefly holds an X coordinate while the X positions of
						// buttonHikaeSelect and buttonAllSelect are swapped. isChihoTab keeps this
						// from repeating on later events.
						tabIndex = buttonHikaeSelect.Location.X;
						buttonHikaeSelect.Location = new System.Drawing.Point(buttonAllSelect.Location.X, buttonHikaeSelect.Location.Y);
						buttonAllSelect.Location = new System.Drawing.Point(tabIndex, buttonAllSelect.Location.Y);

						isChihoTab = true;
					}
				}
				//-- 地方税タブ非選択中のため、切り替える。
				else
				{
					buttonTeishutsuSelect.Visible = buttonHikaeSelect.Visible = false;

					//-- 地方税専用
					//「控用選択」都合で位置を移動する。
					if (isChihoTab)
					{
						// The same swap runs again, which moves both buttons back to their earlier
						// positions.
						tabIndex = buttonHikaeSelect.Location.X;
						buttonHikaeSelect.Location = new System.Drawing.Point(buttonAllSelect.Location.X, buttonHikaeSelect.Location.Y);
						buttonAllSelect.Location = new System.Drawing.Point(tabIndex, buttonAllSelect.Location.Y);

						isChihoTab = false;
					}
				}
			}
			catch
			{
			}
		}
		private void tabPrintList_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// Refreshes the buttons, then enables the tab at index 4 of tabPrint. Any exception
			// from that is ignored.
			ButtonVisible_Chiho();
			try
			{
				this.tabPrint.Tabs[4].Enabled = true;
			}
			catch
			{ }
		}

		/// <summary>
		/// 「閉じる(ESC)」ボタン押下
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			// Closing saves the InjiSettei settings, just as printing does.
			injiSettei1.SaveSettings(DataManager);
		}

		/// <summary>
		/// 提出用の全選択
		/// </summary>
		private void buttonTeishutsuSelect_Click(object sender, EventArgs e)
		{
			try
			{
				// The toggle state lives in the Tag of cell (3, 0) of the grid that is the first
				// control on the selected page. Null means this click checks, and "True" means it
				// unchecks.
				bool isSelect = (((HandDataGridView)this.tabPrintList.SelectedTab.TabPage.Controls[0])[3, 0].Tag == null);
				foreach (DataGridViewRow row in ((HandDataGridView)this.tabPrintList.SelectedTab.TabPage.Controls[0]).Rows)
				{
					// Only rows whose column 8 value passes MahoujinShared.IsSelect are changed.
					if (MahoujinShared.IsSelect(DataManager, row.Cells[8].Value.ToString()))
					{
						foreach (DataGridViewCell cell in row.Cells)
						{
							if (cell.GetType() == typeof(DataGridViewDisableCheckBoxCell))
							{
								// Only the check box in column 3 is set. For example, the first
								// click sets the Tag to "True", and a second click clears the
								// boxes and resets the Tag to null.
								if (3 == cell.ColumnIndex)
								{
									((DataGridViewDisableCheckBoxCell)cell).Value = isSelect;
								}
							}
						}
					}
				}
				((HandDataGridView)this.tabPrintList.SelectedTab.TabPage.Controls[0])[3, 0].Tag = isSelect ? "True" : null;
			}
			//印刷指示タブ以外ではエラーになる
			catch (Exception exc)
			{
				// Any failure, such as a selected page whose first control is not a grid, is shown
				// in a message box.
				MessageBox.Show(exc.Message, "白紙印刷《提出用選択》", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// 控用の全選択
		/// </summary>
		private void buttonHikaeSelect_Click(object sender, EventArgs e)
		{
			try
			{
				// Works like the 提出用 toggle, but uses column 5 and the Tag of cell (5, 0).
				bool isSelect = (((HandDataGridView)this.tabPrintList.SelectedTab.TabPage.Controls[0])[5, 0].Tag == null);
				foreach (DataGridViewRow row in ((HandDataGridView)this.tabPrintList.SelectedTab.TabPage.Controls[0]).Rows)
				{
					if (MahoujinShared.IsSelect(DataManager, row.Cells[8].Value.ToString()))
					{
						foreach (DataGridViewCell cell in row.Cells)
						{
							if (cell.GetType() == typeof(DataGridViewDisableCheckBoxCell))
							{
								if (5 == cell.ColumnIndex)
								{
									((DataGridViewDisableCheckBoxCell)cell).Value = isSelect;
								}
							}
						}
					}
				}
				((HandDataGridView)this.tabPrintList.SelectedTab.TabPage.Controls[0])[5, 0].Tag = isSelect ? "True" : null;
			}
			//印刷指示タブ以外ではエラーになる
			catch (Exception exc)
			{
				// Failures are reported with the 控用選択 title.
				MessageBox.Show(exc.Message, "白紙印刷《控用選択》", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 選択出力　全選択
		/// </summary>
		private void buttonAllSelect_Click(object sender, EventArgs e)
		{
			((HandDataGridView)this.tabPrintList.SelectedTab.TabPage.Controls[0])[3, 0].Tag =
				((HandDataGridView)this.tabPrintList.SelectedTab.TabPage.Controls[0])[5, 0].Tag = 
				((HandDataGridView)this.tabPrintList.SelectedTab.TabPage.Controls[0]).Tag;
		}
	}
}
