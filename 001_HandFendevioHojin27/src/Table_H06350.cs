using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表六（三十五）」の入力画面
	/// </summary>
	/// <remarks>項目と明細は帳票 H06310 のデータです。</remarks>
	public class Table_H06350 : FormMDIBase
	{
		public Table_H06350(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// 項目と明細を持つ帳票のID
		/// </summary>
		public override string FormId
		{
			get { return "H06310"; }
		}
	}
}
