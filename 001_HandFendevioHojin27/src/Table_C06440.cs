/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「給与支払報告書(個人表)」の入力画面
	/// </summary>
	public class Table_C06440 : FormMDIBase
	{
		public Table_C06440(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
