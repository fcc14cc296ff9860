/*
 * Builds identifying strings for the machine from three sources: network adapter addresses, one
 * value parsed from a WMI object's text, and folder names under the user's personal folder.
 * ComputeIdentifier tries three adapter sources in order and keeps the first that gives a
 * non-empty table: registry-listed devices queried through a device control call, then WMI
 * instances, then .NET network interfaces. Every candidate passes through IsValidAdapter first.
 * GetMotherboardSerial caches its value in an instance field. The static wrappers each do one cast
 * and one library call, and text constants come from LookupString by numeric id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HardwareProfiling
{
	internal partial class HardwareIdentifier
	{
		/// <summary>
		/// Cache for GetMotherboardSerial. The constructor sets it to empty, and
		/// GetMotherboardSerial treats an empty value as the signal to query again, so the field
		/// must never be null.
		/// </summary>
		private string motherboardSerial;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetMotherboardSerial()
		{
			// A failed attempt leaves the cache empty, so every later call retries the WMI query
			// until one parse succeeds.
			if (this.motherboardSerial.Length == 0)
			{
				try
				{
					ObjectQuery query = new ObjectQuery((string)LookupString(20484));
					ManagementScope scope = new ManagementScope();
					ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
					ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
					string text2 = "";
					// Only the last returned object's text is kept. With no results text2 stays
					// empty, the parsing below throws, and the empty catch leaves the cache unset.
					foreach (ManagementObject managementObject in managementObjectCollection)
					{
						text2 = managementObject.GetText(TextFormat.Mof);
					}
					int num = text2.IndexOf((string)LookupString(20558));
					// Skips 12 characters from the start of the marker found in the text, then
					// cuts at the first ';'. If there is no ';', Remove(-1) throws and the catch
					// absorbs it.
					string text = text2.Substring(num + 12);
					text = text.Remove(text.IndexOf(';'));
					text = (string)ValueComparison.TextFileHelper.StripTrailingMarks(text);
					// Keeps the 12 characters that start at index 2. For example, a 20-character
					// string yields characters 2 through 13. A string shorter than 14 characters
					// throws here, so nothing is cached.
					text = text.Substring(2, 12);
					this.motherboardSerial = text;
				}
				catch
				{
				}
			}
			return this.motherboardSerial;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HardwareIdentifier()
		{
			// The static constructor has already run by this point. TriggerInit then runs before
			// the cache field is made non-null.
			HardwareIdentifier.TriggerInit();
			this.motherboardSerial = "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ComputeIdentifier()
		{
			string result;
			try
			{
				// Uses the same registry, then WMI, then interface fallback as GetAdapterTable.
				// Each later source is consulted only when the earlier one returned null or no
				// entries.
				Hashtable hashtable = this.GetRegistryAdapters();
				if (hashtable == null || hashtable.Count == 0)
				{
					hashtable = this.GetWmiAdapters();
					if (hashtable == null || hashtable.Count == 0)
					{
						hashtable = this.GetInterfaceAdapters();
					}
				}
				string text = "";
				foreach (object obj in hashtable.Keys)
				{
					text = text + obj.ToString() + (string)LookupString(4318) + hashtable[obj].ToString() + (string)LookupString(4176);
				}
				result = text;
			}
			catch
			{
				result = "";
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Hashtable GetAdapterTable()
		{
			// Returns the table itself rather than the joined string. Registry keys are uppercase
			// addresses, WMI entries have empty descriptions, and interface entries keep the
			// interface description.
			Hashtable hashtable = this.GetRegistryAdapters();
			if (hashtable == null || hashtable.Count == 0)
			{
				hashtable = this.GetWmiAdapters();
				if (hashtable == null || hashtable.Count == 0)
				{
					hashtable = this.GetInterfaceAdapters();
				}
			}
			return hashtable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsValidAdapter(string address, string description)
		{
			// The uppercased, trimmed copy is used only for the comparisons up to the length-6
			// test. The final length check uses the raw address.
			string text = address.ToUpper().Trim();
			// Rejects three specific address values outright. Because the comparison uses the
			// uppercased copy, the check ignores case.
			if (text == (string)LookupString(20060) || text == (string)LookupString(20088) || text == (string)LookupString(20116))
			{
				return false;
			}
			// After one separator text is removed, fewer than 6 remaining characters means the
			// address is rejected.
			string text2 = text.Replace((string)LookupString(8932), "");
			if (text2.Length < 6)
			{
				return false;
			}
			// Rejects descriptions that equal one text exactly, contain a second text
			// case-sensitively, or contain either of two texts after lowercasing. A null
			// description would throw here, so callers pass "" instead.
			if (description == (string)LookupString(20144))
			{
				return false;
			}
			if (description.IndexOf((string)LookupString(20200)) != -1)
			{
				return false;
			}
			if (description.ToLower().IndexOf((string)LookupString(20220)) != -1)
			{
				return false;
			}
			if (description.ToLower().IndexOf((string)LookupString(20242)) != -1)
			{
				return false;
			}
			if (address == string.Empty)
			{
				return false;
			}
			// Only a raw address of exactly 12 characters passes. For example, six bytes written
			// as bare hex digits pass, while the same bytes with separators between them (17
			// characters) fail.
			return address.Length == 12;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Hashtable GetRegistryAdapters()
		{
			Hashtable hashtable = new Hashtable();
			try
			{
				// Returns an empty table when the key is missing. If anything throws, the table
				// built so far is returned after a message box is shown.
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey((string)LookupString(20254));
				if (registryKey != null)
				{
					string[] subKeyNames = registryKey.GetSubKeyNames();
					for (int i = 0; i < subKeyNames.Length; i++)
					{
						RegistryKey adapterKey = registryKey.OpenSubKey(subKeyNames[i]);
						if (adapterKey == null)
						{
							continue;
						}
						// Subkeys with no device-name value are skipped. A missing description
						// value becomes "".
						object deviceName = adapterKey.GetValue((string)LookupString(20372));
						object description = adapterKey.GetValue((string)LookupString(20398));
						if (deviceName == null)
						{
							continue;
						}
						// Queries the device directly for its address. An empty result means the
						// open or the query failed, and the subkey is skipped.
						string address = this.ReadPermanentAddress(deviceName.ToString());
						if (address.Length <= 0)
						{
							continue;
						}
						string text = (description != null) ? description.ToString() : "";
						if (this.IsValidAdapter(address, text))
						{
							// Hashtable.Add throws on a duplicate key. That exception ends the
							// whole loop through the outer catch, so adapters listed after the
							// duplicate are not read.
							hashtable.Add(address.ToUpper(), text);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show((string)LookupString(20424) + ex.Message);
			}
			return hashtable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ReadPermanentAddress(string deviceName)
		{
			string text = string.Empty;
			uint handle = 0u;
			try
			{
				// The device path is a fixed prefix followed by the registry device name.
				string fileName = (string)LookupString(20438) + deviceName;
				handle = NativeMethods.CreateFile(fileName, 3221225472u, 3u, 0, 3u, 0u, 0);
				// CreateFile returns a value with all bits set on failure, so that value is
				// treated as no device.
				if (handle != uint.MaxValue)
				{
					byte[] buffer = new byte[6];
					uint bytesReturned = 0u;
					int oid = 16843009;
					// Sends a 4-byte request code and receives up to 6 bytes. A nonzero return
					// means the call succeeded.
					if (NativeMethods.DeviceIoControl(handle, 1507330u, ref oid, 4, buffer, 6, ref bytesReturned, 0) != 0)
					{
						for (int i = 0; i < buffer.Length; i++)
						{
							// Each byte becomes two lowercase hex digits, with PadLeft turning
							// 0x0A into "0a". Six bytes give the 12 characters IsValidAdapter
							// requires, and the caller uppercases the result.
							text += Convert.ToString(buffer[i], 16).PadLeft(2, '0');
						}
					}
				}
			}
			finally
			{
				// Closes the handle whenever it is nonzero, even if the query threw.
				if (handle != 0u)
				{
					NativeMethods.CloseHandle(handle);
				}
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Hashtable GetInterfaceAdapters()
		{
			Hashtable hashtable = new Hashtable();
			try
			{
				NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
				for (int num = 0; num < allNetworkInterfaces.Length; num++)
				{
					NetworkInterface networkInterface = allNetworkInterfaces[num];
					// Keeps interfaces whose type name, lowercased, contains one text, plus all
					// Wireless80211 interfaces.
					if (networkInterface.NetworkInterfaceType.ToString().ToLower().IndexOf((string)LookupString(20450)) == -1
						&& networkInterface.NetworkInterfaceType != NetworkInterfaceType.Wireless80211)
					{
						continue;
					}
					string text2 = networkInterface.Description;
					// PhysicalAddress.ToString gives uppercase hex with no separators, so a 6-byte
					// address arrives as 12 characters.
					string text = networkInterface.GetPhysicalAddress().ToString().ToUpper().Trim();
					if (this.IsValidAdapter(text, text2))
					{
						// A duplicate address makes Add throw. The catch logs the error and the
						// partial table is returned.
						hashtable.Add(text, text2);
					}
				}
			}
			catch (Exception ex)
			{
				LogError((string)LookupString(20470) + ex.Message);
			}
			return hashtable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetRecentFolderNames()
		{
			string text = "";
			try
			{
				// Looks at no more than the first nine entries of the recency-ordered list
				// (indexes 0 to 8), whether or not each one is appended. Only names accepted by
				// IsNumericText are added.
				string text2 = (string)GetSpecialFolderPath(Environment.SpecialFolder.Personal) + (string)LookupString(20584);
				List<DirectoryInfo> list = this.GetDirectoriesByRecency(text2);
				for (int i = 0; i < list.Count; i++)
				{
					if (i > 8)
					{
						break;
					}
					if (ValueComparison.TextFileHelper.IsNumericText(list[i].Name))
					{
						text = text + list[i].Name + (string)LookupString(4176);
					}
				}
				// The second folder looks at no more than six entries (indexes 0 to 5) and skips
				// one specific name. A separator text goes between the two groups and after the
				// second group.
				text2 = (string)GetSpecialFolderPath(Environment.SpecialFolder.Personal) + (string)LookupString(20618);
				text += (string)LookupString(20650);
				List<DirectoryInfo> list2 = this.GetDirectoriesByRecency(text2);
				for (int num = 0; num < list2.Count; num++)
				{
					if (num > 5)
					{
						break;
					}
					if (list2[num].Name != (string)LookupString(20660))
					{
						text = text + list2[num].Name + (string)LookupString(4176);
					}
				}
				text += (string)LookupString(20650);
				// The major version is appended only when a session application object exists. Any
				// exception returns the text built up to that point.
				if (BinderServices.SolidWorksSessionManager.SolidWorksApp != null)
				{
					text += GetNumericSeed().ToString();
				}
			}
			catch
			{
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<DirectoryInfo> GetDirectoriesByRecency(string path)
		{
			List<DirectoryInfo> list = new List<DirectoryInfo>();
			// A missing directory gives an empty list.
			if (Directory.Exists(path))
			{
				foreach (DirectoryInfo directoryInfo in new DirectoryInfo(path).GetDirectories())
				{
					int num = 0;
					for (int i = 0; i < list.Count; i++)
					{
						// The insertion index is the number of entries already listed whose last
						// access time is later than the new directory's last write time. For
						// example, if two listed entries qualify, the new directory goes in at
						// index 2.
						if (list[i].LastAccessTime > directoryInfo.LastWriteTime)
						{
							num++;
						}
					}
					list.Insert(num, directoryInfo);
				}
			}
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Hashtable GetWmiAdapters()
		{
			Hashtable hashtable = new Hashtable();
			try
			{
				foreach (ManagementObject managementObject in new ManagementClass((string)LookupString(20682)).GetInstances())
				{
					// Skips instances whose boolean property is false. A null property makes the
					// cast throw, which is logged and leaves the table empty.
					if (!(bool)managementObject[(string)LookupString(20752)])
					{
						continue;
					}
					// Removes one text from the uppercased address before validation. The
					// description passed in is empty.
					string text = managementObject[(string)LookupString(20774)].ToString().ToUpper().Replace((string)LookupString(4224), "").Trim();
					if (!this.IsValidAdapter(text, ""))
					{
						continue;
					}
					hashtable.Add(text, "");
					// Stops after the first valid address, so this source gives at most one entry.
					break;
				}
			}
			catch (Exception ex)
			{
				LogError((string)LookupString(20798) + ex.Message);
			}
			return hashtable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static HardwareIdentifier()
		{
			// Runs once, before any static or instance member of this class is used.
			HardwareIdentifier.InitializeNativeBridge();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TriggerInit()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEnabled()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDisabled()
		{
			return false;
		}

		/// <summary>
		/// Each wrapper below casts its object argument and makes one call. An argument of the
		/// wrong type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountEntries(object table)
		{
			return ((Hashtable)table).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetKeys(object table)
		{
			return ((Hashtable)table).Keys;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateEnumerator(object collection)
		{
			return ((IEnumerable)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int id)
		{
			// Every text constant in this class is fetched here by numeric id.
			return Resources.ResourceLookup.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableValue(object table, object key)
		{
			return ((Hashtable)table)[key];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object parts)
		{
			return string.Concat((string[])parts);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AdvanceEnumerator(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperCase(object value)
		{
			return ((string)value).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimValue(object value)
		{
			return ((string)value).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEqualString(object left, object right)
		{
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object value, object oldValue, object newValue)
		{
			return ((string)value).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object value)
		{
			return ((string)value).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object value, object search)
		{
			return ((string)value).IndexOf((string)search);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerCase(object value)
		{
			return ((string)value).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNotEqualString(object left, object right)
		{
			return (string)left != (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenRegistrySubKey(object key, object name)
		{
			return ((RegistryKey)key).OpenSubKey((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubKeyNames2(object key)
		{
			return ((RegistryKey)key).GetSubKeyNames();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRegistryValue(object key, object name)
		{
			return ((RegistryKey)key).GetValue((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToTable(object table, object key, object value)
		{
			((Hashtable)table).Add(key, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatTwo(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object message)
		{
			return MessageBox.Show((string)message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBaseString(byte value, int toBase)
		{
			return Convert.ToString(value, toBase);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object PadLeftChars(object value, int totalWidth, char paddingChar)
		{
			return ((string)value).PadLeft(totalWidth, paddingChar);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAllNetworkInterfaces()
		{
			return NetworkInterface.GetAllNetworkInterfaces();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static NetworkInterfaceType GetInterfaceType(object networkInterface)
		{
			return ((NetworkInterface)networkInterface).NetworkInterfaceType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDescription(object networkInterface)
		{
			return ((NetworkInterface)networkInterface).Description;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPhysicalAddress2(object networkInterface)
		{
			return ((NetworkInterface)networkInterface).GetPhysicalAddress();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogError(object message)
		{
			// The WMI and interface sources report errors through this method. The registry source
			// shows a message box instead.
			ErrorReporting.ErrorLogger.Report(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWmiResults(object searcher)
		{
			return ((ManagementObjectSearcher)searcher).Get();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWmiEnumerator(object collection)
		{
			return ((ManagementObjectCollection)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentObject(object enumerator)
		{
			return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetObjectText(object managementObject, TextFormat format)
		{
			return ((ManagementBaseObject)managementObject).GetText(format);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextObject(object enumerator)
		{
			return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object value, int startIndex)
		{
			return ((string)value).Substring(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object value, char search)
		{
			return ((string)value).IndexOf(search);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFrom(object value, int startIndex)
		{
			return ((string)value).Remove(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object NormalizeIdentifier(object value)
		{
			return ValueComparison.TextFileHelper.StripTrailingMarks(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringRange(object value, int startIndex, int length)
		{
			return ((string)value).Substring(startIndex, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSpecialFolderPath(Environment.SpecialFolder folder)
		{
			return Environment.GetFolderPath(folder);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileSystemName(object info)
		{
			return ((FileSystemInfo)info).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsBlank(object value)
		{
			// Delegates to the same helper that GetRecentFolderNames uses to filter folder names.
			return ValueComparison.TextFileHelper.IsNumericText(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object list)
		{
			return ((List<DirectoryInfo>)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNumericSeed()
		{
			// Supplies the number that GetRecentFolderNames appends when a session application
			// object exists.
			return BinderServices.SolidWorksSessionManager.GetMajorVersion();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManagementInstances(object managementClass)
		{
			return ((ManagementClass)managementClass).GetInstances();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManagementProperty(object managementObject, object propertyName)
		{
			return ((ManagementBaseObject)managementObject)[(string)propertyName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeNativeBridge()
		{
			Startup5.StaticInitializer.Initialize();
		}

		internal partial class NativeMethods
		{
			/// <summary>
			/// Handles are declared as 32-bit unsigned values, and CreateFile's return is compared
			/// against uint.MaxValue by ReadPermanentAddress.
			/// </summary>
			[DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
			internal static extern int CloseHandle(uint handle);

			[DllImport("kernel32.dll", EntryPoint = "DeviceIoControl")]
			internal static extern int DeviceIoControl(uint device, uint ioControlCode, ref int inBuffer, int inBufferSize, byte[] outBuffer, int outBufferSize, ref uint bytesReturned, int overlapped);

			[DllImport("kernel32.dll", EntryPoint = "CreateFile")]
			internal static extern uint CreateFile(string fileName, uint desiredAccess, uint shareMode, int securityAttributes, uint creationDisposition, uint flagsAndAttributes, int templateFile);

			[MethodImpl(MethodImplOptions.NoInlining)]
			public NativeMethods()
			{
				// Instance construction runs the same entry stub that
				// HardwareIdentifier.TriggerInit runs.
				NativeMethods.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static NativeMethods()
			{
				// Runs the same static initializer as the outer class's static constructor.
				NativeMethods.InitializeBridge();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void Initialize()
			{
				Bootstrap4.EntryStub.DoNothing();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsSupported()
			{
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsUnsupported()
			{
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InitializeBridge()
			{
				Startup5.StaticInitializer.Initialize();
			}
		}
	}
}
