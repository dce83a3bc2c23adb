/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「外形標準課税 附表四」の入力画面
	/// </summary>
	public class Table_C06530 : FormMDIBase
	{
		public Table_C06530(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
