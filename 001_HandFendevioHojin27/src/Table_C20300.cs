using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「付表十二」の入力画面
	/// </summary>
	/// <remarks>項目と明細は帳票 C20000 のデータです。</remarks>
	public class Table_C20300 : FormMDIBase
	{
		public Table_C20300(DataManager dataManager_)
		{
			this.dataGridView1 = this.CreateRowPageList("C200001", "KenMei", "C1");
			this.D = dataManager_;
		}

		/// <summary>
		/// 項目と明細を持つ帳票のID
		/// </summary>
		public override string FormId
		{
			get { return "C20000"; }
		}

		/// <summary>
		/// 市町村の一覧（列 KenMei は市町村名）。選んだ市町村の行に移ります。
		/// </summary>
		public DataGridView dataGridView1;

		/// <summary>
		/// 表示している頁（明細の行の VIEWIDX、1 から。印刷プレビューはこの行を印刷します）
		/// </summary>
		public int ViewIdx
		{
			get { return System.Math.Max(0, this.GetAllActiveRowIndex()) + 1; }
		}
	}
}
