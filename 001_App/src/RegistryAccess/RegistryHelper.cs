/*
 * Wraps Microsoft.Win32 registry calls and a few string operations behind object-typed static
 * helpers, and declares native registry and WOW64 redirection imports. ReadRegistryValue opens a
 * base key under HKEY_LOCAL_MACHINE whose path comes from the string table, then a named subkey,
 * and returns a value as text or an empty string, creating the subkey when it is absent. The
 * static constructor runs two initialization calls before filling the native hive handle fields,
 * which GetHiveHandle picks between by comparing a name against string-table entries.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace RegistryAccess
{
	internal partial class RegistryHelper
	{
		/// <summary>
		/// Set once by the instance constructor from string-table entries.
		/// </summary>
		private object	value1;

		private object	value2;

		private object	value3;

		private object	value4;

		private object	value5;

		/// <summary>
		/// Native root-key handles filled by the static constructor and returned by GetHiveHandle
		/// in a form RegOpenKeyEx accepts.
		/// </summary>
		private static nuint	hiveClassesRoot;

		private static nuint	hiveCurrentUser;

		private static nuint	hiveLocalMachine;

		private static nuint	hiveUsers;

		private static nuint	hiveCurrentConfig;

		/// <summary>
		/// The disable call hands back the previous state through oldValue, and the revert call
		/// needs that same value to restore it.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "Wow64DisableWow64FsRedirection", CharSet = CharSet.Auto, SetLastError = true)]
	internal static extern bool Wow64DisableWow64FsRedirection(ref IntPtr oldValue);

		[DllImport("Kernel32.dll", EntryPoint = "Wow64RevertWow64FsRedirection", CharSet = CharSet.Auto, SetLastError = true)]
	internal static extern bool Wow64RevertWow64FsRedirection(IntPtr oldValue);

		/// <summary>
		/// Returns a Win32 error code, zero on success; samDesired is the access mask.
		/// </summary>
		[DllImport("Advapi32.dll", EntryPoint = "RegOpenKeyEx", CharSet = CharSet.Auto, SetLastError = true)]
	internal static extern uint RegOpenKeyEx(nuint hKey, string subKey, uint options, [MarshalAs(UnmanagedType.I4)] int samDesired, out IntPtr result);

		[DllImport("Advapi32.dll", EntryPoint = "RegDisableReflectionKey", CharSet = CharSet.Auto, SetLastError = true)]
	internal static extern long RegDisableReflectionKey(IntPtr hKey);

		[DllImport("Advapi32.dll", EntryPoint = "RegEnableReflectionKey", CharSet = CharSet.Auto, SetLastError = true)]
	internal static extern long RegEnableReflectionKey(IntPtr hKey);

		/// <summary>
		/// dataSize carries the buffer size in and the written size out.
		/// </summary>
		[DllImport("Advapi32.dll", EntryPoint = "RegQueryValueEx", CharSet = CharSet.Auto, SetLastError = true)]
	private static extern int RegQueryValueEx(IntPtr hKey, string valueName, int reserved, out uint type, StringBuilder data, ref uint dataSize);

		internal string ReadRegistryValue(string c, string d)
		{
			RegistryKey		reg;
			string			res;
			try
			{
				// Opened writable because CreateKey below adds a subkey beneath this key.
				RegistryKey		regBaseKey		= (RegistryKey)OpenKey(Registry.LocalMachine, LookupString(254784), true);
				if (regBaseKey == null)
				{
					// A missing base key yields a string-table entry rather than an empty string.
					res		= (string)LookupString(4592);
				}
				else
				{
					reg		= (RegistryKey)OpenKey(regBaseKey, c, true);
					if (reg != null)
					{
						// A missing value becomes an empty string; non-string values go through
						// ToString, so a DWORD of 5 returns "5".
						res		= ((ReadValue(reg, d) == null) ? "" : ReadValue(reg, d).ToString());
					}
					else
					{
						// An absent subkey is created, and the result stays empty since a new key
						// holds no values.
						reg		= (RegistryKey)CreateKey(regBaseKey, c);
						res		= "";
					}
				}
			}
			catch (Exception)
			{
				// Any failure, such as denied access or a failed cast, is reduced to an empty
				// string.
				res = "";
			}
			string result = res;
			
			return result;
		}

		/// <summary>
		/// Comparison is ordinal and case-sensitive, so a null, unmatched or differently cased name
		/// falls back to the classes-root handle.
		/// </summary>
		private static nuint GetHiveHandle(object c)
		{
			string	text		= (string)c;
			if (text == null)
			{
				return RegistryHelper.hiveClassesRoot;
			}
			if (RegistryHelper.StringEquals(text, LookupString(254804)))
			{
				return RegistryHelper.hiveClassesRoot;
			}
			if (RegistryHelper.StringEquals(text, LookupString(254842)))
			{
				return RegistryHelper.hiveCurrentUser;
			}
			if (RegistryHelper.StringEquals(text, LookupString(254880)))
			{
				return RegistryHelper.hiveLocalMachine;
			}
			if (RegistryHelper.StringEquals(text, LookupString(254920)))
			{
				return RegistryHelper.hiveUsers;
			}
			if (RegistryHelper.StringEquals(text, LookupString(254944)))
			{
				return RegistryHelper.hiveCurrentConfig;
			}
			return RegistryHelper.hiveClassesRoot;
		}

		public RegistryHelper()
		{
			// Both constructors call the same startup task before touching string-table entries.
			RunStartupTasks();
			this.value1		= LookupString(254986);
			this.value2		= LookupString(255102);
			this.value3		= LookupString(255170);
			this.value4		= LookupString(255222);
			this.value5		= LookupString(255290);
		}

		static RegistryHelper()
		{
			// Both tasks run before any hive field is assigned.
			RegistryHelper.RunCleanupTasks();
			RegistryHelper.RunStartupTasks();
			// These are the predefined Windows HKEY values 0x80000000 to 0x80000003 and
			// 0x80000005; 0x80000004 is not mapped.
			RegistryHelper.hiveClassesRoot		= RegistryHelper.ToNativeHandle(2147483648u);
			RegistryHelper.hiveCurrentUser		= RegistryHelper.ToNativeHandle(2147483649u);
			RegistryHelper.hiveLocalMachine		= RegistryHelper.ToNativeHandle(2147483650u);
			RegistryHelper.hiveUsers		= RegistryHelper.ToNativeHandle(2147483651u);
			RegistryHelper.hiveCurrentConfig	= RegistryHelper.ToNativeHandle(2147483653u);
		}

		internal static object LookupString(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		internal static object OpenKey(object c, object d, bool e)
		{
			// Passing true for e opens the subkey writable; a missing subkey gives null.
			return ((RegistryKey)c).OpenSubKey((string)d, e);
		}

		internal static object CreateKey(object c, object d)
		{
			return ((RegistryKey)c).CreateSubKey((string)d);
		}

		internal static void WriteValue(object c, object d, object e)
		{
			((RegistryKey)c).SetValue((string)d, e);
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		internal static object ReadValue(object c, object d)
		{
			// Returns null when the value does not exist, which ReadRegistryValue checks for.
			return ((RegistryKey)c).GetValue((string)d);
		}

		internal static object OpenKeyReadOnly(object c, object d)
		{
			return ((RegistryKey)c).OpenSubKey((string)d);
		}

		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		internal static object ConcatFour(object c, object d, object e, object o)
		{
			// A null argument adds nothing to the result, while a non-string argument throws
			// InvalidCastException.
			return ((string)c + (string)d + (string)e + (string)o);
		}

		internal static void LogError(object c)
		{
			DiagnosticsLogging.DiagnosticLogger.Log(c);
		}

		internal static object ConcatTwo(object c, object d)
		{
			return ((string)c + (string)d);
		}

		internal static bool StringEquals(object c, object d)
		{
			// Two nulls compare equal.
			return (string)c == (string)d;
		}

		internal static int GetStringLength(object c)
		{
			return ((string)c).Length;
		}

		internal static nuint ResolveHive(object c)
		{
			return RegistryHelper.GetHiveHandle(c);
		}

		internal static object PadLeftString(object c, int d)
		{
			// Pads with spaces to a total width, so "ab" with 4 becomes "  ab".
			return ((string)c).PadLeft(d);
		}

		internal static object TrimString(object c)
		{
			return ((string)c).Trim();
		}

		internal static void RunStartupTasks()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		internal static void RunCleanupTasks()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

		internal static nuint ToNativeHandle(uint c)
		{
			// Widening conversion; the value is unchanged.
			return c;
		}
	}
}
