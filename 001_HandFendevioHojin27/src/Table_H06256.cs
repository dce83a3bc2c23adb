/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「各事業年度の準備金等の増減及び準備金積立金取り崩しに関する明細書」の入力画面
	/// </summary>
	public class Table_H06256 : FormMDIBase
	{
		public Table_H06256(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
