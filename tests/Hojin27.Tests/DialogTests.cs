/*
 * Drives the per-form option dialogs and the statement's article lookup end to end. Each test
 * opens a fresh return on one form's screen, registers a handler that acts on the dialog once it
 * is shown, then clicks the main window's tool that opens it and checks the return's fields
 * afterwards. The handler must be registered before the click so it is in place when the dialog
 * appears. OpenForm and OpenStatementOnFreeRow give every test the same starting screen.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>The per-form option dialogs (処理選択・印字設定) and the article lookup of 適用額明細書, under Xvfb.</summary>
	public class DialogTests
	{
		/// <summary>A new return with that form's screen open and active.</summary>
		private static FormMain OpenForm(string key_, System.Action<DataManager> before_ = null)
		{
			FormMain main = Gui.StartMain();
			Gui.Run(() => main.NewData());
			// The hook runs after NewData and before the screen opens, so values it sets are
			// already in place when the form is shown. The two-municipality test relies on this.
			before_?.Invoke(main.DataManager);
			Gui.Run(() => main.TyouhyouShow(key_, key_));
			// Fails early if the requested screen did not become the active child, since the later
			// tool clicks are expected to reach this screen.
			Assert.Equal(key_, main.ActiveMdiChild.Name);
			return main;
		}

		[Fact]
		public void ProcessSelectChangesTheOptionAndTheFigureThatHangsOnIt()
		{
			using (FormMain main = OpenForm("H11012_HOJIN"))
			{
				DataManager d = main.DataManager;
				// This is the baseline under the default option. The later value of 8 shows that
				// the change came through the dialog.
				Assert.Equal(10m, d["H11012_T_1_1_5"].C);

				Gui.OnShown<Dialog_H11012>(f =>
				{
					Gui.Find<ComboBox>(f, "H11012_T_4_1_2").SelectedIndex = 1;   // 地方法人税課税標準法人
					// Accepting commits the combo's choice, and index 1 is stored as the string
					// "1".
					f.AcceptButton.PerformClick();
				});
				Gui.Run(() => Gui.Click(main, "処理選択"));

				Assert.Equal("1", d["H11012_T_4_1_2"].S);
				Assert.Equal(8m, d["H11012_T_1_1_5"].C);
			}
		}

		[Fact]
		public void CancelLeavesTheReturnAsItWas()
		{
			using (FormMain main = OpenForm("H08000_HOJIN"))
			{
				DataManager d = main.DataManager;
				// Both fields are joined into one string so a single comparison covers the combo
				// and the check box.
				string before = d["H08000_T_6_1_1"].S + "|" + d["H08000_T_6_1_2"].S;

				Gui.OnShown<Dialog_H08000>(f =>
				{
					Gui.Find<ComboBox>(f, "H08000_T_6_1_1").SelectedIndex = 2;
					Gui.Find<CheckBox>(f, "H08000_T_6_1_2").Checked = true;
					// Cancel comes after both controls were changed, so none of the edits may
					// reach the return.
					f.CancelButton.PerformClick();
				});
				Gui.Run(() => Gui.Click(main, "処理選択"));

				Assert.Equal(before, d["H08000_T_6_1_1"].S + "|" + d["H08000_T_6_1_2"].S);
			}
		}

		[Fact]
		public void PrintSettingOfTheSecondReturnFormWritesItsOwnFields()
		{
			using (FormMain main = OpenForm("H01020_HOJIN"))
			{
				DataManager d = main.DataManager;
				// The second page of 別表一 uses the first page's dialog type, Dialog_H01010, yet it
				// must write only H01020 fields.
				Gui.OnShown<Dialog_H01010>(f =>
				{
					Gui.Find<CheckBox>(f, "H01020_T_5_1_1").Checked = true;
					f.AcceptButton.PerformClick();
				});
				Gui.Run(() => Gui.Click(main, "印字設定"));

				// The checked box is stored as 1, while the first page's matching print field
				// stays empty.
				Assert.Equal(1, d["H01020_T_5_1_1"].I);
				Assert.Equal("", d["H01010_T_6_1_1"].S);
			}
		}

		[Fact]
		public void PastYearChoiceLowersOnlyTheOldMunicipalRates()
		{
			// Two municipalities: one still at the old rates, one already at the new ones.
			System.Action<DataManager> cities = d =>
			{
				d["X_JIGYONENDOFROMyy"].SC = "27";   // a period under 地方法人税 (K01000_T_2_1_12 = 1)
				d["X_JIGYONENDOFROMmm"].SC = "4";
				// Rows are taken in VIEWIDX order so the first two offices get the two cities in a
				// known order.
				DataRow[] offices = d.T.Tables["CJIGYO1"].Select("", "VIEWIDX");
				offices[0]["C5"] = "八王子市";   // the offices' cities give the rows
				offices[1]["C5"] = "堺市";
				DataRow[] cityRows = d.T.Tables["C200001"].Select("", "VIEWIDX");
				// rates holds two pairs, so the loop relies on the two cities giving exactly two
				// city rows.
				decimal[][] rates = { new[] { 14.7m, 12.3m }, new[] { 12.1m, 9.7m } };
				for (int i = 0; i < cityRows.Length; i++)
				{
					cityRows[i]["C28"] = rates[i][0];
					cityRows[i]["C29"] = rates[i][1];
				}
			};
			using (FormMain main = OpenForm("C20000_TIHOU", cities))
			{
				DataManager d = main.DataManager;
				// Checks the precondition set by the hook's period before any dialog runs.
				Assert.Equal(1, d["K01000_T_2_1_12"].I);
				Gui.OnShown<Dialog_C20000SyoriSelect>(f => f.AcceptButton.PerformClick());   // 過年度
				// Both handlers are registered up front because the two dialogs open one after the
				// other from a single click.
				Gui.OnShown<Dialog_C20000Syori>(f =>
				{
					Gui.Find<CheckBox>(f, "checkAdjust").Checked = true;
					f.AcceptButton.PerformClick();
				});
				Gui.Run(() => Gui.Click(main, "処理選択"));

				DataRow[] rows = main.DataManager.T.Tables["C200001"].Select("", "VIEWIDX");
				// The first city's 14.7 and 12.3 are lowered to 12.1 and 9.7. The second city,
				// already at 12.1 and 9.7, is left as it was.
				Assert.Equal(new[] { 12.1m, 9.7m, 12.1m, 9.7m }, new[] { (decimal)rows[0]["C28"], (decimal)rows[0]["C29"], (decimal)rows[1]["C28"], (decimal)rows[1]["C29"] });
			}
		}

		/// <summary>The statement's screen on its first free row (VIEWIDX 37), with the lookup button enabled.</summary>
		private static Table_HTEKIY OpenStatementOnFreeRow(FormMain main_)
		{
			Table_HTEKIY table = (Table_HTEKIY)main_.ActiveMdiChild;
			// The index passed is 36 while the row reached has VIEWIDX 37, one above the index.
			table.MoveFieldNo("HTEKIY_D_1_C1", 36);
			// Gives the screen time to process the move before the active row is read.
			Gui.Pump(100);
			Assert.Equal(37, (int)table.GetActiveRow()["VIEWIDX"]);
			return table;
		}

		[Fact]
		public void ArticleLookupFillsTheActiveRowOfTheStatement()
		{
			using (FormMain main = OpenForm("HTEKIY_HOJIN"))
			{
				Table_HTEKIY table = OpenStatementOnFreeRow(main);
				Gui.OnShown<Dialog_TekiyoGakuMeisai>(f =>
				{
					Gui.Find<ComboBox>(f, "comboBox_Tokubetusoti").SelectedItem = "中小企業者等の法人税率の特例";
					Gui.Find<ComboBox>(f, "comboBox_Jyoukou").SelectedItem = "第42条の3の2第1項第1号";
					// Once a measure and a clause are chosen, the dialog shows its division
					// number, which is checked before accepting.
					Assert.Equal("00380", Gui.Find<Label>(f, "label_KubunBangou").Text);
					f.AcceptButton.PerformClick();
				});
				Gui.Run(() => Gui.Field<Button>(table, "laButton1").PerformClick());

				DataRow row = main.DataManager.T.Tables["HTEKIY1"].Select("VIEWIDX = 37")[0];
				// The clause 第42条の3の2第1項第1号 is split over columns as 42, の3の2, 1 and 1. These are
				// followed by the division number and the measure name.
				Assert.Equal(new[] { "42", "の3の2", "1", "1", "00380", "中小企業者等の法人税率の特例" },
					new[] { "C1", "C2", "C3", "C4", "C6", "C8" }.Select(c => row[c].ToString()).ToArray());
			}
		}

		[Fact]
		public void ArticleLookupRefusesAnEmptyClause()
		{
			using (FormMain main = OpenForm("HTEKIY_HOJIN"))
			{
				Table_HTEKIY table = OpenStatementOnFreeRow(main);
				Gui.OnShown<Dialog_TekiyoGakuMeisai>(f =>
				{
					Gui.Find<ComboBox>(f, "comboBox_Tokubetusoti").SelectedItem = "中小企業者等の法人税率の特例";
					Button ok = (Button)f.AcceptButton;
					// With a measure chosen but no clause, OK stays disabled, so the test leaves
					// by Cancel.
					Assert.False(ok.Enabled);
					f.CancelButton.PerformClick();
				});
				Gui.Run(() => Gui.Field<Button>(table, "laButton1").PerformClick());

				// The free row's first column is still empty after the cancelled lookup.
				Assert.Equal("", main.DataManager.T.Tables["HTEKIY1"].Select("VIEWIDX = 37")[0]["C1"].ToString());
			}
		}
	}
}
