/*
 * Drives ConvertMain on whole returns that Returns builds and CalculateMain.AllExecute fills.
 * Kurikoshi carries a return into its next period, or turns an interim or provisional one back
 * into the regular return. Syusei turns a return into amended data, Yotei into provisional data
 * with its own menu, and Open upgrades a file saved by the older edition. Tests whose conversion
 * shows a message install the message definitions with SetMessages and arm Answer before the call,
 * because the modal message would block the test otherwise.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>Carry forward, amended, provisional data and the upgrade of an older file (ConvertMain).</summary>
	public class ConvertTests
	{
		/// <summary>The calculated return, in the running program's edition.</summary>
		private static DataManager Return()
		{
			DataManager D = Returns.Calculated();
			D.Edition = 2015;
			D.Ban = "1";
			D.Version = "2.0";
			return D;
		}

		private static string Date(DataManager D, string name_)
		{
			// Joins the yy, mm and dd fields of one date with slashes, so the asserts compare
			// dates as "yy/m/d" strings.
			return D[name_ + "yy"].S + "/" + D[name_ + "mm"].S + "/" + D[name_ + "dd"].S;
		}

		/// <summary>The program's HOJIN022 and HOJIN070 as FormMain.designer.cs sets them.</summary>
		private static void SetMessages(DataManager D)
		{
			// Answer looks up a button by control name, so these button IDs are the names tests
			// pass to it; each setting's Button list refers to MessageButtons by that same ID.
			MessageKobetu m = new MessageKobetu();
			m.MessageSettings.Add(new MessageSetting { ID = "HOJIN022", Title = "予定申告データの作成", IconType = MessageIconType.Question,
				MessageMain = "この法人データは予定申告の必要はありません\r\n処理を続行しますか？\r\n\r\n法人№：<0>\r\n法人名：<1>",
				AcceptButton = "HOJIN022OK", CancelButton = "HOJIN022Cancel", Button = { "HOJIN022OK", "HOJIN022Cancel" } });
			m.MessageSettings.Add(new MessageSetting { ID = "HOJIN070", Title = "第二十号様式税率", IconType = MessageIconType.Info,
				MessageMain = "平成26年10月1日以降開始する事業年度より地方法人税が適用されます", AcceptButton = "HOJINOK", Button = { "HOJINOK" } });
			m.MessageButtons.Add(new MessageButton { ID = "HOJIN022OK", Text = "&OK" });
			m.MessageButtons.Add(new MessageButton { ID = "HOJIN022Cancel", Text = "キャンセル" });
			m.MessageButtons.Add(new MessageButton { ID = "HOJINOK", Text = "&OK" });
			D.MessageManKobetu = m;
			D.ProgressDialog2 = new ProgressDialog2();
		}

		/// <summary>
		/// Set by Answer's timer when it clicks, so a test can assert that the message really
		/// appeared.
		/// </summary>
		private static bool _answered;

		/// <summary>Clicks the button of the next message shown, as a user would.</summary>
		private static void Answer(string buttonId_)
		{
			// A WinForms timer ticks on the UI thread only while messages are pumped, which
			// happens while the modal message is open during the following call, so Answer must be
			// armed before that call. It polls all open forms every 100 ms and disposes itself on
			// the first match, so it clicks only once.
			_answered = false;
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms)
				{
					Control[] buttons = form.Controls.Find(buttonId_, true);
					if (buttons.Length > 0)
					{
						timer.Dispose();
						_answered = true;
						((Button)buttons[0]).PerformClick();
						return;
					}
				}
			};
			timer.Start();
		}

		[Fact]
		public void CarryForwardMovesClosingFiguresIntoTheNextPeriod()
		{
			DataManager D = Return();
			D["H04000_T_9_1_1"].SC = "-1000000";       // a loss of the period (別表七（一）)
			CalculateMain.AllExecute(D, EventArgs.Empty);
			DataRow bs = D.T.Tables["XBRLBS"].NewRow();
			bs["ElementName"] = "CashAndDeposits";
			bs["Value"] = "500000";
			D.T.Tables["XBRLBS"].Rows.Add(bs);

			ConvertMain.Kurikoshi(D);

			// The period moves on by one year; its old start reappears below as the period of the
			// carried loss.
			Assert.Equal("28/4/1", Date(D, "X_JIGYONENDOFROM"));
			Assert.Equal("29/3/31", Date(D, "X_JIGYONENDOTO"));
			Assert.Equal(1, D["X_SHINKOKUKBNkubunCD"].I);
			Assert.Equal("2015", D["X_Nendo"].S);
			// carried: the loss into the next period's deductible losses, the statements into the prior-year column
			Assert.Equal("27/4/1", D["H07010_T_1_1_10"].S + "/" + D["H07010_T_1_1_11"].S + "/" + D["H07010_T_1_1_12"].S);
			Assert.Equal(1000000m, D["H07010_T_1_2_3"].C);
			// The balance-sheet row added after calculation shows values moving into PrevValue and
			// Value being emptied.
			Assert.Equal("500000", bs["PrevValue"]);
			Assert.Equal("", bs["Value"]);
			Assert.Equal(10000000m, D["H05010_T_3_5_1"].C);
			DataRow office = D.T.Tables["CJIGYO1"].Select("", "VIEWIDX")[0];
			Assert.Equal("東京都", office["C4"]);
			// cleared: the period's own income, tax base and dividend amounts (the dividend's kind stays)
			Assert.Equal("", D["H04000_T_13_1_1"].S);
			Assert.Equal("", D["CKYOTU_T_1_1_7"].S);
			DataRow dividend = D.T.Tables["H060101"].Select("", "VIEWIDX")[0];
			Assert.Equal("配", dividend["C1"]);
			Assert.Equal(0m, (decimal)dividend["C3"]);
			Assert.Equal(0m, (decimal)dividend["C4"]);
			Assert.Null(D.T.Tables["HASH"].Rows.Find("C20000_MSG_FLG"));
			// the next period's calculation takes the carried loss
			CalculateMain.AllExecute(D, EventArgs.Empty);
			Assert.Equal(1000000m, D["H07010_T_1_2_19"].C);
			Assert.Equal(12, D["K01000_T_1_1_11"].I);
		}

		[Fact]
		public void CarryForwardIntoTheNewLocalTaxRatesShowsHOJIN070()
		{
			DataManager D = Return();
			// Setting the period a year back makes the carry forward reach the period named in
			// HOJIN070, so that message must show and be answered.
			D["X_JIGYONENDOFROMyy"].SC = "26";
			D["X_JIGYONENDOTOyy"].SC = "27";
			D.T.Tables["CJIGYO1"].Select("", "VIEWIDX")[0]["C5"] = "八王子市";   // the office's city gives the row of 第二十号様式
			CalculateMain.AllExecute(D, EventArgs.Empty);
			D.T.Tables["C200001"].Rows[0]["C28"] = 14.7m;
			SetMessages(D);

			Answer("HOJINOK");
			ConvertMain.Kurikoshi(D);

			// Proves HOJIN070 was shown and clicked; afterwards the detail display is off and no
			// C20000_MSG_FLG entry remains in HASH.
			Assert.True(_answered);
			Assert.Equal("27/4/1", Date(D, "X_JIGYONENDOFROM"));
			Assert.False(D.MessageManKobetu.IsDetailMessageDisp);
			Assert.Null(D.T.Tables["HASH"].Rows.Find("C20000_MSG_FLG"));
		}

		[Fact]
		public void InterimReturnIsCarriedByConvertChukan()
		{
			DataManager D = Return();
			// With K01000_T_1_1_2 at 1, the calculation classifies the return as interim (kubun
			// 2), as the next assert shows.
			D["K01000_T_1_1_2"].SC = "1";
			D["X_TEISYUTSUDAYyy"].SC = "27";
			D["X_TEISYUTSUDAYmm"].SC = "11";
			D["X_TEISYUTSUDAYdd"].SC = "30";
			CalculateMain.AllExecute(D, EventArgs.Empty);
			Assert.Equal(2, D["X_SHINKOKUKBNkubunCD"].I);

			ConvertMain.Kurikoshi(D);

			// An interim return keeps its period when carried: its start equals the old start seen
			// in the first test. It returns to kubun 1, NKYOTU_T_1_1_1 becomes 3, the filing date
			// moves on and H01010_T_1_1_1 is protected.
			Assert.Equal(1, D["X_SHINKOKUKBNkubunCD"].I);
			Assert.Equal("3", D["NKYOTU_T_1_1_1"].S);
			Assert.Equal("28/5/31", Date(D, "X_TEISYUTSUDAY"));
			Assert.Equal("27/4/1", Date(D, "X_JIGYONENDOFROM"));
			Assert.Equal(FieldAttribute.Protect, D["H01010_T_1_1_1"].A);
		}

		[Fact]
		public void AmendedReturnDataTakesTheFiledTaxAsAlreadyDetermined()
		{
			DataManager D = Return();

			// Syusei runs before AllExecute, so the calculation puts the filed tax of the first
			// C060001 row, 90,900, into C44 and leaves C45 at 0.
			ConvertMain.Syusei(D);
			CalculateMain.AllExecute(D, EventArgs.Empty);

			Assert.Equal(ShinkokuKubunCD.修正申告, HojinUtility.GetShinkokuKubun(D));
			DataRow tokyo = D.T.Tables["C060001"].Select("", "VIEWIDX")[0];
			Assert.Equal(90900m, (decimal)tokyo["C44"]);
			Assert.Equal(0m, (decimal)tokyo["C45"]);
			Assert.Equal("修正申告納付額", D["LFUKEN_T_1_1_2"].S);
		}

		[Fact]
		public void ProvisionalDataSwapsTheMenuAndCarryForwardRestoresIt()
		{
			DataManager D = Return();
			// No SetMessages or Answer is armed here, so Yotei must run through without showing a
			// message, or the modal dialog would block the test.
			D["CKYOTU_T_6_1_3"].SS = "要";
			int regularMenu = D.T.Tables["MainMenu"].Rows.Count;

			ConvertMain.Yotei(D);

			// Yotei sets kubun 27 and moves the period on, and backs the regular menu up whole
			// into MainMenuBK before selecting the KYOTEI form.
			Assert.Equal(27, D["X_SHINKOKUKBNkubunCD"].I);
			Assert.Equal("28/4/1", Date(D, "X_JIGYONENDOFROM"));
			Assert.Equal(1109000m, D["H18000_T_1_1_5"].C);     // 2,218,000 × 6 / 12
			Assert.Equal(49200m, D["H18000_T_1_2_5"].C);       // 98,400 × 6 / 12
			Assert.Equal(regularMenu, D.T.Tables["MainMenuBK"].Rows.Count);
			Assert.True(MenuUtility.IsFormSelected(D, "KYOTEI", "KIHON"));
			Assert.False(MenuUtility.IsFormSelected(D, "K01000", "KIHON"));

			// Carrying provisional data keeps its period, clears the interim figures, and moves
			// MainMenuBK back into MainMenu, dropping the backup table.
			ConvertMain.Kurikoshi(D);

			Assert.Equal(1, D["X_SHINKOKUKBNkubunCD"].I);
			Assert.Equal("28/4/1", Date(D, "X_JIGYONENDOFROM"));
			Assert.Equal("", D["H18000_T_1_1_5"].S);
			Assert.False(D.T.Tables.Contains("MainMenuBK"));
			Assert.Equal(regularMenu, D.T.Tables["MainMenu"].Rows.Count);
			Assert.True(MenuUtility.IsFormSelected(D, "K01000", "KIHON"));
		}

		[Fact]
		public void FileOfTheOlderEditionIsUpgradedWhenOpened()
		{
			// Edition 2014 data carrying marks the upgrade must undo: a HASH entry, a missing
			// H06262 menu row, an obsolete H99000 row and an old account name in XBRLMATCHING.
			DataManager old = Returns.New();
			old.Edition = 2014;
			old.Version = "1.0";
			old["K01000_T_2_1_16"].SS = "1";
			DataTable menu = old.T.Tables["MainMenu"];
			menu.Rows.Remove(menu.Select("ID = 'H06262'")[0]);
			menu.Rows.Add("H99000", "HOJIN", "廃止した帳票", true, 1, 99);
			old.T.Tables["XBRLMATCHING"].Rows.Add("損益計算書", "総合あっせん収益", "");
			// The statements, in the template of its display settings: 貸倒引当金 of the current assets in one line (一括控除).
			XBRLManager.SetHinagataXBRLDataSet(old, new DataSet());
			DataRow cash = old.T.Tables["XBRLBS"].Select("ElementName = 'jppfs_cor:CashAndDeposits'")[0];
			cash["Value"] = "500";
			cash["PrevValue"] = "400";
			old.T.Tables["XBRLNT"].Select("ElementName = 'jppfs_cor:NotesOther'")[0]["Value"] = "なし";
			old["DZAIMU_T_1_1_1"].SS = "一括控除";
			int seRows = old.T.Tables["XBRLSE"].Rows.Count;
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
			DataManager D = new DataManager();
			try
			{
				// The file goes through Save and Open so the upgrade sees stored data; D gets the
				// data definition before Open, and the temporary file is deleted even if opening
				// fails.
				old.Save(path);
				HojinUtility.LoadDataDefinition(D);
				D.Open(path);
			}
			finally
			{
				File.Delete(path);
			}

			ConvertMain.Open(D);

			Assert.Null(D.T.Tables["HASH"].Rows.Find("K01000_T_2_1_16"));
			Assert.Equal("0", D["H06260_T_3_1_3"].S);
			DataRow[] tekiyo = D.T.Tables["HTEKIY1"].Select("", "VIEWIDX");
			// 45 + 4 + 2 + 2 = 53 rows, and the last, at index 52, has VIEWIDX 53.
			Assert.Equal(45 + 4 + 2 + 2, tekiyo.Length);
			Assert.Equal(53, (int)tekiyo[52]["VIEWIDX"]);
			Assert.Single(D.T.Tables["MainMenu"].Select("ID = 'H06262' AND KUBUN = 'HOJIN'"));
			Assert.Empty(D.T.Tables["MainMenu"].Select("ID = 'H99000'"));
			Assert.Equal("包括信用購入あっせん収益", D.T.Tables["XBRLMATCHING"].Rows[0]["ConvertKamoku"]);
			// The statements keep their values in the template of the same display settings.
			cash = D.T.Tables["XBRLBS"].Select("ElementName = 'jppfs_cor:CashAndDeposits'").Single();
			Assert.Equal(new[] { "500", "400" }, new[] { cash["Value"], cash["PrevValue"] });
			Assert.Equal("なし", D.T.Tables["XBRLNT"].Select("ElementName = 'jppfs_cor:NotesOther'").Single()["Value"]);
			Assert.Equal(seRows, D.T.Tables["XBRLSE"].Rows.Count);
			// Every ComboKubun 1 row shares ComboIndex 2, the template of the 一括控除 setting chosen
			// above.
			Assert.Equal(new[] { "2" }, D.T.Tables["XBRLBS"].Select("ComboKubun = '1'").Select(r => r["ComboIndex"]).Distinct());
			Assert.Single(D.T.Tables["XBRLBS"].Select("ElementName = 'jppfs_cor:AllowanceForDoubtfulAccountsCA'"));
		}
	}
}
