/*
 * Saves a string to a file as DES-encrypted Base64 text and reads it back. Both methods use the
 * key StringLookup.ol99ukmDA(0), so they must stay paired.
 */
using ResourceRoot;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace RalleRa.Update
{
	public class FileHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetFileStr(string path)
		{
			string result;
			// OpenOrCreate makes a missing file an empty one, so a missing file returns "" rather
			// than throwing.
			using (FileStream fileStream = new FileStream(path, FileMode.OpenOrCreate))
			{
				byte[] buffer = new byte[fileStream.Length];
				fileStream.Read(buffer, 0, buffer.Length);
				// The file holds Base64, which is ASCII, so Encoding.Default decodes the UTF-8
				// bytes written by SetFileStr the same way.
				string decryptString = Encoding.Default.GetString(buffer);
				bool flag = decryptString != "";
				if (flag)
				{
					result = Encrypt.DecryptDES(decryptString, StringLookup.ol99ukmDA(0));
				}
				else
				{
					result = "";
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetFileStr(string path, string str)
		{
			bool flag = File.Exists(path);
			if (flag)
			{
				// OpenOrCreate does not truncate, so deleting first stops a shorter new text from
				// leaving old trailing bytes.
				File.Delete(path);
			}
			using (FileStream fileStream = new FileStream(path, FileMode.OpenOrCreate))
			{
				byte[] bytes = Encoding.UTF8.GetBytes(Encrypt.EncryptDES(str, StringLookup.ol99ukmDA(0)));
				fileStream.Write(bytes, 0, bytes.Length);
			}
		}
	}
}
