/*
 * Keeps the given DataManager in D; all other behaviour comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「第六号様式別表四の三 均等割額計算（東京都）」の入力画面
	/// </summary>
	public class Table_C06430 : FormMDIBase
	{
		public Table_C06430(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
