/*
 * Drives the real FormMain through the Gui helpers. Each test saves returns, closes the open data,
 * then clicks a menu tool whose dialog is modal. Because Gui.Run blocks until that dialog closes,
 * the work inside it is registered beforehand with Gui.OnShown. Each expected message is answered
 * beforehand with Gui.Answer, by its button ID. The results are checked afterwards on the files,
 * the printed records or the main window's state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.FormMainPart;
using Hand.Fendevio.Lambda.FormZeirishiIkkatu;
using Hand.Fendevio.Lambda.Print;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>The main window's tools on saved returns (under Xvfb): backup, restore, delete, status change,
	/// bulk change of the tax accountant's data.</summary>
	public class DataFileToolsTests
	{
		/// <summary>
		/// Ticks exactly the named items of the list's only ListView and unticks all the others, so
		/// an empty name list leaves nothing ticked.
		/// </summary>
		private static void Check(UserControlDataList list_, params string[] names_)
		{
			foreach (ListViewItem item in Gui.Controls(list_).OfType<ListView>().Single().Items)
			{
				item.Checked = names_.Contains(item.Text);
			}
		}

		private static void Press(Form form_, string button_)
		{
			Gui.Find<Button>(form_, button_).PerformClick();
		}

		/// <summary>Steps 1 and 2 of a backup or restore: the folder, then the returns of that name.</summary>
		private static void ChooseReturns(FormBackup f_, string folder_, params string[] names_)
		{
			Gui.Find<TextBox>(f_, "textBoxFolder").Text = folder_;
			Press(f_, "buttonNext");
			Check(f_.GetDataListControl(), names_);
			Press(f_, "buttonNext");
		}

		private static string NewFolder()
		{
			// A fresh, empty folder for each call, named with a 32-digit GUID so that tests never
			// share a backup folder.
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "hojin27-backup-" + Guid.NewGuid().ToString("N"))).FullName;
		}

		[Fact]
		public void BackupCopiesOnlyTheTickedReturnsIntoTheFolder()
		{
			using (FormMain main = Gui.StartMain())
			{
				string a = Gui.SaveReturn(main, "株式会社甲", "111000");
				string b = Gui.SaveReturn(main, "株式会社乙", "222000");
				Gui.Run(() => main.CloseData());
				string backup = NewFolder();

				Gui.OnShown<FormBackup>(f =>
				{
					ChooseReturns(f, backup, "株式会社甲");
					Press(f, "buttonExecute");
					f.Close();
				});
				Gui.Answer("M206OK");
				Gui.Run(() => Gui.Click(main, "バックアップ"));

				// The backup is a byte-for-byte copy under the same file name, and the unticked
				// return is not copied.
				Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(Path.Combine(backup, Path.GetFileName(a))));
				Assert.False(File.Exists(Path.Combine(backup, Path.GetFileName(b))));
			}
		}

		[Fact]
		public void DeleteRemovesOnlyTheTickedReturn()
		{
			using (FormMain main = Gui.StartMain())
			{
				string a = Gui.SaveReturn(main, "株式会社甲", "111000");
				string b = Gui.SaveReturn(main, "株式会社乙", "222000");
				Gui.Run(() => main.CloseData());

				Gui.OnShown<FormDelete>(f =>
				{
					Check(f.DataList, "株式会社甲");
					Press(f, "buttonExecute");
				});
				// M205Yes confirms the deletion before M206OK is answered.
				Gui.Answer("M205Yes");
				Gui.Answer("M206OK");
				Gui.Run(() => Gui.Click(main, "削除"));

				Assert.False(File.Exists(a));
				Assert.True(File.Exists(b));
			}
		}

		[Fact]
		public void RestoreAsksBeforeReplacingAReturnAndBringsBackTheOther()
		{
			using (FormMain main = Gui.StartMain())
			{
				string a = Gui.SaveReturn(main, "株式会社甲", "111000");
				string b = Gui.SaveReturn(main, "株式会社乙", "222000");
				Gui.Run(() => main.CloseData());
				string backup = NewFolder();
				// 甲 now exists only in the backup while 乙 is in both, and giving 乙 a far-off write
				// time lets the test see whether the restore replaced it.
				File.Move(a, Path.Combine(backup, Path.GetFileName(a)));
				File.Copy(b, Path.Combine(backup, Path.GetFileName(b)));
				File.SetLastWriteTime(b, new DateTime(2030, 1, 1));

				// The one still in the data folder is asked about and kept.
				Gui.OnShown<FormBackup>(f =>
				{
					ChooseReturns(f, backup, "株式会社甲", "株式会社乙");
					Press(f, "buttonExecute");
					// This restore's log, with the 法人区分 column that FormBackup adds after the kind.
					UltraGrid result = Gui.Find<UltraGrid>(f, "gridResult");
					Assert.Equal("株式会社甲", result.Rows.Single().Cells["NAME"].Value);
					Assert.Equal("リストア", result.Rows.Single().Cells["KUBUN"].Value);
					Assert.Equal("普通", result.Rows.Single().Cells["EXT1"].Value);
					Assert.Equal("法人区分", result.Columns["EXT1"].HeaderText);
					Assert.Equal(result.Columns["KUBUN"].DisplayIndex + 1, result.Columns["EXT1"].DisplayIndex);
					f.Close();
				});
				// Answering No to the replace question keeps 乙, so the result grid holds only the
				// 甲 row and 乙's write time survives.
				Gui.Answer("M203No");
				Gui.Answer("M206OK");
				Gui.Run(() => Gui.Click(main, "リストア"));

				Assert.Equal(new DateTime(2030, 1, 1), File.GetLastWriteTime(b));
				// Opening the restored 甲 shows the 111000 that SaveReturn wrote into
				// H04000_T_13_1_1.
				Gui.Run(() => main.OpenData(a));
				Assert.Equal(111000m, main.DataManager["H04000_T_13_1_1"].C);
			}
		}

		[Fact]
		public void BackupLogPrintNumbersItsEntries()
		{
			// Two log rows are saved through BackupDB before FormMain starts, so the log window
			// has entries to print.
			BackupDB log = new BackupDB();
			foreach (string name in new[] { "株式会社甲", "株式会社乙" })
			{
				BackupDB.LOGLSTRow row = log.LOGLST.NewLOGLSTRow();
				row["KUBUN"] = "バックアップ";
				row["NAME"] = name;
				log.LOGLST.Rows.Add(row);
			}
			log.Save();
			using (FormMain main = Gui.StartMain())
			{
				List<List<OutRecClass>> printed = null;
				// One click runs the whole chain: the backup dialog opens the log, the log prints,
				// and the preview's records are captured before it closes.
				Gui.OnShown<FormBackup>(f =>
				{
					Press(f, "buttonLog");
					f.Close();
				});
				Gui.OnShown<FormBackupLog>(f =>
				{
					Press(f, "buttonPrint");
					f.Close();
				});
				Gui.OnShown<Hand.Fendevio.PrintPreviewDialog>(p =>
				{
					printed = PrintTests.Records(p.Document);
					p.Close();
				});
				Gui.Run(() => Gui.Click(main, "バックアップ"));

				List<OutRecClass> page = Assert.Single(printed);
				// LOGLST_INDEX numbers the entries from 1 in log order, and 乙 is printed last.
				Assert.Equal(new[] { "1", "2" }, page.Where(r => r.FieldName.ToString() == "LOGLST_INDEX").Select(r => r.Text[0]));
				Assert.Equal("株式会社乙", page.Last(r => r.FieldName.ToString() == "LOGLST_NAME").Text[0]);
			}
		}
		[Fact]
		public void RestoreWithNothingChosenIsRefused()
		{
			using (FormMain main = Gui.StartMain())
			{
				string path = Gui.SaveReturn(main, "株式会社丙", "1000");
				Gui.Run(() => main.CloseData());
				string backup = NewFolder();
				File.Move(path, Path.Combine(backup, Path.GetFileName(path)));

				bool executable = true;
				Gui.OnShown<FormBackup>(f =>
				{
					// No names are given, so nothing is ticked and the execute button should be
					// disabled; M201OK answers a message shown during this restore.
					ChooseReturns(f, backup);
					executable = Gui.Find<Button>(f, "buttonExecute").Enabled;
					f.Close();
				});
				Gui.Answer("M201OK");
				Gui.Run(() => Gui.Click(main, "リストア"));

				Assert.False(executable);
				// The return stays only in the backup folder.
				Assert.False(File.Exists(path));
			}
		}

		[Fact]
		public void StatusChangeOfTheOpenReturnShowsInTheListAndTheMenus()
		{
			using (FormMain main = Gui.StartMain())
			{
				string path = Gui.SaveReturn(main, "株式会社丁", "1000");
				List<List<OutRecClass>> printed = null;
				Gui.OnShown<FormStatusEdit>(f =>
				{
					// The data list is printed from the dialog before any return is ticked or
					// changed.
					Press(f, "buttonPrint");
					Check(f.DataList, "株式会社丁");
					Gui.Find<ComboBox>(f, "comboBoxStatus").SelectedItem = DataStatusType.置換え.ToString();
					Press(f, "buttonExecute");
				});
				Gui.OnShown<Hand.Fendevio.PrintPreviewDialog>(p =>
				{
					printed = PrintTests.Records(p.Document);
					p.Close();
				});
				Gui.Answer("M206OK");
				Gui.Run(() => Gui.Click(main, "ステータス変更"));

				Assert.Equal("株式会社丁", printed.Single().Single(r => r.FieldName.ToString() == "DATLST_法人名").Text[0]);
				// The new status reaches the file, the recent-open list and the open DataManager
				// without marking the open data modified, and the text-file output tool is turned
				// off.
				Assert.Equal("置換え", FendevioData.Read(path)["X_STATUS"]);
				Assert.Equal("置換え", Gui.Field<UserControlDataList>(main, "UCDataListRecentOpen").Datas.Single()["X_STATUS"]);
				Assert.Equal("置換え", main.DataManager["X_STATUS"].S);
				Assert.False(main.DataManager.Modified);
				Assert.False(Gui.Field<UltraToolbarsManager>(main, "ultraToolbarsManager1").Tools["テキストファイルの出力"].SharedProps.Enabled);
			}
		}

		[Fact]
		public void BulkChangeWritesTheAccountantIntoTwoReturnsAndIntoNewOnes()
		{
			// The accountant master file is deleted before and after, so the bulk change starts
			// with no accountant and later tests don't inherit one.
			if (File.Exists(FormZeirishiMaster.FilePath))
				File.Delete(FormZeirishiMaster.FilePath);
			try
			{
				using (FormMain main = Gui.StartMain())
				{
					string a = Gui.SaveReturn(main, "株式会社戊", "1000");
					string b = Gui.SaveReturn(main, "株式会社己", "2000");
					Gui.Run(() => main.CloseData());

					bool kubunColumn = false;
					Gui.OnShown<FormZeirishiIkkatu>(f =>
					{
						kubunColumn = f.DataList.HojinKubun.IsUse;
						Check(f.DataList, "株式会社戊", "株式会社己");
						Press(f, "buttonExecute");
					});
					// No accountant entered yet: the change asks for it first.
					Gui.OnShown<FormZeirishiMaster>(f =>
					{
						Gui.Find<TextBox>(f, "X_ZEIRISHINM").Text = "税理士太郎";
						Gui.Find<TextBox>(f, "X_ZEIRISHIJIMUSYONM").Text = "太郎会計事務所";
						Press(f, "buttonOK");
					});
					Gui.Answer("M206OK");
					Gui.Run(() => Gui.Click(main, "税理士基本情報一括変更"));

					// HojinKubun.IsUse shows the list offered its 法人区分 column.
					Assert.True(kubunColumn);
					foreach (string path in new[] { a, b })
					{
						DataManager D = new DataManager();
						D.Open(path);
						Assert.Equal("税理士太郎", D["X_ZEIRISHINM"].S);
						Assert.Equal("太郎会計事務所", D["X_ZEIRISHIJIMUSYONM"].S);
					}

					// A return created after the change starts with the entered accountant.
					Gui.Run(() => Gui.Click(main, "新規作成"));
					Assert.Equal("税理士太郎", main.DataManager["X_ZEIRISHINM"].S);
				}
			}
			finally
			{
				if (File.Exists(FormZeirishiMaster.FilePath))
					File.Delete(FormZeirishiMaster.FilePath);
			}
		}
	}
}
