/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「所得税額控除額の計算に関する明細書（関係法人間取引情報等）（様式第52）」の入力画面
	/// </summary>
	public class Table_HT0034 : FormMDIBase
	{
		public Table_HT0034(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
