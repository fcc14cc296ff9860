using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SecureText
{
	internal partial class SecureTextCodec
	{
		private static object textValue1;

		private static object textValue2;

		private static object textValue3;

		private static object textValue4;

		private static byte[] GetKeyBytes(object c)
		{
			while (GetStringLength(c) < 10)
			{
				c = ConcatStrings(c, LookupString(348032));
			}
			c = SubstringOf(c, 0, 8);
			return (byte[])GetEncodedBytes(GetUtf8Encoding(), c);
		}

		internal static string DecryptDesString(object c, object d)
		{
			return (string)DecryptDesTextCore(c, d);
		}

		private static string EncryptDesText(object c, object d)
		{
			try
			{
				byte[] bytes = (byte[])GetKeyBytesCore(d);
				byte[] rgbIV = bytes;
				byte[] bytes2 = (byte[])GetEncodedBytes(GetUtf8Encoding(), c);
				DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, (ICryptoTransform)CreateEncryptor2(dESCryptoServiceProvider, bytes, rgbIV), CryptoStreamMode.Write);
				WriteBytes(cryptoStream, bytes2, 0, bytes2.Length);
				FlushFinalBlock2(cryptoStream);
				return (string)ToBase64Text(ReadMemoryBytes(memoryStream));
			}
			catch
			{
				return (string)c;
			}
		}

		internal static byte[] EncryptDesBytes(object c, object d)
		{
			byte[] bytes = (byte[])GetKeyBytesCore(d);
			byte[] rgbIV = bytes;
			DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
			ICryptoTransform transf = (ICryptoTransform)CreateEncryptor2(dESCryptoServiceProvider, bytes, rgbIV);
			MemoryStream memoryStream = new MemoryStream();
			byte[] array;
			try
			{
				CryptoStream cryptoStream = new CryptoStream(memoryStream, transf, CryptoStreamMode.Write);
				try
				{
					WriteBytes(cryptoStream, c, 0, ((Array)c).Length);
					FlushFinalBlock2(cryptoStream);
					array = (byte[])ReadMemoryBytes(memoryStream);
				}
				finally
				{
					if (cryptoStream != null)
					{
						DisposeQuietly(cryptoStream);
					}
				}
			}
			finally
			{
				if (memoryStream != null)
				{
					DisposeQuietly(memoryStream);
				}
			}
			return array;
		}

		internal static string DecryptBase64Des(object c, object d)
		{
			return (string)DecryptBase64Core(c, d);
		}

		private static string DecryptDesText(object c, object d)
		{
			try
			{
				byte[] bytes = (byte[])GetKeyBytesCore(d);
				byte[] rgbIV = bytes;
				byte[] bytes2 = (byte[])FromBase64Bytes(c);
				bytes2 = (byte[])StripSignatureTrailer(bytes2);
				DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, (ICryptoTransform)CreateDecryptor2(dESCryptoServiceProvider, bytes, rgbIV), CryptoStreamMode.Write);
				WriteBytes(cryptoStream, bytes2, 0, bytes2.Length);
				FlushFinalBlock2(cryptoStream);
				return (string)GetUtf8String(GetUtf8Encoding(), ReadMemoryBytes(memoryStream));
			}
			catch
			{
				return (string)c;
			}
		}

		internal static byte[] EncryptTextBytes(object c)
		{
			return (byte[])DecryptTextBytesCore(c);
		}

		private static byte[] DecryptTextBytes(object c)
		{
			try
			{
				byte[] bytes = (byte[])GetKeyBytesCore("");
				byte[] rgbIV = bytes;
				byte[] array = (byte[])FromBase64Bytes(c);
				array = (byte[])StripSignatureTrailer(array);
				DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, (ICryptoTransform)CreateDecryptor2(dESCryptoServiceProvider, bytes, rgbIV), CryptoStreamMode.Write);
				WriteBytes(cryptoStream, array, 0, array.Length);
				FlushFinalBlock2(cryptoStream);
				return (byte[])ReadMemoryBytes(memoryStream);
			}
			catch (Exception ex)
			{
				LogException(GetExceptionMessage(ex));
				return null;
			}
		}

		internal static byte[] TryDecryptDesBytes(object c)
		{
			c = StripSignatureTrailer(c);
			try
			{
				byte[] bytes = (byte[])GetKeyBytesCore("");
				byte[] rgbIV = bytes;
				DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, (ICryptoTransform)CreateDecryptor2(dESCryptoServiceProvider, bytes, rgbIV), CryptoStreamMode.Write);
				WriteBytes(cryptoStream, c, 0, ((Array)c).Length);
				FlushFinalBlock2(cryptoStream);
				return (byte[])ReadMemoryBytes(memoryStream);
			}
			catch
			{
				return null;
			}
		}

		internal static byte[] EncryptDesWithKey(object c, object d)
		{
			c = StripSignatureTrailer(c);
			try
			{
				byte[] bytes = (byte[])GetKeyBytesCore(d);
				byte[] rgbIV = bytes;
				DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, (ICryptoTransform)CreateDecryptor2(dESCryptoServiceProvider, bytes, rgbIV), CryptoStreamMode.Write);
				WriteBytes(cryptoStream, c, 0, ((Array)c).Length);
				FlushFinalBlock2(cryptoStream);
				return (byte[])ReadMemoryBytes(memoryStream);
			}
			catch (Exception ex)
			{
				LogException(ConcatStrings(LookupString(348042), GetExceptionMessage(ex)));
				return null;
			}
		}

		private static byte[] RemoveSignatureTrailer(object c)
		{
			if (((Array)c).Length <= 80)
			{
				return (byte[])c;
			}
			if (((byte[])c)[((Array)c).Length - 1] != 89)
			{
				return (byte[])c;
			}
			if (((byte[])c)[((Array)c).Length - 2] != 88)
			{
				return (byte[])c;
			}
			byte[] array = new byte[((Array)c).Length - 80];
			CopyBytes(c, array, array.Length);
			return array;
		}

		private static byte[] BuildSignatureBlock(object c)
		{
			Random random = new Random();
			byte[] array = new byte[80];
			for (int num2 = 0; num2 < array.Length; num2++)
			{
				array[num2] = (byte)NextRandomInt(random, 1, 127);
			}
			MD5 mD = new MD5CryptoServiceProvider();
			byte[] array2 = (byte[])ComputeMd5Hash(mD, c);
			int num3 = 0;
			for (int num4 = 10; num4 < array.Length; num4 += 2)
			{
				array[num4] = array2[num3];
				num3++;
				if (num3 >= array2.Length)
				{
					num3 = 0;
				}
			}
			array[78] = 88;
			array[79] = 89;
			return array;
		}

		private static bool MatchSignatureBlocks(object c, object d)
		{
			for (int num = 10; num < 80; num += 2)
			{
				if (((byte[])c)[num] != ((byte[])d)[num])
				{
					return false;
				}
			}
			return true;
		}

		public SecureTextCodec()
		{
			InitializeRuntime();
		}

		static SecureTextCodec()
		{
			LoadResources();
			InitializeRuntime();
			textValue1 = LookupString(348104);
			textValue2 = LookupString(348172);
			textValue3 = LookupString(348264);
			textValue4 = LookupString(19180);
		}

		internal static object LookupString(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		internal static object ConcatStrings(object c, object d)
		{
			return (string)c + (string)d;
		}

		internal static int GetStringLength(object c)
		{
			return ((string)c).Length;
		}

		internal static object SubstringOf(object c, int d, int e)
		{
			return ((string)c).Substring(d, e);
		}

		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		internal static object GetEncodedBytes(object c, object d)
		{
			return ((Encoding)c).GetBytes((string)d);
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static object DecryptDesTextCore(object c, object d)
		{
			return EncryptDesText(c, d);
		}

		internal static object GetKeyBytesCore(object c)
		{
			return GetKeyBytes(c);
		}

		internal static object CreateEncryptor2(object c, object d, object e)
		{
			return ((SymmetricAlgorithm)c).CreateEncryptor((byte[])d, (byte[])e);
		}

		internal static void WriteBytes(object c, object d, int e, int o)
		{
			((Stream)c).Write((byte[])d, e, o);
		}

		internal static void FlushFinalBlock2(object c)
		{
			((CryptoStream)c).FlushFinalBlock();
		}

		internal static object ReadMemoryBytes(object c)
		{
			return ((MemoryStream)c).ToArray();
		}

		internal static object ToBase64Text(object c)
		{
			return Convert.ToBase64String((byte[])c);
		}

		internal static void DisposeQuietly(object c)
		{
			((IDisposable)c).Dispose();
		}

		internal static object DecryptBase64Core(object c, object d)
		{
			return DecryptDesText(c, d);
		}

		internal static object FromBase64Bytes(object c)
		{
			return Convert.FromBase64String((string)c);
		}

		internal static object StripSignatureTrailer(object c)
		{
			return RemoveSignatureTrailer(c);
		}

		internal static object CreateDecryptor2(object c, object d, object e)
		{
			return ((SymmetricAlgorithm)c).CreateDecryptor((byte[])d, (byte[])e);
		}

		internal static object GetUtf8String(object c, object d)
		{
			return ((Encoding)c).GetString((byte[])d);
		}

		internal static object DecryptTextBytesCore(object c)
		{
			return DecryptTextBytes(c);
		}

		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		internal static void LogException(object c)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportSilently(c);
		}

		internal static void CopyBytes(object c, object d, int e)
		{
			Array.Copy((Array)c, (Array)d, e);
		}

		internal static int NextRandomInt(object c, int d, int e)
		{
			return ((Random)c).Next(d, e);
		}

		internal static object ComputeMd5Hash(object c, object d)
		{
			return ((HashAlgorithm)c).ComputeHash((byte[])d);
		}

		internal static bool FileExists(object c)
		{
			return File.Exists((string)c);
		}

		internal static DateTime GetFileCreationTime(object c)
		{
			return File.GetCreationTime((string)c);
		}

		internal static DateTime GetFileLastWriteTime(object c)
		{
			return File.GetLastWriteTime((string)c);
		}

		internal static void DeleteFile(object c)
		{
			File.Delete((string)c);
		}

		internal static object CreateSignatureBlock(object c)
		{
			return BuildSignatureBlock(c);
		}

		internal static object ReadRecordFromStore(object c, object d)
		{
			return ((TextFileTools.TextHelpers2)c).ReadFileBytes((string)d);
		}

		internal static void CopyArray(object c, object d, int e)
		{
			((Array)c).CopyTo((Array)d, e);
		}

		internal static bool VerifyStoredSignature(object c, object d, object e)
		{
			return ((TextFileTools.TextHelpers2)c).TryWriteBytes((string)d, (byte[])e);
		}

		internal static void MoveFile(object c, object d)
		{
			File.Move((string)c, (string)d);
		}

		internal static void SetFileCreationTime(object c, DateTime d)
		{
			File.SetCreationTime((string)c, d);
		}

		internal static void SetFileLastWriteTime(object c, DateTime d)
		{
			File.SetLastWriteTime((string)c, d);
		}

		internal static bool CompareSignatureBlocks(object c, object d)
		{
			return MatchSignatureBlocks(c, d);
		}

		internal static void InitializeRuntime()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		internal static void LoadResources()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
