using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「代表者住所･職名」の入力画面
	/// </summary>
	/// <remarks>項目と明細は帳票 KZDAIR のデータです。</remarks>
	public class Table_KZDAIS : FormMDIBase
	{
		public Table_KZDAIS(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// 項目と明細を持つ帳票のID
		/// </summary>
		public override string FormId
		{
			get { return "KZDAIR"; }
		}
	}
}
