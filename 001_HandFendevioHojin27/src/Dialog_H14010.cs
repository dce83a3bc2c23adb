using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「H14010」のダイアログ
	/// </summary>
	public class Dialog_H14010 : FormDialogBaseHojin
	{
		public Dialog_H14010(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "H14010";
		}
	}
}
