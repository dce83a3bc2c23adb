/*
 * Input screen form that creates its split layout through the inherited CreateSplit, then stores
 * the DataManager in D.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表十四（四）」の入力画面
	/// </summary>
	public class Table_H14040 : FormMDIBase
	{
		public Table_H14040(DataManager dataManager_)
		{
			this.splitContainer1 = this.CreateSplit();
			this.D = dataManager_;
		}

		/// <summary>
		/// 上に項目、下に明細
		/// </summary>
		public SplitContainer splitContainer1;
	}
}
