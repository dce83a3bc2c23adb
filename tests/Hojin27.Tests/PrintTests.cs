using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>Printing needs a display (Xvfb) and an installed printer (the CUPS PDF printer).</summary>
	public class PrintTests
	{
		/// <summary>
		/// The value records of each page, as the document's draw classes hand them to their print rules (the way
		/// PrintCJIGYO's JyokenPrint reads them; the captions' text records, DrawCode.Moji, are left out), while the
		/// pages are rendered as the preview renders them.
		/// </summary>
		internal static List<List<OutRecClass>> Records(PrintDocument document_)
		{
			List<List<OutRecClass>> pages = new List<List<OutRecClass>>();
			FieldInfo rules = typeof(DrawClass).GetField("onJudgeJyoken", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (DrawClass draw in ((HandDocument)document_).DrawClassList)
			{
				DrawClass.judgeJyoken record = (ref OutRecClass outrec_, DataManager dm_, int recno_) =>
				{
					if (outrec_.Code != DrawCode.Moji)
					{
						pages[pages.Count - 1].Add(outrec_);
					}
				};
				rules.SetValue(draw, Delegate.Combine((Delegate)rules.GetValue(draw), record));
			}
			document_.PrintPage += (sender, e) => pages.Add(new List<OutRecClass>());
			document_.PrintController = new PreviewPrintController();
			document_.Print();
			return pages;
		}

		/// <summary>The printed text of a field's record on a page (from 1), or null when it is not printed.</summary>
		private static string Printed(List<List<OutRecClass>> pages_, int page_, string field_)
		{
			OutRecClass record = pages_[page_ - 1].First(r => r.FieldName.ToString() == field_);
			return record.IsPrint ? string.Join("", record.Text) : null;
		}

		/// <summary>The document's first page as the preview renders it: the top-left corner of its ink, in mm.</summary>
		private static PointF InkCorner(HandDocument document_)
		{
			PreviewPrintController controller = new PreviewPrintController();
			document_.PrintController = controller;
			document_.Print();
			using (Bitmap page = new Bitmap(controller.GetPreviewPageInfo()[0].Image))
			{
				float perMm = page.Width / 210f;
				Func<int, int, bool> ink = (x, y) => page.GetPixel(x, y).GetBrightness() < 0.5f;
				int top = Enumerable.Range(0, page.Height).First(y => Enumerable.Range(0, page.Width).Any(x => ink(x, y)));
				int left = Enumerable.Range(0, page.Width).First(x => Enumerable.Range(0, page.Height).Any(y => ink(x, y)));
				return new PointF(left / perMm, top / perMm);
			}
		}

		private static HandDocument Document(string formId_, DataManager dm_, PrintMode mode_)
		{
			HandDocument document = new HandDocument { PrintMode = mode_ };
			document.DrawClassList.AddRange(PrintHojin.Load(formId_, dm_).DrawClasses);
			return document;
		}

		private static void AssertMoved(PointF from_, PointF to_, float x_, float y_)
		{
			Assert.InRange(to_.X - from_.X, x_ - 0.5f, x_ + 0.5f);
			Assert.InRange(to_.Y - from_.Y, y_ - 0.5f, y_ + 0.5f);
		}

		[Fact]
		public void WhitePaperSettingShiftsThePreviewFromTheMainWindow()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				DataManager D = main.DataManager;
				Gui.Run(() => main.TyouhyouShow("H01010_HOJIN", "別表一（一）"));

				// A preview that fails shows its error message instead, and Gui.Run fails on it.
				HandDocument document = null;
				string id = null;
				Gui.OnShown<Hand.Fendevio.PrintPreviewDialog>(f =>
				{
					document = (HandDocument)f.Document;
					id = f.ID;
					f.Close();
				});
				Gui.Run(() => Gui.Click(main, "印刷プレビュー"));

				Assert.Equal("H01010", id);
				PointF plain = InkCorner(document);
				// 印字設定 of 法人税 (the dialog's fields): 5 mm to the right, 10 mm down.
				D["INJI_HOJIN_X"].C = 5m;
				D["INJI_HOJIN_Y"].C = 10m;
				D["INJI_TIHOU_Y"].C = -3m;
				AssertMoved(plain, InkCorner(document), 5f, 10f);

				// The same setting, as the white-paper dialog shows it for 法人税.
				decimal shown = 0m;
				Gui.OnShown<PrintHakushiDialog>(f =>
				{
					shown = Gui.Controls(Gui.Field<InjiSettei>(f, "injiSettei1")).OfType<System.Windows.Forms.NumericUpDown>().First().Value;
					f.Close();
				});
				Gui.Run(() => Gui.Click(main, "白紙印刷"));
				Assert.Equal(10m, shown);
			}
		}

		[Fact]
		public void RepresentativeSettingOfTheFormShowsOrHidesTheNameOnItsPage()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				DataManager D = main.DataManager;
				Gui.Run(() => main.TyouhyouShow("H01010_HOJIN", "別表一（一）"));
				HandDocument document = null;
				Gui.OnShown<Hand.Fendevio.PrintPreviewDialog>(f =>
				{
					document = (HandDocument)f.Document;
					f.Close();
				});
				Gui.Run(() => Gui.Click(main, "印刷プレビュー"));

				// the representative of 基本情報, and 別表一's 印字設定 代表者氏名 as its dialog writes it ("1": not printed)
				D["X_DAIHYONM"].SC = "見本太郎";
				Assert.Equal("見本太郎", Printed(Records(document), 1, "X_DAIHYONM"));
				D["H01010_T_6_1_1"].SC = "1";
				Assert.Null(Printed(Records(document), 1, "X_DAIHYONM"));
			}
		}

		[Fact]
		public void PagesAreShiftedByTheSettingOfTheirGroupOrOcrForm()
		{
			DataManager D = Returns.New();
			PointF tihou = InkCorner(Document("C06100", D, PrintMode.Print));
			// 様式第二号（その1）, which 白紙印刷 lists under the id that prints it (C06004, laid out as C06005)
			PrintClass prefectures = PrintHojin.Load("C06004", D);
			prefectures.SetSelectedItems(new bool[0]);
			HandDocument sheet = new HandDocument { PrintMode = PrintMode.Print };
			sheet.DrawClassList.AddRange(prefectures.DrawClasses);
			PointF prefecture = InkCorner(sheet);
			PointF ocr = InkCorner(Document("H01010", D, PrintMode.ToukiSakusei));

			D["INJI_HOJIN_X"].C = 7m;
			D["INJI_HOJIN_Y"].C = 10m;
			D["INJI_TIHOU_X"].C = -2m;
			D["INJI_TIHOU_Y"].C = 4m;
			D["INJI_H01010_Y"].C = 6m;

			// White paper: a local-tax form moves by 地方税's setting; OCR paper by its form's own.
			AssertMoved(tihou, InkCorner(Document("C06100", D, PrintMode.Print)), -2f, 4f);
			AssertMoved(prefecture, InkCorner(sheet), -2f, 4f);
			AssertMoved(ocr, InkCorner(Document("H01010", D, PrintMode.ToukiSakusei)), 0f, 6f);
		}

		[Fact]
		public void PrintedPagesCarryTheComputedTextInYenOrInThousandsByTheField()
		{
			DataManager D = Returns.Calculated();
			PrintClass print = PrintHojin.Load("H01010", D);
			Assert.Equal("別表一（一）", print.DrawClasses.Single().DocumentName);
			List<List<OutRecClass>> draw = Records(Document("H01010", D, PrintMode.Print));

			Assert.Equal("12,345,678", Printed(draw, 1, "H01010_T_1_1_1"));
			// The taxable income below 8,000,000 is cut to thousands (kind k): it prints in thousands.
			Assert.Equal("4,345", Printed(draw, 1, "H01010_T_2_1_3"));
			// The tax is an amount in yen, though it happens to end in 000.
			Assert.Equal("2,218,000", Printed(draw, 1, "H01010_T_1_1_14"));
			Assert.Null(Printed(draw, 1, "H01010_T_1_1_3"));
			// The fields of 別表七（一） that do not fit its first page go on: its rate is on page 2.
			Assert.Equal("100", Printed(Records(Document("H07010", D, PrintMode.Print)), 2, "H07010_T_1_8_2"));
		}

		[Fact]
		public void FormDrawClassesApplyTheirOwnRules()
		{
			DataManager D = Returns.Calculated();
			List<List<OutRecClass>> fuhyo = Records(Document("H01012", D, PrintMode.Print));

			// 別表一（一）(付2) marks an amount in thousands with a trailing comma, and only such an amount.
			Assert.Equal("4,345,", Printed(fuhyo, 1, "H01010_T_2_1_3"));
			Assert.Equal("2,218,000", Printed(fuhyo, 1, "H01010_T_1_1_14"));
			// 別表一（一） prints line 4-1-5 at zero when 4-1-4 holds an amount.
			Assert.Equal("0", Printed(Records(Document("H01010", D, PrintMode.Print)), 1, "H01010_T_4_1_5"));
		}

		[Fact]
		public void DetailRowsGoOnTheNextPageThatThePrintClassAsksFor()
		{
			DataManager D = Returns.New();
			D.InvokeEvent = false;
			D.CreateInitDBRows("H060311", 30);
			DataRow[] rows = D.T.Tables["H060311"].Select("", "VIEWIDX");
			for (int i = 0; i < rows.Length; i++)
			{
				rows[i]["C4"] = 1000m * (i + 1);
			}

			List<List<OutRecClass>> pages = Records(Document("H06031", D, PrintMode.Print));

			// PrintH06031 asks for 2 pages for 30 rows: the rows go on in order on page 2, to the last.
			Assert.Equal(2, pages.Count);
			Assert.Equal("1,000", Printed(pages, 1, "H06031_D_1_C4"));
			Assert.Equal("30,000", pages[1].Last(r => r.FieldName.ToString() == "H06031_D_1_C4").Text[0]);
		}

		[Fact]
		public void UnknownFormIsRefused()
		{
			Assert.Throws<FormatException>(() => PrintHojin.Load("ZZZ999", Returns.New()));
		}
	}
}
