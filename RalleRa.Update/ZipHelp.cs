/*
 * Packs a folder's files into a zip and unpacks a zip into a folder with SharpZipLib. UnZipFile is
 * the public entry point. It prefixes each entry name with the target folder through JudgeFullPath
 * and skips any entry whose full path falls outside that folder, as IsWithinFolder checks. A
 * missing source is written to the console, not thrown.
 */
using ResourceRoot;
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Runtime.CompilerServices;

namespace RalleRa.Update
{
	public class ZipHelp
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CreateZipFile(string filesPath, string zipFilePath)
		{
			bool flag = !Directory.Exists(filesPath);
			if (flag)
			{
				Console.WriteLine(StringLookup.ol99ukmDA(992), filesPath);
			}
			else
			{
				try
				{
					// Only top-level files are packed; subfolders are not included.
					string[] files = Directory.GetFiles(filesPath);
					using (ZipOutputStream zipOutputStream = new ZipOutputStream(File.Create(zipFilePath)))
					{
						// Level 9 is the highest compression setting.
						zipOutputStream.SetLevel(9);
						byte[] buffer = new byte[4096];
						foreach (string filePath in files)
						{
							ZipEntry zipEntry = new ZipEntry(Path.GetFileName(filePath))
							{
								DateTime = DateTime.Now
							};
							zipOutputStream.PutNextEntry(zipEntry);
							using (FileStream fileStream = File.OpenRead(filePath))
							{
								int count;
								// The loop ends after a read of 0, and that zero-length write adds
								// nothing.
								do
								{
									count = fileStream.Read(buffer, 0, buffer.Length);
									zipOutputStream.Write(buffer, 0, count);
								}
								while (count > 0);
							}
						}
						zipOutputStream.Finish();
						zipOutputStream.Close();
					}
				}
				catch (Exception ex)
				{
					// Failures are logged and not rethrown, so a partly written zip can remain.
					Console.WriteLine(StringLookup.ol99ukmDA(1050), ex);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UnZipFile(string zipFilePath, string savePath)
		{
			bool flag = !File.Exists(zipFilePath);
			if (flag)
			{
				Console.WriteLine(StringLookup.ol99ukmDA(1116), zipFilePath);
			}
			else
			{
				using (ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(zipFilePath)))
				{
					for (ZipEntry nextEntry = zipInputStream.GetNextEntry(); nextEntry != null; nextEntry = zipInputStream.GetNextEntry())
					{
						// Entry names keep their internal folders, so "bin/x.dll" lands under
						// savePath plus bin.
						string entryPath = ZipHelp.JudgeFullPath(savePath) + nextEntry.Name;
						Console.WriteLine(entryPath);
						// Entries that resolve outside savePath, such as names with "..", are
						// skipped silently.
						if (!ZipHelp.IsWithinFolder(savePath, entryPath))
						{
							continue;
						}
						string directoryName = Path.GetDirectoryName(entryPath);
						string fileName = Path.GetFileName(entryPath);
						bool flag2 = directoryName.Length > 0;
						if (flag2)
						{
							// CreateDirectory also creates missing parents and does nothing if the
							// folder exists.
							Directory.CreateDirectory(directoryName);
						}
						// Folder entries end in a slash, giving an empty file name, so only their
						// folder is created.
						bool flag3 = fileName != string.Empty;
						if (flag3)
						{
							// File.Create overwrites an existing file of the same name.
							using (FileStream fileStream = File.Create(entryPath))
							{
								int size = 2048;
								byte[] data = new byte[size];
								for (;;)
								{
									// ZipInputStream reads only the current entry and returns 0 at
									// its end.
									size = zipInputStream.Read(data, 0, data.Length);
									bool flag4 = size <= 0;
									if (flag4)
									{
										break;
									}
									fileStream.Write(data, 0, size);
								}
							}
						}
					}
				}
			}
		}

		private static bool IsWithinFolder(string folder, string filePath)
		{
			// An empty folder means the current directory.
			string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
			// The trailing separator stops "C:\app" from matching "C:\app2\x".
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				root += Path.DirectorySeparatorChar;
			}
			string full = Path.GetFullPath(filePath);
			// The comparison ignores case.
			return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string JudgeFullPath(string path)
		{
			// Paths of four characters or fewer, e.g. "C:\a", are returned unchanged. Longer paths
			// end with the ol99ukmDA(1164) suffix exactly once.
			bool flag = !string.IsNullOrEmpty(path) && path.Length > 4;
			string result;
			if (flag)
			{
				bool flag2 = path.Substring(path.Length - 1) == StringLookup.ol99ukmDA(1164);
				if (flag2)
				{
					result = path;
				}
				else
				{
					result = path + StringLookup.ol99ukmDA(1164);
				}
			}
			else
			{
				result = path;
			}
			return result;
		}
	}
}
