using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>The offices' cities (事業所情報) become the rows of the municipal forms, under Xvfb.</summary>
	public class OfficeCityTests
	{
		/// <summary>Types a value into a cell of a screen's detail grid, as a user does.</summary>
		private static void Type(Form screen_, string column_, int row_, string text_)
		{
			DataGridView grid = Gui.Controls(screen_).OfType<DataGridView>().First(g => g.Columns.Contains(column_));
			grid.Focus();
			grid.CurrentCell = grid[column_, row_];
			Assert.True(grid.BeginEdit(true), column_ + " is read-only");
			grid.EditingControl.Text = text_;
			grid.EndEdit();
			Gui.Pump(200);
		}

		private static string[] Listed(Table_C20000 screen_)
		{
			return screen_.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
		}

		[Fact]
		public void OfficesInTwoCitiesOpenC20000WithARowPerCityThatFollowsTheOffices()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				Gui.Run(() => Gui.Click(main, "CJIGYO_TIHOU"));
				Form offices = main.ActiveMdiChild;
				Gui.Run(() =>
				{
					Type(offices, "C4", 0, "東京都");
					Type(offices, "C5", 0, "八王子市");
					Type(offices, "C4", 1, "大阪府");
					Type(offices, "C5", 1, "堺市");
				});

				Gui.Run(() => Gui.Click(main, "C20000_TIHOU"));

				Table_C20000 c20000 = Assert.IsType<Table_C20000>(main.ActiveMdiChild);
				Assert.Equal(new[] { "八王子市", "堺市" }, Listed(c20000));
				Gui.Run(() => Type(c20000, "C43", 1, "50000"));

				// The first office leaves its city: its row goes, the other keeps its amount.
				Gui.Run(() => Type(offices, "C5", 0, ""));

				Assert.Equal(new[] { "堺市" }, Listed(c20000));
				Assert.Equal(50000m, main.DataManager.T.Tables["C200001"].Select("", "VIEWIDX").Single()["C43"]);
			}
		}
	}
}
