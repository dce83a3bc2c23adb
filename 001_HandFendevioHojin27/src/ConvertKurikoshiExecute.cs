/*
 * Turns the current return into the next period's 確定 return in place, and each step reads what the
 * step before it left in D. PreExecute1 undoes a 予決 period shift and sets the return kind.
 * NewDataProc moves the statement amounts into the previous-period columns. Execute advances the
 * period, carries the loss schedule forward, clears amounts that belong only to the finished
 * period, resets option fields and may raise C20000_MSG_FLG. OldExecute and PostExecute hand off
 * to ConvertChukan.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 繰越クラス（通常の繰越の手順）
	/// </summary>
	/// <remarks>
	/// ConvertMain.Kurikoshi が PreExecute1、NewDataProc、Execute、（旧版のとき）OldExecute、PostExecute の順に呼びます。
	/// 当期の期末の金額を翌期の期首の欄へ移し、当期だけの入力を消して、翌期の確定申告のデータにします。
	/// 中間申告（ConvertChukan）と同じ手順で、事業年度は半年でなく一年進めます。
	/// </remarks>
	public partial class ConvertKurikoshi
	{
		/// <summary>
		/// 前個別：予定・修正のデータを通常（確定申告）のデータにします。
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void PreExecute1(DataManager D)
		{
			try
			{
				// 予定申告のデータ（ConvertYotei）は予定申告の事業年度と予定申告書の金額を持つので、
				// 基にした事業年度に戻してから繰り越す
				if(D["X_SHINKOKUKBNkubunCD"].I == LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.予決))
				{
					ConvertYotei.MovePeriod(D, -12);
					D.DeleteValue("H18000_T_1_1_5");
					D.DeleteValue("H18000_T_1_1_6");
					D.DeleteValue("H18000_T_1_2_5");
					D.DeleteValue("H18000_T_1_2_6");
				}

				//予定を通常に変換（申告の種類を確定申告に）
				D["K01000_T_1_1_2"].SS = "0";
				D["X_SHINKOKUKBNkubunCD"].SS = Convert.ToString(LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.確定));
				D["NKYOTU_T_1_1_1"].SS = "3";		// 事業年度区分を いつから いつまで にして（Table_K01000 修正->確定）
				D["NKYOTU_T_1_1_2"].SS = "";
			}
			catch(Exception E)
			{
				throw E;
			}
		}

		/// <summary>
		/// 前繰取得：当期の財務諸表の金額を前期の欄へ移します（注記 XBRLNT には前期の欄がありません）。
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void NewDataProc(DataManager D)
		{
			try
			{
				// ConvertChukan.NewDataProc と同じく、貸借対照表に行があるときだけ四つの表を扱う
				if(D.T.Tables["XBRLBS"].Rows.Count != 0)
				{
					// When XBRLBS is empty, none of the four tables is touched, even if XBRLPL,
					// XBRLSC or XBRLSE hold rows.
					foreach(string strTableName in new string[] { "XBRLBS", "XBRLPL", "XBRLSC", "XBRLSE" })
					{
						foreach(DataRow row in D.T.Tables[strTableName].Rows)
						{
							row.BeginEdit();
							// The previous-period columns take the current values before those are
							// blanked, and swapping these lines would lose the values. Both the
							// computed Value and the entered UserValue move.
							row["PrevValue"] = row["Value"];
							row["UserPrevValue"] = row["UserValue"];
							row["Value"] = string.Empty;
							row["UserValue"] = string.Empty;
							row.EndEdit();
						}
					}
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 繰越データ：事業年度を翌期へ進め、期末の金額を翌期の期首へ移し、当期だけの入力を消します。
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void Execute(DataManager D)
		{
			try
			{
				// 繰り越す事業年度が平成26年10月1日より前に開始していたか（CalculateK01000 の K01000_T_2_1_12）
				bool isOldRate = D["K01000_T_2_1_12"].I == 0;

				#region 事業年度・提出日を翌期へ
				ConvertYotei.MovePeriod(D, 12);
				HojinUtility.KurikoshiDate(D, "NKYOTU_T_1_1_4", "NKYOTU_T_1_1_5", "NKYOTU_T_1_1_6", 12);
				#endregion

				#region 欠損金：別表七（一）の翌期への配置（データ配置）を翌期の控除未済欠損金額へ
				// CalculateH07010 が翌期の行を H07010_T_1_6（事業年度）と H07010_T_1_7（金額）に並べている。
				// 行 i の事業年度は 1+8i..8+8i 番（元号、自 年月日、元号、至 年月日）、金額は 1+2i 番
				for(int i = 0; i < 9; i++)
				{
					foreach(int j in new int[] { 2, 3, 4, 6, 7, 8 })
					{
						// Only positions 2–4 and 6–8 of each eight-field block are copied, and
						// positions 1 and 5 keep their values. Example: row i = 1 copies fields
						// 10, 11, 12, 14, 15 and 16 from H07010_T_1_6 into H07010_T_1_1.
						D["H07010_T_1_1_" + Convert.ToString(j + 8 * i)].SS = D["H07010_T_1_6_" + Convert.ToString(j + 8 * i)].S;
					}
					// Example: row 0 copies amount slot 1 and row 8 copies slot 17.
					D["H07010_T_1_2_" + Convert.ToString(1 + 2 * i)].SS = D["H07010_T_1_7_" + Convert.ToString(1 + 2 * i)].S;
				}
				#endregion

				#region 当期だけの入力を消去
				// 別表四（所得の金額の計算）は当期の損益から作るので全項目
				foreach(KeyValuePair<string, char> field in D.GetFormFields("H04000"))
				{
					// Every field of form H04000 is cleared, whatever its type.
					D.DeleteValue(field.Key);
				}
				foreach(string tableName in new string[] { "H040001", "H040002" })
				{
					foreach(DataRow row in D.T.Tables[tableName].Rows)
					{
						row.BeginEdit();
						row["C1"] = string.Empty;
						// Text columns become empty and amount columns 0, and the rows themselves
						// stay in the table.
						row["C3"] = 0;
						row["C4"] = string.Empty;
						row["C5"] = 0;
						row.EndEdit();
					}
				}
				// 別表六（一）の明細：収入金額・源泉所得税額などの金額を消し、銘柄・区分・月数は残す
				foreach(string tableName in new string[] { "H060101", "H060102", "H060103" })
				{
					foreach(DataRow row in D.T.Tables[tableName].Rows)
					{
						row.BeginEdit();
						foreach(DataColumn column in D.T.Tables[tableName].Columns)
						{
							// Only decimal columns are reset, so columns of any other type keep
							// their values.
							if(column.DataType == typeof(decimal))
							{
								row[column] = 0;
							}
						}
						row.EndEdit();
					}
				}
				D.DeleteValue("H06010_T_1_1_1");
				D.DeleteValue("H06010_T_1_1_8");
				D.DeleteValue("H06010_T_1_2_1");
				D.DeleteValue("H06010_T_1_2_8");
				// 地方税の課税標準となる法人税額
				D.DeleteValue("CKYOTU_T_1_1_7");
				D.DeleteValue("CKYOTU_T_1_1_6");
				D.DeleteValue("CKYOTU_T_2_1_3");
				D.DeleteValue("CKYOTU_T_2_1_4");
				// 別表五（二）の当期の中間納付額（翌期はまだ無い）
				D.DeleteValue("H05020_T_1_3_1");
				D.DeleteValue("H05020_T_1_3_5");
				// 第六号様式・第二十号様式の既に納付の確定した当期分の税額（中間納付額）
				foreach(string tableName in new string[] { "C060001", "C200001" })
				{
					foreach(DataRow row in D.T.Tables[tableName].Rows)
					{
						row.BeginEdit();
						row["C44"] = 0;
						row.EndEdit();
					}
				}
				// 適用額明細書の適用額（条項は残す）
				foreach(DataRow row in D.T.Tables["HTEKIY1"].Rows)
				{
					row.BeginEdit();
					row["C7"] = 0;
					row.EndEdit();
				}
				#endregion

				#region 処理選択の既定値（ConvertChukan.Execute と同じ）
				D["KZKIHO_T_1_1_11"].SS = "0";
				D["C06000_T_1_1_4"].SS = "0";
				D["C06000_T_1_1_10"].SS = "0";
				D["C06520_T_4_1_1"].SS = "0";
				D["C06523_T_4_1_1"].SS = "0";
				D["C20000_T_1_1_4"].SS = "0";
				D["C20000_T_1_1_11"].SS = "0";
				D["H04000_T_14_1_1"].SS = "0";
				D["H05010_T_4_1_1"].SS = "0";
				D["H07030_T_1_1_1"].SS = "0";
				D["HKANPU_T_4_1_1"].SS = "0";
				D["HTEKIY_T_1_1_3"].SS = "0";
				#endregion

				// 平成26年10月1日以後に開始する事業年度へ初めて繰り越すとき、第二十号様式の税率が旧税率（FormMain の
				// HOJIN071 と同じ判定）のままなら、ConvertMain が HOJIN070 で知らせる
				if(isOldRate
				   && (D["X_JIGYONENDOFROMyy"].I > 26 || (D["X_JIGYONENDOFROMyy"].I == 26 && D["X_JIGYONENDOFROMmm"].I >= 10))
				   && D.T.Tables["C200001"].Select("(C28 > 12.1) OR (C29 > 12.1)").Length > 0)
				{
					D["C20000_MSG_FLG"].I = 1;
				}

				//付表（HT）の繰越
				FuhyoProc(D);
			}
			catch(Exception E)
			{
				// Any failure in Execute is rethrown as a LambdaException that carries the
				// original as its inner exception.
				throw new LambdaException("データ変換エラー <ConvertKurikoshi>", E);
			}
		}

		/// <summary>
		/// 繰越旧データ：前年度版のデータを今年度版に合わせます（中間申告の繰越と同じ）。
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void OldExecute(DataManager D)
		{
			ConvertChukan.OldExecute(D);
		}

		/// <summary>
		/// 後個別：使わなくなった項目を削除します（中間申告の繰越と同じ）。
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void PostExecute(DataManager D)
		{
			ConvertChukan.PostExecute(D);
		}
	}
}
