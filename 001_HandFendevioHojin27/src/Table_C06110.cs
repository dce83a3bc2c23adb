/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「欠損金の損金算入額の計算」の入力画面
	/// </summary>
	public class Table_C06110 : FormMDIBase
	{
		public Table_C06110(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
