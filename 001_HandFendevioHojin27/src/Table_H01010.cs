/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表一（一）」の入力画面
	/// </summary>
	public class Table_H01010 : FormMDIBase
	{
		public Table_H01010(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
