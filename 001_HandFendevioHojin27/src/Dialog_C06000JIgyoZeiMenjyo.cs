/*
 * Defines a screen that shows only a docked title label, keeps the given data manager, and reports
 * C06000 as its form ID.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 事業税の免除の画面（C06000 の項目。メイン画面の SettingMdiDialog でダイアログとして表示します）
	/// </summary>
	public class Dialog_C06000JIgyoZeiMenjyo : FormMDIBase
	{
		/// <summary>
		/// 画面の見出し
		/// </summary>
		public Label titleLabel;

		public Dialog_C06000JIgyoZeiMenjyo(DataManager dataManager_)
		{
			this.titleLabel = new Label { Dock = DockStyle.Top, Height = 24, Text = "事業税の免除" };
			this.Controls.Add(this.titleLabel);
			this.D = dataManager_;
		}

		public override string FormId
		{
			get { return "C06000"; }
		}
	}
}
