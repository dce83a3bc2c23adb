using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「議員等報酬 資金 係数」のダイアログ
	/// </summary>
	public class Dialog_C20000SyoriSelect : FormDialogBaseHojin
	{
		public Dialog_C20000SyoriSelect(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "議員等報酬 資金 係数";
		}
	}
}
