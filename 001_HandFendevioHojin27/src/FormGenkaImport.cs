using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 減価償却データのインポート
	/// </summary>
	public class FormGenkaImport : FormBase
	{
		public FormGenkaImport(DataManager dataManager_, MessageManager messageManagerLambda_, MessageManager messageManagerKobetu_)
		{
			this.Text = "減価償却データインポート";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
		}
	}
}
