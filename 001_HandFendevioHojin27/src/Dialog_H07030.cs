using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表七（三）」のダイアログ
	/// </summary>
	public class Dialog_H07030 : FormDialogBaseHojin
	{
		public Dialog_H07030(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "別表七（三）";
		}
	}
}
