/*
 * Builds a machine fingerprint from network adapter addresses, a WMI-reported identifier, folder
 * names under the user's Documents folder and the running SolidWorks major version. MAC addresses
 * come from three sources, tried in order: adapter registry entries read through a native driver
 * query, WMI adapter configuration, then .NET network interfaces. A source is used only when the
 * previous one yields nothing. Every candidate passes through IsValidMacAddress. Most failures are
 * swallowed or logged, so callers get empty or partial strings rather than exceptions. All literal
 * text comes from the string table through LookupString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Windows.Forms;
using StringResources;
using DiagnosticsLogging;
using TextFileTools;
using SolidWorksAutomation2;

namespace HardwareInfo
{
    class SystemProfiler
    {
        #region Fields
        /// <summary>
        /// Cache for SystemUuid. An empty string means the value has not been fetched yet, or the
        /// last attempt failed.
        /// </summary>
        private object systemUuid;
        #endregion

        #region Constructors
        internal SystemProfiler()
        {
            systemUuid = "";
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns one "address, separator, description, terminator" chunk per table entry.
        /// Hashtable order is unspecified, so entry order can vary between runs. Any exception,
        /// including a null table from a source, yields an empty string.
        /// </summary>
        internal string GetMacAddressSummary()
        {
            try
            {
                Hashtable hashtable = this.GetRegistryMacAddresses();
                // A source is abandoned only if it returns null or no entries. A partial registry
                // result is still used as-is.
                if (hashtable == null || hashtable.Count == 0)
                {
                    hashtable = this.GetWmiMacAddresses();
                    if (hashtable == null || hashtable.Count == 0)
                    {
                        hashtable = this.GetInterfaceMacAddresses();
                    }
                }
                string text = "";
                foreach (Object current in hashtable.Keys)
                {
                    text = string.Concat(new string[]
					{
						text, 
						current.ToString(), 
						LookupString(20218), 
						hashtable[current].ToString(), 
						LookupString(9686)
					});
                }
                return text;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Uses the same fallback chain as GetMacAddressSummary but returns the table itself rather
        /// than a formatted string.
        /// </summary>
        private Hashtable GetMacAddressTable()
        {
            Hashtable hashtable = this.GetRegistryMacAddresses();
            if (hashtable == null || hashtable.Count == 0)
            {
                hashtable = this.GetWmiMacAddresses();
            }
            if (hashtable == null || hashtable.Count == 0)
            {
                hashtable = this.GetInterfaceMacAddresses();
            }
            return hashtable;
        }
        /// <summary>
        /// Accepts an address only if all of these hold. It must not be one of three rejected
        /// values and must keep at least 6 characters once a separator is removed. The description
        /// must not match the excluded text or contain any of three excluded fragments. Finally,
        /// the raw, untrimmed address must be exactly 12 characters long. The 12-character check
        /// runs on the original string, so leading or trailing spaces make it fail.
        /// </summary>
        private bool IsValidMacAddress(string address, string description)
        {
            string text = address.ToUpper().Trim();
            if (text == LookupString(422682) || text == LookupString(422710) || text == LookupString(422738))
            {
                return false;
            }
            string stripped = text.Replace(LookupString(18348), "");
            if (stripped.Length < 6)
            {
                return false;
            }
            if (description == LookupString(422766))
            {
                return false;
            }
            // This check is case-sensitive. The two checks below lower-case the description first.
            if (description.IndexOf(LookupString(422822)) != -1)
            {
                return false;
            }
            if (description.ToLower().IndexOf(LookupString(422842)) != -1)
            {
                return false;
            }
            if (description.ToLower().IndexOf(LookupString(422864)) != -1)
            {
                return false;
            }
            if (string.Empty != address)
            {
                if (address.Length == 12)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Walks every subkey of one HKLM key and reads two values from each. The first value names
        /// the adapter and is used to open the device; the second becomes the description.
        /// </summary>
        private Hashtable GetRegistryMacAddresses()
        {
            Hashtable hashtable = new Hashtable();
            try
            {
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(LookupString(422876));
                if (registryKey != null)
                {
                    string[] array = registryKey.GetSubKeyNames();
                    int num = 0;
                    while (num < array.Length)
                    {
                        string text2 = array[num];
                        RegistryKey subKey = registryKey.OpenSubKey(text2);
                        if (subKey != null)
                        {
                            object adapterName = subKey.GetValue(LookupString(422994));
                            object adapterDescription = subKey.GetValue(LookupString(423020));
                            if (adapterName != null)
                            {
                                string text = this.QueryPermanentAddress(adapterName.ToString());
                                // An empty string means the device could not be opened or the
                                // query failed, so the subkey is skipped.
                                if (text.Length > 0)
                                {
                                    string d = "";
                                    if (adapterDescription != null)
                                    {
                                        d = adapterDescription.ToString();
                                    }
                                    if (this.IsValidMacAddress(text, d))
                                    {
                                        // Keys are upper-cased here because QueryPermanentAddress
                                        // produces lower-case hex. A duplicate address throws,
                                        // which jumps to the catch. The remaining subkeys are then
                                        // skipped, and the partial table is returned.
                                        hashtable.Add(text.ToUpper(), d);
                                    }
                                }
                            }
                        }
                        num++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other two sources, a failure here is shown to the user in a message
                // box.
                MessageBox.Show(LookupString(423046) + ex.Message);
            }
            return hashtable;
        }
        /// <summary>
        /// Opens the adapter as a device path and asks the driver for 6 bytes through
        /// DeviceIoControl. Each byte is rendered as two lower-case hex digits, so byte 0x0A
        /// becomes "0a", giving 12 characters in total. Returns an empty string if opening or the
        /// query fails.
        /// </summary>
        private string QueryPermanentAddress(string adapterName)
        {
            uint num = 0u;
            string text = string.Empty;
            try
            {
                string fileName = LookupString(423060) + adapterName;
                num = NativeMethods.CreateFile(fileName, 3221225472u, 3u, 0, 3u, 0u, 0);
                // A return of 4294967295 (uint.MaxValue) is treated as a failed open.
                if (num != 4294967295u)
                {
                    int num2 = 16843009;
                    byte[] array = new byte[6];
                    uint num4 = 0u;
                    if (NativeMethods.DeviceIoControl(num, 1507330u, ref num2, 4, array, 6, ref num4, 0) != 0)
                    {
                        int num5 = 0;
                        while (num5 < array.Length)
                        {
                            byte b = array[num5];
                            // Padding keeps single-digit bytes two characters wide; without it,
                            // 0x05 would give "5" and the result would be shorter than 12
                            // characters.
                            string str = Convert.ToString((int)b, 16).PadLeft(2, '0');
                            text = text + str;
                            num5++;
                        }
                    }
                }
            }
            finally
            {
                if (num != 0u)
                {
                    NativeMethods.CloseHandle(num);
                }
            }
            return text;
        }
        /// <summary>
        /// Only interfaces whose type name contains the looked-up fragment, or that are Wi-Fi, are
        /// considered. PhysicalAddress.ToString gives hex with no separators, so a 6-byte address
        /// is 12 characters.
        /// </summary>
        private Hashtable GetInterfaceMacAddresses()
        {
            Hashtable hashtable = new Hashtable();
            try
            {
                NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                NetworkInterface[] array = allNetworkInterfaces;
                for (int i = 0; i < array.Length; i++)
                {
                    NetworkInterface networkInterface = array[i];
                    if (networkInterface.NetworkInterfaceType.ToString().ToLower().IndexOf(LookupString(423072)) != -1 || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                    {
                        string text2 = networkInterface.Description;
                        string text = networkInterface.GetPhysicalAddress().ToString().ToUpper().Trim();
                        if (this.IsValidMacAddress(text, text2))
                        {
                            // A duplicate address throws here. The exception is logged silently,
                            // and the interfaces not yet visited are skipped.
                            hashtable.Add(text, text2);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DiagnosticLogger.ReportSilently(LookupString(423092) + ex.Message);
            }
            return hashtable;
        }

        /// <summary>
        /// Queries WMI once and caches the result. Because a failed attempt leaves the cache empty,
        /// each later call retries the query.
        /// </summary>
        internal string SystemUuid()
        {
            if (systemUuid.ToString().Length == 0)
            {
                try
                {
                    ObjectQuery query = new ObjectQuery(LookupString(423106));
                    ManagementScope scope = new ManagementScope();
                    ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
                    ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                    string text = "";
                    foreach (ManagementObject baseObject in managementObjectCollection)
                    {
                        // Only the last returned object's MOF text survives the loop.
                        text = baseObject.GetText(TextFormat.Mof);
                    }
                    // Parsing steps: start 12 characters after the marker's position, cut at the
                    // first semicolon, strip trailing marks, then keep 12 characters starting at
                    // offset 2. Any out-of-range index throws and is silently ignored.
                    int num = text.IndexOf(LookupString(423180));
                    text = text.Substring(num + 12);
                    text = text.Remove(text.IndexOf(';'));
                    text = (string)TextHelpers2.StripTrailingMarks(text);
                    text = text.Substring(2, 12);
                    systemUuid = text;
                }
                catch
                {
                }
            }

            return (string)systemUuid;
        }

        /// <summary>
        /// Concatenates three sections separated by a looked-up delimiter. The first is names from
        /// one Documents subfolder, the second is names from another, and the third is the
        /// SolidWorks major version. Errors stop building and return whatever was collected so far.
        /// </summary>
        internal string GetFolderSignature()
        {
            string result = "";
            try
            {
                string text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + LookupString(423206);
                List<DirectoryInfo> list = this.GetDirectoriesByDate(text);
                // At most the first 9 listed directories (indices 0–8) are examined. Only names
                // containing a letter are appended, so fewer than 9 may appear.
                for (int i = 0; i < list.Count && i <= 8; i++)
                {
                    if (TextHelpers2.ContainsLetter(list[i].Name))
                    {
                        result = result + list[i].Name + LookupString(9686);
                    }
                }
                text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + LookupString(423240);
                result = result + LookupString(369184);
                List<DirectoryInfo> list2 = this.GetDirectoriesByDate(text);
                // At most the first 6 entries (indices 0–5) are examined, and one specific name is
                // excluded.
                for (int j = 0; j < list2.Count && j <= 5; j++)
                {
                    if (list2[j].Name != LookupString(423272))
                    {
                        result = result + list2[j].Name + LookupString(9686);
                    }
                }
                result = result + LookupString(369184);
                // The version is appended only when a SolidWorks instance is attached. Otherwise
                // the third section is empty.
                if (SolidWorksLauncher.SolidWorksApp != null)
                {
                    result = result + SolidWorksLauncher.GetMajorVersion().ToString();
                }
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Builds the list by insertion. Each new directory goes in at the count of already-listed
        /// entries whose last access time is later than its last write time. Example: listed
        /// entries have access times 10 and 5, and the new entry has write time 7, so it is
        /// inserted at index 1. A missing directory yields an empty list.
        /// </summary>
        private List<DirectoryInfo> GetDirectoriesByDate(string sDirectory)
        {
            List<DirectoryInfo> list = new List<DirectoryInfo>();
            if (Directory.Exists(sDirectory))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(sDirectory);
                DirectoryInfo[] directories = directoryInfo.GetDirectories();
                DirectoryInfo[] array = directories;
                for (int i = 0; i < array.Length; i++)
                {
                    DirectoryInfo directoryInfo2 = array[i];
                    int num = 0;
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].LastAccessTime > directoryInfo2.LastWriteTime)
                        {
                            num++;
                        }
                    }
                    list.Insert(num, directoryInfo2);
                }
            }
            return list;
        }
        /// <summary>
        /// Skips instances whose boolean property is false. It stops at the first valid address, so
        /// the table holds at most one entry, always with an empty description. A null in the
        /// boolean property makes the cast throw, which is logged silently.
        /// </summary>
        private Hashtable GetWmiMacAddresses()
        {
            Hashtable hashtable = new Hashtable();
            try
            {
                ManagementClass managementClass = new ManagementClass(LookupString(423294));
                ManagementObjectCollection instances = managementClass.GetInstances();
                foreach (ManagementObject managementObject in instances)
                {
                    if (!(bool)managementObject[LookupString(423364)])
                    {
                        continue;
                    }
                    // Separator characters are removed before validation so the 12-character
                    // length check can pass.
                    string text = managementObject[LookupString(423386)].ToString().ToUpper().Replace(LookupString(181484), "").Trim();
                    if (this.IsValidMacAddress(text, ""))
                    {
                        hashtable.Add(text, "");
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                DiagnosticLogger.ReportSilently(LookupString(423410) + ex.Message);
            }
            return hashtable;
        }
        /// <summary>
        /// Every piece of literal text in this class is resolved by numeric id through this method.
        /// </summary>
        private static string LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
        #endregion
        /// <summary>
        /// Kernel32 entry points used by QueryPermanentAddress, with handles passed as uint.
        /// </summary>
        internal class NativeMethods
        {
            [DllImport("Kernel32.dll")]
            internal static extern int CloseHandle(uint p0);
            [DllImport("Kernel32.dll")]
            internal static extern int DeviceIoControl(uint p0, uint p1, ref int p2, int p3, byte[] p4, int p5, ref uint p6, int p7);
            [DllImport("Kernel32.dll")]
            internal static extern uint CreateFile(string p0, uint p1, uint p2, int p3, uint p4, uint p5, int p6);
        }
    }
}
