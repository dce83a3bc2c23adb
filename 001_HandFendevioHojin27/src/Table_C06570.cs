using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「様式第二号 次葉二」の入力画面
	/// </summary>
	/// <remarks>項目と明細は帳票 C06000 のデータです。</remarks>
	public class Table_C06570 : FormMDIBase
	{
		public Table_C06570(DataManager dataManager_)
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

		/// <summary>
		/// 表示している頁（明細の行の VIEWIDX、1 から。印刷プレビューはこの行を印刷します）
		/// </summary>
		public int ViewIdx
		{
			get { return System.Math.Max(0, this.GetAllActiveRowIndex()) + 1; }
		}
	}
}
