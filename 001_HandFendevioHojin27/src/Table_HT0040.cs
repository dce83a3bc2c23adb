/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「少額減価償却資産の取得価額の必要経費算入等に関する付表」の入力画面
	/// </summary>
	public class Table_HT0040 : FormMDIBase
	{
		public Table_HT0040(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
