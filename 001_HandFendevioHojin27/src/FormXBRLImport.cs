using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 財務諸表の取込み（電子申告の財務諸表のデータ）
	/// </summary>
	public class FormXBRLImport : FormBase
	{
		public FormXBRLImport(DataManager dataManager_, MessageManager messageManagerLambda_, MessageManager messageManagerKobetu_)
		{
			this.Text = "財務諸表の取込み";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
		}
	}
}
