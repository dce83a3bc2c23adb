/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「繰越欠損金調書等」の入力画面
	/// </summary>
	public class Table_LKURIC : FormMDIBase
	{
		public Table_LKURIC(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
