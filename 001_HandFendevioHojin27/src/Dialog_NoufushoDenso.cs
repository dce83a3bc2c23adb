using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「納付書伝送ファイル作成」のダイアログ
	/// </summary>
	public class Dialog_NoufushoDenso : FormDialogBaseHojin
	{
		public Dialog_NoufushoDenso(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "納付書伝送ファイル作成";
		}
	}
}
