using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表十一（一）の二」のダイアログ
	/// </summary>
	public class Dialog_H11012 : FormDialogBaseHojin
	{
		public Dialog_H11012(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "別表十一（一）の二";
		}
	}
}
