/*
 * Tests that drive the main window headlessly: creating, saving, reopening, searching, renaming
 * and closing returns, and the forms tree. Each test starts the window with Gui.StartMain inside a
 * using block. It acts through Gui.Run, by menu clicks or by direct calls such as NewData and
 * SaveData. It then checks DataManager values, the files on disk and the active MDI child. Dialog
 * handlers and canned answers (Gui.OnShown, Gui.Answer) are registered before the Gui.Run call
 * that makes the dialog appear. Returns are written under the configured SelectDirectory with
 * UserControlDataList.EXTENSION appended.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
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
				// Each pair is a top-level node key and one of its child keys. The child key is
				// passed as the assertion message, so a failure names the node that is hidden.
				foreach (string[] node in new[] { new[] { "基本情報", "K01000_KIHON" }, new[] { "法人税", "H01010_HOJIN" }, new[] { "地方税", "CKYOTU_TIHOU" },
					new[] { "納付書", "NKYOTU_NOFU" }, new[] { "一覧", "LITRAN_ITIRAN" }, new[] { "電子申告", "DKIHON_DENSHI" } })
				{
					Assert.True(tree.Nodes[node[0]].Nodes[node[1]].Visible, node[1]);
				}
				// Hidden in MenuData.xml, and not one of the forms the main window switches by the return.
				Assert.False(tree.Nodes["法人税"].Nodes["HUKKO1_HOJIN"].Visible);
				// A new return opens with K01000_KIHON as the active child form.
				Assert.Equal("K01000_KIHON", main.ActiveMdiChild.Name);
			}
		}

		[Fact]
		public void SavedReturnOpensAgainWithItsValues()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				// The values are put straight into DataManager rather than typed into a screen, so
				// the test covers only saving and opening.
				main.DataManager[LambdaMainProperty.NameField].SC = "株式会社見本";
				main.DataManager["H04000_T_13_1_1"].SC = "12345678";
				string path = Path.Combine(ConfigManager.GetInstance().Setting.SelectDirectory, "見本" + UserControlDataList.EXTENSION);
				Assert.True(main.SaveData(path));

				Gui.Run(() => main.CloseData());
				// Once the data is closed nothing is left in memory, so the reads after OpenData
				// can only come from the file.
				Assert.False(main.DataManager.IsDataAlive);
				Gui.Run(() => main.OpenData(path));

				Assert.Equal("株式会社見本", main.DataManager[LambdaMainProperty.NameField].S);
				Assert.Equal(12345678m, main.DataManager["H04000_T_13_1_1"].C);
				// FendevioData.Read reads the file apart from the open window, confirming that the
				// name itself was written to disk.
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
				// An empty filter sorted by VIEWIDX returns the rows in display order, so index 0
				// is the first office shown.
				DataRow office = main.DataManager.T.Tables["CJIGYO1"].Select("", "VIEWIDX")[0];
				office["C1"] = "本社";
				string path = Path.Combine(ConfigManager.GetInstance().Setting.SelectDirectory, "refused" + UserControlDataList.EXTENSION);

				bool saved = true;
				// The answer is queued before the save that raises the prompt. saved starts true,
				// so the assertion below shows that SaveData actually returned false.
				Gui.Answer("HOJIN017Yes");
				Gui.Run(() => saved = main.SaveData(path));

				Assert.False(saved);
				Assert.False(File.Exists(path));
				// The refused save leaves the user on CJIGYO_TIHOU, where the office is edited.
				Assert.Equal("CJIGYO_TIHOU", main.ActiveMdiChild.Name);
			}
		}

		/// <summary>The income (別表四) of the return saved in that file.</summary>
		private static decimal Income(string path_)
		{
			// A fresh DataManager, separate from the window's, reads only what is on disk.
			DataManager D = new DataManager();
			D.Open(path_);
			return D["H04000_T_13_1_1"].C;
		}

		private static void Press(Form form_, string text_)
		{
			// First throws when no button has that caption, so the test fails here if a caption
			// changes.
			Gui.Controls(form_).OfType<Button>().First(b => b.Text == text_).PerformClick();
		}

		/// <summary>When the file dialog shows, the user types that path as the file's name and saves (Mono's save dialog).</summary>
		private static void SaveAs(string path_)
		{
			Gui.OnShown<Form>(f =>
			{
				// The editable combo box, the one with DropDown style, takes the file name. The
				// whole path is typed there, so no folder needs to be browsed.
				Gui.Controls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path_;
				Press(f, "Save");
			});
		}

		[Fact]
		public void OpenFindsTheReturnBySearchAndOpensItUnderTheNameGivenInItsProperty()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.SaveReturn(main, "株式会社甲", "1000");
				// Only the second return's path is kept, because it is the file that gets renamed.
				string b = Gui.SaveReturn(main, "株式会社乙", "2000");
				Gui.Run(() => main.CloseData());

				// The three handlers are registered before 開く is clicked. Pressing 検索 and プロパティ
				// inside FormOpen shows FormSearch and DialogPropertyEdit, so their handlers run
				// while FormOpen's handler is still waiting.
				Gui.OnShown<FormOpen>(f =>
				{
					Press(f, "検索");
					// After searching for 乙, the list holds only the 乙 return.
					Assert.Equal(new[] { "株式会社乙" }, f.DataList.Datas.Select(d => d[LambdaMainProperty.NameField]));
					f.DataList.SelectedData = f.DataList.Datas.Single();
					Press(f, "プロパティ");
					// The entry is selected again after the property edit, which renames its file,
					// before 開く is pressed.
					f.DataList.SelectedData = f.DataList.Datas.Single();
					Press(f, "開く");
				});
				Gui.OnShown<FormSearch>(f =>
				{
					Gui.Controls(f).OfType<TextBox>().First().Text = "乙";
					Press(f, "検索");
				});
				Gui.OnShown<DialogPropertyEdit>(f =>
				{
					Gui.Controls(f).OfType<TextBox>().Single().Text = "乙の確定申告";
					Press(f, "OK");
				});
				Gui.Run(() => Gui.Click(main, "開く"));

				// The renamed file stays in the same folder, takes the name typed in the property
				// dialog and keeps the extension. The old path must no longer exist.
				string renamed = Path.Combine(Path.GetDirectoryName(b), "乙の確定申告" + UserControlDataList.EXTENSION);
				Assert.False(File.Exists(b));
				Assert.Equal(renamed, main.DataManager.FilePath);
				Assert.Equal(2000m, main.DataManager["H04000_T_13_1_1"].C);
				Assert.Equal("K01000_KIHON", main.ActiveMdiChild.Name);
			}
		}

		[Fact]
		public void SaveAsWritesTheFileNamedInItsDialogAndSaveWritesItAgain()
		{
			using (FormMain main = Gui.StartMain())
			{
				string folder = ConfigManager.GetInstance().Setting.SelectDirectory;
				// These paths have no extension. Saving appends UserControlDataList.EXTENSION, as
				// the assertions at the end expect.
				string first = Path.Combine(folder, "第一");
				string second = Path.Combine(folder, "第二");
				Gui.Run(() => main.NewData());
				main.DataManager["H04000_T_13_1_1"].SC = "1000";
				// The return has no file yet: 上書き保存 asks for its name.
				SaveAs(first);
				Gui.Run(() => Gui.Click(main, "上書き保存"));

				main.DataManager["H04000_T_13_1_1"].SC = "2000";
				// Each SaveAs is registered just before the click whose dialog it answers.
				SaveAs(second);
				Gui.Run(() => Gui.Click(main, "名前を付けて保存"));
				main.DataManager["H04000_T_13_1_1"].SC = "3000";
				// The return now has a file, so 上書き保存 writes to the second file without a dialog.
				// The first file keeps 1000 and the second ends with 3000.
				Gui.Run(() => Gui.Click(main, "上書き保存"));

				Assert.Equal(second + UserControlDataList.EXTENSION, main.DataManager.FilePath);
				Assert.Equal(1000m, Income(first + UserControlDataList.EXTENSION));
				Assert.Equal(3000m, Income(second + UserControlDataList.EXTENSION));
			}
		}

		[Fact]
		public void ReturnOpensFromTheRecentList()
		{
			using (FormMain main = Gui.StartMain())
			{
				string path = Gui.SaveReturn(main, "株式会社甲", "1000");
				Gui.Run(() => main.CloseData());
				// With no return open, the window shows the recently opened list.
				UserControlDataList recent = Gui.Field<UserControlDataList>(main, "UCDataListRecentOpen");
				Assert.True(recent.Visible);

				recent.SelectedData = recent.Datas.Single();
				ListView list = Gui.Controls(recent).OfType<ListView>().Single();
				// OnDoubleClick is protected on Control, so it is called through reflection. This
				// stands in for a double click on the inner ListView with the entry already
				// selected.
				Gui.Run(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty }));

				Assert.Equal(path, main.DataManager.FilePath);
				Assert.Equal(1000m, main.DataManager["H04000_T_13_1_1"].C);
			}
		}

		[Fact]
		public void ClosingAChangedReturnAsksWhetherToSaveIt()
		{
			using (FormMain main = Gui.StartMain())
			{
				string path = Gui.SaveReturn(main, "株式会社甲", "1000");
				main.DataManager["H04000_T_13_1_1"].SC = "2000";

				// Cancel keeps the changed return open. No then closes it without saving, so the
				// file still holds 1000.
				Gui.Answer("M1Cancel");
				Gui.Run(() => Gui.Click(main, "閉じる"));
				Assert.True(main.DataManager.IsDataAlive);
				Gui.Answer("M1No");
				Gui.Run(() => Gui.Click(main, "閉じる"));
				Assert.False(main.DataManager.IsDataAlive);
				Assert.Equal(1000m, Income(path));

				// 終了 asks the same, and Yes saves before the window closes.
				Gui.Run(() => main.OpenData(path));
				main.DataManager["H04000_T_13_1_1"].SC = "3000";
				Gui.Answer("M1Yes");
				Gui.Run(() => Gui.Click(main, "終了"));
				// 終了 hides the window only after saving, so Income then reads 3000 from the file.
				Assert.False(main.Visible);
				Assert.Equal(3000m, Income(path));
			}
		}

		[Fact]
		public void PropertyOfTheOpenReturnIsRefused()
		{
			using (FormMain main = Gui.StartMain())
			{
				string path = Gui.SaveReturn(main, "株式会社見本", "1000");

				// 開く › プロパティ on the return that is open: M204, and no property dialog
				Gui.OnShown<FormOpen>(f =>
				{
					// The entry whose path is the open return's file is chosen.
					f.DataList.SelectedData = f.DataList.Datas.Single(d => d.FilePath == path);
					Press(f, "プロパティ");
					// FormOpen is closed after the refusal, so 開く returns without opening
					// anything.
					f.Close();
				});
				Gui.Answer("M204OK");
				Gui.Run(() => Gui.Click(main, "開く"));

				// The open return's file is neither renamed nor closed.
				Assert.True(File.Exists(path));
				Assert.Equal(path, main.DataManager.FilePath);
			}
		}
	}
}
