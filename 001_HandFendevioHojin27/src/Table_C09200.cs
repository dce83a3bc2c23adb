/*
 * Keeps the passed DataManager in D; everything else comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「債務保証法人の寄附金の明細書」の入力画面
	/// </summary>
	public class Table_C09200 : FormMDIBase
	{
		public Table_C09200(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
