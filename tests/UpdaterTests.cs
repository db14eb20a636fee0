using ICSharpCode.SharpZipLib.Zip;
using RalleRa.Update;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace RalleRa.Tests
{
	public class UpdaterTests
	{
		[Fact]
		public void ClickOnUpdateHidesTheWindowAndShowsTheProgress()
		{
			Form1 form = new Form1();
			form.Show();
			Button button = (Button)UpdaterTests.Field(form, "btn_update");
			FrmProgress progress = (FrmProgress)UpdaterTests.Field(form, "frmProgress");
			button.PerformClick();
			Assert.False(button.Enabled);
			Assert.False(form.Visible);
			Assert.True(progress.Visible);
			Assert.True(((System.Timers.Timer)UpdaterTests.Field(progress, "progressTimer")).Enabled);
			progress.Close();
			form.Dispose();
		}

		[Fact]
		public void DesDecryptGivesBackWhatWasEncrypted()
		{
			string cipher = Encrypt.EncryptDES("1.0.2 版本", "k3y-8chr");
			Assert.NotEqual("1.0.2 版本", cipher);
			Assert.Equal("1.0.2 版本", Encrypt.DecryptDES(cipher, "k3y-8chr"));
		}

		[Fact]
		public void UnZipFileUnpacksFilesAndFoldersAndSkipsEntriesOutsideTheTarget()
		{
			string folder = UpdaterTests.NewFolder();
			string zip = Path.Combine(folder, "update.zip");
			string target = Path.Combine(folder, "app") + Path.DirectorySeparatorChar;
			using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(zip)))
			{
				foreach (string name in new string[] { "a.txt", "sub/b.txt", "../x.txt" })
				{
					zipStream.PutNextEntry(new ZipEntry(name));
					byte[] bytes = Encoding.UTF8.GetBytes(name);
					zipStream.Write(bytes, 0, bytes.Length);
				}
			}
			ZipHelp.UnZipFile(zip, target);
			Assert.Equal("a.txt", File.ReadAllText(Path.Combine(target, "a.txt")));
			Assert.Equal("sub/b.txt", File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
			Assert.False(File.Exists(Path.Combine(folder, "x.txt")));
		}

		[Fact]
		public void UnZipFileOfAMissingZipLeavesTheTargetUntouched()
		{
			string target = UpdaterTests.NewFolder();
			ZipHelp.UnZipFile(Path.Combine(target, "missing.zip"), target + Path.DirectorySeparatorChar);
			Assert.Empty(Directory.GetFileSystemEntries(target));
		}

		[Fact]
		public void GetFileStrOfANewPathIsEmptyAndLeavesAnEmptyFile()
		{
			string path = Path.Combine(UpdaterTests.NewFolder(), "version.txt");
			Assert.Equal("", FileHelper.GetFileStr(path));
			Assert.Equal(0L, new FileInfo(path).Length);
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		}
	}
}
