using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace SecureCodec
{
	internal partial class StringCipher
	{
		private static object resourceText1;

		private static object resourceText2;

		private static object resourceText3;

		private static object resourceText4;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static StringCipher()
		{
			InitializeSession();
			InitializeEngine();
			resourceText1 = GetEncodedString(417082);
			resourceText2 = GetEncodedString(417150);
			resourceText3 = GetEncodedString(417242);
			resourceText4 = GetEncodedString(234340);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] BuildKeyBytes(object keyText)
		{
			while (GetStringLength(keyText) < 10)
			{
				keyText = ConcatStrings(keyText, GetEncodedString(417034));
			}
			keyText = SubstringOf(keyText, 0, 8);
			return (byte[])GetEncodingBytes(GetUtf8Encoding(), keyText);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string EncryptString(object plainText, object keyText)
		{
			return (string)EncryptStringInner(plainText, keyText);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string EncryptStringCore(object plainText, object keyText)
		{
			try
			{
				byte[] key = (byte[])GetKeyBytes(keyText);
				byte[] iv = key;
				byte[] data = (byte[])GetEncodingBytes(GetUtf8Encoding(), plainText);
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, (ICryptoTransform)CreateEncryptor2(des, key, iv), CryptoStreamMode.Write);
				WriteBytes(cryptoStream, data, 0, data.Length);
				FlushFinalBlock2(cryptoStream);
				return (string)ToBase64String(MemoryStreamToArray(memoryStream));
			}
			catch
			{
				return (string)plainText;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] EncryptBytes(object data, object keyText)
		{
			byte[] key = (byte[])GetKeyBytes(keyText);
			byte[] iv = key;
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			ICryptoTransform encryptor = (ICryptoTransform)CreateEncryptor2(des, key, iv);
			using (MemoryStream memoryStream = new MemoryStream())
			{
				using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
				{
					WriteBytes(cryptoStream, data, 0, ((Array)data).Length);
					FlushFinalBlock2(cryptoStream);
					return (byte[])MemoryStreamToArray(memoryStream);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DecryptString(object cipherText, object keyText)
		{
			return (string)DecryptStringInner(cipherText, keyText);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string DecryptStringCore(object cipherText, object keyText)
		{
			try
			{
				byte[] key = (byte[])GetKeyBytes(keyText);
				byte[] iv = key;
				byte[] data = (byte[])FromBase64Bytes(cipherText);
				data = (byte[])StripMarkerHeader(data);
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, (ICryptoTransform)CreateDecryptor2(des, key, iv), CryptoStreamMode.Write);
				WriteBytes(cryptoStream, data, 0, data.Length);
				FlushFinalBlock2(cryptoStream);
				return (string)GetUtf8String(GetUtf8Encoding(), MemoryStreamToArray(memoryStream));
			}
			catch
			{
				return (string)cipherText;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] DecryptBytes(object base64Text)
		{
			return (byte[])DecryptBytesInner(base64Text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] DecryptBytesCore(object base64Text)
		{
			try
			{
				byte[] key = (byte[])GetKeyBytes("");
				byte[] iv = key;
				byte[] data = (byte[])FromBase64Bytes(base64Text);
				data = (byte[])StripMarkerHeader(data);
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, (ICryptoTransform)CreateDecryptor2(des, key, iv), CryptoStreamMode.Write);
				WriteBytes(cryptoStream, data, 0, data.Length);
				FlushFinalBlock2(cryptoStream);
				return (byte[])MemoryStreamToArray(memoryStream);
			}
			catch (Exception exception)
			{
				LogError(GetExceptionMessage(exception));
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] DecryptBytesWithMarker(object data)
		{
			data = StripMarkerHeader(data);
			try
			{
				byte[] key = (byte[])GetKeyBytes("");
				byte[] iv = key;
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, (ICryptoTransform)CreateDecryptor2(des, key, iv), CryptoStreamMode.Write);
				WriteBytes(cryptoStream, data, 0, ((Array)data).Length);
				FlushFinalBlock2(cryptoStream);
				return (byte[])MemoryStreamToArray(memoryStream);
			}
			catch
			{
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] DecryptBytesWithKey(object data, object keyText)
		{
			data = StripMarkerHeader(data);
			try
			{
				byte[] key = (byte[])GetKeyBytes(keyText);
				byte[] iv = key;
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, (ICryptoTransform)CreateDecryptor2(des, key, iv), CryptoStreamMode.Write);
				WriteBytes(cryptoStream, data, 0, ((Array)data).Length);
				FlushFinalBlock2(cryptoStream);
				return (byte[])MemoryStreamToArray(memoryStream);
			}
			catch (Exception exception)
			{
				LogError(ConcatStrings(GetEncodedString(417044), GetExceptionMessage(exception)));
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] StripMarker(object data)
		{
			byte[] bytes = (byte[])data;
			if (bytes.Length <= 80)
			{
				return bytes;
			}
			if (bytes[bytes.Length - 1] != 89)
			{
				return bytes;
			}
			if (bytes[bytes.Length - 2] != 88)
			{
				return bytes;
			}
			byte[] result = new byte[bytes.Length - 80];
			CopyArray(bytes, result, result.Length);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] BuildMarkerHeader(object data)
		{
			Random random = new Random();
			byte[] marker = new byte[80];
			for (int i = 0; i < marker.Length; i++)
			{
				marker[i] = (byte)NextRandom(random, 1, 127);
			}
			MD5 md5 = new MD5CryptoServiceProvider();
			byte[] hash = (byte[])ComputeHash2(md5, data);
			int hashIndex = 0;
			for (int markerIndex = 10; markerIndex < marker.Length; markerIndex += 2)
			{
				marker[markerIndex] = hash[hashIndex];
				hashIndex++;
				if (hashIndex >= hash.Length)
				{
					hashIndex = 0;
				}
			}
			marker[78] = 88;
			marker[79] = 89;
			return marker;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool CompareMarkers(object first, object second)
		{
			for (int index = 10; index < 80; index += 2)
			{
				if (((byte[])first)[index] != ((byte[])second)[index])
				{
					return false;
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringCipher()
		{
			InitializeEngine();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodedString(int c)
		{
			return Resources.ResourceLookup.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object c)
		{
			return ((string)c).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringOf(object c, int d, int e)
		{
			return ((string)c).Substring(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodingBytes(object c, object d)
		{
			return ((Encoding)c).GetBytes((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncryptStringInner(object c, object d)
		{
			return EncryptStringCore(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetKeyBytes(object c)
		{
			return BuildKeyBytes(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateEncryptor2(object c, object d, object e)
		{
			return ((SymmetricAlgorithm)c).CreateEncryptor((byte[])d, (byte[])e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteBytes(object c, object d, int e, int o)
		{
			((Stream)c).Write((byte[])d, e, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FlushFinalBlock2(object c)
		{
			((CryptoStream)c).FlushFinalBlock();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MemoryStreamToArray(object c)
		{
			return ((MemoryStream)c).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64String(object c)
		{
			return Convert.ToBase64String((byte[])c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecryptStringInner(object c, object d)
		{
			return DecryptStringCore(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FromBase64Bytes(object c)
		{
			return Convert.FromBase64String((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StripMarkerHeader(object c)
		{
			return StripMarker(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDecryptor2(object c, object d, object e)
		{
			return ((SymmetricAlgorithm)c).CreateDecryptor((byte[])d, (byte[])e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8String(object c, object d)
		{
			return ((Encoding)c).GetString((byte[])d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecryptBytesInner(object c)
		{
			return DecryptBytesCore(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogError(object c)
		{
			ErrorReporting.ErrorLogger.Report(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyArray(object c, object d, int e)
		{
			Array.Copy((Array)c, (Array)d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int NextRandom(object c, int d, int e)
		{
			return ((Random)c).Next(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ComputeHash2(object c, object d)
		{
			return ((HashAlgorithm)c).ComputeHash((byte[])d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
		{
			return File.Exists((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetFileCreationTime(object c)
		{
			return File.GetCreationTime((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetFileLastWriteTime(object c)
		{
			return File.GetLastWriteTime((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object c)
		{
			File.Delete((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BuildMarkerHeaderInner(object c)
		{
			return BuildMarkerHeader(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeStringTransform(object c, object d)
		{
			return ((ValueComparison.TextFileHelper)c).ReadAllBytes((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyArrayTo(object c, object d, int e)
		{
			((Array)c).CopyTo((Array)d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckStringMatchesBytes(object c, object d, object e)
		{
			return ((ValueComparison.TextFileHelper)c).SaveBytes((string)d, (byte[])e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveFile(object c, object d)
		{
			File.Move((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileCreationTime(object c, DateTime d)
		{
			File.SetCreationTime((string)c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileLastWriteTime(object c, DateTime d)
		{
			File.SetLastWriteTime((string)c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreBytesEqual(object c, object d)
		{
			return CompareMarkers(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeEngine()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeSession()
		{
			Startup5.StaticInitializer.Initialize();
		}
	}
}
