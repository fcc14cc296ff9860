/*
 * Manages one shared SolidWorks session through static fields: it finds or attaches the
 * application object, checks that it can be reached, and caches derived facts such as a
 * language-based preference mode and the major version. Integer fields start at -1 in the static
 * constructor, meaning not yet read, and the getters fill them on first use. SavePreferences
 * records four user preference values and forces fixed ones in their place. RestorePreferences
 * later writes the recorded values back, so the pair is meant to run save first, then restore. The
 * remaining small methods each wrap a single framework, registry, process or COM call.
 */
using System.Collections.Generic;
using System.IO;

namespace BinderServices
{
    internal partial class SolidWorksSessionManager
    {
        /// <summary>
        /// Filled once, in order, by the static constructor from LookupString, after the two
        /// initializer calls there have run.
        /// </summary>
        private static object settingText1;
        private static object settingText2;
        private static object settingText3;
        private static object settingText4;
        private static object settingText5;
        private static object settingText6;
        private static object settingText7;
        private static object settingText8;
        private static object settingText9;
        private static object settingText10;
        private static object settingText11;
        private static object settingText12;
        private static object settingText13;
        private static object settingText14;
        /// <summary>
        /// Set to false in the static constructor and again each time AcquireSolidWorks runs.
        /// </summary>
        private static bool pendingLaunch;
        private static int launchCounter;
        /// <summary>
        /// Loaded from the same resource id that HasActiveSession passes to the process check.
        /// </summary>
        private static object processName;
        /// <summary>
        /// Set by AttachSolidWorks. HasActiveSession treats any non-null value as an active
        /// session, and the frame and preference methods read and write through this object.
        /// </summary>
        internal static object SolidWorksApp;
        internal static object SecondaryApp;
        /// <summary>
        /// Cached result of GetPreferenceMode: -1 until first computed, then 1, 2 or 3.
        /// </summary>
        private static int preferenceMode;
        /// <summary>
        /// Cached integer part of the revision string. It stays -1 until a parse succeeds, so a
        /// failed parse is tried again on the next call.
        /// </summary>
        private static int majorVersion;
        /// <summary>
        /// Frame state and size recorded by RestorePreferences when captureFrame is true; each is
        /// -1 until then.
        /// </summary>
        private static int savedFrameState;
        private static int savedFrameWidth;
        private static int savedFrameHeight;
        /// <summary>
        /// Original values of preferences 6, 305, 99 and 209 as read by SavePreferences. A value of
        /// -1 marks a slot not yet read and tells RestorePreferences to leave that preference
        /// alone.
        /// </summary>
        private static int savedPreference6;
        private static int savedPreference305;
        private static int savedPreference99;
        private static int savedPreference209;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static SolidWorks.Interop.sldworks.ISldWorks AcquireSolidWorks()
        {
            // The cast is direct: an object that is not ISldWorks throws InvalidCastException,
            // while null passes through as null.
            pendingLaunch = false;
            return (SolidWorks.Interop.sldworks.ISldWorks)GetApplicationObject();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachSolidWorks(object app)
        {
            // The field is assigned before the window is shown, so a null argument clears
            // SolidWorksApp and then throws NullReferenceException at the Visible assignment.
            SolidWorksApp = app;
            ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksApp).Visible = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSolidWorksAvailable()
        {
            if (GetApplicationObject() == null)
            {
                // An unreachable application is logged through the throttled reporter with code 90
                // and interval 13 rather than thrown, so callers only see false.
                ReportError(LookupString(298406), 90, 13);
                return false;
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPreferenceMode()
        {
            string language;
            bool toggle83, toggle262;
            // The mode is computed once. Later calls return the cached value without contacting
            // SolidWorks, so a language or toggle change made during the session is not picked up.
            if (preferenceMode == -1)
            {
                // All three values are read before any branching, so GetApplicationObject must
                // return a live object here; a null result throws NullReferenceException.
                language = ((SolidWorks.Interop.sldworks.ISldWorks)GetApplicationObject()).GetCurrentLanguage();
                toggle83 = ((SolidWorks.Interop.sldworks.ISldWorks)GetApplicationObject()).GetUserPreferenceToggle(83);
                toggle262 = ((SolidWorks.Interop.sldworks.ISldWorks)GetApplicationObject()).GetUserPreferenceToggle(262);
                // Traced: the first resource language always gives 2. The second gives 3 and the
                // third gives 1, each changed to 2 when toggle 83 or 262 is on. Any other language
                // gives 2 with either toggle on, else 1. For example, the third language with
                // toggle 262 on yields 2.
                if (StringEquals(language, LookupString(298816)))
                {
                    preferenceMode = 2;
                }
                else if (StringEquals(language, LookupString(298834)))
                {
                    preferenceMode = 3;
                    if (toggle83 || toggle262)
                    {
                        preferenceMode = 2;
                    }
                }
                else if (StringEquals(language, LookupString(298852)))
                {
                    preferenceMode = 1;
                    if (toggle83 || toggle262)
                    {
                        preferenceMode = 2;
                    }
                }
                else
                {
                    if (toggle83 || toggle262)
                    {
                        preferenceMode = 2;
                    }
                    else
                    {
                        preferenceMode = 1;
                    }
                }
            }
            return preferenceMode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRegistryConfigured()
        {
            Microsoft.Win32.RegistryKey machineKey, userKey;
            // An active session counts as configured without looking at the registry at all.
            if (IsSessionReady())
            {
                return true;
            }
            // Both keys are opened before either is tested. Each must exist under its hive,
            // machine first and then user, for the method to return true.
            machineKey = (Microsoft.Win32.RegistryKey)OpenRegistrySubKey(Microsoft.Win32.Registry.LocalMachine, LookupString(298648));
            userKey = (Microsoft.Win32.RegistryKey)OpenRegistrySubKey(Microsoft.Win32.Registry.CurrentUser, LookupString(298892));
            if (machineKey == null)
            {
                return false;
            }
            if (userKey == null)
            {
                return false;
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasActiveSession()
        {
            // Checks run from cheapest to costliest: the trace flag alone forces true, then an
            // attached application object, and only then a running-process lookup by the name from
            // resource 298964.
            if (AppHelpers.ShellHelper.IsTraceEnabled)
                return true;
            if (SolidWorksApp != null)
                return true;
            return IsProcessRunning(LookupString(298964));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMajorVersion()
        {
            if (majorVersion == -1)
            {
                // Traced: a revision of "30.1.0" is cut at the first '.' to "30" and converted to
                // 30. A revision with no '.' makes IndexOf return -1, so Remove(-1) throws. That
                // exception, like a null application object, is swallowed and majorVersion stays
                // -1, so the next call tries again.
                try
                {
                    string revision = ((SolidWorks.Interop.sldworks.ISldWorks)GetApplicationObject()).RevisionNumber();
                    revision = (string)TruncateString(revision, IndexOfChar(revision, '.'));
                    majorVersion = ToInt32(revision);
                }
                catch
                {
                }
            }
            return majorVersion;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool RestorePreferences(bool captureFrame, bool option)
        {
            // Only the presence of the application object is checked here. The frame reads and
            // preference writes below go through SolidWorksApp, the object stored by
            // AttachSolidWorks.
            if (GetApplicationObject() == null)
            {
                return false;
            }
            // Capture mode records width, height and state, then returns at once without restoring
            // any preference, so a restore needs a separate call with captureFrame false.
            if (captureFrame)
            {
                savedFrameWidth = GetFrameWidth(SolidWorksApp);
                savedFrameHeight = GetFrameHeight(SolidWorksApp);
                savedFrameState = GetFrameState(SolidWorksApp);
                return true;
            }
            // Each guard returns false before any preference is written. Nothing is restored when
            // the settings version is below 2012 or when the toolbar entry list is null or empty,
            // and GetListCount requires that list to be a List<string>.
            if (PptAuthorAddin.PptAddinSettings.settingsVersion < 2012)
            {
                return false;
            }
            if (BiVynccGWXvtW0PT1Ku.ToolbarSettings.Entries == null)
            {
                return false;
            }
            if (GetListCount(BiVynccGWXvtW0PT1Ku.ToolbarSettings.Entries) == 0)
            {
                return false;
            }
            // Preference 6 is skipped when its saved value is 0 as well as -1. This matches
            // SavePreferences, which forces it only when it is non-zero, so there is nothing to
            // undo for 0. The other three preferences are written whenever a value was saved.
            if (savedPreference6 != -1 && savedPreference6 != 0)
            {
                ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksApp).SetUserPreferenceIntegerValue(6, savedPreference6);
            }
            if (savedPreference305 != -1)
            {
                ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksApp).SetUserPreferenceIntegerValue(305, savedPreference305);
            }
            if (savedPreference99 != -1)
            {
                ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksApp).SetUserPreferenceIntegerValue(99, savedPreference99);
            }
            if (savedPreference209 != -1)
            {
                ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksApp).SetUserPreferenceIntegerValue(209, savedPreference209);
            }
            // The saved slots are not reset to -1 here, so a later SavePreferences reuses these
            // values instead of reading the current ones.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SavePreferences()
        {
            // Preference 6 is read only once. If the application object is missing at that point,
            // the method returns before touching any preference.
            if (savedPreference6 == -1)
            {
                if (GetApplicationObject() == null)
                {
                    return;
                }
                savedPreference6 = ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksApp).GetUserPreferenceIntegerValue(6);
            }
            // Forcing to 0 is skipped when the value is already 0, and RestorePreferences mirrors
            // this by never writing 0 back.
            if (savedPreference6 != 0 && savedPreference6 != -1)
            {
                ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksApp).SetUserPreferenceIntegerValue(6, 0);
            }
            // Like preference 6, these three are read only while their saved slots are still -1.
            // A second call before RestorePreferences therefore keeps the first values read rather
            // than the values forced just below.
            if (savedPreference305 == -1)
            {
                savedPreference305 = ((SolidWorks.Interop.sldworks.ISldWorks)GetApplicationObject()).GetUserPreferenceIntegerValue(305);
                savedPreference99 = ((SolidWorks.Interop.sldworks.ISldWorks)GetApplicationObject()).GetUserPreferenceIntegerValue(99);
                savedPreference209 = ((SolidWorks.Interop.sldworks.ISldWorks)GetApplicationObject()).GetUserPreferenceIntegerValue(209);
            }
            ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksApp).SetUserPreferenceIntegerValue(305, 0);
            ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksApp).SetUserPreferenceIntegerValue(99, 16711422);
            ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksApp).SetUserPreferenceIntegerValue(209, 13813955);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<string> GetSearchFilePaths()
        {
            // Builds a list of full file paths with no duplicates. Paths appear in the order their
            // folders occur in string preference 6, and within each folder in the order GetFiles
            // returns them.
            System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
            string preferenceValue = GetSldWorksInstance().GetUserPreferenceStringValue(6);
            string searchPaths = preferenceValue;
            string[] folders;
            DirectoryInfo directory;
            // Splitting drops empty entries, so "C:\A;;C:\B;" gives two folders. A folder that
            // does not exist is skipped without an error.
            folders = searchPaths.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (string folder in folders)
            {
                directory = new System.IO.DirectoryInfo(folder);
                if (directory.Exists)
                {
                    // The search pattern comes from resource 299000, and GetFiles with only a
                    // pattern searches the top directory alone, not subfolders.
                    foreach (System.IO.FileInfo file in directory.GetFiles((string)LookupString(299000)))
                    {
                        // A file reached twice, for example through a folder listed twice, is
                        // added once. Contains is a linear scan, so the cost grows with the square
                        // of the result count.
                        if (!result.Contains(file.FullName))
                        {
                            result.Add(file.FullName);
                        }
                    }
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SolidWorksSessionManager()
        {
            // Only the binding initialization runs again here, because all session state is
            // static.
            InitializeBindings();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static SolidWorksSessionManager()
        {
            // These two run first, while every field still holds its default value, before the
            // resource strings and sentinels below are assigned.
            InitializeCallSites();
            InitializeBindings();
            settingText1 = LookupString(299066);
            settingText2 = LookupString(299326);
            settingText3 = LookupString(299354);
            settingText4 = LookupString(299486);
            settingText5 = LookupString(299578);
            settingText6 = LookupString(299734);
            settingText7 = LookupString(300170);
            settingText8 = LookupString(300366);
            settingText9 = LookupString(300458);
            settingText10 = LookupString(300638);
            settingText11 = LookupString(300858);
            settingText12 = LookupString(301206);
            settingText13 = LookupString(301402);
            settingText14 = LookupString(301518);
            pendingLaunch = false;
            launchCounter = 0;
            processName = LookupString(298964);
            SolidWorksApp = null;
            SecondaryApp = null;
            // -1 is the shared sentinel for every cached or saved integer, and the lazy getters
            // and both preference methods test for it.
            preferenceMode = -1;
            majorVersion = -1;
            savedFrameState = -1;
            savedFrameWidth = -1;
            savedFrameHeight = -1;
            savedPreference6 = -1;
            savedPreference305 = -1;
            savedPreference99 = -1;
            savedPreference209 = -1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApplicationObject()
        {
            // Every application lookup in this class goes through here. So the instance from
            // GetSldWorksInstance, not the SolidWorksApp field, decides availability and feeds the
            // cached mode and version.
            return GetSldWorksInstance();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProcessesByName(object name)
        {
            return System.Diagnostics.Process.GetProcessesByName((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetCurrentTime()
        {
            // Local time, not UTC.
            return System.DateTime.Now;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckObject(object value)
        {
            return CheckHost.CheckProvider.Check(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            // Hard cast: a list of any other type throws InvalidCastException, and null throws
            // NullReferenceException.
            return ((System.Collections.Generic.List<string>)list).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName)
        {
            // Process.Start can return null when no new process resource is started, so callers
            // must allow for a null result.
            return System.Diagnostics.Process.Start((string)fileName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SleepThread(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool WaitForProcessIdle(object process, int milliseconds)
        {
            // Returns false if the process is not idle within the given milliseconds. It throws
            // InvalidOperationException for a process that has no graphical interface.
            return ((System.Diagnostics.Process)process).WaitForInputIdle(milliseconds);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            // Every resource string used by this class is fetched by integer id through this one
            // call.
            return Resources.ResourceLookup.GetString(id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveComObject(object progId)
        {
            // Marshal.GetActiveObject throws COMException when no running instance is registered
            // for the ProgID, rather than returning null.
            return System.Runtime.InteropServices.Marshal.GetActiveObject((string)progId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLog(object message)
        {
            ErrorReporting.ErrorLogger.WriteLog(message);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainWindowTitle(object process)
        {
            return ((System.Diagnostics.Process)process).MainWindowTitle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object MatchRegex(object input, object pattern)
        {
            return System.Text.RegularExpressions.Regex.Match((string)input, (string)pattern);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            // Unlike ToInt32 below, int.Parse throws ArgumentNullException for null, while
            // Convert.ToInt32 returns 0 for null.
            return int.Parse((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReportError(object message, int code, int interval)
        {
            Toolkit.Reporting.Workspace2.LogThrottled(message, code, interval);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object comObject)
        {
            ErrorReporting.ErrorLogger.ReleaseComObject(comObject);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromClsid(System.Guid clsid)
        {
            return System.Type.GetTypeFromCLSID(clsid);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateInstance(System.Type type)
        {
            return System.Activator.CreateInstance(type);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageBox(object text)
        {
            return System.Windows.Forms.MessageBox.Show((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitString(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ToInt16(object text)
        {
            // Convert.ToInt16 throws OverflowException outside -32768 to 32767, so "40000" fails,
            // and FormatException for non-numeric text.
            return System.Convert.ToInt16((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            // Both sides are cast to string, so the == comparison is ordinal and case-sensitive.
            // Two nulls compare equal; null and "" do not.
            return (string)first == (string)second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSessionReady()
        {
            // Pure delegation to HasActiveSession; IsRegistryConfigured uses it for its early
            // return.
            return HasActiveSession();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenRegistrySubKey(object key, object name)
        {
            // OpenSubKey with only a name opens the key read-only and returns null when the subkey
            // is missing, which IsRegistryConfigured relies on.
            return ((Microsoft.Win32.RegistryKey)key).OpenSubKey((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsProcessRunning(object name)
        {
            return AppHelpers.ShellHelper.IsProcessRunning((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char value)
        {
            // Returns -1 when the character is absent, and TruncateString rejects -1.
            return ((string)text).IndexOf(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TruncateString(object text, int startIndex)
        {
            // Keeps only the characters before startIndex, so "30.1" with 2 gives "30". A negative
            // index, or one past the string's length, throws ArgumentOutOfRangeException.
            return ((string)text).Remove(startIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32(object text)
        {
            // Convert.ToInt32 accepts an optional sign and surrounding whitespace, but throws
            // FormatException for text such as "30a".
            return System.Convert.ToInt32((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCachedMajorVersion()
        {
            // Shares the cache of GetMajorVersion, so both return -1 until a parse succeeds.
            return GetMajorVersion();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSize(object value)
        {
            return MeasureSize(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDynamicValue(object value)
        {
            return FileUtilities.FileTools.JoinSecondAndThird(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeMember(object first, object second, object third)
        {
            return ValueComparison.TextFileHelper.FormatTextThree(first, second, third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeArrayData(object array, System.RuntimeFieldHandle field)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, field);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetIterator(object value)
        {
            return ValueComparison.TextFileHelper.StripTrailingMarks(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AbsoluteValue(int value)
        {
            return System.Math.Abs(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int MaxValue(int first, int second)
        {
            return System.Math.Max(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCallSiteTarget()
        {
            return ResourceStrings2.ResourceStringTable.DecodeStringOne();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMemberValue(object target, object value)
        {
            ErrorReporting.ErrorLogger.SetMemberValue(target, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFrameWidth(object app)
        {
            return ((SolidWorks.Interop.sldworks.ISldWorks)app).FrameWidth;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFrameHeight(object app)
        {
            return ((SolidWorks.Interop.sldworks.ISldWorks)app).FrameHeight;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFrameState(object app)
        {
            return ((SolidWorks.Interop.sldworks.ISldWorks)app).FrameState;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            // The token argument is ignored; the handle of IModelDoc2 is returned for any value.
            return typeof(SolidWorks.Interop.sldworks.IModelDoc2).TypeHandle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertValue(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, System.Type type, System.Type context)
        {
            // Creates a runtime-binder convert operation to the given type, resolved in the given
            // context type, for a dynamic call site to use.
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeBindings()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeCallSites()
        {
            Startup5.StaticInitializer.Run();
        }

        /// <summary>
        /// Holds a dynamic call site that converts an object to IModelDoc2. Its static constructor
        /// runs the shared startup initializer the first time the class is touched.
        /// </summary>
        private static class ModelDocBinder
        {
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.IModelDoc2>> ModelDocCallSite;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ModelDocBinder()
            {
                InitializeModelDocBinder();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InitializeModelDocBinder()
            {
                Startup5.StaticInitializer.Run();
            }
        }
    }
}
