/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「メモ」の入力画面
	/// </summary>
	public class Table_MEMO : FormMDIBase
	{
		public Table_MEMO(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
