/*
 * Keeps the given DataManager in D; all other behaviour comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「控除税額等の計算及び納付税額の計算に関する明細書」の入力画面
	/// </summary>
	public class Table_H06070 : FormMDIBase
	{
		public Table_H06070(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
