/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「特別償却準備金の積立て金の明細書（中小企業者等の機械等）」の入力画面
	/// </summary>
	public class Table_HT0029 : FormMDIBase
	{
		public Table_HT0029(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
