/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「事業所情報」の入力画面
	/// </summary>
	public class Table_CJIGYO_1 : FormMDIBase
	{
		public Table_CJIGYO_1(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
