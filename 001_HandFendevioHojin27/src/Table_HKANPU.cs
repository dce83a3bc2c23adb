/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「法人税申告書(租特分類別明細)に対する減額更正の請求書の提出に関する付表」の入力画面
	/// </summary>
	public class Table_HKANPU : FormMDIBase
	{
		public Table_HKANPU(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
