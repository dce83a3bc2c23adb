/*
 * Exercises e-filing through the main window: the schema check and its error pane, the
 * financial-statements import, and the payment-slip transfer file. Each GUI test registers its
 * handlers with Gui.OnShown or Gui.Answer before the Gui.Run that opens the windows, because Run
 * matches them in registration order, fails when one goes unused and closes any modal window no
 * handler takes. FillBasicInformation and OpenCalculatedReturn build the return under test; the
 * latter saves it in the temporary data folder set by Gui.StartMain and reopens it in the main
 * window. One import test drives XBRLManager directly, with no window.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>E-filing: the schema check with its error pane, the statements import and template, the payment-slip transfer file.</summary>
	public class EFilingTests
	{
		/// <summary>The basic information a return needs for e-filing (SchemaMap.txt, form K01000).</summary>
		private static void FillBasicInformation(DataManager D)
		{
			D["X_NOZEISHANM"].SC = "株式会社見本";
			D["X_NOZEISHAADR"].SC = "東京都千代田区見本町1-1";
			D["X_DAIHYONM"].SC = "見本太郎";
			// Besides the period, this writes the return kind "0" into K01000_T_1_1_2.
			Returns.EnterPeriod(D, "0");
		}

		private static DataGridView ErrorGrid(FormMain main, string tabKey)
		{
			// The error pane keeps one grid per tab, named "grid" plus the tab key, such as
			// "HOJIN" or "TIHOU".
			return Gui.Find<DataGridView>(Gui.Field<UCSchemaError>(main, "ucSchemaError"), "grid" + tabKey);
		}

		[Fact]
		public void SchemaCheckListsTheMissingFieldAndItsDoubleClickOpensTheFormAtIt()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				FillBasicInformation(main.DataManager);
				// Blanking the name after filling leaves exactly one required field empty, so the
				// check should list a single row.
				main.DataManager["X_NOZEISHANM"].SC = "";

				// The check form is handled first and its execute pressed; the message that
				// follows is answered with M131OK.
				Gui.OnShown<FormSchemaCheck>(f => Gui.Find<Button>(f, "buttonExecute").PerformClick());
				Gui.Answer("M131OK");
				Gui.Run(() => Gui.Click(main, "DCHECK_DENSHI"));

				DataGridView grid = ErrorGrid(main, "HOJIN");
				DataGridViewRow row = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
				SchemaErrorClass error = (SchemaErrorClass)row.Tag;
				Assert.Equal("X_NOZEISHANM", error.FieldNo);
				Assert.Equal("法人名", row.Cells["項目"].Value);
				Assert.True(Gui.Field<Control>(main, "dockableWindow1").Parent.Visible);

				// OnCellDoubleClick is protected, so reflection raises it as a double-click on row
				// 0, column 0 would.
				Gui.Run(() => grid.GetType().GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) }));
				Assert.Equal("K01000_KIHON", main.ActiveMdiChild.Name);
				Assert.Equal("X_NOZEISHANM", ((FormMDIBase)main.ActiveMdiChild).GetActiveFldNo());

				// The user fills it and checks again from the pane: no error, the pane closes.
				main.DataManager["X_NOZEISHANM"].SC = "株式会社見本";
				// A clean recheck shows a different message, answered by M129OK, and then the
				// pane's dock parent hides.
				Gui.Answer("M129OK");
				Gui.Run(() => Gui.Find<Button>(Gui.Field<UCSchemaError>(main, "ucSchemaError"), "buttonReCheck").PerformClick());
				Assert.Empty(grid.Rows);
				Assert.False(Gui.Field<Control>(main, "dockableWindow1").Parent.Visible);
			}
		}

		/// <summary>The calculated return (one office in Tokyo), saved in the data folder and opened in the main window.</summary>
		private static FormMain OpenCalculatedReturn()
		{
			FormMain main = Gui.StartMain();
			DataManager D = Returns.Calculated();
			D.Edition = 2015;
			D.Ban = "1";
			D.Version = "2.0";
			FillBasicInformation(D);
			// The data folder from Gui.StartMain is a fresh temporary path that may not exist yet,
			// so it is created before Save.
			Directory.CreateDirectory(ConfigManager.GetInstance().Setting.SelectDirectory);
			string path = Path.Combine(ConfigManager.GetInstance().Setting.SelectDirectory, "見本" + UserControlDataList.EXTENSION);
			D.Save(path);
			Gui.Run(() => main.OpenData(path));
			return main;
		}

		[Fact]
		public void LocalTaxCheckNeedsItsConditionsAndWantsOnlyTheHeadOfficeAddress()
		{
			using (FormMain main = OpenCalculatedReturn())
			{
				DataManager D = main.DataManager;
				bool selectable = true;
				// The local-tax checkbox's Enabled state is captured and the form closed without
				// executing, since eLTAX is not yet set.
				Gui.OnShown<FormSchemaCheck>(f =>
				{
					selectable = Gui.Find<CheckBox>(f, "checkBoxTIHOU").Enabled;
					f.Close();
				});
				Gui.Run(() => Gui.Click(main, "DCHECK_DENSHI"));
				Assert.False(selectable);

				// eLTAX is used, every office has its code and the prefecture its submission office.
				D["K01000_T_1_1_40"].SC = "1";
				DataRow[] offices = D.T.Tables["CJIGYO1"].Select("", "VIEWIDX");
				// The head office code has six digits and the branch code seven, so only the
				// branch gets the 6桁以内 error.
				offices[0]["C22"] = 131016m;
				offices[1]["C1"] = "支店";
				offices[1]["C22"] = 1310160m;
				DataRow tokyo = D.T.Tables["C060001"].Select("", "VIEWIDX")[0];
				tokyo["C401"] = "東京都";

				// The head office has no address (the branch needs none), the branch code has seven
				// digits and the Tokyo 均等割, typed over, sixteen.
				tokyo["A_C42"] = FieldAttribute.Input;
				// Sixteen digits, one over the 15-digit limit in the expected message; A_C42 is
				// set to Input first so the value is kept as typed.
				tokyo["C42"] = 1234567890123456m;
				Gui.OnShown<FormSchemaCheck>(f =>
				{
					Assert.True(Gui.Find<CheckBox>(f, "checkBoxTIHOU").Checked);
					Gui.Find<Button>(f, "buttonExecute").PerformClick();
				});
				Gui.Answer("M131OK");
				Gui.Run(() => Gui.Click(main, "DCHECK_DENSHI"));

				DataGridViewRow[] rows = ErrorGrid(main, "TIHOU").Rows.Cast<DataGridViewRow>().ToArray();
				// Each error is joined as ID, field, ViewIdx and message; ViewIdx 1 is the head
				// office and 2 the branch.
				Assert.Equal(new[] { "CJIGYO CJIGYO_D_1_C6 1 入力が必要です", "CJIGYO CJIGYO_D_1_C22 2 6桁以内で入力してください",
					"C06002 C06000_D_1_C42 1 15桁以内で入力してください" }, rows.Select(r => (SchemaErrorClass)r.Tag).Select(e => e.ID + " " + e.FieldNo + " " + e.ViewIdx + " " + e.Message));
				Assert.Equal("東京都", rows[2].Cells["都道府県名"].Value);
			}
		}

		[Fact]
		public void StatementsImportFillsTheStatementsAndTheMainWindowOpensThem()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
				// The quoted "1,234,567" checks that the import strips thousands separators,
				// giving "1234567" below; the file is written as Shift_JIS.
				File.WriteAllText(file, "帳票名,科目名,当期,前期\r\n貸借対照表,現金及び預金,\"1,234,567\",1000000\r\n損益計算書,売上高,5000000,4000000\r\n"
					+ "個別注記表,その他の注記,特記事項はありません,\r\n", Encoding.GetEncoding("Shift_JIS"));
				try
				{
					Gui.OnShown<FormXBRLImport>(f =>
					{
						Gui.Find<TextBox>(f, "textBoxFile").Text = file;
						Gui.Find<Button>(f, "buttonImport").PerformClick();
					});
					Gui.Run(() => Gui.Click(main, "テキストファイルの出力"));
				}
				finally
				{
					// Deleted in finally, so the temporary file goes even when the import throws.
					File.Delete(file);
				}

				DataSet T = main.DataManager.T;
				DataRow cash = T.Tables["XBRLBS"].Select("ElementName = 'jppfs_cor:CashAndDeposits'").Single();
				Assert.Equal(new[] { "1234567", "1000000" }, new[] { cash["Value"], cash["PrevValue"] });
				Assert.Equal("5000000", T.Tables["XBRLPL"].Select("ElementName = 'jppfs_cor:NetSales'").Single()["Value"]);
				Assert.Equal("特記事項はありません", T.Tables["XBRLNT"].Select("ElementName = 'jppfs_cor:NotesOther'").Single()["Value"]);
				Assert.Equal("DZAIMU_DENSHI", main.ActiveMdiChild.Name);
				Assert.Equal("", main.DataManager["DZAIMU_T_999_999_999"].S);
				// The statements show on their page of the screen.
				TabPage balanceSheet = Gui.Controls(main.ActiveMdiChild).OfType<TabPage>().Single(p => p.Text == "貸借対照表");
				Assert.Contains(Gui.Controls(balanceSheet).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>(),
					r => r.Cells[1].Value as string == "1234567");
			}
		}

		[Fact]
		public void StatementsImportFollowsTheMatchingListAndLogsTheLinesItCannotPlace()
		{
			DataManager D = Returns.New();
			// SetXBRLTables adds the XBRL tables, XBRLMATCHING among them, to the DataSet before a
			// matching row can be added.
			XBRLManager.SetXBRLTables(D.T);
			DataRow match = D.T.Tables["XBRLMATCHING"].NewRow();
			match["Cyohyo"] = "損益計算書";
			match["ImportKamoku"] = "受取利息配当";
			match["ConvertKamoku"] = "受取利息";
			match["ConvertLabelName"] = "jppfs_cor:InterestIncomeNOI";
			D.T.Tables["XBRLMATCHING"].Rows.Add(match);
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
			File.WriteAllText(file, "現預金,貸借対照表,100\n受取利息配当,損益計算書,2500\n売掛金,貸借対照表,abc\n売掛金,決算書,10\n売上高\n", Encoding.UTF8);
			XBRLManager import = new XBRLManager(D) { FilePath = file, ColumnKamoku = 1, ColumnCyohyo = 2, ColumnValue = 3, ColumnPrevValue = 0, IsSkipHeader = false };
			try
			{
				Assert.Equal(1, import.Import());
			}
			finally
			{
				File.Delete(file);
			}

			Assert.Equal("2500", D.T.Tables["XBRLPL"].Select("ElementName = 'jppfs_cor:InterestIncomeNOI'").Single()["Value"]);
			Assert.Equal("", D.T.Tables["XBRLBS"].Select("ElementName = 'jppfs_cor:AccountsReceivableTrade'").Single()["Value"]);
			Assert.Equal(new[] { "1 電子申告の科目が見つかりません", "3 金額が読めません", "4 帳票名が財務諸表の名前ではありません", "5 列が足りません" },
				import.Logs.Select(l => l.LineNo + " " + l.Reason));
			Assert.True(D.Modified);
		}

		[Fact]
		public void PaymentSlipTransferFileHoldsTheReturnsAmounts()
		{
			using (FormMain main = OpenCalculatedReturn())
			{
				// The Tokyo office is in 八王子市, whose row gets the city's amounts as typed.
				main.DataManager.T.Tables["CJIGYO1"].Select("", "VIEWIDX")[0]["C5"] = "八王子市";
				// Setting the office's city to 八王子市 gives C200001 its single city row.
				DataRow city = main.DataManager.T.Tables["C200001"].Select("", "VIEWIDX").Single();
				city["C37"] = 30000m;
				city["C42"] = 50000m;
				city["C43"] = 80000m;
				string folder = Path.Combine(Path.GetTempPath(), "hojin27-noufu-" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(folder);
				ConfigManager.GetInstance().Setting.OutputDirectory = folder;
				// The folder browser (Mono's dialog form) keeps the output folder of the settings.
				Gui.OnShown<Form>(f => f.DialogResult = DialogResult.OK);
				Gui.OnShown<Dialog_NoufushoDenso>(f => f.AcceptButton.PerformClick());
				Gui.Answer("OK");
				Gui.Run(() => Gui.Click(main, "納付書伝送ファイル作成"));

				// The fresh folder holds only the transfer file, so Single finds it.
				string[] lines = File.ReadAllLines(Directory.GetFiles(folder).Single(), Encoding.GetEncoding("Shift_JIS"));
				// A header line, then the Tokyo slip and the city's slip.
				Assert.Equal(3, lines.Length);
				// The Tokyo slip: 法人税割 C37, 均等割 C42, 道府県民税 C45, 事業税 C121 and 地方法人特別税 C169 of the return.
				Assert.Equal("都道府県,東京都,,株式会社見本,H27.4.1,H28.3.31,,70900,20000,90900,0,0,90900", lines[1]);
				// Then the city's slip: 法人税割 C37, 均等割 C42 and 市町村民税 C43 of its row.
				Assert.Equal("市町村,東京都,八王子市,株式会社見本,H27.4.1,H28.3.31,,30000,50000,80000,0,0,80000", lines[2]);
			}
		}
	}
}
