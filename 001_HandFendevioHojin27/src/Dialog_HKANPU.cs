using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「法人税申告書(租特分類別明細)に対する減額更正の請求書の提出に関する付表」のダイアログ
	/// </summary>
	public class Dialog_HKANPU : FormDialogBaseHojin
	{
		public Dialog_HKANPU(DataManager dataManager_, String formName_)
			: base(dataManager_, formName_)
		{
			this.Title = "法人税申告書(租特分類別明細)に対する減額更正の請求書の提出に関する付表";
		}
	}
}
