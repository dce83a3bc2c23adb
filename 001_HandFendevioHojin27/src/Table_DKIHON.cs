/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「電子申告基本」の入力画面
	/// </summary>
	public class Table_DKIHON : FormMDIBase
	{
		public Table_DKIHON(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
