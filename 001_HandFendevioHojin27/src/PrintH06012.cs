/*
 * Builds the print job for a form whose detail data comes from three tables, each split into two
 * groups by a flag column (C21, C34, C20 equal to 0 or 1), giving six sections. The constructor
 * counts each section's rows into the shared static _RowsCount. It always adds a main drawer and a
 * first detail drawer, then adds one continuation drawer for each section with more rows than its
 * three slots on the first detail sheet. Each detail drawer selects its rows sorted by VIEWIDX and
 * hooks two callbacks: Zero, which tests a reference column per field and record, and JyokenPrint,
 * which rewrites text, hides fields or writes totals. _RowsCount must be filled before a
 * continuation drawer is built, because its constructor reads the count to set MaxPageNo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
	class PrintH06012 : PrintClass
	{
		/// <summary>
		/// Rows each of the six sections has on the first detail sheet, indexed like _RowsCount;
		/// when a section has more, its last slot becomes a notice or total line.
		/// </summary>
		private static readonly int[] _row = { 3, 3, 3, 3, 3, 3 };
		/// <summary>
		/// Static, so every nested drawer reads the counts of the most recently constructed
		/// PrintH06012; a second instance overwrites them for the first.
		/// </summary>
		private static int[] _RowsCount = new int[6];

		public PrintH06012(string id_, DataManager dm_)
            : base(id_, dm_)
        {
			DrawClasses.Add(new DrawH06012(id_, PrintHojin.PRINTDATADLL, dm_));
			DrawClasses.Add(new DrawH06013("H06013", PrintHojin.PRINTDATADLL, dm_));
			// Indexes 0 to 2 pair with H060101, H060102 and H060103 on flag 0, and 3 to 5 with the
			// same tables on flag 1; DataRows in DrawH06013 uses the same order. Example: 5 rows
			// in H060101 with C21 = 0 give _RowsCount[0] = 5, which is above 3, so DrawH06013_1 is
			// added.
			_RowsCount[0] = PrintUtility.RecordCount(dm_.T.Tables["H060101"], "C21 = 0");
			if (_RowsCount[0] > _row[0]) {
				DrawClasses.Add(new DrawH06013_1("H06013_1", PrintHojin.PRINTDATADLL, dm_));
			}
			_RowsCount[1] = PrintUtility.RecordCount(dm_.T.Tables["H060102"], "C34 = 0");
			if (_RowsCount[1] > _row[1]) {
				DrawClasses.Add(new DrawH06013_2("H06013_2", PrintHojin.PRINTDATADLL, dm_));
			}
			_RowsCount[2] = PrintUtility.RecordCount(dm_.T.Tables["H060103"], "C20 = 0");
			if (_RowsCount[2] > _row[2]) {
				DrawClasses.Add(new DrawH06013_3("H06013_3", PrintHojin.PRINTDATADLL, dm_));
			}
			_RowsCount[3] = PrintUtility.RecordCount(dm_.T.Tables["H060101"], "C21 = 1");
			if (_RowsCount[3] > _row[3]) {
				DrawClasses.Add(new DrawH06013_4("H06013_4", PrintHojin.PRINTDATADLL, dm_));
			}
			_RowsCount[4] = PrintUtility.RecordCount(dm_.T.Tables["H060102"], "C34 = 1");
			if (_RowsCount[4] > _row[4]) {
				DrawClasses.Add(new DrawH06013_5("H06013_5", PrintHojin.PRINTDATADLL, dm_));
			}
			_RowsCount[5] = PrintUtility.RecordCount(dm_.T.Tables["H060103"], "C20 = 1");
			if (_RowsCount[5] > _row[5]) {
				DrawClasses.Add(new DrawH06013_6("H06013_6", PrintHojin.PRINTDATADLL, dm_));
			}
		}

		/// <summary>
		/// Adds no behaviour to HojinDrawClass; it only passes its id, data source name and data
		/// manager to the base.
		/// </summary>
		private class DrawH06012 : HojinDrawClass
		{
			public DrawH06012(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
			}
		}

		/// <summary>
		/// Draws all six sections on one sheet, three rows each; slot i of DataRows holds section
		/// i, so a field's 要素１ minus 1 picks its rows.
		/// </summary>
		private class DrawH06013 : HojinDrawClass
		{
			/// <summary>
			/// Copies of the section 2 and section 5 rows with VIEWIDX renumbered 1, 2, 3… in
			/// selection order, so the VIEWIDX ranges used in Compute count positions, not the
			/// stored values.
			/// </summary>
			private DataTable SonotaBefore;
			private DataTable SonotaAfter;

			public DrawH06013(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				DataRows = new DataRow[6][];
				//基本データは3つのテーブルから作成されるので、別々に出力します。
				DataRows[0] = dm_.T.Tables["H060101"].Select("C21 = 0", "VIEWIDX");
				DataRows[1] = dm_.T.Tables["H060102"].Select("C34 = 0", "VIEWIDX");
				DataRows[2] = dm_.T.Tables["H060103"].Select("C20 = 0", "VIEWIDX");
				DataRows[3] = dm_.T.Tables["H060101"].Select("C21 = 1", "VIEWIDX");
				DataRows[4] = dm_.T.Tables["H060102"].Select("C34 = 1", "VIEWIDX");
				DataRows[5] = dm_.T.Tables["H060103"].Select("C20 = 1", "VIEWIDX");
				onJyokenZero += new JyokenZero(Zero);
				onJudgeJyoken += new judgeJyoken(JyokenPrint);

				// Clone copies the columns without rows; each selected row is then copied column
				// by column, except VIEWIDX, which gets the running number bangou. Example:
				// selected rows with VIEWIDX 4, 9, 12 become 1, 2, 3.
				SonotaBefore = dm_.T.Tables["H060103"].Clone();
				DataRow drNew = null;
				int bangou = 1;
				foreach (DataRow dr in DataRows[2])
				{
					drNew = SonotaBefore.NewRow();

					foreach (DataColumn dc in SonotaBefore.Columns)
					{
						if (dc.ColumnName == "VIEWIDX")
						{
							drNew["VIEWIDX"] = (object)(bangou++);
						}
						else
						{
							drNew[dc.ColumnName] = dr[dc.ColumnName];
						}
					}
					SonotaBefore.Rows.Add(drNew);
				}
				// Same copy for section 5, with numbering restarting at 1.
				SonotaAfter = dm_.T.Tables["H060103"].Clone();
				drNew = null;
				bangou = 1;
				foreach (DataRow dr in DataRows[5])
				{
					drNew = SonotaAfter.NewRow();

					foreach (DataColumn dc in SonotaAfter.Columns)
					{
						if (dc.ColumnName == "VIEWIDX")
						{
							drNew["VIEWIDX"] = (object)(bangou++);
						}
						else
						{
							drNew[dc.ColumnName] = dr[dc.ColumnName];
						}
					}
					SonotaAfter.Rows.Add(drNew);
				}
			}

			/// <summary>
			/// Handler for onJyokenZero. Returns true only when the record's reference column is
			/// nonzero: C3 for the listed fields of sections 1, 2, 4 and 5, C7 for column 8 of
			/// sections 3 and 6. Any field not listed, or any other data kind, yields false.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				bool bExceptZero = false;
				int _index;
				switch ( fieldname_._データ種類 ) {
					case DataKind.帳票部品:
						//転記はされてないので、ここでは表示するかどうか判定するだけ。
						//0は印字させない。
						_index = Int32.TryParse( fieldname_.要素１, out _index ) ? _index - 1 : 0;
						// Example: 要素１ "4" gives _index 3, so H06010_D_4_C7 reads C3 of record
						// recno_ in DataRows[3]; a 要素１ that does not parse selects slot 0.
						switch ( fieldname_.ToString() ) {
							case "H06010_D_1_C4" :
							case "H06010_D_1_C7" :
							case "H06010_D_1_C8" :
							case "H06010_D_4_C4" :
							case "H06010_D_4_C7" :
							case "H06010_D_4_C8" :
								bExceptZero = ( (decimal)DataRows[_index][recno_]["C3"] != 0 );
								break;
							case "H06010_D_2_C4" :
							case "H06010_D_2_C6" :
							case "H06010_D_2_C8" :
							case "H06010_D_2_C9" :
							case "H06010_D_2_C10" :
							case "H06010_D_5_C4" :
							case "H06010_D_5_C6" :
							case "H06010_D_5_C8" :
							case "H06010_D_5_C9" :
							case "H06010_D_5_C10" :
								bExceptZero = ( (decimal)DataRows[_index][recno_]["C3"] != 0 );
								break;
							case "H06010_D_3_C8" :
							case "H06010_D_6_C8" :
								bExceptZero = ( (decimal)DataRows[_index][recno_]["C7"] != 0 );
								break;
						}
						break;
					// Header items are judged by another item in dm_: each listed second item
					// returns true only when the C value of its first item is nonzero.
					case DataKind.帳票項目:
						switch ( fieldname_.ToString() )
						{
							case "H06010_T_3_1_2":
								bExceptZero = (dm_["H06010_T_3_1_1"].C != 0);
								break;
							case "H06010_T_3_2_2":
								bExceptZero = (dm_["H06010_T_3_2_1"].C != 0);
								break;
						}
						break;
				}
				return bExceptZero;
			}

			/// <summary>
			/// Handler for onJudgeJyoken. It first replaces the C1 text of the D_1, D_2, D_4 and
			/// D_5 columns with a one-character mark. Then, on the last slot of a section that
			/// overflows, it turns that row into a continuation notice or a total.
			/// </summary>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				int _index;
				_index = Int32.TryParse( outrec_.FieldName.要素１, out _index ) ? _index - 1 : 0;
				//各行の税区分により印字する文字を変更
				switch ( outrec_.FieldName.ToString() ) {
					case "H06010_D_1_C1":
					case "H06010_D_2_C1":
					case "H06010_D_4_C1":
					case "H06010_D_5_C1" :
						// A C1 value that is not listed leaves Text[0] as it was when the handler
						// was entered.
						switch( (string)DataRows[_index][recno_]["C1"] ) {
							case "公(H28.1.1前)":     outrec_.Text[0] = "公"; break;
							case "配(H28.1.1前)":
							case "配(H28.1.1以後)":   outrec_.Text[0] = "配"; break;
							case "投(H28.1.1前)":
							case "投(H28.1.1以後)":   outrec_.Text[0] = "投"; break;
							case "割(H28.1.1以後)":   outrec_.Text[0] = "割"; break;
						}
					break;
				}
				//次葉に記入しない場合、
				//最終行にメッセージもしくは合計を表記。
				if ( outrec_.FieldName._データ種類.Equals( DataKind.帳票部品 )
					 && ( recno_ + 1 ) == _row[_index]
					 && _RowsCount[_index] > _row[_index] )
				{
					// Reached only for form parts when recno_ is 2, the third slot, and the
					// section has more than three rows. Sections 0, 1, 3 and 4 write the notice
					// into element 2 and hide the other fields of that row. Sections 2 and 5 write
					// a label into element 1 and sums into string fields.
					switch ( _index ) {
						case 0:
						case 3:
							int 要素３a = Int32.Parse(outrec_.FieldName.要素３);
							if (要素３a == 2) {
								outrec_.Text[0] = "　　次　葉　参　照";
							} else {
								outrec_.IsPrint = false;
							}
							break;
						case 1:
						case 4:
							int 要素３b = Int32.Parse(outrec_.FieldName.要素３);
							if (要素３b == 2) {
								outrec_.Text[0] = "　次　葉　参　照";
							} else {
								outrec_.IsPrint = false;
							}
							break;
						case 2:
						case 5:
							int 要素３c = Int32.Parse(outrec_.FieldName.要素３);
							if (要素３c == 1)
							{
								outrec_.Text[0] = "　　 次　葉　合　計";
							}
							else if (outrec_.Code == DrawCode.文字列)
							{
								// Sums column C{要素３} over the copied rows with VIEWIDX 3 and up,
								// that is, this replaced row plus every later row. Example: with 7
								// rows and 要素３ "6", Sum(C6) covers VIEWIDX 3 to 7.
								string sum = string.Format("Sum(C{0})", Int32.Parse(outrec_.FieldName.要素３));
								object o;
								// _index 2 reads the flag-0 copy; 5 reads the flag-1 copy.
								if ( _index == 2 ) {
									o = SonotaBefore.Compute( sum, string.Format( "VIEWIDX >= {0}", _row[_index] ) );
								} else {
									o = SonotaAfter.Compute( sum, string.Format( "VIEWIDX >= {0}", _row[_index] ) );
								}
								// Compute returns DBNull when nothing matches, which counts as 0;
								// the sign goes to IsMinus and the text shows the absolute value.
								decimal kingaku = ( o != System.DBNull.Value ? (decimal)o : 0 );
								outrec_.IsMinus = kingaku < 0;
								outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(kingaku));
								// A zero total is hidden, except in column 8, which stays visible
								// when the C7 total over the same rows is nonzero.
								if ( kingaku == 0 ) {
									if ( outrec_.FieldName.要素３ == "8" ) {
										object o2;
										if ( _index == 2 ) {
											o2 = SonotaBefore.Compute( "Sum(C7)", string.Format( "VIEWIDX >= {0}", _row[_index] ) );
										} else {
											o2 = SonotaAfter.Compute( "Sum(C7)", string.Format( "VIEWIDX >= {0}", _row[_index] ) );
										}
										decimal zei = ( o2 != System.DBNull.Value ? (decimal)o2 : 0 );
										outrec_.IsPrint = ( zei != 0 );
									} else {
										outrec_.IsPrint = false;
									}
								}
							}
							else
							{
								outrec_.IsPrint = false;
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Continuation drawer for section 0 (H060101, C21 = 0), created only when that section has
		/// more than three rows. Its rows sit in slot 0, the same slot DrawH06013 uses for this
		/// section.
		/// </summary>
		private class DrawH06013_1 : HojinDrawClass
		{
			/// <summary>
			/// In the MaxPageNo formula, _row1 is subtracted from the section count and _rowJiyo
			/// rows make one page.
			/// </summary>
			int _row1 = 2;
			int _rowJiyo = 40;

			public DrawH06013_1(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				string taxtable = "H060101";
				DataRows = new DataRow[1][];
				// MaxPageNo below is the ceiling of (count − 2) / 40. Example: 45 rows give (45 −
				// 2 + 39) / 40 = 2 pages, and 42 rows give 1. Because the drawer only exists for
				// counts above 3, the result is at least 1.
				DataRows[0] = dm_.T.Tables[taxtable].Select("C21 = 0", "VIEWIDX");
				//[40行=基本１ページ]
				//[ｄ１+(40-1)]/40で切り上げ除算
				MaxPageNo = (_RowsCount[0] - _row1 + (_rowJiyo - 1)) / _rowJiyo;

				onJyokenZero += new JyokenZero(Zero);
				onJudgeJyoken += new judgeJyoken(JyokenPrint);
			}

			/// <summary>
			/// Same test as DrawH06013 for the D_1 columns, always on slot 0: true only when C3 of
			/// the record is nonzero.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				bool bExceptZero = false;
				switch ( fieldname_.ToString() ) {
					case "H06010_D_1_C4" :
					case "H06010_D_1_C7" :
					case "H06010_D_1_C8" :
						//0またはブランクを印刷対象としない。
						bExceptZero = ( (decimal)DataRows[0][recno_]["C3"] != 0 );
						break;
				}
				return bExceptZero;
			}

			/// <summary>
			/// Maps only the three 前 values of C1; any other value leaves Text[0] unchanged.
			/// </summary>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				switch ( outrec_.FieldName.ToString() ) {
					case "H06010_D_1_C1":
						switch( (string)DataRows[0][recno_]["C1"] ) {
							case "公(H28.1.1前)":   outrec_.Text[0] = "公"; break;
							case "配(H28.1.1前)":   outrec_.Text[0] = "配"; break;
							case "投(H28.1.1前)":   outrec_.Text[0] = "投"; break;
						}
					break;
				}
			}
		}

		/// <summary>
		/// Continuation drawer for section 1 (H060102, C34 = 0). The array has two slots and only
		/// slot 1 is filled, matching DrawH06013's slot for this table; slot 0 stays null.
		/// </summary>
		private class DrawH06013_2 : HojinDrawClass
		{
			int _row1 = 2;
			int _rowJiyo = 40;

			public DrawH06013_2(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				string taxtable = "H060102";
				DataRows = new DataRow[2][];
				// MaxPageNo is the ceiling of (_RowsCount[1] − 2) / 40. Example: 83 rows give (83
				// − 2 + 39) / 40 = 3.
				DataRows[1] = dm_.T.Tables[taxtable].Select("C34 = 0", "VIEWIDX");
				//[40行=基本１ページ]
				//[ｄ１+(40-1)]/40で切り上げ除算
				MaxPageNo = (_RowsCount[1] - _row1 + (_rowJiyo - 1)) / _rowJiyo;

				onJyokenZero += new JyokenZero(Zero);
				onJudgeJyoken += new judgeJyoken(JyokenPrint);
			}

			/// <summary>
			/// True only when C3 of the slot 1 record is nonzero, for the five D_2 amount columns.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				bool bExceptZero = false;
				switch ( fieldname_.ToString() ) {
					case "H06010_D_2_C4" :
					case "H06010_D_2_C6" :
					case "H06010_D_2_C8" :
					case "H06010_D_2_C9" :
					case "H06010_D_2_C10" :
						bExceptZero = ( (decimal)DataRows[1][recno_]["C3"] != 0 );
						break;
				}
				return bExceptZero;
			}

			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				switch ( outrec_.FieldName.ToString() ) {
					case "H06010_D_2_C1":
						switch( (string)DataRows[1][recno_]["C1"] ) {
							case "公(H28.1.1前)":   outrec_.Text[0] = "公"; break;
							case "配(H28.1.1前)":   outrec_.Text[0] = "配"; break;
							case "投(H28.1.1前)":   outrec_.Text[0] = "投"; break;
						}
					break;
				}
			}
		}
	
		/// <summary>
		/// Continuation drawer for section 2 (H060103, C20 = 0). Earlier pages carry a subtotal and
		/// the last page a continuation total, so JyokenPrint sums VIEWIDX ranges of its own
		/// renumbered copy.
		/// </summary>
		private class DrawH06013_3 : HojinDrawClass
		{
			/// <summary>
			/// Classifies an output record as the continuation total, a page subtotal, or an
			/// ordinary detail row, which is the default.
			/// </summary>
			private enum KEI { 次葉合計 = 0, 小計, 明細 }
			private DataTable SonotaBefore;
			int _row1 = 2;
			/// <summary>
			/// Rows per page, used both in the page formula and in the subtotal ranges.
			/// </summary>
			int _rowJiyo = 39;

			public DrawH06013_3(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				string taxtable = "H060103";
				DataRows = new DataRow[3][];
				DataRows[2] = dm_.T.Tables[taxtable].Select("C20 = 0", "VIEWIDX");
				// MaxPageNo is assigned only above 41 rows; otherwise it is left as it was. The
				// value is (count − 2) / 39 + 1, rounded down. Example: 50 rows give 87 / 39 = 2,
				// and 80 rows give 117 / 39 = 3.
				if ( _RowsCount[2] > ( _row1 + _rowJiyo ) ) {
					MaxPageNo = (_RowsCount[2] - _row1 + _rowJiyo) / _rowJiyo;
				}

				onJyokenZero += new JyokenZero(Zero);
				onJudgeJyoken += new judgeJyoken(JyokenPrint);

				// Same renumbered copy as DrawH06013.SonotaBefore; each drawer builds and holds
				// its own.
				SonotaBefore = dm_.T.Tables["H060103"].Clone();
				DataRow drNew = null;
				int bangou = 1;
				foreach (DataRow dr in DataRows[2])
				{
					drNew = SonotaBefore.NewRow();

					foreach (DataColumn dc in SonotaBefore.Columns)
					{
						if (dc.ColumnName == "VIEWIDX")
						{
							drNew["VIEWIDX"] = (object)(bangou++);
						}
						else
						{
							drNew[dc.ColumnName] = dr[dc.ColumnName];
						}
					}
					SonotaBefore.Rows.Add(drNew);
				}
			}

			/// <summary>
			/// True only when C7 of the record is nonzero, for the column 8 field.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				bool bExceptZero = false;
				switch ( fieldname_.ToString() ) {
					case "H06010_D_3_C8" :
						//0またはブランクを印刷対象としない。
						bExceptZero = ( (decimal)DataRows[2][recno_]["C7"] != 0 );
						break;
				}
				return bExceptZero;
			}

			/// <summary>
			/// Decides per record whether it is a detail row, a subtotal or the continuation total;
			/// for the latter two it writes a label or a sum in place of the row data.
			/// </summary>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				int _index;
				_index = Int32.TryParse( outrec_.FieldName.要素１, out _index ) ? _index - 1 : 0;
				//H060103では次葉の小計から印字判定方法が異なる。
				KEI kei = KEI.明細;
				// Records whose condition element is 計 are total slots. On the last page they
				// become the continuation total; on earlier pages they become a subtotal, with
				// recno_ moved to the page's last position. Example: page 1 gives 1 × 39 + 3 − 1 =
				// 41, and page 2 gives 80.
				if ( outrec_.Jyoken.個別判定要素 == "計" )
				{
					if ( CurPageNo == MaxPageNo ) {
						kei = KEI.次葉合計;
					} else {
						kei = KEI.小計;
						recno_ = CurPageNo * _rowJiyo + _row[_index] - 1;
					}
				}
				else
				{
					//小計が１行じゃないパターンちゃんと表示させるように
					if ( ( recno_ - ( _row[_index] - 1 ) ) % _rowJiyo == ( _rowJiyo - 1 ) && CurPageNo > 1 && CurPageNo == MaxPageNo ) {
						// A detail row becomes a subtotal on the last of several pages when
						// (recno_ − 2) mod 39 is 38. Example: recno_ 79 gives 77 mod 39 = 38.
						kei = KEI.小計;
					}
				}

				//次葉に記入しない場合の小計と次葉合計を表記。
				if ( kei != KEI.明細 )
				{
					// Element 1 gets the label and is moved to x = 67, keeping its y and size.
					// Other string fields get sums, and every other draw code is hidden.
					int 要素３a = Int32.Parse(outrec_.FieldName.要素３);
					if (要素３a == 1)
					{
						outrec_.Text[0] = ( kei == KEI.次葉合計 ? "次　葉　合　計" : "小　　　　　計" );
						outrec_.Range = new RectangleF(67, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
					}
					else if (outrec_.Code == DrawCode.文字列)
					{
						string sum = string.Format("Sum(C{0})", Int32.Parse(outrec_.FieldName.要素３));
						// The total sums VIEWIDX 3 and up. A subtotal sums from recno_ − (recno_ −
						// 3) mod 39 up to recno_. Example: recno_ 41 gives 41 − 38 = 3, so VIEWIDX
						// 3 to 41; recno_ 80 gives 42 to 80, which is 39 rows each.
						object o = ( kei == KEI.次葉合計 ? 
							SonotaBefore.Compute( sum, string.Format( "VIEWIDX >= {0}", _row[_index] ) )
						  :	SonotaBefore.Compute( sum, string.Format( "(VIEWIDX >= {0})and(VIEWIDX <= {1})", 
																			recno_ - ( recno_ - _row[_index] ) % _rowJiyo , recno_ ) ) );
						decimal kingaku = (o != System.DBNull.Value ? (decimal)o : 0);
						outrec_.IsMinus = kingaku < 0;
						outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(kingaku));
						// As on the first sheet, a zero sum is hidden unless the field is column 8
						// and the C7 sum over the same range is nonzero.
						if ( kingaku == 0 ) {
							if ( outrec_.FieldName.要素３ == "8" ) {
								object o2 = ( kei == KEI.次葉合計 ? 
									SonotaBefore.Compute( "Sum(C7)", string.Format( "VIEWIDX >= {0}", _row[_index] ) )
								  :	SonotaBefore.Compute( "Sum(C7)", string.Format( "(VIEWIDX >= {0})and(VIEWIDX <= {1})", 
																						recno_ - ( recno_ - _row[_index] ) % _rowJiyo , recno_ ) ) );
								decimal zei = ( o2 != System.DBNull.Value ? (decimal)o2 : 0 );
								outrec_.IsPrint = ( zei != 0 );
							} else {
								outrec_.IsPrint = false;
							}
						}
					}
					else
					{
						outrec_.IsPrint = false;
					}
				}
			}
		}

		/// <summary>
		/// Continuation drawer for section 3 (H060101, C21 = 1). Like DrawH06013_1 it reads D_1
		/// fields from slot 0; only the row filter, the count in _RowsCount[3] and the C1 mapping
		/// differ.
		/// </summary>
		private class DrawH06013_4 : HojinDrawClass
		{
			int _row1 = 2;
			int _rowJiyo = 40;

			public DrawH06013_4(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				string taxtable = "H060101";
				DataRows = new DataRow[1][];
				// MaxPageNo below is the ceiling of (_RowsCount[3] − 2) / 40.
				DataRows[0] = dm_.T.Tables[taxtable].Select("C21 = 1", "VIEWIDX");
				//[40行=基本１ページ]
				//[ｄ１+(40-1)]/40で切り上げ除算
				MaxPageNo = (_RowsCount[3] - _row1 + (_rowJiyo - 1)) / _rowJiyo;

				onJyokenZero += new JyokenZero(Zero);
				onJudgeJyoken += new judgeJyoken(JyokenPrint);
			}

			/// <summary>
			/// Same C3 test as DrawH06013_1, on this drawer's flag-1 rows.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				bool bExceptZero = false;
				switch ( fieldname_.ToString() ) {
					case "H06010_D_1_C4" :
					case "H06010_D_1_C7" :
					case "H06010_D_1_C8" :
						//0またはブランクを印刷対象としない。
						bExceptZero = ( (decimal)DataRows[0][recno_]["C3"] != 0 );
						break;
				}
				return bExceptZero;
			}

			/// <summary>
			/// Maps the three 以後 values of C1; other values keep their text.
			/// </summary>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				switch ( outrec_.FieldName.ToString() ) {
					case "H06010_D_1_C1":
						switch( (string)DataRows[0][recno_]["C1"] ) {
							case "配(H28.1.1以後)":   outrec_.Text[0] = "配"; break;
							case "投(H28.1.1以後)":   outrec_.Text[0] = "投"; break;
							case "割(H28.1.1以後)":   outrec_.Text[0] = "割"; break;
						}
					break;
				}
			}
		}

		/// <summary>
		/// Continuation drawer for section 4 (H060102, C34 = 1). It reads D_2 fields from slot 1
		/// like DrawH06013_2 and counts pages from _RowsCount[4].
		/// </summary>
		private class DrawH06013_5 : HojinDrawClass
		{
			int _row1 = 2;
			int _rowJiyo = 40;

			public DrawH06013_5(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				string taxtable = "H060102";
				DataRows = new DataRow[2][];
				DataRows[1] = dm_.T.Tables[taxtable].Select("C34 = 1", "VIEWIDX");
				//[40行=基本１ページ]
				//[ｄ１+(40-1)]/40で切り上げ除算
				MaxPageNo = (_RowsCount[4] - _row1 + (_rowJiyo - 1)) / _rowJiyo;

				onJyokenZero += new JyokenZero(Zero);
				onJudgeJyoken += new judgeJyoken(JyokenPrint);
			}

			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				bool bExceptZero = false;
				switch ( fieldname_.ToString() ) {
					case "H06010_D_2_C4" :
					case "H06010_D_2_C6" :
					case "H06010_D_2_C8" :
					case "H06010_D_2_C9" :
					case "H06010_D_2_C10" :
						bExceptZero = ( (decimal)DataRows[1][recno_]["C3"] != 0 );
						break;
				}
				return bExceptZero;
			}

			/// <summary>
			/// Maps the three 以後 values of C1 for the D_2 column; other values keep their text.
			/// </summary>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				switch ( outrec_.FieldName.ToString() ) {
					case "H06010_D_2_C1":
						switch( (string)DataRows[1][recno_]["C1"] ) {
							case "配(H28.1.1以後)":   outrec_.Text[0] = "配"; break;
							case "投(H28.1.1以後)":   outrec_.Text[0] = "投"; break;
							case "割(H28.1.1以後)":   outrec_.Text[0] = "割"; break;
						}
					break;
				}
			}
		}

		/// <summary>
		/// Continuation drawer for section 5 (H060103, C20 = 1). It uses the same page, subtotal
		/// and total logic as DrawH06013_3, but over SonotaAfter and with section index 5.
		/// </summary>
		private class DrawH06013_6 : HojinDrawClass
		{
			private enum KEI { 次葉合計 = 0, 小計, 明細 }
			private DataTable SonotaAfter;
			int _row1 = 2;
			int _rowJiyo = 39;

			public DrawH06013_6(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				string taxtable = "H060103";
				DataRows = new DataRow[3][];
				DataRows[2] = dm_.T.Tables[taxtable].Select("C20 = 1", "VIEWIDX");
				// Example: 45 rows give (45 − 2 + 39) / 39 = 2 pages; 41 or fewer leave MaxPageNo
				// unassigned here.
				if ( _RowsCount[5] > ( _row1 + _rowJiyo ) ) {
					MaxPageNo = (_RowsCount[5] - _row1 + _rowJiyo) / _rowJiyo;
				}

				onJyokenZero += new JyokenZero(Zero);
				onJudgeJyoken += new judgeJyoken(JyokenPrint);

				// Renumbered copy of the flag-1 rows, numbered from 1 independently of the flag-0
				// rows.
				SonotaAfter = dm_.T.Tables["H060103"].Clone();
				DataRow drNew = null;
				int bangou = 1;
				foreach (DataRow dr in DataRows[2])
				{
					drNew = SonotaAfter.NewRow();

					foreach (DataColumn dc in SonotaAfter.Columns)
					{
						if (dc.ColumnName == "VIEWIDX")
						{
							drNew["VIEWIDX"] = (object)(bangou++);
						}
						else
						{
							drNew[dc.ColumnName] = dr[dc.ColumnName];
						}
					}
					SonotaAfter.Rows.Add(drNew);
				}
			}

			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				bool bExceptZero = false;
				switch ( fieldname_.ToString() ) {
					case "H06010_D_3_C8" :
						//0またはブランクを印刷対象としない。
						bExceptZero = ( (decimal)DataRows[2][recno_]["C7"] != 0 );
						break;
				}
				return bExceptZero;
			}

			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				int _index;
				// Example: a D_3 field with 要素１ "3" gets index 5 and so reads _row[5]; a
				// non-numeric 要素１ gives 0.
				_index = Int32.TryParse( outrec_.FieldName.要素１, out _index ) ? _index + 2 : 0;	// SonotaBefore = 2 , SonotaAfter =5の為
				//H060103では次葉の小計から印字判定方法が異なる。
				KEI kei = KEI.明細;
				if ( outrec_.Jyoken.個別判定要素 == "計" )
				{
					if ( CurPageNo == MaxPageNo ) {
						kei = KEI.次葉合計;
					} else {
						kei = KEI.小計;
						// With _row[5] equal to 3, page 1 moves recno_ to 41 and page 2 to 80, the
						// same positions as in DrawH06013_3.
						recno_ = CurPageNo * _rowJiyo + _row[_index] - 1;
					}
				}
				else
				{
					//小計が１行じゃないパターンちゃんと表示させるように
					if ( ( recno_ - ( _row[_index] - 1 ) ) % _rowJiyo == ( _rowJiyo - 1 ) && CurPageNo > 1 && CurPageNo == MaxPageNo ) {
						kei = KEI.小計;
					}
				}

				//次葉に記入しない場合の小計と次葉合計を表記。
				if ( kei != KEI.明細 )
				{
					int 要素３a = Int32.Parse(outrec_.FieldName.要素３);
					if (要素３a == 1)
					{
						outrec_.Text[0] = ( kei == KEI.次葉合計 ? "次　葉　合　計" : "小　　　　　計" );
						outrec_.Range = new RectangleF(67, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
					}
					else if (outrec_.Code == DrawCode.文字列)
					{
						string sum = string.Format("Sum(C{0})", Int32.Parse(outrec_.FieldName.要素３));
						// Sums over SonotaAfter, so the VIEWIDX ranges refer to positions among
						// the flag-1 rows only.
						object o = ( kei == KEI.次葉合計 ? 
							SonotaAfter.Compute( sum, string.Format( "VIEWIDX >= {0}", _row[_index] ) )
						  :	SonotaAfter.Compute( sum, string.Format( "(VIEWIDX >= {0})and(VIEWIDX <= {1})", 
																		recno_ - ( recno_ - _row[_index] ) % _rowJiyo , recno_ ) ) );
						decimal kingaku = (o != System.DBNull.Value ? (decimal)o : 0);
						outrec_.IsMinus = kingaku < 0;
						outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(kingaku));
						// A zero sum is hidden unless the field is column 8 and the C7 sum over
						// the same range is nonzero.
						if ( kingaku == 0 ) {
							if ( outrec_.FieldName.要素３ == "8" ) {
								object o2 = ( kei == KEI.次葉合計 ? 
									SonotaAfter.Compute( "Sum(C7)", string.Format( "VIEWIDX >= {0}", _row[_index] ) )
								  :	SonotaAfter.Compute( "Sum(C7)", string.Format( "(VIEWIDX >= {0})and(VIEWIDX <= {1})", 
																						recno_ - ( recno_ - _row[_index] ) % _rowJiyo , recno_ ) ) );
								decimal zei = ( o2 != System.DBNull.Value ? (decimal)o2 : 0 );
								outrec_.IsPrint = ( zei != 0 );
							} else {
								outrec_.IsPrint = false;
							}
						}
					}
					else
					{
						outrec_.IsPrint = false;
					}
				}
			}
		}
	}
}
