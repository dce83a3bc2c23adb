/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「外形標準課税 付表一の四」の入力画面
	/// </summary>
	public class Table_C06522 : FormMDIBase
	{
		public Table_C06522(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
