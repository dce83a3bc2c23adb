using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「財務諸表」の入力画面
	/// </summary>
	public class Table_DZAIMU : FormMDIBase
	{
		public Table_DZAIMU(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// 表示している頁（明細の行、0 から）
		/// </summary>
		public int ViewIdx
		{
			get { return System.Math.Max(0, this.GetAllActiveRowIndex()); }
		}
	}
}
