/*
 * FuhyoProc rewrites the loaded data in place for a carry-over. It first copies HT0042_T_1_1_1
 * into HT0042_T_1_3_1, and depending on that source it either copies a value into HT0042_T_1_3_3
 * or clears it. It then marks a fixed set of fields with FieldAttribute.READ. Next it walks the
 * rows of each listed table under D.T and resets chosen columns: text columns become string.Empty
 * and columns the notes mark as Decimal become 0, while every unlisted column keeps its value.
 * Finally it deletes a list of values, including the source read at the start, so these steps must
 * stay in this order. Any exception is rethrown as a LambdaException that keeps the original as
 * its inner exception.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 繰越クラス
	/// </summary>
	/// <remarks>  繰越PGのためコード編集の際は、要注意してください
	/// </remarks>
	public partial class ConvertKurikoshi
	{
		/// <summary>
		/// 共通交付以外の別表の繰越処理
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void FuhyoProc(DataManager D)
		{
			// Every step sits inside one try, so a failure in any step stops all the steps after
			// it. One example is a column name that the row's table lacks, which makes the DataRow
			// indexer throw. Whatever was already written before the failure is not undone here.
			try
			{
				//◆繰越データ作成
				D["HT0042_T_1_3_1"].SS = D["HT0042_T_1_1_1"].S;		//当期の所得金額又は欠損金額
				// The branch tests the C reading of the same source field. When it is nonzero,
				// HT0042_T_1_3_3 receives the value from K01000_T_3_1_1. When it is 0, the target
				// is deleted instead, so no earlier value is left behind in it.
				if(D["HT0042_T_1_1_1"].C != 0)
				{
					D["HT0042_T_1_3_3"].SS = D["K01000_T_3_1_1"].S;	//当期の適用額（別表四　１行）
				}
				else
				{
					D.DeleteValue("HT0042_T_1_3_3");				//当期の適用額
				}

				// From here the listed fields only have their attribute set to
				// FieldAttribute.READ, and their values are left as they are. The list is fixed,
				// so a field that should also be locked needs its own line.
				D["HT0002_T_1_1_7"].A = FieldAttribute.READ;		//フォームに出ているのは、繰越のみなのでReadOnly
				D["HT0042_T_1_3_4"].A = FieldAttribute.READ;		//繰越のため変更不可(1/0368)
				D["HT0042_T_1_3_5"].A = FieldAttribute.READ;		//繰越のため変更不可(1/0368)
				D["HT0043_T_1_1_7"].A = FieldAttribute.READ;		//繰越のため変更不可(1/0368)
				D["HT0047_T_1_1_7"].A = FieldAttribute.READ;		//繰越のため変更不可(1/0368)
				D["HT0006_T_1_1_7"].A = FieldAttribute.READ;		//繰越のため変更不可(1/0368)
				D["HT0036_T_1_1_7"].A = FieldAttribute.READ;		//繰越のため変更不可(1/0368)
				D["HT0045_T_1_1_7"].A = FieldAttribute.READ;		//繰越のため変更不可(1/0368)
				D["HT0034_T_1_1_7"].A = FieldAttribute.READ;		//繰越のため変更不可(1/0368)
				D["HT0049_T_1_1_7"].A = FieldAttribute.READ;		//繰越のため変更不可(1/0368)
				// HT0035_T_1_2_2 is locked here, while HT0035_T_1_1_2, HT0035_T_1_1_3 and
				// HT0035_T_2_1_1 are deleted at the end. Fields of one group are therefore not all
				// treated alike.
				D["HT0035_T_1_2_2"].A = FieldAttribute.READ;		//繰越のため変更不可(1/0368)

				// Each loop below follows the same pattern: every row of the named table is opened
				// with BeginEdit, the chosen columns are overwritten, and EndEdit commits the row.
				// An empty table simply skips its loop. In HT00371, columns that are not assigned,
				// such as C9, C13, C19 and C24, keep their carried values.
				foreach(DataRow DR in D.T.Tables["HT00371"].Rows)
				{
					// BeginEdit holds the row's new values as proposed values until EndEdit.
					// Row-level validation and RowChanged notification for the row therefore
					// happen once at commit, not after every single assignment.
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = string.Empty;
					DR["C7"]  = string.Empty;
					DR["C8"]  = string.Empty;
					// Columns noted as Decimal are reset with the integer 0 rather than
					// string.Empty, so the reset writes a number into them and never an empty
					// string.
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C15"] = 0;							//Decimal				: 5 : 0
					DR["C16"] = 0;							//Decimal				: 5 : 0
					DR["C17"] = string.Empty;
					DR["C18"] = 0;							//Decimal				: 5 : 0
					DR["C20"] = string.Empty;
					DR["C21"] = string.Empty;
					DR["C22"] = string.Empty;
					DR["C23"] = string.Empty;
					DR["C25"] = 0;							//Decimal				: 5 : 0
					DR["C26"] = 0;							//Decimal				: 5 : 0
					DR["C27"] = 0;							//Decimal				: 5 : 0
					DR["C34"] = 0;							//Decimal				: 5 : 0
					DR["C35"] = 0;							//Decimal				: 5 : 0
					DR["C36"] = 0;							//Decimal				: 5 : 0
					DR["C37"] = 0;							//Decimal				: 5 : 0
					DR["C38"] = 0;							//Decimal				: 5 : 0
					DR["C39"] = 0;							//Decimal				: 5 : 0
					DR["C44"] = string.Empty;

					// EndEdit commits the proposed values. If an assignment above throws, this
					// line is not reached, the row stays in edit mode, and the exception goes to
					// the catch at the end.
					DR.EndEdit();
				}

				// HT00021 does not assign C17, C18, C22 or C23, so within C1 to C24 only those
				// keep their carried values.
				foreach(DataRow DR in D.T.Tables["HT00021"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = 0;							//Decimal				: 5 : 0
					DR["C7"]  = 0;							//Decimal				: 5 : 0
					DR["C8"]  = 0;							//Decimal				: 5 : 0
					DR["C9"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = string.Empty;
					DR["C15"] = 0;							//Decimal				: 5 : 0
					DR["C16"] = string.Empty;
					DR["C19"] = string.Empty;
					DR["C20"] = 0;							//Decimal				: 5 : 0
					DR["C21"] = string.Empty;
					DR["C24"] = string.Empty;

					DR.EndEdit();
				}

				// HT00461 clears every column from C1 to C27 except C20.
				foreach(DataRow DR in D.T.Tables["HT00461"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = string.Empty;
					DR["C7"]  = string.Empty;
					DR["C8"]  = 0;							//Decimal				: 5 : 0
					DR["C9"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C15"] = 0;							//Decimal				: 5 : 0
					DR["C16"] = string.Empty;
					DR["C17"] = 0;							//Decimal				: 5 : 0
					DR["C18"] = 0;							//Decimal				: 5 : 0
					DR["C19"] = string.Empty;
					DR["C21"] = string.Empty;
					DR["C22"] = 0;							//Decimal				: 5 : 0
					DR["C23"] = 0;							//Decimal				: 5 : 0
					DR["C24"] = 0;							//Decimal				: 5 : 0
					DR["C25"] = 0;							//Decimal				: 5 : 0
					DR["C26"] = string.Empty;
					DR["C27"] = string.Empty;

					DR.EndEdit();
				}

				// HT00381 leaves C6, C10, C17 and C19 alone. Its numeric columns carry a different
				// note from most tables, but they are reset to 0 in the same way.
				foreach(DataRow DR in D.T.Tables["HT00381"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C7"]  = 0;							//Decimal				: 3 : 0
					DR["C8"]  = 0;							//Decimal				: 3 : 0
					DR["C9"]  = 0;							//Decimal				: 3 : 0
					DR["C11"] = 0;							//Decimal				: 3 : 0
					DR["C12"] = 0;							//Decimal				: 3 : 0
					DR["C13"] = 0;							//Decimal				: 3 : 0
					DR["C14"] = string.Empty;
					DR["C15"] = 0;							//Decimal				: 3 : 0
					DR["C16"] = string.Empty;
					DR["C18"] = string.Empty;
					DR["C20"] = 0;							//Decimal				: 3 : 0
					DR["C21"] = 0;							//Decimal				: 3 : 0
					DR["C22"] = 0;							//Decimal				: 3 : 0
					DR["C23"] = string.Empty;
					DR["C24"] = string.Empty;

					DR.EndEdit();
				}

				// HT00491 leaves only C16 untouched in the range C1 to C29. The notes change from
				// C14 onward, yet every numeric column still gets 0.
				foreach(DataRow DR in D.T.Tables["HT00491"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = 0;							//Decimal				: 3 : 0
					DR["C6"]  = 0;							//Decimal				: 3 : 0
					DR["C7"]  = 0;							//Decimal				: 3 : 0
					DR["C8"]  = 0;							//Decimal				: 3 : 0
					DR["C9"]  = 0;							//Decimal				: 3 : 0
					DR["C10"] = 0;							//Decimal				: 3 : 0
					DR["C11"] = 0;							//Decimal				: 3 : 0
					DR["C12"] = 0;							//Decimal				: 3 : 0
					DR["C13"] = string.Empty;
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C15"] = string.Empty;
					DR["C17"] = string.Empty;
					DR["C18"] = 0;							//Decimal				: 5 : 0
					DR["C19"] = 0;							//Decimal				: 5 : 0
					DR["C20"] = 0;							//Decimal				: 5 : 0
					DR["C21"] = 0;							//Decimal				: 5 : 0
					DR["C22"] = 0;							//Decimal				: 5 : 0
					DR["C23"] = 0;							//Decimal				: 5 : 0
					DR["C24"] = 0;							//Decimal				: 5 : 0
					DR["C25"] = 0;							//Decimal				: 5 : 0
					DR["C26"] = string.Empty;
					DR["C27"] = string.Empty;
					DR["C28"] = 0;							//Decimal				: 5 : 0
					DR["C29"] = string.Empty;
					DR.EndEdit();
				}

				// HT00421 keeps C7, C11 and C17.
				foreach(DataRow DR in D.T.Tables["HT00421"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = string.Empty;
					DR["C8"]  = 0;							//Decimal				: 5 : 0
					DR["C9"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C15"] = string.Empty;
					DR["C16"] = 0;							//Decimal				: 5 : 0
					DR["C18"] = string.Empty;
					DR.EndEdit();
				}

				// HT00431 keeps C5, C9, C15 and C18.
				foreach(DataRow DR in D.T.Tables["HT00431"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C6"]  = 0;							//Decimal				: 5 : 0
					DR["C7"]  = 0;							//Decimal				: 5 : 0
					DR["C8"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = string.Empty;
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C16"] = string.Empty;
					DR["C17"] = string.Empty;
					DR["C19"] = 0;							//Decimal				: 5 : 0
					DR["C20"] = 0;							//Decimal				: 5 : 0
					DR["C21"] = 0;							//Decimal				: 5 : 0
					DR["C22"] = string.Empty;

					DR.EndEdit();
				}

				// HT00471 keeps C2, C18 and C21. C2 is the only one of its first eight columns
				// left unchanged.
				foreach(DataRow DR in D.T.Tables["HT00471"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = string.Empty;
					DR["C7"]  = string.Empty;
					DR["C8"]  = 0;							//Decimal				: 5 : 0
					DR["C9"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C15"] = 0;							//Decimal				: 5 : 0
					DR["C16"] = string.Empty;
					DR["C17"] = 0;							//Decimal				: 5 : 0
					DR["C19"] = 0;							//Decimal				: 5 : 0
					DR["C20"] = string.Empty;
					DR["C22"] = string.Empty;
					DR["C23"] = string.Empty;
					DR["C24"] = 0;							//Decimal				: 5 : 0
					DR["C25"] = string.Empty;
					DR["C26"] = string.Empty;
					DR["C27"] = 0;							//Decimal				: 5 : 0
					DR["C28"] = 0;							//Decimal				: 5 : 0
					DR["C29"] = 0;							//Decimal				: 5 : 0
					DR["C30"] = 0;							//Decimal				: 5 : 0
					DR["C31"] = string.Empty;
					DR["C32"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				// HT00061 keeps C7, C19, C20 and C22.
				foreach(DataRow DR in D.T.Tables["HT00061"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = string.Empty;
					DR["C8"]  = string.Empty;
					DR["C9"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C15"] = 0;							//Decimal				: 5 : 0
					DR["C16"] = 0;							//Decimal				: 5 : 0
					DR["C17"] = string.Empty;
					DR["C18"] = 0;							//Decimal				: 5 : 0
					DR["C21"] = 0;							//Decimal				: 5 : 0
					DR["C23"] = string.Empty;
					DR["C24"] = string.Empty;
					DR["C25"] = string.Empty;
					DR["C26"] = string.Empty;

					DR.EndEdit();
				}

				// HT00481 resets every column from C1 to C37 except C17.
				foreach(DataRow DR in D.T.Tables["HT00481"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = 0;							//Decimal				: 5 : 0
					DR["C7"]  = 0;							//Decimal				: 5 : 0
					DR["C8"]  = 0;							//Decimal				: 5 : 0
					DR["C9"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = string.Empty;
					DR["C15"] = 0;							//Decimal				: 5 : 0
					DR["C16"] = string.Empty;
					DR["C18"] = string.Empty;
					DR["C19"] = 0;							//Decimal				: 5 : 0
					DR["C20"] = 0;							//Decimal				: 5 : 0
					DR["C21"] = 0;							//Decimal				: 5 : 0
					DR["C22"] = 0;							//Decimal				: 5 : 0
					DR["C23"] = string.Empty;
					DR["C24"] = 0;							//Decimal				: 5 : 0
					DR["C25"] = 0;							//Decimal				: 5 : 0
					DR["C26"] = 0;							//Decimal				: 5 : 0
					DR["C27"] = 0;							//Decimal				: 5 : 0
					DR["C28"] = 0;							//Decimal				: 5 : 0
					DR["C29"] = 0;							//Decimal				: 5 : 0
					DR["C30"] = 0;							//Decimal				: 5 : 0
					DR["C31"] = 0;							//Decimal				: 5 : 0
					DR["C32"] = string.Empty;
					DR["C33"] = 0;							//Decimal				: 5 : 0
					DR["C34"] = 0;							//Decimal				: 5 : 0
					DR["C35"] = 0;							//Decimal				: 5 : 0
					DR["C36"] = 0;							//Decimal				: 5 : 0
					DR["C37"] = string.Empty;

					DR.EndEdit();
				}

				// HT00071 assigns C32 first and C34 and C29 last. Each column gets a constant, so
				// this order does not change the final row. C17, C30, C31 and C33 are not
				// assigned.
				foreach(DataRow DR in D.T.Tables["HT00071"].Rows)
				{
					DR.BeginEdit();
					DR["C32"] = string.Empty;
					DR["C1"]  = string.Empty;
					DR["C2"] = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = 0;							//Decimal				: 5 : 0
					DR["C7"]  = 0;							//Decimal				: 5 : 0
					DR["C8"]  = 0;							//Decimal				: 5 : 0
					DR["C9"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = string.Empty;
					DR["C15"] = 0;							//Decimal				: 5 : 0
					DR["C16"] = string.Empty;
					DR["C18"] = string.Empty;
					DR["C19"] = 0;							//Decimal				: 5 : 0
					DR["C20"] = string.Empty;
					DR["C21"] = 0;							//Decimal				: 5 : 0
					DR["C22"] = 0;							//Decimal				: 5 : 0
					DR["C23"] = 0;							//Decimal				: 5 : 0
					DR["C24"] = 0;							//Decimal				: 5 : 0
					DR["C25"] = 0;							//Decimal				: 5 : 0
					DR["C26"] = 0;							//Decimal				: 5 : 0
					DR["C27"] = 0;							//Decimal				: 5 : 0
					DR["C28"] = 0;							//Decimal				: 5 : 0
					DR["C34"] = string.Empty;
					DR["C29"] = string.Empty;

					DR.EndEdit();
				}

				// HT00151 keeps C2, C5 and C15 to C17.
				foreach(DataRow DR in D.T.Tables["HT00151"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C6"]  = 0;							//Decimal				: 5 : 0
					DR["C7"]  = 0;							//Decimal				: 5 : 0
					DR["C8"]  = 0;							//Decimal				: 5 : 0
					DR["C9"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C18"] = string.Empty;
					DR["C19"] = 0;							//Decimal				: 5 : 0
					DR["C20"] = 0;							//Decimal				: 5 : 0
					DR["C21"] = 0;							//Decimal				: 5 : 0
					DR["C22"] = 0;							//Decimal				: 5 : 0
					DR["C23"] = string.Empty;

					DR.EndEdit();
				}

				// HT00441 keeps C7, C11, C17, C20 to C22, C28 and C29. C23 and C30 are still reset
				// even though they appear out of order.
				foreach(DataRow DR in D.T.Tables["HT00441"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C23"] = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = string.Empty;
					DR["C8"]  = 0;							//Decimal				: 5 : 0
					DR["C9"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C15"] = string.Empty;
					DR["C16"] = 0;							//Decimal				: 5 : 0
					DR["C30"] = string.Empty;
					DR["C18"] = string.Empty;
					DR["C19"] = string.Empty;
					DR["C24"] = 0;							//Decimal				: 5 : 0
					DR["C25"] = 0;							//Decimal				: 5 : 0
					DR["C26"] = 0;							//Decimal				: 5 : 0
					DR["C27"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				// HT00181 resets C1 to C33 except C23, and also C43, so C34 to C42 keep their
				// values.
				foreach(DataRow DR in D.T.Tables["HT00181"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = string.Empty;
					DR["C7"]  = string.Empty;
					DR["C8"]  = string.Empty;
					DR["C9"]  = string.Empty;
					DR["C10"] = string.Empty;
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C15"] = 0;							//Decimal				: 5 : 0
					DR["C16"] = 0;							//Decimal				: 5 : 0
					DR["C17"] = 0;							//Decimal				: 5 : 0
					DR["C18"] = 0;							//Decimal				: 5 : 0
					DR["C19"] = string.Empty;
					DR["C20"] = 0;							//Decimal				: 5 : 0
					DR["C21"] = 0;							//Decimal				: 5 : 0
					DR["C22"] = 0;							//Decimal				: 5 : 0
					DR["C24"] = string.Empty;
					DR["C25"] = 0;							//Decimal				: 5 : 0
					DR["C26"] = string.Empty;
					DR["C27"] = 0;							//Decimal				: 5 : 0
					DR["C28"] = 0;							//Decimal				: 5 : 0
					DR["C29"] = 0;							//Decimal				: 5 : 0
					DR["C30"] = string.Empty;
					DR["C43"] = 0;							//Decimal				: 5 : 0
					DR["C31"] = 0;							//Decimal				: 5 : 0
					DR["C32"] = string.Empty;
					DR["C33"] = string.Empty;

					DR.EndEdit();
				}

				// From here several tables have only one column reset to 0, and all their other
				// columns keep carried values. HT00451 resets only C20.
				foreach(DataRow DR in D.T.Tables["HT00451"].Rows)
				{
					DR.BeginEdit();
					DR["C20"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				// HT00191 resets C1 to C17, C19 and C29 to C32, leaving C18 and C20 to C28
				// untouched.
				foreach(DataRow DR in D.T.Tables["HT00191"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C2"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = string.Empty;
					DR["C7"]  = 0;							//Decimal				: 5 : 0
					DR["C8"]  = 0;							//Decimal				: 5 : 0
					DR["C9"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C12"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C15"] = string.Empty;
					DR["C16"] = 0;							//Decimal				: 5 : 0
					DR["C17"] = string.Empty;
					DR["C19"] = string.Empty;
					DR["C29"] = string.Empty;
					DR["C30"] = string.Empty;
					DR["C31"] = string.Empty;
					DR["C32"] = string.Empty;

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00231"].Rows)
				{
					DR.BeginEdit();
					DR["C15"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00241"].Rows)
				{
					DR.BeginEdit();
					DR["C19"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00261"].Rows)
				{
					DR.BeginEdit();
					// HT00261, and HT00411 further down, carry a different note on their single
					// numeric column, but both are reset to 0 like the rest.
					DR["C17"] = 0;							//Decimal				: 3 : 0

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00271"].Rows)
				{
					DR.BeginEdit();
					DR["C13"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00401"].Rows)
				{
					DR.BeginEdit();
					DR["C13"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00291"].Rows)
				{
					DR.BeginEdit();
					DR["C19"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00301"].Rows)
				{
					DR.BeginEdit();
					DR["C16"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00411"].Rows)
				{
					DR.BeginEdit();
					DR["C15"] = 0;							//Decimal				: 3 : 0

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00321"].Rows)
				{
					DR.BeginEdit();
					DR["C17"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00331"].Rows)
				{
					DR.BeginEdit();
					DR["C23"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				// HT00341 clears C1 to C23, C25 and C27 to C33, but not C24 or C26.
				foreach(DataRow DR in D.T.Tables["HT00341"].Rows)
				{
					DR.BeginEdit();

					DR["C1"] = string.Empty;
					DR["C2"] = string.Empty;
					DR["C3"] = string.Empty;
					DR["C4"] = string.Empty;
					DR["C5"] = string.Empty;
					DR["C6"] = string.Empty;
					DR["C7"] = string.Empty;
					DR["C8"] = string.Empty;
					DR["C9"] = string.Empty;
					DR["C10"] = string.Empty;
					DR["C11"] = string.Empty;
					DR["C12"] = string.Empty;
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = 0;							//Decimal				: 5 : 0		
					DR["C15"] = 0;							//Decimal				: 5 : 0		
					DR["C16"] = 0;							//Decimal				: 5 : 0		
					DR["C17"] = 0;							//Decimal				: 5 : 0		
					DR["C18"] = 0;							//Decimal				: 5 : 0		
					DR["C19"] = 0;							//Decimal				: 5 : 0		
					DR["C20"] = 0;							//Decimal				: 5 : 0		
					DR["C21"] = string.Empty;
					DR["C22"] = 0;							//Decimal				: 5 : 0
					DR["C23"] = 0;							//Decimal				: 5 : 0
					DR["C25"] = 0;							//Decimal				: 5 : 0
					DR["C27"] = string.Empty;
					DR["C28"] = 0;							//Decimal				: 5 : 0
					DR["C29"] = string.Empty;
					DR["C30"] = string.Empty;
					DR["C31"] = string.Empty;
					DR["C32"] = string.Empty;
					DR["C33"] = string.Empty;
					// C24 itself keeps its carried value. Only its companion column A_C24 is set
					// to FieldAttribute.READ, so the kept value is marked read-only.
					DR["A_C24"] = FieldAttribute.READ;		// 付加情報（ReadOnlyに変更）

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00351"].Rows)
				{
					DR.BeginEdit();
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0

					DR.EndEdit();
				}

				foreach(DataRow DR in D.T.Tables["HT00361"].Rows)
				{
					DR.BeginEdit();
					DR["C1"]  = string.Empty;
					DR["C3"]  = string.Empty;
					DR["C4"]  = string.Empty;
					DR["C5"]  = string.Empty;
					DR["C6"]  = string.Empty;
					DR["C7"]  = string.Empty;
					DR["C9"]  = 0;							//Decimal				: 5 : 0
					DR["C10"] = 0;							//Decimal				: 5 : 0
					DR["C11"] = 0;							//Decimal				: 5 : 0
					DR["C13"] = 0;							//Decimal				: 5 : 0
					DR["C14"] = 0;							//Decimal				: 5 : 0
					DR["C15"] = 0;							//Decimal				: 5 : 0
					DR["C16"] = string.Empty;
					DR["C17"] = 0;							//Decimal				: 5 : 0
					DR["C19"] = string.Empty;
					DR["C22"] = 0;							//Decimal				: 5 : 0
					DR["C23"] = 0;							//Decimal				: 5 : 0
					DR["C24"] = 0;							//Decimal				: 5 : 0
					DR["C25"] = string.Empty;
					DR["C26"] = string.Empty;
					DR["C27"] = string.Empty;

					DR.EndEdit();
				}

				//◆繰越自動消去項目削除
				D.DeleteValue("HT0042_T_1_1_1");
				// The value deletions come last because HT0042_T_1_1_1, deleted just above, was
				// read at the top both as the carried source and as the branch test. The rest of
				// this list is a fixed set of fields that are cleared outright rather than
				// carried.
				D.DeleteValue("HT0042_T_1_2_1");
				D.DeleteValue("HT0042_T_1_2_2");
				D.DeleteValue("HT0042_T_1_2_3");
				D.DeleteValue("HT0042_T_1_2_4");
				D.DeleteValue("HT0023_T_2_1_1");
				D.DeleteValue("HT0023_T_2_1_2");
				D.DeleteValue("HT0023_T_2_1_4");
				D.DeleteValue("HT0023_T_2_1_5");
				D.DeleteValue("HT0023_T_2_2_1");
				D.DeleteValue("HT0023_T_2_2_2");
				D.DeleteValue("HT0023_T_2_2_4");
				D.DeleteValue("HT0023_T_2_2_5");
				// HT0026_T_1_1_9 is the only entry here removed with DeleteField instead of
				// DeleteValue, which is the same call ConvertMain uses for C20000_MSG_FLG.
				D.DeleteField("HT0026_T_1_1_9");
				D.DeleteValue("HT0035_T_1_1_2");
				D.DeleteValue("HT0035_T_1_1_3");
				D.DeleteValue("HT0035_T_2_1_1");
			}
			catch(Exception xxx)
			{
				// Every failure, whatever its type, leaves this method as a LambdaException. Its
				// message names ConvertKurikoshi and its inner exception is the original, so
				// callers that catch LambdaException see all of them.
				throw new LambdaException("データ変換エラー <ConvertKurikoshi>",xxx);
			}
		}
	}
}
