using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace RegistryTools
{
    internal class RegistryAccess
    {
        // Registry Wow6432 tools
        /// <summary>
        /// Predefined handle of HKEY_CLASSES_ROOT
        /// </summary>
        static System.UIntPtr HKEY_CLASSES_ROOT;

        /// <summary>
        /// Predefined handle of HKEY_CURRENT_USER
        /// </summary>
        static System.UIntPtr HKEY_CURRENT_USER;

        /// <summary>
        /// Predefined handle of HKEY_LOCAL_MACHINE
        /// </summary>
        static System.UIntPtr HKEY_LOCAL_MACHINE;

        /// <summary>
        /// Predefined handle of HKEY_USERS
        /// </summary>
        static System.UIntPtr HKEY_USERS;

        /// <summary>
        /// Predefined handle of HKEY_CURRENT_CONFIG
        /// </summary>
        static System.UIntPtr HKEY_CURRENT_CONFIG;

        /// <summary>
        /// This allows to disable the WOW64 redirection.
        /// </summary>
        /// <param name="Wow64FsEnableRedirection">A pointer to a value that receives the old setting.</param>
        /// <returns>The return value is a BOOLEAN value.</returns>
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool Wow64DisableWow64FsRedirection(ref IntPtr Wow64FsEnableRedirection);

        /// <summary>
        /// This allows to revert back the WOW64 redirection.
        /// </summary>
        /// <param name="OldValue">The OldValue is the return value from the 'Wow64DisableWow64FsRedirection' method.</param>
        /// <returns>The return value is a BOOLEAN value.</returns>
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool Wow64RevertWow64FsRedirection(
            IntPtr OldValue);



        /// <summary>
        /// This opens the specified Registry Key.
        /// </summary>
        /// <param name="hKey">A handle to an open registry key or one of the predefined hive keys.</param>
        /// <param name="lpSubKey">The Subkey of the Registry Key that will be open.</param>
        /// <param name="Options">This parameter is reserved and must be zero. (Vista and higher)</param>
        /// <param name="samDesired">Specifies a mask that describes the desired access rights to the key.</param>
        /// <param name="phkResult">A pointer to a variable that receives a handle to the opened key. If the key is not one of the predefined registry keys, call the RegCloseKey function after you have finished using the handle.</param>
        /// <returns>If the function succeeds, the return value is ERROR_SUCCESS. If the function fails, the return value is a nonzero error code defined in Winerror.h.</returns>
        [DllImport("Advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern uint RegOpenKeyEx(System.UIntPtr hKey, string lpSubKey, uint Options, int samDesired, out IntPtr phkResult);

        /// <summary>
        /// This allows to disable the registry reflection for a specified opened Registry Key hKey that is redirected. 
        /// </summary>
        /// <param name="hKey">An opened registry key. This handle is obtained by using the RegOpenKeyEx method with the KEY_WOW64_32KEY or KEY_WOW64_64KEY flag specified.</param>
        /// <returns>The RegDisableReflectionKey method returns ERROR_SUCCESS if successful. Otherwise, it returns a nonzero error code.</returns>
        [DllImport("Advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern long RegDisableReflectionKey(IntPtr hKey);

        /// <summary>
        /// This allows to enable the registry reflection for a specified opened Registry Key hKey that is redirected. 
        /// </summary>
        /// <param name="hKey">An opened registry for which reflection has been disabled. This handle is obtained by using the RegOpenKeyEx method with the KEY_WOW64_32KEY or KEY_WOW64_64KEY flag specified.</param>
        /// <returns>The RegEnableReflectionKey method returns ERROR_SUCCESS if successful. Otherwise, it returns a nonzero error code.</returns>
        [DllImport("Advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern long RegEnableReflectionKey(IntPtr hKey);

        /// <summary>
        /// This retrieves the type and data for the specified value name associated with an open registry 64/32Bit Key.
        /// </summary>
        /// <param name="hKey">This must be an opened 64 or 32 Bit Registry Key (Through the method 'RegOpenKeyEx').</param>
        /// <param name="lpValueName">The value name. If lpValueName is NULL or an empty string, "", the function retrieves the type and data for the key's unnamed or default value, if any.</param>
        /// <param name="lpReserved">This parameter is reserved and must be NULL.</param>
        /// <param name="lpType">A pointer to a variable that receives a code indicating the type of data stored in the specified value.</param>
        /// <param name="lpData">A pointer to a buffer that receives the value's data. This parameter can be NULL if the data is not required.</param>
        /// <param name="lpcbData">A pointer to a variable that specifies the size of the buffer pointed to by the lpData parameter, in bytes. If the data has the REG_SZ, REG_MULTI_SZ or REG_EXPAND_SZ type, this size includes any terminating null character or characters unless the data was stored without them.</param>
        /// <returns>If the function succeeds, the return value is ERROR_SUCCESS. If the function fails, the return value is a nonzero error code defined in Winerror.h.</returns>
        [DllImport("Advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int RegQueryValueEx(IntPtr hKey, string lpValueName,
            int lpReserved, out uint lpType, System.Text.StringBuilder lpData, ref uint lpcbData);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string WriteRegistryValue(string path, string name, string defaultv)
        {
            RegistryKey regKey = null;
            string value;
            try
            {
                // 打开HKEY_LOCAL_MACHINE下的子项，可写
                RegistryKey SetNewReg = (RegistryKey)OpenRegistrySubKey(Microsoft.Win32.Registry.LocalMachine, GetResourceString(123584), true);
                // A null here means the base subkey does not exist, and it is not created; the
                // method returns the resource message instead of writing.
                if (SetNewReg == null)
                {
                    value = (string)GetResourceString(123604);
                }
                else
                {
                    regKey = (RegistryKey)OpenRegistrySubKey(SetNewReg, path, true);
                    // A missing path under the base key is created, so the value below is always
                    // written into an existing key.
                    if (regKey == null)
                        regKey = (RegistryKey)CreateRegistrySubKey(SetNewReg, path);
                    SetRegistryValue(regKey, name, defaultv);
                    value = (string)GetResourceString(18926);
                }
            }
            catch (Exception ex)
            {
                // Failures are swallowed without logging, and the result is an empty string, which
                // callers cannot tell apart from a read of an empty value.
                value = "";
            }
            return value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ReadRegistryValue(string path, string name)
        {
            string value;
            try
            {
                // 打开HKEY_LOCAL_MACHINE下的子项，只读
                RegistryKey SetNewReg = (RegistryKey)OpenReadOnlySubKey(Microsoft.Win32.Registry.LocalMachine, GetResourceString(123584));
                if (SetNewReg == null)
                {
                    value = (string)GetResourceString(12600);
                }
                else
                {
                    RegistryKey regKey = (RegistryKey)OpenReadOnlySubKey(SetNewReg, path);
                    if (regKey == null)
                    {
                        // A missing path is left as it is, so the result is empty.
                        value = "";
                    }
                    else if (GetRegistryValue(regKey, name) == null)
                    {
                        value = "";
                    }
                    else
                    {
                        // GetValue is called a second time here; ToString turns non-string data
                        // such as DWORD values into their text form.
                        value = GetRegistryValue(regKey, name).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                value = "";
            }
            return value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string WriteMachineValue(string path, string info)
        {
            try
            {
                RegistryKey regKey = (RegistryKey)OpenRegistrySubKey(Microsoft.Win32.Registry.LocalMachine, path, true);
                if (regKey == null)
                    regKey = (RegistryKey)CreateRegistrySubKey(Microsoft.Win32.Registry.LocalMachine, path);
                // The value name is the same as the key path, so the data is stored in a value
                // named after the full path inside that key.
                SetRegistryValue(regKey, path, info);
                return (string)GetResourceString(18926);
            }
            catch (Exception ex)
            {
                LogError(JoinFourStrings(GetResourceString(123632), path, GetResourceString(123648), GetExceptionMessage(ex)));
                // Unlike the other writers, this one returns the failure text to the caller as
                // well as logging it.
                return (string)JoinTwoStrings(GetResourceString(67044), GetExceptionMessage(ex));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ReadMachineValue(string path, string info)
        {
            try
            {
                // The key is opened read-only, so this reader works without write rights, and a
                // missing key gives an empty string rather than being created.
                RegistryKey regKey = (RegistryKey)OpenReadOnlySubKey(Microsoft.Win32.Registry.LocalMachine, path);
                if (regKey == null)
                    return "";
                // A missing value gives null and maps to an empty string below; other data types
                // are turned into text with ToString.
                object regValue = regKey.GetValue(info);
                string value;
                if (regValue == null)
                {
                    value = "";
                }
                else
                {
                    value = regValue.ToString();
                }
                return value;
            }
            catch (Exception ex)
            {
                // Errors are logged but the caller sees only an empty string, which is the same
                // result as a missing value.
                LogError(JoinFourStrings(GetResourceString(123660), path, GetResourceString(123648), GetExceptionMessage(ex)));
                return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static UIntPtr ResolveHiveHandle(object c)
        {
            // The cast runs before the null check; a null object casts to a null string, so the
            // check below still handles it.
            string hiveName = (string)c;
            if (c == null)
                return HKEY_CLASSES_ROOT;
            if (StringEquals(hiveName, GetResourceString(123676)))
                return HKEY_CLASSES_ROOT;
            if (StringEquals(hiveName, GetResourceString(123714)))
                return HKEY_CURRENT_USER;
            if (StringEquals(hiveName, GetResourceString(123752)))
                return HKEY_LOCAL_MACHINE;
            if (StringEquals(hiveName, GetResourceString(123792)))
                return HKEY_USERS;
            if (StringEquals(hiveName, GetResourceString(123816)))
                return HKEY_CURRENT_CONFIG;
            // Any name that matches none of the five resource strings falls back to
            // HKEY_CLASSES_ROOT, just as null does; the comparison is ordinal and case sensitive.
            return HKEY_CLASSES_ROOT;
        }

        /// <summary>
        /// Reads a value through the 64 bit Registry view.
        /// </summary>
        /// <param name="hkey">In which hive the Registry key is placed. An empty name means the local machine hive.</param>
        /// <param name="path">The path to the Registry key</param>
        /// <param name="regValue">The name of the Registry value</param>
        /// <returns>Returns The value</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string QueryRegistryValue(string hkey, string path, string regValue)
        {
            // Opens the key with query-only rights through the 64-bit view (KEY_QUERY_VALUE 0x0001
            // | KEY_WOW64_64KEY 0x0100 = 0x0101), so a 32-bit process reads the 64-bit hive
            // instead of the Wow6432Node copy.
            int lpSamDesired = KEY_QUERY_VALUE | KEY_WOW64_64Key;
            // A null hkey makes GetStringLength throw outside the try block, so that case reaches
            // the caller; an empty name is replaced by the resource name that ResolveHiveHandle
            // maps to HKEY_LOCAL_MACHINE.
            if (GetStringLength(hkey) == 0)
                hkey = (string)GetResourceString(123752);
            try
            {
                UIntPtr lpkey = GetHiveHandle(hkey);
                IntPtr hKey = IntPtr.Zero;
                // The buffer starts as 1024 spaces and lpcbData is 1024; if the query fails or the
                // key does not open, the spaces stay in place and the Trim below turns them into
                // an empty string.
                StringBuilder lpData = new StringBuilder((string)PadLeftString("", 1024));
                uint lpcbData = 1024;
                uint lpType = 0;
                IntPtr OldValue = IntPtr.Zero;
                // The registry calls run only when file system redirection could be turned off;
                // otherwise nothing is queried and the padded buffer trims to an empty result.
                if (Wow64DisableWow64FsRedirection(ref OldValue))
                {
                    // The return codes of the open, reflection and query calls are not checked, so
                    // a missing key or value shows up only as an empty result, never as an
                    // exception.
                    RegOpenKeyEx(lpkey, path, 0, lpSamDesired, out hKey);
                    RegDisableReflectionKey(hKey);
                    RegQueryValueEx(hKey, regValue, 0, out lpType, lpData, ref lpcbData);
                    RegEnableReflectionKey(hKey);
                }
                // Revert is called on both paths, including when the disable call returned false
                // and OldValue is still zero.
                Wow64RevertWow64FsRedirection(OldValue);
                // Trim removes the leading padding spaces and any surrounding whitespace that the
                // stored value itself had.
                return (string)TrimString(lpData.ToString());
            }
            catch (Exception ex)
            {
                LogError(JoinFourStrings(GetResourceString(123858), path, GetResourceString(123648), GetExceptionMessage(ex)));
                return "";
            }
        }
        static int KEY_WOW64_64Key = 0x0100;
        static int KEY_QUERY_VALUE = 0x0001;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static RegistryAccess()
        {
            // These are the fixed predefined hive handle values that RegOpenKeyEx accepts as its
            // hKey argument; HKEY_CURRENT_CONFIG is 0x80000005, which skips 0x80000004.
            HKEY_CLASSES_ROOT = ToUIntPtr(0x80000000);
            HKEY_CURRENT_USER = ToUIntPtr(0x80000001);
            HKEY_LOCAL_MACHINE = ToUIntPtr(0x80000002);
            HKEY_USERS = ToUIntPtr(0x80000003);
            HKEY_CURRENT_CONFIG = ToUIntPtr(0x80000005);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int c)
        {
            return ResourceAccess.ResourceStrings.GetString(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenRegistrySubKey(object c, object d, bool e)
        {
            // OpenSubKey returns null when the subkey does not exist; the callers test for that
            // null instead of catching an exception.
            return ((RegistryKey)c).OpenSubKey((string)d, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateRegistrySubKey(object c, object d)
        {
            // CreateSubKey opens the key if it already exists, so a race with another creator
            // still gives a usable key.
            return ((RegistryKey)c).CreateSubKey((string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRegistryValue(object c, object d, object e)
        {
            ((RegistryKey)c).SetValue((string)d, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRegistryValue(object c, object d)
        {
            return ((RegistryKey)c).GetValue((string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenReadOnlySubKey(object c, object d)
        {
            return ((RegistryKey)c).OpenSubKey((string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinFourStrings(object c, object d, object e, object o)
        {
            return string.Concat((string)c, (string)d, (string)e, (string)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogError(object c)
        {
            TextFileUtilities.FileTextHelpers.ShowDebugMessage(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinTwoStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object c, object d)
        {
            return (string)c == (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static UIntPtr GetHiveHandle(object c)
        {
            return ResolveHiveHandle(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object PadLeftString(object c, int d)
        {
            // PadLeft on an empty string gives d spaces; this is used to size the query buffer.
            return ((string)c).PadLeft(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object c)
        {
            return ((string)c).Trim();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static UIntPtr ToUIntPtr(uint c)
        {
            return (UIntPtr)c;
        }
    }
}
