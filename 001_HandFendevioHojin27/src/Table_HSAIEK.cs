/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表十四（六）の五」の入力画面
	/// </summary>
	public class Table_HSAIEK : FormMDIBase
	{
		public Table_HSAIEK(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
