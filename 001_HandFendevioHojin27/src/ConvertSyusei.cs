using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 修正申告のデータを作ります。
	/// </summary>
	/// <remarks>
	/// 確定した申告のデータを修正申告のデータにします。事業年度と入力はそのまま残し、
	/// 確定した地方税の税額を「既に納付の確定した当期分の税額」（C060001・C200001 の C44）へ移すので、
	/// 修正した後の差引税額（C45）が修正申告で増える税額になります。
	/// </remarks>
	public class ConvertSyusei
	{
		/// <summary>
		/// 修正処理
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void Execute(DataManager D)
		{
			try
			{
				// 申告の種類を修正申告に（CalculateK01000 では K01000_T_1_1_2 が 2 のとき 3）
				D["K01000_T_1_1_2"].SS = "2";
				D["X_SHINKOKUKBNkubunCD"].SS = Convert.ToString(LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.修正申告));
				D["NKYOTU_T_1_1_1"].SS = "0";		// 事業年度区分を いつからいつまで に戻して（Table_K01000 確定->修正）
				D["NKYOTU_T_1_1_2"].SS = "";

				// 確定した法人税割・均等割の合計（C43）を既に納付の確定した当期分の税額（C44）へ
				foreach(string tableName in new string[] { "C060001", "C200001" })
				{
					foreach(DataRow row in D.T.Tables[tableName].Rows)
					{
						row.BeginEdit();
						row["C44"] = row["C43"];
						row.EndEdit();
					}
				}
			}
			catch(Exception E)
			{
				throw new LambdaException("データ変換エラー <ConvertSyusei>", E);
			}
		}
	}
}
