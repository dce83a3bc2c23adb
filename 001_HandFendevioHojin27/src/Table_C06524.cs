/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「外形標準課税 付表二の二」の入力画面
	/// </summary>
	public class Table_C06524 : FormMDIBase
	{
		public Table_C06524(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
