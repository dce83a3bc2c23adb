/*
 * Exercises the entry screens through their grids as a user would. A test opens screens from the
 * main window's tools, types into a field/value grid or moves the cursor, and clicks a row tool.
 * It then checks both the return's stored values and what open screens display. Type and Shown
 * find a field by the key in a two-column grid's first column, so they work on any screen built
 * that way, whether keyed by field number or by caption. Several tests seed values with
 * InvokeEvent off and turn it back on before the screen work.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>The entry screens under Xvfb: opened from the forms' tools, typed into, rows edited.</summary>
	public class EntryScreenTests
	{
		/// <summary>Types a value into the field/value grid of a screen, as a user does.</summary>
		private static void Type(FormMDIBase screen_, string key_, string text_)
		{
			// Picks the first grid with exactly two columns that holds the key. First throws if no
			// grid has it, which fails the test.
			DataGridView grid = Gui.Controls(screen_).OfType<DataGridView>().First(g => g.Columns.Count == 2
				&& g.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[0].Value == key_));
			DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == key_);
			// Focus and a current cell in the value column are set first because BeginEdit edits
			// the current cell.
			grid.Focus();
			grid.CurrentCell = row.Cells[1];
			// BeginEdit returns false on a read-only cell, so the message names the key that could
			// not be typed into.
			Assert.True(grid.BeginEdit(true), key_ + " is read-only");
			// The text goes into the editing control as typing does, and EndEdit commits it. The
			// pump then lets queued work run before the caller checks the result.
			grid.EditingControl.Text = text_;
			grid.EndEdit();
			Gui.Pump(200);
		}

		private static string Shown(FormMDIBase screen_, string key_)
		{
			// Searches every grid's rows for the key and returns the value column. The result is
			// null when that cell holds something other than a string.
			return Gui.Controls(screen_).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>())
				.First(r => r.Cells.Count == 2 && (string)r.Cells[0].Value == key_).Cells[1].Value as string;
		}

		[Fact]
		public void AmountTypedIntoOneFormChangesAnotherOpenForm()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				Gui.Run(() => Gui.Click(main, "H01010_HOJIN"));
				// Kept by name so this screen can still be read after another one becomes active.
				FormMDIBase h01010 = main.SearchChildForm("H01010_HOJIN");
				Gui.Run(() => Gui.Click(main, "H04000_HOJIN"));
				FormMDIBase h04000 = (FormMDIBase)main.ActiveMdiChild;
				Assert.Equal("H04000_HOJIN", h04000.Name);

				// The amount is typed with thousands separators, as a user would enter it.
				Gui.Run(() => Type(h04000, "H04000_T_13_1_1", "12,345,678"));

				// The stored amount is the plain number, and the field is marked as input.
				Assert.Equal(12345678m, main.DataManager["H04000_T_13_1_1"].C);
				Assert.Equal(FieldAttribute.Input, main.DataManager["H04000_T_13_1_1"].A);
				// 別表一 takes the income of 別表四, and its open screen shows it.
				Assert.Equal(12345678m, main.DataManager["H01010_T_1_1_1"].C);
				// The other screen shows the figure formatted with separators again, which proves
				// it was refreshed.
				Assert.Equal("12,345,678", Shown(h01010, "H01010_T_1_1_1"));
			}
		}

		[Fact]
		public void FormAlreadyOpenIsBroughtToTheFrontNotOpenedTwice()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				Gui.Run(() => Gui.Click(main, "H01010_HOJIN"));
				Gui.Run(() => Gui.Click(main, "K01000_KIHON"));
				Assert.Equal("K01000_KIHON", main.ActiveMdiChild.Name);

				// Clicking an open form's tool again activates it, and Assert.Single proves no
				// second child of that name was made.
				Gui.Run(() => Gui.Click(main, "H01010_HOJIN"));

				Assert.Equal("H01010_HOJIN", main.ActiveMdiChild.Name);
				Assert.Single(main.MdiChildren, f => f.Name == "H01010_HOJIN");
			}
		}

		[Fact]
		public void DetailRowIsMovedUpAndDeleted()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				DataTable table = main.DataManager.T.Tables["H040001"];
				DataRow[] rows = table.Select("", "VIEWIDX");
				// Two distinct texts in the first two rows make the swap visible.
				rows[0]["C1"] = "交際費等の損金不算入額";
				rows[1]["C1"] = "寄附金の損金不算入額";
				Gui.Run(() => Gui.Click(main, "H04000_HOJIN"));
				FormMDIBase screen = (FormMDIBase)main.ActiveMdiChild;
				// The cursor goes to index 1, so moving up swaps that row with the first.
				Gui.Run(() => screen.MoveFieldNo("H04000_D_1_C1", 1));

				Gui.Run(() => Gui.Click(main, "行上移動"));

				Assert.Equal("寄附金の損金不算入額", table.Select("", "VIEWIDX")[0]["C1"]);
				// The cursor follows the moved row to index 0.
				Assert.Equal(0, screen.GetActiveRowIndex());

				// Deleting at index 0 removes the moved row, so the other text becomes first
				// again.
				Gui.Run(() => Gui.Click(main, "行削除"));

				DataRow[] after = table.Select("", "VIEWIDX");
				Assert.Equal("交際費等の損金不算入額", after[0]["C1"]);
				// The table keeps its design rows, numbered from 1 again.
				Assert.Equal(rows.Length, after.Length);
				// The count matches the count before the delete, so a blank row takes the deleted
				// one's place in the numbering.
				Assert.Equal(Enumerable.Range(1, after.Length), after.Select(r => (int)r["VIEWIDX"]));
			}
		}

		[Fact]
		public void LossTypedOnFormSevenIsUsedByFormOneAndMovesWithItsRow()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				DataManager D = main.DataManager;
				// The period and the income are set with events off, so only the typing below
				// starts calculations.
				D.InvokeEvent = false;
				Returns.EnterPeriod(D, "0");
				D["H04000_T_9_1_1"].SC = "20500999";
				D.InvokeEvent = true;
				Gui.Run(() => Gui.Click(main, "H07010_HOJIN"));
				FormMDIBase h07010 = (FormMDIBase)main.ActiveMdiChild;
				// Nine loss rows: the year (from and to, each era, year, month, day), its loss and the deduction.
				string[] shown = Gui.Controls(h07010).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>())
					.Select(r => r.Cells[0].Value as string).ToArray();
				// For row i = 0 this expects H07010_T_1_1_1 and _1_1_8 for the dates, _1_2_1 for
				// the loss and _1_3_1 for the deduction. Row 1 expects _1_1_9, _1_1_16, _1_2_3 and
				// _1_3_3. Except leaves any expected key that is not shown, and that list must be
				// empty.
				Assert.Empty(Enumerable.Range(0, 9).SelectMany(i => new[] { "H07010_T_1_1_" + (8 * i + 1), "H07010_T_1_1_" + (8 * i + 8),
					"H07010_T_1_2_" + (2 * i + 1), "H07010_T_1_3_" + (2 * i + 1) }).Except(shown));

				// _1_1_2 is the second of the first row's eight date fields, its from-year, so the
				// row has a year to move with it.
				Gui.Run(() => Type(h07010, "H07010_T_1_1_2", "26"));
				Gui.Run(() => Type(h07010, "H07010_T_1_2_1", "3,000,000"));
				// 別表一 deducts it from the income
				Assert.Equal(3000000m, D["H01010_T_1_2_15"].C);

				Gui.Run(() => h07010.MoveFieldNo("H07010_T_1_2_1"));
				// Moving down shifts the row by one: the loss goes from _1_2_1 to _1_2_3 and the
				// year from _1_1_2 to _1_1_10, eight fields on. The first row is emptied, 別表一's
				// deduction is unchanged and the cursor follows to _1_2_3.
				Gui.Run(() => Gui.Click(main, "行下移動"));

				Assert.Equal(0m, D["H07010_T_1_2_1"].C);
				Assert.Equal(3000000m, D["H07010_T_1_2_3"].C);
				Assert.Equal(26m, D["H07010_T_1_1_10"].C);
				Assert.Equal(3000000m, D["H01010_T_1_2_15"].C);
				Assert.Equal("H07010_T_1_2_3", h07010.GetActiveFldNo());
			}
		}

		[Fact]
		public void TypedPeriodStaysTypableAndASecondNewReturnTakesItsOwn()
		{
			using (FormMain main = Gui.StartMain())
			{
				// The new-return tool opens the basic-information screen, which is found below by
				// its name.
				Gui.Run(() => Gui.Click(main, "新規作成"));
				// The basic-information screen captions its fields; the calculation writes the period back.
				Gui.Run(() => Type(main.SearchChildForm("K01000_KIHON"), "事業年度（自）年", "27"));
				Gui.Run(() => Type(main.SearchChildForm("K01000_KIHON"), "事業年度（自）年", "26"));
				Assert.Equal(26m, main.DataManager["X_JIGYONENDOFROMyy"].C);

				// Answers are queued before the second new return for the two messages it raises,
				// declining both.
				Gui.Answer("M1No");
				Gui.Answer("HOJIN001No");
				Gui.Run(() => Gui.Click(main, "新規作成"));

				// The second return keeps its own period: typing 27 gives 27, not the first
				// return's 26.
				Gui.Run(() => Type(main.SearchChildForm("K01000_KIHON"), "事業年度（自）年", "27"));
				Assert.Equal(27m, main.DataManager["X_JIGYONENDOFROMyy"].C);
			}
		}

		[Fact]
		public void RowToolUsedWhileACellIsInEditKeepsBothRows()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				DataTable table = main.DataManager.T.Tables["H040001"];
				DataRow[] rows = table.Select("", "VIEWIDX");
				rows[0]["C1"] = "AAA";
				rows[1]["C1"] = "BBB";
				Gui.Run(() => Gui.Click(main, "H04000_HOJIN"));
				FormMDIBase screen = (FormMDIBase)main.ActiveMdiChild;
				Gui.Run(() => screen.MoveFieldNo("H04000_D_1_C1", 1));
				// The detail grid is the one with more than two columns whose first cell shows
				// AAA.
				DataGridView grid = Gui.Controls(screen).OfType<DataGridView>().First(g => g.Columns.Count > 2 && (string)g[0, 0].Value == "AAA");
				// The edit on the current cell in the second row is begun and its text changed,
				// but it is never committed before the row tool is used.
				Assert.True(grid.BeginEdit(true));
				grid.EditingControl.Text = "CCC";

				Gui.Run(() => Gui.Click(main, "行上移動"));

				// The pending CCC replaces BBB in the second row before that row moves up, so the
				// order reads CCC then AAA and neither row is lost.
				Assert.Equal(new[] { "CCC", "AAA" }, table.Select("", "VIEWIDX").Take(2).Select(r => (string)r["C1"]));
			}
		}

		[Fact]
		public void FreeRowOfTheStatementTakesWhatTheUserTypesBesideTheCalculatedRows()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				Returns.EnterPeriod(main.DataManager, "0");
				main.DataManager["H04000_T_13_1_1"].SC = "12345678";
				Gui.Run(() => main.TyouhyouShow("HTEKIY_HOJIN", "適用額明細書"));
				FormMDIBase screen = (FormMDIBase)main.ActiveMdiChild;
				// Index 36 is the first free row, and the grid picked is the one with more than 36
				// rows.
				Gui.Run(() => screen.MoveFieldNo("HTEKIY_D_1_C1", 36));
				DataGridView grid = Gui.Controls(screen).OfType<DataGridView>().First(g => g.Rows.Count > 36);

				// The calculation fills the first row's article (中小企業者等の法人税率の特例): it is not typed over.
				Assert.Equal("42", grid[0, 0].Value);
				// The calculated first row is read-only, while the current cell on the free row
				// must still accept an edit.
				Assert.True(grid[0, 0].ReadOnly);
				Assert.True(grid.BeginEdit(true), "the free row is read-only");
				grid.EditingControl.Text = "68";
				grid.EndEdit();

				// The typed text lands in the row with VIEWIDX 37, one above index 36.
				Assert.Equal("68", main.DataManager.T.Tables["HTEKIY1"].Select("VIEWIDX = 37")[0]["C1"]);
			}
		}

		[Fact]
		public void LossRowOfTheBusinessTaxMovesWithItsYearAndAmounts()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				DataManager D = main.DataManager;
				D["C06900_T_1_1_2"].SS = "26";
				D["C06900_T_1_9_1"].SS = "500000";
				Gui.Run(() => main.TyouhyouShow("C06900_TIHOU", "申告税額"));
				FormMDIBase screen = (FormMDIBase)main.ActiveMdiChild;
				// The cursor is put on the first loss row's amount field before the row tool runs.
				Gui.Run(() => screen.MoveFieldNo("C06900_T_1_9_1"));

				Gui.Run(() => Gui.Click(main, "行下移動"));

				// After moving down, the first row's year and amount are empty, and the second
				// row's _1_1_10 and _1_9_2 hold 26 and 500000.
				Assert.Equal(new[] { "", "", "26", "500000" }, new[] { "C06900_T_1_1_2", "C06900_T_1_9_1", "C06900_T_1_1_10", "C06900_T_1_9_2" }.Select(k => D[k].S));
				// The cursor follows the amount to _1_9_2.
				Assert.Equal("C06900_T_1_9_2", screen.GetActiveFldNo());
			}
		}
	}
}
