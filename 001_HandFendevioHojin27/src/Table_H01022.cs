using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表一（二）（付1）」の入力画面
	/// </summary>
	/// <remarks>項目と明細は帳票 H01020 のデータです。</remarks>
	public class Table_H01022 : FormMDIBase
	{
		public Table_H01022(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// 項目と明細を持つ帳票のID
		/// </summary>
		public override string FormId
		{
			get { return "H01020"; }
		}
	}
}
