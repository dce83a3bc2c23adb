using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「様式第二号（その2）」の入力画面
	/// </summary>
	/// <remarks>項目と明細は帳票 C06000 のデータです。</remarks>
	public class Table_C06003 : FormMDIBase
	{
		public Table_C06003(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// 項目と明細を持つ帳票のID
		/// </summary>
		public override string FormId
		{
			get { return "C06000"; }
		}
	}
}
