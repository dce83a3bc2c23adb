/*
 * Tests the personal-number log library against a temporary folder. Entries are written through
 * the log control and read back by decrypting each Log node. The same folders are then backed up,
 * restored or merged with the backup and restore class. Each test instance gets its own folder,
 * deleted in Dispose, so tests never see each other's files. ReadLog expects exactly one log file
 * under a folder, which each WriteLog call here leaves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Hand.Fendevio.MahoujinCipher;
using Hand.Fendevio.MahoujinLog;
using Xunit;

namespace Hojin27.Tests
{
	/// <summary>
	/// Implementing IDisposable makes xUnit call Dispose after each test, which removes that test's
	/// folder.
	/// </summary>
	public class LogTests : IDisposable
	{
		/// <summary>
		/// A fresh GUID per instance keeps parallel and repeated runs apart.
		/// </summary>
		readonly string temp = Path.Combine(Path.GetTempPath(), "LogTests-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Deletes recursively, and only if a test created the folder.
		/// </summary>
		public void Dispose() { if (Directory.Exists(temp)) Directory.Delete(temp, true); }

		// Writes the entries as a program would: one control, queued on the thread pool, flushed by WaitPool.
		static void WriteLog(string logFolder, params string[] details)
		{
			var log = new MahoujinLogControl(logFolder, logFolder, true, 1, "0001", null);
			log.IsUserName = "suzuki";
			// Each detail becomes a one-element list, giving one log entry per detail.
			log.ExecWriteMLogs(MahoujinMyNumberLogType.マイナンバーファイル作成, details.Select(d => new[] { d }).ToList());
			// WaitPool blocks until the queued writes finish, so the file exists when the caller
			// reads it.
			log.WaitPool();
			// When collected the control saves its settings beside the program: here, the test host.
			GC.SuppressFinalize(log);
		}

		// The one log file under the folder, its entries decrypted with the file's own key.
		static List<string> ReadLog(string logFolder)
		{
			string file = Directory.GetFiles(logFolder, "*.xml", SearchOption.AllDirectories).Single();
			var xml = new XmlDocument();
			xml.Load(file);
			// The Keys element's text is passed along with each entry to the decryption.
			string keys = xml.DocumentElement["Keys"].InnerText;
			// Entries come back in document order, one string per Log node.
			return xml.DocumentElement.SelectNodes("Log").Cast<XmlNode>()
				.Select(n => CipherUtility.DecryptDataString(n.InnerText, keys, "CIPHER_KEY_PLACEHOLDER")).ToList();
		}

		[Fact]
		public void EntriesAreWrittenEncryptedPerPcUserAndTaxKind()
		{
			string logs = Path.Combine(temp, "log");
			WriteLog(logs, "個人番号 123456789012", "株式会社見本");

			string file = Directory.GetFiles(logs, "*.xml", SearchOption.AllDirectories).Single();
			// The file lands in subfolders named by machine name, then user name, then 01申告.
			Assert.Equal(Path.Combine(logs, Environment.MachineName, "suzuki", "01申告"), Path.GetDirectoryName(file));
			// The raw file must not contain the number in clear text.
			Assert.DoesNotContain("123456789012", File.ReadAllText(file));
			List<string> entries = ReadLog(logs);
			Assert.Equal(2, entries.Count);
			// The first entry ends with the user name, then 1 and 0001 from the control's
			// constructor, then the detail, then a run of empty quoted fields.
			Assert.EndsWith("\"suzuki\",\"1\",\"0001\",\"個人番号 123456789012\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\"", entries[0]);
			Assert.Contains("\"株式会社見本\"", entries[1]);
		}

		[Fact]
		public void BackupThenRestoreIntoEmptyFolder()
		{
			string logs = Path.Combine(temp, "log"), restored = Path.Combine(temp, "restored");
			WriteLog(logs, "作成");

			var backup = new MahoujinMyNumberBackupRestore(logs, true);
			// Backup returns true and creates a folder holding the MahoujinLog.xml manifest.
			Assert.True(backup.Backup(Path.Combine(temp, "backup")));
			Assert.True(File.Exists(Path.Combine(backup.GetMakeFolderPath, "MahoujinLog.xml")));
			// Restores from the newly made folder into a folder that has no log yet.
			Assert.True(new MahoujinMyNumberBackupRestore(restored, true).ReStore(backup.GetMakeFolderPath));

			// Decrypted entries are compared rather than raw files.
			Assert.Equal(ReadLog(logs), ReadLog(restored));
		}

		[Fact]
		public void RestoreMergesIntoExistingLog()
		{
			string logs = Path.Combine(temp, "log"), other = Path.Combine(temp, "other");
			WriteLog(logs, "from backup");
			WriteLog(other, "already there");
			var backup = new MahoujinMyNumberBackupRestore(logs, true);
			backup.Backup(Path.Combine(temp, "backup"));

			// Restoring into a folder that already has a log appends the backed-up entry after the
			// existing one, in the single file.
			Assert.True(new MahoujinMyNumberBackupRestore(other, true).ReStore(backup.GetMakeFolderPath));

			List<string> merged = ReadLog(other);
			Assert.Equal(2, merged.Count);
			Assert.Contains("already there", merged[0]);
			Assert.Contains("from backup", merged[1]);
		}

		[Fact]
		public void RestoreRefusesFileOutsideLogFolder()
		{
			string logs = Path.Combine(temp, "log"), restored = Path.Combine(temp, "restored");
			WriteLog(logs, "作成");
			var backup = new MahoujinMyNumberBackupRestore(logs, true);
			backup.Backup(Path.Combine(temp, "backup"));
			// A manifest naming a file four folders up: backup\escaped.xml, to be restored to temp\escaped.xml.
			string manifest = Path.Combine(backup.GetMakeFolderPath, "MahoujinLog.xml");
			// The manifest is read as a serialized List<LogListClass>. The test appends a file
			// entry whose relative path climbs out of the log folder, then writes the manifest
			// back.
			var serializer = new XmlSerializer(typeof(List<LogListClass>));
			List<LogListClass> list;
			using (var reader = new StreamReader(manifest))
				list = (List<LogListClass>)serializer.Deserialize(reader);
			list[0].camelLogUserListFileClass[0].camelLogUserFileList.Add(new LogFileListClass { camelFileName = "..\\..\\..\\..\\escaped.xml" });
			using (var writer = new StreamWriter(manifest))
				serializer.Serialize(writer, list);
			// The named file is created in the backup folder so the restore has something to copy.
			File.WriteAllText(Path.Combine(temp, "backup", "escaped.xml"), "<Logs/>");

			// Restore still reports success, but nothing is written to the escaped path.
			Assert.True(new MahoujinMyNumberBackupRestore(restored, true).ReStore(backup.GetMakeFolderPath));

			Assert.False(File.Exists(Path.Combine(temp, "escaped.xml")));
		}

		[Fact]
		public void BackupFolderIsNamedByTheTwentyFourHourClock()
		{
			// Runs at 15:xx local time (Mono reads TZ), where a 12-hour stamp would read 03:xx.
			string zone = Environment.GetEnvironmentVariable("TZ");
			// At 06 UTC, hours = (15 - 6 + 24) % 24 = 9, giving Etc/GMT-9, nine hours ahead, so
			// local time reads 15. At 20 UTC, hours = 19, which is over 14, so it becomes -5 and
			// TZ is Etc/GMT+5.
			int hours = (15 - DateTime.UtcNow.Hour + 24) % 24;
			hours = hours > 14 ? hours - 24 : hours;
			Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (hours > 0 ? "-" + hours : hours < 0 ? "+" + -hours : ""));
			// Clears cached zone data so DateTime.Now picks up the new TZ.
			TimeZoneInfo.ClearCachedData();
			try
			{
				string logs = Path.Combine(temp, "log");
				WriteLog(logs, "作成");
				var backup = new MahoujinMyNumberBackupRestore(logs, true);
				// The folder name is taken between two clock readings, so it matches one of them
				// even if the minute turns during the backup.
				string before = DateTime.Now.ToString("yyyyMMddHHmm");
				backup.Backup(Path.Combine(temp, "backup"));
				string after = DateTime.Now.ToString("yyyyMMddHHmm");

				Assert.Contains(Path.GetFileName(backup.GetMakeFolderPath), new[] { before, after });
			}
			finally
			{
				// Puts the previous TZ back even when the test fails, and clears the cache again.
				Environment.SetEnvironmentVariable("TZ", zone);
				TimeZoneInfo.ClearCachedData();
			}
		}

		[Fact]
		public void BackupPageChecksThatSomethingIsChosen()
		{
			var list = new List<LogListClass> {
				new LogListClass { camelPCName = "PC1", camelUserName = "suzuki" },
				new LogListClass { camelPCName = "PC2", camelUserName = "sato" } };
			using (var form = new Form())
			{
				// The page is placed on a shown form before its check is called.
				var page = new UserControlMyNumberBackup1(true, list);
				form.Controls.Add(page);
				form.Show();

				// With no row checked, CheckInputData throws rather than returning false.
				var error = Assert.Throws<MahoujinLogException>(() => page.CheckInputData());
				Assert.Equal("データが選択されていません", error.Message);

				// After the last row's Check cell is set, only the second list entry's camelCheck
				// is true.
				page.ultraGridDataList.Rows.Last().Cells["Check"].Value = true;
				Assert.True(page.CheckInputData());
				Assert.False(list[0].camelCheck);
				Assert.True(list[1].camelCheck);
			}
		}
	}
}
