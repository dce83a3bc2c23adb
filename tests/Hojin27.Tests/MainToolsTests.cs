/*
 * Runs the main window's conversions, the form-menu editor and the print tools end to end.
 * Conversion tests start from a return built and saved by SavedReturn. They register handlers that
 * pick it in the conversion list and answer the follow-up dialog, click the tool, and then check
 * both the newly opened return and the files on disk. Print tests catch the preview or print
 * dialog when it is shown and render or print its document. They then either inspect the pages in
 * memory or wait for a new PDF to appear in the print folder. TwoPrefectures supplies a return
 * with two offices for forms printed once per prefecture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.FormMainPart;
using Hand.Fendevio.Lambda.Print;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>The main window's tools under Xvfb: carry forward and the other conversions, the form-menu editor, printing.</summary>
	public class MainToolsTests
	{
		/// <summary>A return made in the main window for 平成27年4月1日 to 平成28年3月31日, saved in the data folder; it stays open.</summary>
		private static string SavedReturn(FormMain main_)
		{
			Gui.Run(() => main_.NewData());
			DataManager D = main_.DataManager;
			// entered as the screens enter it, calculated once at the end (faster than after each entry)
			D.InvokeEvent = false;
			D[LambdaMainProperty.NameField].SC = "株式会社見本";
			Returns.EnterPeriod(D, "0");
			D["H04000_T_13_1_1"].SC = "12345678";
			// With events off, the entries above start no calculation, so this single call must
			// come before events are turned back on and before the save.
			CalculateMain.AllExecute(D, EventArgs.Empty);
			D.InvokeEvent = true;
			// The file goes in the configured data folder with the list's extension, so the
			// conversion lists can find it.
			string path = Path.Combine(ConfigManager.GetInstance().Setting.SelectDirectory, "見本" + UserControlDataList.EXTENSION);
			Assert.True(main_.SaveData(path));
			return path;
		}

		/// <summary>Chooses the saved return in the conversion's list and runs it.</summary>
		private static void Choose<T>(string path_) where T : FormKurikoshiBase
		{
			Gui.OnShown<T>(f =>
			{
				// Selects the entry whose path matches and closes the list as OK. Single fails if
				// zero or several entries match.
				f.DataList.SelectedData = f.DataList.Datas.Single(d => d.FilePath == path_);
				f.DialogResult = DialogResult.OK;
			});
		}

		private static void PressOK(Form form_)
		{
			// Clicks the first button captioned OK, so this serves any dialog that has one.
			Gui.Controls(form_).OfType<Button>().First(b => b.Text == "OK").PerformClick();
		}

		[Fact]
		public void CarryForwardOpensTheNewReturnOneYearOn()
		{
			using (FormMain main = Gui.StartMain())
			{
				string source = SavedReturn(main);

				// Both handlers are set before the click: one for the conversion list, then one
				// for the property dialog that follows it.
				Choose<FormKurikoshi>(source);
				Gui.OnShown<DialogPropertyEdit>(PressOK);
				Gui.Run(() => Gui.Click(main, "データ繰越B"));

				DataManager D = main.DataManager;
				// The carried return is a new file on disk, not the source.
				Assert.NotEqual(source, D.FilePath);
				Assert.True(File.Exists(D.FilePath));
				Assert.Equal("株式会社見本", D[LambdaMainProperty.NameField].S);
				// The source period 27/4/1～28/3/31 carries forward to 28/4/1～29/3/31, one year on.
				Assert.Equal("28/4/1～29/3/31", D["X_JIGYONENDOFROMyy"].S + "/" + D["X_JIGYONENDOFROMmm"].S + "/" + D["X_JIGYONENDOFROMdd"].S
					+ "～" + D["X_JIGYONENDOTOyy"].S + "/" + D["X_JIGYONENDOTOmm"].S + "/" + D["X_JIGYONENDOTOdd"].S);
				// The income is not carried, and the status starts over as 作成中.
				Assert.Equal("", D["H04000_T_13_1_1"].S);
				Assert.Equal("作成中", D["X_STATUS"].S);
				Assert.Equal("K01000_KIHON", main.ActiveMdiChild.Name);
				// the source return is kept as it was
				Assert.Equal("27", FendevioData.Read(source)["X_JIGYONENDOFROMyy"]);
			}
		}

		[Fact]
		public void AmendedReturnIsMadeBesideTheSavedOneAndOpened()
		{
			using (FormMain main = Gui.StartMain())
			{
				string source = SavedReturn(main);

				Choose<FormSyusei>(source);
				Gui.OnShown<DialogPropertyEdit>(PressOK);
				Gui.Run(() => Gui.Click(main, "修正申告データ作成"));

				DataManager D = main.DataManager;
				Assert.NotEqual(source, D.FilePath);
				// The amended return is written in the source's folder under another name.
				Assert.Equal(Path.GetDirectoryName(source), Path.GetDirectoryName(D.FilePath));
				// It is marked 修正申告 and keeps the income, while the source file keeps division
				// code 1.
				Assert.Equal(ShinkokuKubunCD.修正申告, HojinUtility.GetShinkokuKubun(D));
				Assert.Equal(12345678m, D["H04000_T_13_1_1"].C);
				Assert.Equal("1", FendevioData.Read(source)["X_SHINKOKUKBNkubunCD"]);
			}
		}

		[Fact]
		public void RefusedProvisionalDataLeavesEverythingAsItWas()
		{
			using (FormMain main = Gui.StartMain())
			{
				string source = SavedReturn(main);
				string folder = Path.GetDirectoryName(source);

				Choose<FormYotei>(source);
				// Answering Cancel to this message stops the conversion after the return has been
				// chosen.
				Gui.Answer("HOJIN022Cancel");
				Gui.Run(() => Gui.Click(main, "予定申告データ作成B"));

				// The folder still holds only the source, and the open return is still the
				// unmodified source with division 1.
				Assert.Equal(new[] { source }, Directory.GetFiles(folder));
				Assert.Equal(source, main.DataManager.FilePath);
				Assert.Equal(1, main.DataManager["X_SHINKOKUKBNkubunCD"].I);
				Assert.False(main.DataManager.Modified);
			}
		}

		[Fact]
		public void FormHiddenInTheMenuEditorLeavesTheTreeAndItsDataIsCleared()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				// A value on 別表七（三） gives the editor data to clear when that form is hidden.
				main.DataManager["H07030_T_1_1_1"].SC = "500000";
				UltraTree tree = Gui.Field<UltraTree>(main, "TreeTyohyo");
				Assert.True(tree.Nodes["法人税"].Nodes["H07030_HOJIN"].Visible);

				Gui.OnShown<FormMenuEdit>(f =>
				{
					CheckedListBox list = Gui.Find<CheckedListBox>(f, "HOJIN");
					// The form is found in the HOJIN list by its caption and unchecked.
					list.SetItemChecked(list.Items.IndexOf("別表七（三）"), false);
					Gui.Find<Button>(f, "buttonOK").PerformClick();
				});
				// OK is queued for the message raised when a form holding data is hidden.
				Gui.Answer("HOJIN021OK");
				// the panel button under the tree opens the same editor as the tool
				Gui.Run(() => Gui.Field<UltraButton>(main, "ultraButtonMenuSet").PerformClick());

				Assert.False(tree.Nodes["法人税"].Nodes["H07030_HOJIN"].Visible);
				Assert.False(MenuUtility.IsFormSelected(main.DataManager, "H07030", "HOJIN"));
				Assert.Equal("", main.DataManager["H07030_T_1_1_1"].S);
			}
		}

		[Fact]
		public void HidingAFormWithDataCanBeCancelled()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				main.DataManager["H07030_T_1_1_1"].SC = "500000";

				Gui.OnShown<FormMenuEdit>(f =>
				{
					CheckedListBox list = Gui.Find<CheckedListBox>(f, "HOJIN");
					list.SetItemChecked(list.Items.IndexOf("別表七（三）"), false);
					Gui.Find<Button>(f, "buttonOK").PerformClick();
					// HOJIN021 answered Cancel returns to the editor, which the user then closes
					Assert.True(f.Visible);
					// Setting DialogResult closes the editor as cancelled, leaving the menu and
					// the data untouched.
					f.DialogResult = DialogResult.Cancel;
				});
				Gui.Answer("HOJIN021Cancel");
				Gui.Run(() => Gui.Click(main, "帳票メニューの設定"));

				Assert.True(MenuUtility.IsFormSelected(main.DataManager, "H07030", "HOJIN"));
				Assert.Equal(500000m, main.DataManager["H07030_T_1_1_1"].C);
			}
		}

		/// <summary>A new return made in the main window with offices in two prefectures (東京都, 大阪府), calculated.</summary>
		private static void TwoPrefectures(FormMain main_)
		{
			Gui.Run(() => main_.NewData());
			DataManager D = main_.DataManager;
			D.InvokeEvent = false;
			D["CKYOTU_T_1_1_7"].SC = "2218000";
			foreach (string[] office in new[] { new[] { "本社", "13", "東京都" }, new[] { "支店", "27", "大阪府" } })
			{
				// Each pass takes the first office row whose C1 is still empty, so the two offices
				// fill consecutive free rows.
				DataRow row = D.T.Tables["CJIGYO1"].Select("C1 = ''", "VIEWIDX")[0];
				row["C1"] = office[0];
				row["C3"] = office[1];
				row["C4"] = office[2];
				row["C7"] = 10m;
			}
			CalculateMain.AllExecute(D, EventArgs.Empty);
			D.InvokeEvent = true;
		}

		[Fact]
		public void PreviewOfARowFormOpensWithThePageOfTheShownRow()
		{
			using (FormMain main = Gui.StartMain())
			{
				TwoPrefectures(main);
				// 様式第二号（その1）, one page per prefecture: the user turns to the second one
				Gui.Run(() => Gui.Click(main, "C06002_TIHOU"));
				((FormMDIBase)main.ActiveMdiChild).MoveFieldNo("C06000_D_1_C2", 1);

				string id = null;
				List<List<OutRecClass>> pages = null;
				// The handler copies the ID and the page records out before closing the preview,
				// for the checks after the click.
				Gui.OnShown<Hand.Fendevio.PrintPreviewDialog>(f =>
				{
					id = f.ID;
					pages = PrintTests.Records(f.Document);
					f.Close();
				});
				Gui.Run(() => Gui.Click(main, "印刷プレビュー"));

				Assert.Equal("C06002", id);
				// Exactly one page is previewed, and one of its records reads 大阪府, the second
				// prefecture.
				Assert.Contains(Assert.Single(pages), r => string.Join("", r.Text) == "大阪府");
			}
		}

		[Fact]
		public void AddressPrintDrawsTheCompanyOnThePage()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				main.DataManager[LambdaMainProperty.NameField].SC = "株式会社見本";

				Bitmap page = null;
				Gui.OnShown<PrintAtenaDialog>(f =>
				{
					// The address dialog's preview document is rendered through Pages, and the
					// first page's image is kept as a bitmap.
					page = (Bitmap)Pages(Gui.Controls(f).OfType<PrintPreviewControl>().Single().Document)[0].Image;
					f.Close();
				});
				Gui.Run(() => Gui.Click(main, "あて名印刷"));

				// something dark is drawn where the name goes (40 mm from the left, 80 mm from the top)
				bool drawn = false;
				// On a page 2100 pixels wide and 2970 high, the scan covers x from 400 to 999 and
				// y from 780 to 899. It stops at the first pixel that is not transparent and has
				// all three channels under 128.
				for (int x = page.Width * 40 / 210; x < page.Width * 100 / 210 && !drawn; x++)
				{
					for (int y = page.Height * 78 / 297; y < page.Height * 90 / 297 && !drawn; y++)
					{
						Color c = page.GetPixel(x, y);
						drawn = c.A > 0 && c.R < 128 && c.G < 128 && c.B < 128;
					}
				}
				Assert.True(drawn);
			}
		}

		/// <summary>The pages of a document as the preview renders them.</summary>
		private static PreviewPageInfo[] Pages(PrintDocument document_)
		{
			// The document is printed once through a preview controller, which keeps the pages as
			// images. The former controller is then put back so later printing goes where it did
			// before.
			PreviewPrintController controller = new PreviewPrintController();
			PrintController before = document_.PrintController;
			document_.PrintController = controller;
			document_.Print();
			document_.PrintController = before;
			return controller.GetPreviewPageInfo();
		}

		/// <summary>The PDFs in the printer stand-in's folder (cups-pdf writes each printed document into ~/PDF).</summary>
		private static string[] Pdfs()
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
			// Returns an empty array while the folder does not exist yet.
			return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
		}

		/// <summary>Waits for a PDF that was not there before and has that many pages (other sessions print into the same folder).</summary>
		private static string LandedPdf(string[] before_, int pages_)
		{
			// Polls every 100 ms for up to 600 tries, about a minute. Pages are counted as matches
			// of /Type /Page not followed by s, so /Pages is excluded. Null is returned if no new
			// file with that count appears.
			for (int i = 0; i < 600; i++)
			{
				string pdf = Pdfs().Except(before_).FirstOrDefault(p => Regex.Matches(File.ReadAllText(p), @"/Type\s*/Page(?!s)").Count == pages_);
				if (pdf != null)
				{
					return pdf;
				}
				System.Threading.Thread.Sleep(100);
			}
			return null;
		}

		[Fact]
		public void PrintInThePreviewLandsThePreviewedPagesAsAPdf()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				Gui.Run(() => main.TyouhyouShow("H01010_HOJIN", "別表一（一）"));
				string[] before = Pdfs();

				int pages = 0;
				Gui.OnShown<Hand.Fendevio.PrintPreviewDialog>(f =>
				{
					// The page count comes from a preview render, made before the 印刷 toolbar item
					// prints the same document.
					pages = Pages(f.Document).Length;
					Gui.Controls(f).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "印刷").PerformClick();
					f.Close();
				});
				// the printer dialog
				Gui.OnShown<Form>(PressOK);
				Gui.Run(() => Gui.Click(main, "印刷プレビュー"));

				// The new PDF must have as many pages as the preview rendered.
				Assert.NotNull(LandedPdf(before, pages));
			}
		}

		[Fact]
		public void WhitePaperPrintOfTheFirstPrefectureFormPrintsAPagePerPrefecture()
		{
			using (FormMain main = Gui.StartMain())
			{
				TwoPrefectures(main);
				string[] before = Pdfs();

				Gui.OnShown<PrintHakushiDialog>(f =>
				{
					// The row whose second column reads 様式第二号（その1） has its fourth-column box
					// checked before printing.
					Gui.Controls(f).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>())
						.First(r => "様式第二号（その1）".Equals(r.Cells[1].Value)).Cells[3].Value = true;
					Gui.Field<Button>(f, "buttonPrintOut").PerformClick();
					f.Close();
				});
				Gui.Run(() => Gui.Click(main, "白紙印刷"));

				// Two pages are expected, one for each prefecture set up by TwoPrefectures.
				Assert.NotNull(LandedPdf(before, 2));
			}
		}

		[Fact]
		public void OcrPrintPrintsItsTestPageAndThenTheForm()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				main.DataManager["H04000_T_13_1_1"].SC = "12345678";
				string[] before = Pdfs();

				bool open = false;
				Gui.OnShown<PrintOCRDialog>(f =>
				{
					// The test print must leave the dialog open, recorded in open, before the form
					// itself is printed.
					Gui.Controls(f).OfType<Button>().First(b => b.Text == "テスト印刷").PerformClick();
					open = f.Visible;
					Gui.Field<Button>(f, "buttonPrintOut").PerformClick();
				});

				Gui.Run(() => Gui.Click(main, "OCR印刷"));

				Assert.True(open);
				// Two separate one-page PDFs must land. The second is found by also excluding the
				// first.
				string first = LandedPdf(before, 1);
				Assert.NotNull(first);
				Assert.NotNull(LandedPdf(before.Concat(new[] { first }).ToArray(), 1));
			}
		}
	}
}
