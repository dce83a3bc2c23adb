/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「医療法人等に係る所得金額の計算書」の入力画面
	/// </summary>
	public class Table_CIRYOU : FormMDIBase
	{
		public Table_CIRYOU(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
