/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「取引先元帳」の入力画面
	/// </summary>
	public class Table_LITRAN : FormMDIBase
	{
		public Table_LITRAN(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
