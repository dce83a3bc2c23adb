using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表六（十八）」のダイアログ
	/// </summary>
	public class Dialog_H06261 : FormDialogBaseHojin
	{
		public Dialog_H06261(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "別表六（十八）";
		}
	}
}
