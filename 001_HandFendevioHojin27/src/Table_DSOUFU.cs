/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「返信御中書」の入力画面
	/// </summary>
	public class Table_DSOUFU : FormMDIBase
	{
		public Table_DSOUFU(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
