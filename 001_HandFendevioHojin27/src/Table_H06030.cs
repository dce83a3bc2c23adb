/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表六（四）1330円以下」の入力画面
	/// </summary>
	public class Table_H06030 : FormMDIBase
	{
		public Table_H06030(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
