/*
 * Input screen form that creates its block tab pages through the inherited CreateBlockTabs, then
 * stores the DataManager in D.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「事業年度表1」の入力画面
	/// </summary>
	public class Table_KZTMP1 : FormMDIBase
	{
		public Table_KZTMP1(DataManager dataManager_)
		{
			this.tabControl1 = this.CreateBlockTabs();
			this.D = dataManager_;
		}

		/// <summary>
		/// 項目のブロック（キーの三つ目の番号）ごとの頁
		/// </summary>
		public TabControl tabControl1;
	}
}
