/*
 * Runs a Windows Forms MDI table screen built on FormMDIBase over the DataManager table "HTEKIY1".
 * DBReDraw fills that table with the grid's design row count and binds the rows to the grid in
 * VIEWIDX order. Entering a cell enables or disables the search button from the active row's
 * VIEWIDX. Key moves between cells follow a hand-written map keyed on the active row index and
 * field number, and the row edit flags lock rows before 36. The button opens a dialog for the
 * active row, then forces a recalculation and re-enters the current cell so the grid repaints; F1
 * opens PDF help.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表六(十一)　所得税額の特別控除・法人税額の特別控除に関する明細書」テーブルです。
	/// </summary>
	public partial class Table_HTEKIY : Hand.Fendevio.Lambda.FormMDIBase
	{
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_HTEKIY()
		{
			// This constructor does not set D, so DBReDraw, the button handler and the
			// recalculation can only work if D is assigned some other way.
			InitializeComponent();
		}

        /// <summary>
        /// Keeps the shared DataManager in D, which DBReDraw, the dialog and ForcedInvokeCalculate
        /// all read.
        /// </summary>
        public Table_HTEKIY( DataManager dataManager_ )
		{
			InitializeComponent();
			// データマネージャを初期化
			this.D = dataManager_;
		}
        #endregion

        #region FormMDIBase abstract members

		/// <summary>
		/// DBの一行分を再描画
		/// </summary>
		public override void DBReDraw()
		{
			// 明細行数分、ダミーデータを生成します
			D.CreateInitDBRows( "HTEKIY1", rowList1.DesignRowCount );	// 見出し・明細共通DBテーブル

			// デフォルトの列挙
			rowList1.meisai.DataRows = D.T.Tables[ "HTEKIY1" ].Select( "", "VIEWIDX" );
		}

		/// <summary>
		/// <b>コントロールチェック</b><br />
		/// セル移動を行った際、修正が行われているかを判定し、<br />
		/// 環境設定での指定状態に応じて次に移動するセルを変更します。
		/// </summary>
		/// <param name="sender"></param>
		public override void FormMDIBase_EnterCell( object sender )
		{
			// The base handling runs first, so Row and GetActiveRow refer to the cell just entered
			// before the button state is worked out.
			base.FormMDIBase_EnterCell( sender );

			#region  フォーカス移動    
			// Any exception here, such as a null active row or a VIEWIDX that is not an int, goes
			// to the catch, which disables the button.
			try {
				// Row is Rows only when a detail row cell is active; other cells, such as the
				// header input, take the else branch.
				if ( Row is Rows ) {
					System.Data.DataRow dr = GetActiveRow();
					// VIEWIDX is cast to int and compared as text. For example, VIEWIDX 12 is not
					// listed and falls to default, which enables the button, while 13 is listed
					// and disables it.
					switch ( ( (int)dr[ "VIEWIDX" ] ).ToString() ) {
						// 入力行以外は措置法条項及び区分番号検索ボタンを非表示
						case "1": case "2": case "3": case "4": case "5": case "6": case "7": case "8": case "9": case "10": case "11": case "13":
						case "15": case "17": case "20": case "21": case "22": case "24": case "27": case "34": case "35": case "36":
							laButton1.Enabled = false;
							break;
						default:
							laButton1.Enabled = true;
							break;
					}
				} else {
					// 入力行以外は措置法条項及び区分番号検索ボタンを非表示
					laButton1.Enabled = false;
				}
			}

			catch {
				// An exception gives the same result as a cell outside the detail rows: the button
				// stays unavailable.
				laButton1.Enabled = false;
			}
			#endregion

		}

		/// <summary>
		/// ＭＤＩ formから継承したrowlistは利用するクラス側で必ず記述する必要があります。
		/// </summary>
		/// <param name="e_"></param>
		public override void FormMDIBase_MovingCell( MoveEventArgs e_ )
		{

			// Exceptions inside are swallowed by the empty catch, so a move that throws part-way
			// leaves e_.Handled as it was at that point.
			try {

				// 見出しの入力項目で Tab・Return・下矢印キーを押したとき
				if ( e_.FNo == "HTEKIY_T_1_1_3" ) {
					// In header field HTEKIY_T_1_1_3, Tab or Return without Shift, or Down with or
					// without Shift, jumps to C7 of detail row 1.
					if ( ( !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Tab ) ||
						 ( !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Return ) || e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Down ) {
						MoveFieldNo( "HTEKIY_D_1_C7", 1 );
						// Handled = true records that this method has chosen the destination cell
						// for this key.
						e_.Handled = true;
					}
				}
				/////////////////////////////
				/// SINGLE
				/// /////////////////////////
				else if ( Row is Rows ) {
					// 現在アクティブな行を取得します
					int cur_index = GetAllActiveRowIndex();

					// Tabキー もしくはReturnを押下したとき
					if ( ( !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Tab ) ||
						 ( !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Return ) ) {
						// cur_index is switched as text. A row index with no case leaves Handled
						// unchanged. For example, row 5 goes to C7 of row 6.
						switch ( cur_index.ToString() ) {
							case "1":
							case "2":
							case "3":
							case "4":
							case "5":
							case "6":
							case "7":
								MoveFieldNo( "HTEKIY_D_1_C7", cur_index + 1 );
								e_.Handled = true;
								break;
							case "8":
								// Row 8 goes straight to row 10, so row 9 is never reached by Tab
								// or Return.
								MoveFieldNo( "HTEKIY_D_1_C7", 10 );
								e_.Handled = true;
								break;
							case "10":
								// From row 10 on, most cases also check e_.FNo. On row 10, only C7
								// jumps to C3 of row 11, and other fields on that row are left
								// unhandled.
								if ( e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( "HTEKIY_D_1_C3", 11 );
									e_.Handled = true;
								}
								break;
							case "11":
								if ( e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( "HTEKIY_D_1_C3", 13 );
									e_.Handled = true;
								}
								break;
							case "13":
								if ( e_.FNo == "HTEKIY_D_1_C6" ) {
									MoveFieldNo( "HTEKIY_D_1_C9", 15 );
									e_.Handled = true;
								}
								break;
							case "15":
								if ( e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( "HTEKIY_D_1_C7", cur_index + 1 );
									e_.Handled = true;
								}
								break;
							// Rows 16 and 17 move from C7 to C9 of the next row. Tracing forward,
							// row 16 C7 → row 17 C9; row 17 C7 → row 18 C9.
							case "16":
							case "17":
								if ( e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( "HTEKIY_D_1_C9", cur_index + 1 );
									e_.Handled = true;
								}
								break;
							case "18":
								if ( e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( "HTEKIY_D_1_C7", 23 );
									e_.Handled = true;
								}
								break;
							case "23":
								// Row 23 moves to C1 of row 25 whatever field is active, skipping
								// rows 24.
								MoveFieldNo( "HTEKIY_D_1_C1", 25 );
								e_.Handled = true;
								break;
							case "25":
								if ( e_.FNo == "HTEKIY_D_1_C6" ) {
									MoveFieldNo( "HTEKIY_D_1_C3", 32 );
									e_.Handled = true;
								}
								break;
							case "32":
								if ( e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( "HTEKIY_D_1_C7", 33 );
									e_.Handled = true;
								}
								break;
						}
					}

					// Shift+Tabキー もしくはShift+Returnを押下したとき
					else if ( ( e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Tab ) ||
						 ( e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Return ) ) {
						// The reverse map mostly undoes the forward one. For example, forward row
						// 10 C7 → row 11 C3, and reverse row 11 C3 → row 10 C7.
						switch ( cur_index.ToString() ) {
							case "1":
								// From row 1, backing up leaves the detail rows for the header
								// field through the one-argument MoveFieldNo overload.
								MoveFieldNo( "HTEKIY_T_1_1_3" );
								e_.Handled = true;
								break;
							case "2":
							case "3":
							case "4":
							case "5":
							case "6":
							case "7":
							case "8":
								MoveFieldNo( "HTEKIY_D_1_C7", cur_index - 1 );
								e_.Handled = true;
								break;
							case "10":
								if ( e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( "HTEKIY_D_1_C7", 8 );
									e_.Handled = true;
								}
								break;
							case "11":
								if ( e_.FNo == "HTEKIY_D_1_C3" ) {
									MoveFieldNo( "HTEKIY_D_1_C7", 10 );
									e_.Handled = true;
								}
								break;
							case "13":
								if ( e_.FNo == "HTEKIY_D_1_C3" ) {
									MoveFieldNo( "HTEKIY_D_1_C7", 11 );
									e_.Handled = true;
								}
								break;
							case "15":
								if ( e_.FNo == "HTEKIY_D_1_C9" ) {
									MoveFieldNo( "HTEKIY_D_1_C6", 13 );
									e_.Handled = true;
								}
								break;
							case "16":
								// Row 16 goes back to C7 of row 15 for any field, unlike rows 17
								// and 18, which only move from C9.
								MoveFieldNo( "HTEKIY_D_1_C7", cur_index - 1 );
								e_.Handled = true;
								break;
							case "17":
							case "18":
								if ( e_.FNo == "HTEKIY_D_1_C9" ) {
									MoveFieldNo( "HTEKIY_D_1_C7", cur_index - 1 );
									e_.Handled = true;
								}
								break;
							case "23":
								MoveFieldNo( "HTEKIY_D_1_C7", 18 );
								e_.Handled = true;
								break;
							case "25":
								if ( e_.FNo == "HTEKIY_D_1_C1" ) {
									MoveFieldNo( "HTEKIY_D_1_C7", 23 );
									e_.Handled = true;
								}
								break;
							case "32":
								if ( e_.FNo == "HTEKIY_D_1_C3" ) {
									MoveFieldNo( "HTEKIY_D_1_C6", 25 );
									e_.Handled = true;
								}
								break;
							case "33":
								if ( e_.FNo == "HTEKIY_D_1_C9" ) {
									MoveFieldNo( "HTEKIY_D_1_C7", 32 );
									e_.Handled = true;
								}
								break;
						}
					}
					// 下矢印キーが押下されたとき
					if ( e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Down ) {
                        // 入力行下矢印対応 20170830 #614 #613 #612 #92 ↓BEGIN
                        switch ( cur_index.ToString() ) {
							// This Down check is a separate if after the Tab/Return chain. A key
							// cannot be Tab or Return and Down at once, so only one of them acts
							// per key.
							case "1":
							case "2":
							case "3":
							case "4":
							case "5":
							case "6":
							case "7":
								MoveFieldNo( "HTEKIY_D_1_C7", cur_index + 1 );
								e_.Handled = true;
								break;
							case "8":
								// From row 8, Down keeps the current field (e_.FNo) and moves to
								// row 10, whereas Tab on row 8 always lands on C7.
								MoveFieldNo( e_.FNo, 10 );
								e_.Handled = true;
								break;
                            #region 入力行下矢印対応
                            case "10":
                                MoveFieldNo( e_.FNo, 11);
                                e_.Handled = true;
                                break;
                            case "11":
                                // On row 11, Down depends on the field: C3 goes to row 13, and C7
                                // goes to row 15.
                                if (e_.FNo == "HTEKIY_D_1_C3")
                                {
                                    MoveFieldNo( e_.FNo, 13);
                                    e_.Handled = true;
                                }
                                else if (e_.FNo == "HTEKIY_D_1_C7")
                                {
                                    MoveFieldNo( e_.FNo, 15);
                                    e_.Handled = true;
                                }
                                break;
#endregion
                            case "13":
								if ( e_.FNo == "HTEKIY_D_1_C3" ) {
									MoveFieldNo( "HTEKIY_D_1_C9", 15 );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C6" ) {
									MoveFieldNo( e_.FNo, 15 );
									e_.Handled = true;
								}
								break;
							case "15":
								if ( e_.FNo == "HTEKIY_D_1_C9" ) {
									// On row 15, Down from C9 targets C3 on the same row index
									// cur_index, not a lower row.
									MoveFieldNo( "HTEKIY_D_1_C3", cur_index );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C3" || e_.FNo == "HTEKIY_D_1_C4" ) {
									MoveFieldNo( "HTEKIY_D_1_C9", 17 );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C6" ) {
									MoveFieldNo( e_.FNo, 17 );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( e_.FNo, cur_index + 1 );
									e_.Handled = true;
								}
								break;
							case "16":
							case "17":
								MoveFieldNo( e_.FNo, cur_index + 1 );
								e_.Handled = true;
								break;
							#region 入力行下矢印対応 20170830 #614 #613 #612 #92
							// On row 18, Down from C9 goes to C1 of row 25, from C6 to C6 of row
							// 25, and from C7 to C7 of row 23.
							case "18":
                                if (e_.FNo == "HTEKIY_D_1_C9")
                                {
                                    MoveFieldNo( "HTEKIY_D_1_C1", 25);
                                    e_.Handled = true;
                                }
                                else if(e_.FNo == "HTEKIY_D_1_C6")
                                {
                                    MoveFieldNo( e_.FNo, 25);
                                    e_.Handled = true;
                                }
                                else if (e_.FNo == "HTEKIY_D_1_C7")
                                {
                                    MoveFieldNo( e_.FNo, 23);
                                    e_.Handled = true;
                                }
                                break;
							#endregion
                            case "23":
								MoveFieldNo( "HTEKIY_D_1_C7", 32 );
								e_.Handled = true;
								break;
							case "25":
								if ( e_.FNo == "HTEKIY_D_1_C1" || e_.FNo == "HTEKIY_D_1_C2" ) {
									MoveFieldNo("HTEKIY_D_1_C3", 32);
									e_.Handled = true;
								}
								else if(e_.FNo == "HTEKIY_D_1_C6")
								{
									MoveFieldNo(e_.FNo, 36);
									e_.Handled = true;
								}
								break;
							case "32":
								if ( e_.FNo == "HTEKIY_D_1_C3" ) {
                                   	MoveFieldNo( "HTEKIY_D_1_C9", 36);
									e_.Handled = true;
								}
                                else if (e_.FNo == "HTEKIY_D_1_C7")
                                {
                                    MoveFieldNo( e_.FNo, 33);
                                    e_.Handled = true;
                                }
                                break;
							default:
								// Rows with no case, such as 40, move from any of C1–C5 to C9 of
								// the next row. For example, row 40 C2 → row 41 C9. Other fields
								// are left unhandled.
								if ( e_.FNo == "HTEKIY_D_1_C1" || e_.FNo == "HTEKIY_D_1_C2" || e_.FNo == "HTEKIY_D_1_C3" || 
									 e_.FNo == "HTEKIY_D_1_C4" || e_.FNo == "HTEKIY_D_1_C5" ) {
									MoveFieldNo( "HTEKIY_D_1_C9", cur_index + 1 );
									e_.Handled = true;
								}
								break;
                                // 入力行下矢印対応 20170830 #614 #613 #612 #92 ↑END
                        }
					}
					else if ( e_.KeyEventArgs.KeyCode == System.Windows.Forms.Keys.Up ) {
                        // 入力行上矢印対応 20170830 #614 #613 #612 #92 ↓BEGIN
                        switch ( cur_index.ToString() ) {
							// On row 1, Up leaves the detail rows for the header field, matching
							// the Shift+Tab case.
							case "1":
								MoveFieldNo( "HTEKIY_T_1_1_3" );
								e_.Handled = true;
								break;
							case "2":
							case "3":
							case "4":
							case "5":
							case "6":
							case "7":
							case "8":
								MoveFieldNo( "HTEKIY_D_1_C7", cur_index - 1 );
								e_.Handled = true;
								break;
							case "10":
								MoveFieldNo( "HTEKIY_D_1_C7", 8 );
								e_.Handled = true;
								break;
                            #region 入力行上矢印対応
                            case "11":
                                if (e_.FNo == "HTEKIY_D_1_C3")
                                {
                                    MoveFieldNo( "HTEKIY_D_1_C7", 10);
                                    e_.Handled = true;
                                }
                                else if (e_.FNo == "HTEKIY_D_1_C7")
                                {
                                    MoveFieldNo( e_.FNo, 10);
                                    e_.Handled = true;
                                }
                                break;
                            #endregion
							case "13":
								if ( e_.FNo == "HTEKIY_D_1_C3" ) {
									MoveFieldNo( e_.FNo, 11 );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C6" ) {
									MoveFieldNo( "HTEKIY_D_1_C7", 11 );
									e_.Handled = true;
								}
								break;
							case "15":
								// On row 15, Up depends on the field: C9 → row 13 C3, C3 or C4 →
								// C9 on the same row, C6 → row 13 C6, and C7 → row 11 C7.
								if ( e_.FNo == "HTEKIY_D_1_C9" ) {
									MoveFieldNo( "HTEKIY_D_1_C3", 13 );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C3" || e_.FNo == "HTEKIY_D_1_C4" ) {
									MoveFieldNo( "HTEKIY_D_1_C9", cur_index );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C6" ) {
									MoveFieldNo( e_.FNo, 13 );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( e_.FNo, 11 );
									e_.Handled = true;
								}
								break;
							case "16":
								MoveFieldNo( "HTEKIY_D_1_C7", cur_index - 1 );
								e_.Handled = true;
								break;
							case "17":
								if ( e_.FNo == "HTEKIY_D_1_C9" ) {
									MoveFieldNo( "HTEKIY_D_1_C3", 15 );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C6" ) {
									MoveFieldNo( e_.FNo, 15 );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( e_.FNo, 16 );
									e_.Handled = true;
								}
								break;
							case "18":
								if ( e_.FNo == "HTEKIY_D_1_C9" || e_.FNo == "HTEKIY_D_1_C6" || e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( e_.FNo, 17 );
									e_.Handled = true;
								}
								break;
							case "23":
								MoveFieldNo( "HTEKIY_D_1_C7", 18 );
								e_.Handled = true;
								break;
							case "25":
								if ( e_.FNo == "HTEKIY_D_1_C1" || e_.FNo == "HTEKIY_D_1_C2" ) {
									MoveFieldNo( "HTEKIY_D_1_C9", 18 );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C6" ) {
									MoveFieldNo( e_.FNo, 18 );
									e_.Handled = true;
								}
								break;
							case "32":
								if ( e_.FNo == "HTEKIY_D_1_C3" ) {
									MoveFieldNo( "HTEKIY_D_1_C2", 25 );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C7" ) {
									MoveFieldNo( "HTEKIY_D_1_C7", 23 );
									e_.Handled = true;
								}
								break;
							case "33":
								MoveFieldNo( e_.FNo, 32 );
								e_.Handled = true;
								break;
							case "36":
								// On row 36, Up from C9 goes to row 32 C3, from C7 or C8 to row 35
								// C7, and from C6 to row 25 C6.
								if ( e_.FNo == "HTEKIY_D_1_C9" ) {
									MoveFieldNo( "HTEKIY_D_1_C3", 32 );
									e_.Handled = true;
								}
								else if ( e_.FNo == "HTEKIY_D_1_C7" || e_.FNo == "HTEKIY_D_1_C8") {
									MoveFieldNo( "HTEKIY_D_1_C7", 35 );
									e_.Handled = true;
								}
								else if(e_.FNo == "HTEKIY_D_1_C6") {
									MoveFieldNo( e_.FNo, 25 );
									e_.Handled = true;
								}
								break;

							default:
								// Rows with no case move from C9 to C1 of the previous row. For
								// example, row 40 C9 → row 39 C1.
								if ( e_.FNo == "HTEKIY_D_1_C9" ) {
									MoveFieldNo( "HTEKIY_D_1_C1", cur_index - 1  );
									e_.Handled = true;
								}
								break;
                                // 入力行上矢印対応 20170830 #614 #613 #612 #92 ↑END
                         }
					}
				}
			}
			catch {
				// 何もしない
			}
		}

		/// <summary>
		/// [ 行数 × 現在のセル位置 × カーソル位置 × コントロールの状態 ] から判断して
		/// 現在のセルの行編集状態(行数変更の可否、行移動の可否、挿入・切取・コピー・貼付の可否、削除可否)
		/// を変更します。
		/// </summary>
		/// <returns>
		/// 設定データ<br />
		/// 詳細はドキュメント(MDIArchitecture.XLS)を参照のこと
		/// </returns>
		protected override Hand.Fendevio.Lambda.RowEditState ChangeRowEditStateEx()
		{
			// rs starts as a new RowEditState. If Row is not Rows, or an exception is thrown, this
			// default instance is returned unchanged.
			RowEditState rs = new RowEditState();

			try {
				if ( Row is Rows ) {  // 行(Rows)を操作している場合
					Cell c = Row;
					// This is the same GetAllActiveRowIndex value that the key-move map switches
					// on, so both methods number rows the same way.
					int currentRowIndex = GetAllActiveRowIndex();

					// Every row before 36 gets all edit flags off. For example, index 35 cannot be
					// resized, moved, inserted, copied, pasted or deleted.
					if ( currentRowIndex < 36 ) { // 明細の行が36行目より前ならば、
						// セルの行編集状態を「行数変更=不可、行移動=不可、挿入・切取・コピー・貼付=不可、複写・削除=不可」にする
						rs.IsLength = false;
						rs.IsSide = false;
						rs.IsInsert = false;
						rs.IsCopy = false;
						rs.IsPaste = false;
						rs.IsTop = false;
						rs.IsBottom = false;
						rs.IsDelete = false;
					} else if ( currentRowIndex == 36 ) { // 明細の行が36行目ならば、
						// セルの行編集状態を「行数変更=可、行移動=下のみ可、挿入・切取・コピー・貼付=可、複写・削除=可」にする
						rs.IsLength = true;
						rs.IsSide = false;
						rs.IsInsert = true;
						rs.IsCopy = true;
						rs.IsPaste = true;
						// At index 36, IsTop stays off while IsBottom is on. Index 37 and above
						// get their flags from base.ChangeRowEditStateEx instead.
						rs.IsTop = false;
						rs.IsBottom = true;
						rs.IsDelete = true;
					} else {                             // それ以外
						// 基底クラスの設定に委ねる
						rs = base.ChangeRowEditStateEx();
					}
				}
			}
			catch { }

			// Whatever branch ran, the caller receives rs; a swallowed exception returns whatever
			// rs held at that moment.
			return rs;

		}
		#endregion

		/// <summary>
		/// 措置法条項及び区分番号検索ボタンクリック時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void laButton1_Click( object sender, EventArgs e )
		{
			// The whole handler sits in a try with an empty catch, so a failure in the dialog or
			// the recalculation ends the click with no message.
			try {
                // 画面表示
                DataRow dr = GetActiveRow();
                // The active row's VIEWIDX tells the dialog which row to work on. The button is
                // enabled only for rows whose VIEWIDX is not in FormMDIBase_EnterCell's list.
                int i = (int)dr[ "VIEWIDX" ];
				// The using block disposes the dialog only after the recalculation and redraw
				// below have run.
				using (Dialog_TekiyoGakuMeisai dialog = new Dialog_TekiyoGakuMeisai(D, i)) {
					dialog.ShowDialog();

                    // クリアされている可能性があるため、強制再計算を行う
                    D.ForcedInvokeCalculate("HTEKIY");
                    // The forced recalculation of "HTEKIY" runs first, then the base is told the
                    // active field was calculated, and finally the same field and row are
                    // re-entered. This order lets the repaint show the recalculated values.
                    FormMDIBase_CalculatedCell(GetActiveFldNo());

					// 現在のセルへ再度移動し、再描画させる
                    MoveFieldNo( GetActiveFldNo(), GetActiveRowIndex());
                }
			} catch { }
		}

		/// <summary>
		/// This is a form-level KeyDown handler; only F1 is acted on, and all other keys pass
		/// through untouched.
		/// </summary>
		private void Table_HTEKIY_KeyDown( object sender, KeyEventArgs e )
		{
			if ( Keys.F1 == e.KeyCode ) {
				// The number is passed to ShowPDFHelp as it stands to choose the help page.
				ShowHelp.ShowPDFHelp( 411 );	// (別表六(十一) HTEKIY テーブル)
			}
		}
	}
}
