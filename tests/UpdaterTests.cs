/*
 * Tests the updater: the click flow of Form1 and FrmProgress, a DES round trip, ZipHelp.UnZipFile
 * and FileHelper.GetFileStr. Field reads private instance fields through reflection, so the tests
 * can reach controls and timers. WaitFor pumps the Windows Forms message queue and polls until a
 * lookup returns something or the tries run out. NewFolder gives each test its own temporary
 * directory.
 */
using ICSharpCode.SharpZipLib.Zip;
using RalleRa.Update;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RalleRa.Tests
{
	public class UpdaterTests
	{
		[Fact]
		public void ClickOnUpdateHidesTheWindowShowsTheProgressAndReportsAFailedDownload()
		{
			// The static version is set before the form is built. Its download path points at port
			// 1 on localhost, so the download is expected to fail.
			Form1.version = new VersionResponseViewModel { Path = "http://localhost:1/update.zip" };
			Form1 form = new Form1();
			form.Show();
			Button button = (Button)UpdaterTests.Field(form, "btn_update");
			FrmProgress progress = (FrmProgress)UpdaterTests.Field(form, "frmProgress");
			// The click must disable the button, hide the form and show the progress window with
			// its timer running.
			button.PerformClick();
			Assert.False(button.Enabled);
			Assert.False(form.Visible);
			Assert.True(progress.Visible);
			Assert.True(((System.Timers.Timer)UpdaterTests.Field(progress, "progressTimer")).Enabled);
			// The failure shows as some other open form, found by leaving out the updater and
			// progress windows.
			Form box = UpdaterTests.WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f != progress));
			Assert.NotNull(box);
			// Closing the message box on its own thread should make the progress window dispose
			// itself.
			box.Invoke(new MethodInvoker(box.Close));
			Assert.NotNull(UpdaterTests.WaitFor(() => progress.IsDisposed ? progress : null));
			form.Dispose();
		}

		[Fact]
		public void DesDecryptGivesBackWhatWasEncrypted()
		{
			// DES takes an 8-byte key, hence the eight ASCII characters. The non-ASCII text checks
			// that encoding survives the round trip.
			string cipher = Encrypt.EncryptDES("1.0.2 版本", "k3y-8chr");
			Assert.NotEqual("1.0.2 版本", cipher);
			Assert.Equal("1.0.2 版本", Encrypt.DecryptDES(cipher, "k3y-8chr"));
		}

		[Fact]
		public void UnZipFileUnpacksFilesAndFoldersSkipsEntriesOutsideTheTargetAndFailsOnAFileItCannotWrite()
		{
			string folder = UpdaterTests.NewFolder();
			string zip = Path.Combine(folder, "update.zip");
			string target = Path.Combine(folder, "app") + Path.DirectorySeparatorChar;
			using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(zip)))
			{
				// "../x.txt" points outside the target and must be skipped; had it been written,
				// it would land in the parent folder.
				foreach (string name in new string[] { "a.txt", "sub/b.txt", "../x.txt" })
				{
					zipStream.PutNextEntry(new ZipEntry(name));
					// Each entry's content is its own name, so a read shows which entry was
					// written where.
					byte[] bytes = Encoding.UTF8.GetBytes(name);
					zipStream.Write(bytes, 0, bytes.Length);
				}
			}
			ZipHelp.UnZipFile(zip, target);
			Assert.Equal("a.txt", File.ReadAllText(Path.Combine(target, "a.txt")));
			Assert.Equal("sub/b.txt", File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
			Assert.False(File.Exists(Path.Combine(folder, "x.txt")));
			File.Delete(Path.Combine(target, "a.txt"));
			// A directory now sits where a.txt goes, so writing that entry again must fail with
			// UnauthorizedAccessException.
			Directory.CreateDirectory(Path.Combine(target, "a.txt"));
			Assert.Throws<UnauthorizedAccessException>(() => ZipHelp.UnZipFile(zip, target));
		}

		[Fact]
		public void UnZipFileOfAMissingZipLeavesTheTargetUntouched()
		{
			string target = UpdaterTests.NewFolder();
			// A missing archive throws nothing and creates nothing in the target.
			ZipHelp.UnZipFile(Path.Combine(target, "missing.zip"), target + Path.DirectorySeparatorChar);
			Assert.Empty(Directory.GetFileSystemEntries(target));
		}

		[Fact]
		public void GetFileStrOfANewPathIsEmptyAndLeavesAnEmptyFile()
		{
			string path = Path.Combine(UpdaterTests.NewFolder(), "version.txt");
			// Reading a path that does not exist returns an empty string and leaves an empty file
			// behind.
			Assert.Equal("", FileHelper.GetFileStr(path));
			Assert.Equal(0L, new FileInfo(path).Length);
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static T WaitFor<T>(Func<T> find) where T : class
		{
			T found = null;
			// Gives up after 200 tries of 50 ms each, about 10 seconds, and then returns null.
			for (int i = 0; i < 200 && found == null; i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
				found = find();
			}
			return found;
		}

		private static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		}
	}
}
