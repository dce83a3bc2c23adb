using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表十六（一）」のダイアログ
	/// </summary>
	public class Dialog_H16010 : FormDialogBaseHojin
	{
		public Dialog_H16010(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "別表十六（一）";
		}
	}
}
