using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「納付書共通」の入力画面
	/// </summary>
	public class Table_NKYOTU : FormMDIBase
	{
		public Table_NKYOTU(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// 申告書の提出区分（基本情報の申告の種類で変わる NKYOTU_T_1_1_1・2）を表示し直します。
		/// </summary>
		public void KubunSet()
		{
			this.ReDraw();
		}
	}
}
