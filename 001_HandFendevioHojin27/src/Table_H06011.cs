using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表六（一）（付2）」の入力画面
	/// </summary>
	/// <remarks>項目と明細は帳票 H06010 のデータです。</remarks>
	public class Table_H06011 : FormMDIBase
	{
		public Table_H06011(DataManager dataManager_)
		{
			this.tabControl1 = this.CreateBlockTabs();
			this.D = dataManager_;
		}

		/// <summary>
		/// 項目と明細を持つ帳票のID
		/// </summary>
		public override string FormId
		{
			get { return "H06010"; }
		}

		/// <summary>
		/// 項目のブロック（キーの三つ目の番号）ごとの頁
		/// </summary>
		public TabControl tabControl1;
	}
}
