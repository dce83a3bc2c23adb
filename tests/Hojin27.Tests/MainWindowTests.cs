using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.FormMainPart;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>The main window under Xvfb: new, save, open and the forms tree.</summary>
	public class MainWindowTests
	{
		[Fact]
		public void NewReturnShowsTheFormsTreeAndTheBasicInformation()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => Gui.Click(main, "新規作成"));

				UltraTree tree = Gui.Field<UltraTree>(main, "TreeTyohyo");
				foreach (string[] node in new[] { new[] { "基本情報", "K01000_KIHON" }, new[] { "法人税", "H01010_HOJIN" }, new[] { "地方税", "CKYOTU_TIHOU" },
					new[] { "納付書", "NKYOTU_NOFU" }, new[] { "一覧", "LITRAN_ITIRAN" }, new[] { "電子申告", "DKIHON_DENSHI" } })
				{
					Assert.True(tree.Nodes[node[0]].Nodes[node[1]].Visible, node[1]);
				}
				// Hidden in MenuData.xml, and not one of the forms the main window switches by the return.
				Assert.False(tree.Nodes["法人税"].Nodes["HUKKO1_HOJIN"].Visible);
				Assert.Equal("K01000_KIHON", main.ActiveMdiChild.Name);
			}
		}

		[Fact]
		public void SavedReturnOpensAgainWithItsValues()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				main.DataManager[LambdaMainProperty.NameField].SC = "株式会社見本";
				main.DataManager["H04000_T_13_1_1"].SC = "12345678";
				string path = Path.Combine(ConfigManager.GetInstance().Setting.SelectDirectory, "見本" + UserControlDataList.EXTENSION);
				Assert.True(main.SaveData(path));

				Gui.Run(() => main.CloseData());
				Assert.False(main.DataManager.IsDataAlive);
				Gui.Run(() => main.OpenData(path));

				Assert.Equal("株式会社見本", main.DataManager[LambdaMainProperty.NameField].S);
				Assert.Equal(12345678m, main.DataManager["H04000_T_13_1_1"].C);
				Assert.Equal("株式会社見本", FendevioData.Read(path)[LambdaMainProperty.NameField]);
			}
		}

		[Fact]
		public void SaveRefusedBeforeItsValidationWritesNoFile()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				// eLTAX is used and an office has no local government code: the user goes to fix it.
				main.DataManager["K01000_T_1_1_40"].SS = "1";
				DataRow office = main.DataManager.T.Tables["CJIGYO1"].Select("", "VIEWIDX")[0];
				office["C1"] = "本社";
				string path = Path.Combine(ConfigManager.GetInstance().Setting.SelectDirectory, "refused" + UserControlDataList.EXTENSION);

				bool saved = true;
				Gui.Answer("HOJIN017Yes");
				Gui.Run(() => saved = main.SaveData(path));

				Assert.False(saved);
				Assert.False(File.Exists(path));
				Assert.Equal("CJIGYO_TIHOU", main.ActiveMdiChild.Name);
			}
		}

		[Fact]
		public void PropertyOfTheOpenReturnIsRefused()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				string path = Path.Combine(ConfigManager.GetInstance().Setting.SelectDirectory, "見本" + UserControlDataList.EXTENSION);
				Assert.True(main.SaveData(path));

				// 開く › プロパティ on the return that is open: M204, and no property dialog
				Gui.OnShown<FormOpen>(f =>
				{
					f.DataList.SelectedData = f.DataList.Datas.Single(d => d.FilePath == path);
					Gui.Controls(f).OfType<Button>().First(b => b.Text == "プロパティ").PerformClick();
					f.Close();
				});
				Gui.Answer("M204OK");
				Gui.Run(() => Gui.Click(main, "開く"));

				Assert.True(File.Exists(path));
				Assert.Equal(path, main.DataManager.FilePath);
			}
		}
	}
}
