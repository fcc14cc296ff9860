/*
 * Builds a machine identifier string from network adapter MAC addresses and their descriptions.
 * GetHardwareId tries three adapter sources in turn: registry subkeys queried through a native
 * device call, WMI instances, and then NetworkInterface. It falls back only when the earlier
 * source yields an empty table. Every source filters candidates through IsValidAdapter and returns
 * a Hashtable keyed by MAC address. Resource lookups supply all paths, property names and
 * separators.
 */
using System;
using System.Collections;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace C0tlEn9BwZqCmgULsLo {
	
	internal class MachineId {
		
		/// <summary>
		/// Returns an empty string if any step throws. The order of entries follows Hashtable
		/// enumeration, which is not insertion order.
		/// </summary>
		internal string GetHardwareId() {
			string result;
			try
			{
				Hashtable identifier = GetAdaptersFromRegistry();
				if (identifier == null || identifier.Count == 0)
				{
					identifier = GetAdaptersFromWmi();
					if (identifier == null || identifier.Count == 0)
					{
						identifier = GetAdaptersFromInterfaces();
					}
				}
				string str = "";
				foreach (object key in identifier.Keys)
				{
					// Each entry adds the key, a separator, the description and a terminator to
					// the running string.
					string[] array = new string[5];
					array[0] = str;
					array[1] = key.ToString();
					array[2] = GetResourceString(814);
					array[3] = identifier[key].ToString();
					array[4] = GetResourceString(22352);
					str = string.Concat(array);
				}
				result = str;
			}
			catch (Exception)
			{
				result = "";
			}
			return result;
		}
		
		private Hashtable GetAdapters() {
			Hashtable identifier = GetAdaptersFromRegistry();
			if (identifier == null || identifier.Count == 0)
			{
				identifier = GetAdaptersFromWmi();
				if (identifier == null || identifier.Count == 0)
				{
					identifier = GetAdaptersFromInterfaces();
				}
			}
			return identifier;
		}
		
		/// <summary>
		/// Rejects three specific addresses, addresses with fewer than six characters once a
		/// separator is removed, and certain descriptions. It then accepts only strings of exactly
		/// 12 characters, so addresses that still contain separators fail.
		/// </summary>
		private bool IsValidAdapter(string macAddress, string description) {
			string address = macAddress.ToUpper().Trim();
			if (address == GetResourceString(97406) || address == GetResourceString(97434) || address == GetResourceString(97462))
			{
				return false;
			}
			string digits = address.Replace(GetResourceString(15156), "");
			if (digits.Length < 6)
			{
				return false;
			}
			if (description == GetResourceString(97490))
			{
				return false;
			}
			if (description.IndexOf(GetResourceString(97546)) != -1)
			{
				return false;
			}
			if (description.ToLower().IndexOf(GetResourceString(97566)) != -1)
			{
				return false;
			}
			if (description.ToLower().IndexOf(GetResourceString(97588)) != -1)
			{
				return false;
			}
			if (macAddress == string.Empty)
			{
				return false;
			}
			// For example, six bytes rendered as two hex digits each give 12 characters.
			return macAddress.Length == 12;
		}
		
		/// <summary>
		/// Walks each adapter subkey that has a name value. It resolves the MAC natively, and a
		/// missing description becomes an empty string.
		/// </summary>
		private Hashtable GetAdaptersFromRegistry() {
			Hashtable identifier = new Hashtable();
			try
			{
				RegistryKey adaptersKey = Registry.LocalMachine.OpenSubKey(GetResourceString(97600));
				if (adaptersKey != null)
				{
					string[] names = adaptersKey.GetSubKeyNames();
					foreach (string name in names)
					{
						RegistryKey adapterKey = adaptersKey.OpenSubKey(name);
						if (adapterKey == null)
						{
							continue;
						}
						object adapterName = adapterKey.GetValue(GetResourceString(97718));
						object descriptionValue = adapterKey.GetValue(GetResourceString(97744));
						if (adapterName == null)
						{
							continue;
						}
						string macAddress = GetMacAddress(adapterName.ToString());
						if (macAddress.Length <= 0)
						{
							continue;
						}
						string description = (descriptionValue == null) ? "" : descriptionValue.ToString();
						if (!IsValidAdapter(macAddress, description))
						{
							continue;
						}
						// A duplicate MAC makes Add throw. The catch below then ends the scan and
						// keeps the entries gathered so far.
						identifier.Add(macAddress.ToUpper(), description);
					}
				}
			}
			catch (Exception ex)
			{
				// Failures here show a message box, while the other two sources report silently.
				MessageBox.Show(GetResourceString(97770) + ex.Message);
			}
			return identifier;
		}
		
		/// <summary>
		/// Opens the adapter as a device path and asks the driver for six bytes. It returns an
		/// empty string when the open or the query fails.
		/// </summary>
		private string GetMacAddress(string adapterName) {
			string macAddress = string.Empty;
			uint handle = 0u;
			try
			{
				string fileName = GetResourceString(97800) + adapterName;
				handle = NativeMethods.CreateFile(fileName, 3221225472u, 3u, 0, 3u, 0u, 0);
				// A handle with all bits set marks a failed CreateFile.
				if (handle != uint.MaxValue)
				{
					byte[] buffer = new byte[6];
					uint bytesReturned = 0u;
					int inputCode = 16843009;
					if (NativeMethods.DeviceIoControl(handle, 1507330u, ref inputCode, 4, buffer, 6, ref bytesReturned, 0) != 0)
					{
						// Each byte becomes lowercase hex padded to two digits, so 0x0A gives
						// "0a". The caller upper-cases the result.
						foreach (byte b in buffer)
						{
							macAddress = macAddress + Convert.ToString(b, 16).PadLeft(2, '0');
						}
					}
				}
			}
			finally
			{
				if (handle != 0u)
				{
					NativeMethods.CloseHandle(handle);
				}
			}
			return macAddress;
		}
		
		/// <summary>
		/// Uses only enabled instances. A null or non-bool flag throws and is reported.
		/// </summary>
		private Hashtable GetAdaptersFromWmi() {
			Hashtable identifier = new Hashtable();
			try
			{
				ManagementClass managementClass = new ManagementClass(GetResourceString(97812));
				ManagementObjectCollection instances = managementClass.GetInstances();
				foreach (ManagementObject item in instances)
				{
					if (!(bool)item[GetResourceString(97882)])
					{
						continue;
					}
					string macAddress = item[GetResourceString(97904)].ToString().ToUpper().Replace(GetResourceString(9676), "").Trim();
					if (!IsValidAdapter(macAddress, ""))
					{
						continue;
					}
					identifier.Add(macAddress, "");
					// Stops at the first valid adapter, so this table holds at most one entry.
					break;
				}
			}
			catch (Exception ex)
			{
				ReportError(GetResourceString(97928) + ex.Message);
			}
			return identifier;
		}
		
		private Hashtable GetAdaptersFromInterfaces() {
			Hashtable identifier = new Hashtable();
			try
			{
				NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
				foreach (NetworkInterface item in interfaces)
				{
					// Keeps an interface only if its type name contains the resource substring or
					// it is Wi-Fi.
					if (item.NetworkInterfaceType.ToString().ToLower().IndexOf(GetResourceString(97950)) == -1 && item.NetworkInterfaceType != NetworkInterfaceType.Wireless80211)
					{
						continue;
					}
					string description = item.Description;
					// PhysicalAddress.ToString gives hex digits without separators, which suits
					// the 12-character check.
					string macAddress = item.GetPhysicalAddress().ToString().ToUpper().Trim();
					if (IsValidAdapter(macAddress, description))
					{
						identifier.Add(macAddress, description);
					}
				}
			}
			catch (Exception ex)
			{
				ReportError(GetResourceString(97970) + ex.Message);
			}
			return identifier;
		}
		
		internal static string GetResourceString(int id) {
			return (string)Localization.StringTable.GetString(id);
		}
		
		internal static void ReportError(string message) {
			DrawingTables.CurveFileHelper.ReportSilently(message);
		}
		
		internal class NativeMethods {
			[DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
			internal static extern int CloseHandle(uint hObject);
			
			[DllImport("kernel32.dll", EntryPoint = "DeviceIoControl")]
			internal static extern int DeviceIoControl(uint hDevice, uint dwIoControlCode, ref int inBuffer, int nInBufferSize, byte[] outBuffer, int nOutBufferSize, ref uint bytesReturned, int overlapped);
			
			[DllImport("kernel32.dll", EntryPoint = "CreateFile")]
			internal static extern uint CreateFile(string fileName, uint desiredAccess, uint shareMode, int securityAttributes, uint creationDisposition, uint flagsAndAttributes, int templateFile);
		}
	}
}
