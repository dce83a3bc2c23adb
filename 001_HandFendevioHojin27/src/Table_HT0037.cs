/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「償却費の計算に関する付表」の入力画面
	/// </summary>
	public class Table_HT0037 : FormMDIBase
	{
		public Table_HT0037(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
