/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「特別償却に関する付表（八）」の入力画面
	/// </summary>
	public class Table_HT0036 : FormMDIBase
	{
		public Table_HT0036(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
