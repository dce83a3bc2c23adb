/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表二」の入力画面
	/// </summary>
	public class Table_H02000 : FormMDIBase
	{
		public Table_H02000(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
