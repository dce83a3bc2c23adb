/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「特別税額控除に関する付表」の入力画面
	/// </summary>
	public class Table_HT0041 : FormMDIBase
	{
		public Table_HT0041(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
