/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表十六（九）」の入力画面
	/// </summary>
	public class Table_H16090 : FormMDIBase
	{
		public Table_H16090(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
