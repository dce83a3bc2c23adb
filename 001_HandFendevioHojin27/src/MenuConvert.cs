/*
 * This swaps the MainMenu table for one read from the embedded MenuData_Yotei.xml, keeping the
 * previous menu as MainMenuBK. It swaps back later by renaming that backup to MainMenu.
 */
using Hand.Fendevio.Lambda;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Reflection;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// メニュー繰越クラス
	/// </summary>
	public static class MenuConvert
	{
		/// <summary>
		/// 予定用のメニューExcelを起動中
		/// </summary>
		/// <param name="isYotei_"></param>
		/// <param name="D_"></param>
		public static void YoteiMenuEdit(bool isYotei_, DataManager D_)
		{
			if(isYotei_ == true)				// 予定メニュー起動
			{
				//予定メニュを作成する
				MainMenuDataSet Y = new MainMenuDataSet();
				Assembly WK_Assembly = Assembly.GetExecutingAssembly();
				//同じ名前空間のリソースネームリテラル文字列はこれでよい
				var XStr = WK_Assembly.GetManifestResourceStream("Hand.Fendevio.Hojin27.MenuData_Yotei.xml");
				var SR = new StreamReader(XStr, Encoding.GetEncoding("UTF-8"));
				Y.ReadXml(SR);

				//退避データ
				DataSet WK_DATA = new DataSet();
				// A DataTable belongs to only one DataSet, so tables move between sets as copies.
				// The backup is taken before MainMenu is removed.
				WK_DATA.Tables.Add(D_.T.Tables["MainMenu"].Copy());
				WK_DATA.Tables["MainMenu"].TableName = "MainMenuBK";

				//本番データの置き換えと退避データコピー
				D_.T.Tables.Remove("MainMenu");
				D_.T.Tables.Add(Y.Tables["MainMenu"].Copy());
				// Any older MainMenuBK is dropped first, so adding the new backup does not collide
				// with an existing table name.
				if(D_.T.Tables.Contains("MainMenuBK") && D_.T.Tables.CanRemove(D_.T.Tables["MainMenuBK"]))
					D_.T.Tables.Remove("MainMenuBK");
				D_.T.Tables.Add(WK_DATA.Tables["MainMenuBK"].Copy());
			}
			else								// 予定メニュー終了
			{
				//書き戻し
				if(D_.T.Tables["MainMenuBK"] != null && D_.T.Tables["MainMenuBK"].Rows.Count > 0)
				{
					D_.T.Tables.Remove("MainMenu");
					D_.T.Tables["MainMenuBK"].TableName = "MainMenu";
				}
			}
		}
	}
}
