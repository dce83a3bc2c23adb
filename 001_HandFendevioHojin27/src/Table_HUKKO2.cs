/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「復興特別法人税 付表2」の入力画面
	/// </summary>
	public class Table_HUKKO2 : FormMDIBase
	{
		public Table_HUKKO2(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
