using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「外形標準課税 付表二」のダイアログ
	/// </summary>
	public class Dialog_C06523 : FormDialogBaseHojin
	{
		public Dialog_C06523(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "外形標準課税 付表二";
		}
	}
}
