/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「地方税共通」の入力画面
	/// </summary>
	public class Table_CKYOTU_0 : FormMDIBase
	{
		public Table_CKYOTU_0(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
