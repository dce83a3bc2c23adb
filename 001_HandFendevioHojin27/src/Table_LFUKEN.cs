/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「一覧表（都道府県）」の入力画面
	/// </summary>
	public class Table_LFUKEN : FormMDIBase
	{
		public Table_LFUKEN(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
