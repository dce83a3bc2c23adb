using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「C06000」のダイアログ
	/// </summary>
	public class Dialog_C06000 : FormDialogBaseHojin
	{
		public Dialog_C06000(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "C06000";
		}
	}
}
