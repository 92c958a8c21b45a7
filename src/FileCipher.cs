using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace App
{
	/// <summary>
	/// Encrypts and decrypts whole files with DES, deriving key and IV from the password, so both
	/// methods must keep the same derivation.
	/// </summary>
	class FileCipher
	{
		private static string defaultPassword = "";

		private static byte[] key;

		private static byte[] iv;

		public FileCipher()
		{
		}

		public static bool TryEncryptFile(string inputPath, string outputPath, string password)
		{
			try
			{
				DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
				if (password == "")
				{
					password = defaultPassword;
				}
				FileStream fileStream = new FileStream(inputPath, FileMode.Open, FileAccess.Read);
				byte[] array = new byte[fileStream.Length];
				fileStream.Read(array, 0, (int)fileStream.Length);
				fileStream.Close();
				byte[] bytes = new UTF8Encoding().GetBytes(password);
				SHA1 sHA = SHA1.Create();
				byte[] array2 = sHA.ComputeHash(bytes);
				key = new byte[8];
				iv = new byte[8];
				// SHA-1 yields 20 bytes: bytes 0–7 become the key, 8–15 the IV, 16–19 go unused.
				for (int i = 0; i < 8; i++)
				{
					key[i] = array2[i];
				}
				for (int j = 8; j < 16; j++)
				{
					iv[j - 8] = array2[j];
				}
				dESCryptoServiceProvider.Key = key;
				dESCryptoServiceProvider.IV = iv;
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, dESCryptoServiceProvider.CreateEncryptor(), CryptoStreamMode.Write);
				cryptoStream.Write(array, 0, array.Length);
				// Writes the padded final block: 13 plaintext bytes give 16, 16 give 24.
				cryptoStream.FlushFinalBlock();
				fileStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write);
				byte[] array3 = memoryStream.ToArray();
				byte[] array4 = array3;
				foreach (byte b in array4)
				{
					fileStream.WriteByte(b);
				}
				fileStream.Close();
				cryptoStream.Close();
				memoryStream.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static Stream DecryptFileToStream(string inputPath, string password)
		{
			try
			{
				DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
				if (password == "")
				{
					password = defaultPassword;
				}
				FileStream fileStream = new FileStream(inputPath, FileMode.Open, FileAccess.Read);
				byte[] array = new byte[fileStream.Length];
				fileStream.Read(array, 0, (int)fileStream.Length);
				fileStream.Close();
				byte[] bytes = new UTF8Encoding().GetBytes(password);
				SHA1 sHA = SHA1.Create();
				byte[] array2 = sHA.ComputeHash(bytes);
				key = new byte[8];
				iv = new byte[8];
				for (int i = 0; i < 8; i++)
				{
					key[i] = array2[i];
				}
				for (int j = 8; j < 16; j++)
				{
					iv[j - 8] = array2[j];
				}
				dESCryptoServiceProvider.Key = key;
				dESCryptoServiceProvider.IV = iv;
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, dESCryptoServiceProvider.CreateDecryptor(), CryptoStreamMode.Write);
				cryptoStream.Write(array, 0, array.Length);
				// This strips the padding; a wrong password usually fails that check and the
				// method returns null.
				cryptoStream.FlushFinalBlock();
				fileStream.Close();
				// cryptoStream stays open because closing it would close memoryStream; the
				// stream's position is at its end, so callers must seek to 0 before reading.
				return memoryStream;
			}
			catch
			{
				return null;
			}
		}
	}
}
