using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「申告税額」のダイアログ
	/// </summary>
	public class Dialog_C06900 : FormDialogBaseHojin
	{
		public Dialog_C06900(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "申告税額";
		}
	}
}
