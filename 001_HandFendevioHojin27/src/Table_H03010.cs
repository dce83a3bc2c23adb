/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表三（一）」の入力画面
	/// </summary>
	public class Table_H03010 : FormMDIBase
	{
		public Table_H03010(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
