/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「年間印刷一覧」の入力画面
	/// </summary>
	public class Table_C06100 : FormMDIBase
	{
		public Table_C06100(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
