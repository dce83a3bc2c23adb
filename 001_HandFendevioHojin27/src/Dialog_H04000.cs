using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表四」のダイアログ
	/// </summary>
	public class Dialog_H04000 : FormDialogBaseHojin
	{
		public Dialog_H04000(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "別表四";
		}
	}
}
