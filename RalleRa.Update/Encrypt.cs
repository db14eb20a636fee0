/*
 * Converts a string to DES ciphertext in Base64 and back, with the .NET default CBC mode and PKCS7
 * padding. Both methods use the same fixed IV and the first eight characters of the key, so text
 * is only recovered with the key it was encrypted with.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace RalleRa.Update
{
	public class Encrypt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string EncryptDES(string encryptString, string encryptKey)
		{
			// Only the first eight characters form the key. A shorter key makes Substring throw,
			// and non-ASCII characters give more than eight UTF-8 bytes, which DES rejects as a
			// key size.
			byte[] keyBytes = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
			byte[] ivBytes = Encrypt.IV;
			byte[] inputBytes = Encoding.UTF8.GetBytes(encryptString);
			DESCryptoServiceProvider descryptoServiceProvider = new DESCryptoServiceProvider();
			MemoryStream memoryStream = new MemoryStream();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, descryptoServiceProvider.CreateEncryptor(keyBytes, ivBytes), CryptoStreamMode.Write);
			cryptoStream.Write(inputBytes, 0, inputBytes.Length);
			// FlushFinalBlock writes the padded last block; without it the output would lack its
			// final bytes. Output rounds up to whole 8-byte blocks, e.g. 5 bytes become 8 and 8
			// become 16.
			cryptoStream.FlushFinalBlock();
			return Convert.ToBase64String(memoryStream.ToArray());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecryptDES(string decryptString, string decryptKey)
		{
			byte[] keyBytes = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
			byte[] ivBytes = Encrypt.IV;
			// Input that is not valid Base64 throws FormatException here; a wrong key usually
			// fails the padding check in FlushFinalBlock.
			byte[] inputBytes = Convert.FromBase64String(decryptString);
			DESCryptoServiceProvider descryptoServiceProvider = new DESCryptoServiceProvider();
			MemoryStream memoryStream = new MemoryStream();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, descryptoServiceProvider.CreateDecryptor(keyBytes, ivBytes), CryptoStreamMode.Write);
			cryptoStream.Write(inputBytes, 0, inputBytes.Length);
			cryptoStream.FlushFinalBlock();
			return Encoding.UTF8.GetString(memoryStream.ToArray());
		}

		/// <summary>
		/// One IV shared by both methods, so the same key round-trips.
		/// </summary>
		private static byte[] IV = new byte[]
		{
			0x01,
			0x02,
			0x03,
			0x04,
			0x05,
			0x06,
			0x07,
			0x08
		};
	}
}
