/*
 * Tests run from the main window that cover option settings, the version and system information
 * dialogs, the debug tools, help and the depreciation CSV import. Tests that change the shared
 * ConfigManager settings put them back in a finally block, so later tests start with real-time
 * calculation on and debug mode off. Dialogs are answered by handlers registered before the click
 * that shows them. The import tests use StartImport to prepare table H160101 with a marker value
 * in its third row, and WriteCsv to put the input file under SelectDirectory.
 */
using System.Data;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.FormMainPart;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>Settings, help, version information and the depreciation import, from the main window under Xvfb.</summary>
	public class SettingsTests
	{
		[Fact]
		public void RealTimeCalculationTurnedOffIsSavedAndAnEditWaitsFor再計算()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				Gui.OnShown<FormOptionSetting>(f =>
				{
					// Unchecking the box and pressing OK is what stores the setting.
					Gui.Find<CheckBox>(f, "checkRealTimeCalc").Checked = false;
					Gui.Find<Button>(f, "buttonOK").PerformClick();
				});
				try
				{
					Gui.Run(() => Gui.Click(main, "設定"));
					// The settings file is read from disk rather than from the in-memory instance,
					// which proves the setting was saved.
					using (Stream stream = File.OpenRead(ConfigManager.FilePath))
					{
						Assert.False(((ConfigManager.ConfigSetting)new XmlSerializer(typeof(ConfigManager.ConfigSetting)).Deserialize(stream)).IsRealTimeCalc);
					}

					Gui.Run(() => main.TyouhyouShow("H10070_HOJIN", "別表十（七）"));
					FormMDIBase screen = (FormMDIBase)main.ActiveMdiChild;
					// With real-time calculation off, the committed field is stored, but the
					// dependent field H10070_T_1_3_1 stays 0 until 再計算 gives it 25000000.
					screen.CommitField("H10070_T_1_1_2", "32000000");
					Assert.Equal(32000000m, main.DataManager["H10070_T_1_1_2"].C);
					Assert.Equal(0m, main.DataManager["H10070_T_1_3_1"].C);

					Gui.Run(() => Gui.Click(main, "再計算"));
					Assert.Equal(25000000m, main.DataManager["H10070_T_1_3_1"].C);
				}
				finally
				{
					// Restored and saved because the settings file is shared by every test.
					ConfigManager.GetInstance().Setting.IsRealTimeCalc = true;
					ConfigManager.GetInstance().Save();
				}
			}
		}

		[Fact]
		public void SettingsResetEmptiesTheImportColumnSetting()
		{
			using (FormMain main = Gui.StartMain())
			{
				Directory.CreateDirectory(Path.GetDirectoryName(UserControlGenkaImport1.COLUMNSETTING_FILENAME));
				// A non-empty column setting file, so the reset shows up as its length dropping to
				// 0.
				File.WriteAllText(UserControlGenkaImport1.COLUMNSETTING_FILENAME, "<GenkaImportColumn />");
				// Turned off first so the assertion shows the reset set it back to true.
				ConfigManager.GetInstance().Setting.IsTooltipShow = false;
				Gui.OnShown<FormOptionSetting>(f => Gui.Find<Button>(f, "buttonReset").PerformClick());
				Gui.Run(() => Gui.Click(main, "設定"));

				Assert.True(ConfigManager.GetInstance().Setting.IsTooltipShow);
				Assert.Equal(0, new FileInfo(UserControlGenkaImport1.COLUMNSETTING_FILENAME).Length);
			}
		}

		[Fact]
		public void VersionDialogShowsTheVersionsOfTheAssemblies()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.OnShown<FormVersionInfo>(f =>
				{
					string text = Gui.Find<Label>(f, "labelVersion").Text;
					Assert.Contains("Version 2.0", text);
					// Two spaces separate the name from the version read from FormMainBase's
					// assembly.
					Assert.Contains("Lambda  " + typeof(FormMainBase).Assembly.GetName().Version, text);
					f.DialogResult = DialogResult.OK;
				});
				Gui.Run(() => Gui.Click(main, "バージョン情報"));
			}
		}

		[Fact]
		public void SystemInformationShowsTheVersionsWithoutTheWindowsProcessorQuery()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.OnShown<Form>(m =>
				{
					// The assertion passes only if some control's text holds both the Lambda2.dll
					// version entry and a Resolution entry.
					Assert.Contains(Gui.Controls(m), c => c.Text.Contains("Lambda2.dll," + typeof(FormMainBase).Assembly.GetName().Version) && c.Text.Contains("Resolution,"));
					Gui.Find<Button>(m, "OK").PerformClick();
				});
				Gui.Run(() => Gui.Click(main, "SystemInfo"));
			}
		}

		[Fact]
		public void DebugModeShowsTheDebugToolsAndＤＢデータ作成AddsRows()
		{
			using (FormMain main = Gui.StartMain())
			{
				Gui.Run(() => main.NewData());
				Gui.OnShown<FormOptionSetting>(f =>
				{
					Gui.Find<CheckBox>(f, "checkDebugMode").Checked = true;
					Gui.Find<Button>(f, "buttonOK").PerformClick();
				});
				try
				{
					Gui.Run(() => Gui.Click(main, "設定"));
					Gui.OnShown<DebugDataCreateForm>(f =>
					{
						CheckedListBox tables = Gui.Find<CheckedListBox>(f, "listTables");
						// The trailing space makes FindString match only the H160101 item and not
						// a longer name that starts the same way.
						tables.SetItemChecked(tables.FindString("H160101 "), true);
						Gui.Find<NumericUpDown>(f, "numericRows").Value = 12;
						Gui.Find<Button>(f, "buttonCreate").PerformClick();
						// Cancel closes the dialog after Create, and the 12 rows it created stay
						// in the table.
						f.DialogResult = DialogResult.Cancel;
					});
					Gui.Run(() => Gui.Click(main, "ＤＢデータ作成"));

					Assert.Equal(12, main.DataManager.T.Tables["H160101"].Rows.Count);
				}
				finally
				{
					ConfigManager.GetInstance().Setting.IsDebugMode = false;
					ConfigManager.GetInstance().Save();
				}
			}
		}

		[Fact]
		public void DebugScreenShowsTheInterimPaymentsAndRowDataMonitorTheActiveRow()
		{
			// Debug mode is set before the window starts, so its debug menus exist from the start.
			// It is changed only in memory here.
			ConfigManager.GetInstance().Setting.IsDebugMode = true;
			try
			{
				using (FormMain main = Gui.StartMain())
				{
					Gui.Run(() => main.NewData());
					main.DataManager["H06030_T_2_10_1"].SC = "1234567";
					main.DataManager.T.Tables["CJIGYO1"].Select("", "VIEWIDX")[0]["C4"] = "東京都";

					Gui.Run(() => Gui.Click(main, "デバッグ画面"));
					using (FormDebug debug = Application.OpenForms.OfType<FormDebug>().Single())
					{
						// The label shows the value with thousands separators.
						Assert.Equal("1,234,567", Gui.Find<Label>(debug, "Lable_H06030_T_2_10_1").Text);
					}

					Gui.Run(() => Gui.Click(main, "CJIGYO_TIHOU"));
					// Focus moves to the C4 field of row index 0, which RowDebugForm reports as
					// row 1 (1 行目).
					Gui.Run(() => ((FormMDIBase)main.ActiveMdiChild).MoveFieldNo("CJIGYO_D_1_C4", 0));
					Gui.OnShown<RowDebugForm>(f =>
					{
						Assert.StartsWith("CJIGYO1  1 行目", Gui.Find<Label>(f, "labelPosition").Text);
						Assert.Contains(Gui.Find<DataGridView>(f, "gridRow").Rows.Cast<DataGridViewRow>(), r => "C4".Equals(r.Cells[0].Value) && "東京都".Equals(r.Cells[1].Value));
						f.Close();
					});
					Gui.Run(() => Gui.Click(main, "RowDataMonitor"));
				}
			}
			finally
			{
				ConfigManager.GetInstance().Setting.IsDebugMode = false;
			}
		}

		[Fact]
		public void HelpWithoutItsFileGivesTheMessage()
		{
			using (FormMain main = Gui.StartMain())
			{
				// No help file is present, so the M160 message is answered with OK.
				Gui.Answer("M160OK");
				Gui.Run(() => Gui.Click(main, "目次"));
			}
		}

		[Fact]
		public void DepreciationImportOfTwoAssetsFillsTwoRows()
		{
			using (FormMain main = Gui.StartMain())
			{
				DataTable table = StartImport(main);
				// The first data row names the table by its code and the second by its title. The
				// quoted "1,500" is read as 1500.
				string path = WriteCsv("別表,C20,C21,C22\r\nH16010,1000000,200000,\"1,500\"\r\n別表十六（一）,2000000,300000,0\r\n");

				Gui.OnShown<FormGenkaImport>(f =>
				{
					Gui.Find<TextBox>(f, "textBoxFile").Text = path;
					Gui.Find<Button>(f, "buttonNext").PerformClick();
				});
				Gui.Answer("HOJINOK");
				Gui.Run(() => Gui.Click(main, "減価償却データインポート"));

				DataRow[] rows = table.Select("", "VIEWIDX");
				Assert.Equal(new object[] { 1000000m, 200000m, 1500m }, new[] { rows[0]["C20"], rows[0]["C21"], rows[0]["C22"] });
				Assert.Equal(new object[] { 2000000m, 300000m, 0m }, new[] { rows[1]["C20"], rows[1]["C21"], rows[1]["C22"] });
				// The rows entered before are gone.
				Assert.Equal(0m, rows[2]["C20"]);
				// The import marks the return as modified.
				Assert.True(main.DataManager.Modified);
			}
		}

		[Fact]
		public void DepreciationFileWithAColumnTheSettingDoesNotKnowIsRefused()
		{
			using (FormMain main = Gui.StartMain())
			{
				DataTable table = StartImport(main);
				// 耐用年数 is not in the default column setting that StartImport leaves, so the import
				// fails. The marker 5 in the third row survives.
				string path = WriteCsv("別表,C20,耐用年数\r\nH16010,1000000,8\r\n");

				Gui.OnShown<FormGenkaImport>(f =>
				{
					Gui.Find<TextBox>(f, "textBoxFile").Text = path;
					Gui.Find<Button>(f, "buttonNext").PerformClick();
					// Cancel is set after Next, so the dialog closes once the error has been
					// shown.
					f.DialogResult = DialogResult.Cancel;
				});
				Gui.OnShown<Form>(m =>
				{
					Assert.Contains(Gui.Controls(m), c => c.Text.StartsWith("データ連動処理中にエラーが発生しました"));
					Gui.Find<Button>(m, "HOJINOK").PerformClick();
				});
				Gui.Run(() => Gui.Click(main, "減価償却データインポート"));

				Assert.Equal(5m, table.Select("", "VIEWIDX")[2]["C20"]);
			}
		}

		/// <summary>A new return with 別表十六（一） in the menu, a value in its third row, and the default column setting.</summary>
		private static DataTable StartImport(FormMain main_)
		{
			Gui.Run(() => main_.NewData());
			// Makes the H16010 row of the HOJIN menu visible, so 別表十六（一） is available to import
			// into.
			main_.DataManager.T.Tables["MainMenu"].Select("ID = 'H16010' AND KUBUN = 'HOJIN'")[0]["VISIBLE"] = true;
			DataTable table = main_.DataManager.T.Tables["H160101"];
			// The marker lets the tests see whether an import cleared the rows entered before.
			table.Select("", "VIEWIDX")[2]["C20"] = 5m;
			// With no column setting file, the import uses its default setting.
			File.Delete(UserControlGenkaImport1.COLUMNSETTING_FILENAME);
			return table;
		}

		private static string WriteCsv(string text_)
		{
			string path = Path.Combine(ConfigManager.GetInstance().Setting.SelectDirectory, "genka.csv");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			// Written with code page 932 rather than the default UTF-8 of WriteAllText.
			File.WriteAllText(path, text_, Encoding.GetEncoding(932));
			return path;
		}
	}
}
