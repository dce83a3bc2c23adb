using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「申告関係情報」の入力画面
	/// </summary>
	public class Table_KZKIHO : FormMDIBase
	{
		public Table_KZKIHO(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// Lambda のメッセージ
		/// </summary>
		public MessageManager MessageManagerLambda { get; set; }
	}
}
