/*
 * Input screen form whose constructor only hands the given DataManager to the inherited D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「包括的な租税回避行為防止規定の適用を受ける法人の計算書（別表十七（二の九）付表七）」の入力画面
	/// </summary>
	public class Table_HT0035 : FormMDIBase
	{
		public Table_HT0035(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
