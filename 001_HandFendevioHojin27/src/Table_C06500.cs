/*
 * Keeps the given DataManager in D; all other behaviour comes from FormMDIBase.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「第六号様式別表五 所得金額に関する計算書」の入力画面
	/// </summary>
	public class Table_C06500 : FormMDIBase
	{
		public Table_C06500(DataManager dataManager_)
		{
			this.D = dataManager_;
		}
	}
}
