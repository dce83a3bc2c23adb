using System;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 減価償却データのインポートの、ファイルの列の設定
	/// </summary>
	public class UserControlGenkaImport1 : UserControl
	{
		/// <summary>
		/// 列の設定のファイル
		/// </summary>
		public static readonly string COLUMNSETTING_FILENAME = Path.Combine(
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Hojin27"), "GenkaImportColumn.xml");
	}
}
