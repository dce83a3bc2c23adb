/*
 * Keeps the given DataManager in D; all other behaviour comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「各事業年度の所得金額又は欠損金額の計算に関する明細書」の入力画面
	/// </summary>
	public class Table_H06060 : FormMDIBase
	{
		public Table_H06060(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
