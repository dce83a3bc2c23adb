using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「基本情報」の入力画面
	/// </summary>
	/// <remarks>項目と明細は帳票 K01000 のデータです。</remarks>
	public class Table_KYOTEI : FormMDIBase
	{
		public Table_KYOTEI(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// 項目と明細を持つ帳票のID
		/// </summary>
		public override string FormId
		{
			get { return "K01000"; }
		}
	}
}
