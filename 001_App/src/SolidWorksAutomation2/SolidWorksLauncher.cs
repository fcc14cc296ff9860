/*
 * Connects to a running SolidWorks session through GetMetroFrameSWApplication and the shared
 * SolidWorksApp field. It reads the session's language flag and major version once and caches
 * them, and it temporarily swaps some display and background preferences. SaveUserPreferences must
 * run before RestoreUserPreferences: it records current values into the o-prefixed fields, which
 * start at -1 as a not-read marker, and the restore writes back only values that were recorded.
 * GetSearchPathFiles collects .swb files from the configured search folders, and most remaining
 * methods are thin object-typed wrappers around framework, COM and helper calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using SolidWorks.Interop.sldworks;

namespace SolidWorksAutomation2

{
    internal partial class SolidWorksLauncher
    {
        public SolidWorksLauncher()
        {

        }

        /// <summary>
        /// Identifiers passed to the SolidWorks user-preference getters and setters.
        /// DisplaySettingPreference and SearchFoldersPreference share the value 6 but are read
        /// through the integer and string APIs respectively.
        /// </summary>
        private const int PrimaryLanguageToggle = 83;
        private const int SecondaryLanguageToggle = 262;
        private const int DisplaySettingPreference = 6;
        private const int BackgroundStylePreference = 305;
        private const int BackgroundColorPreference = 99;
        private const int GradientColorPreference = 209;
        private const int SearchFoldersPreference = 6;

        /// <summary>
        /// Looked up from StringResources.StringTable during static initialization, so the table
        /// must be usable before any member of this class is first touched.
        /// </summary>
        private static string localizedText1 = StringResources.StringTable.GetString(339504);
        private static string localizedText2 = StringResources.StringTable.GetString(339764);
        private static string localizedText3 = StringResources.StringTable.GetString(339792);
        private static string localizedText4 = StringResources.StringTable.GetString(339924);
        private static string localizedText5 = StringResources.StringTable.GetString(340016);
        private static string localizedText6 = StringResources.StringTable.GetString(340172);
        private static string localizedText7 = StringResources.StringTable.GetString(340608);
        private static string localizedText8 = StringResources.StringTable.GetString(340804);
        private static string localizedText9 = StringResources.StringTable.GetString(340896);
        private static string localizedText10 = StringResources.StringTable.GetString(341076);
        private static string localizedText11 = StringResources.StringTable.GetString(341296);
        private static string localizedText12 = StringResources.StringTable.GetString(341644);
        private static string localizedText13 = StringResources.StringTable.GetString(341840);
        private static string localizedText14 = StringResources.StringTable.GetString(341956);
        /// <summary>
        /// Cleared by StartSolidWorks each time before it fetches the application.
        /// </summary>
        private static bool doNotReload = false;
        private static int swStatus = 0;
        private static string swProgId = "SldWorks.Application";
        /// <summary>
        /// AttachAndShowApp sets this reference, and HasActiveApp treats any non-null value as a
        /// running session. The preference methods use it directly once GetMetroFrameSWApplication
        /// has returned non-null.
        /// </summary>
        internal static ISldWorks SolidWorksApp = null;
        internal static object SessionHandle = null;
        /// <summary>
        /// Caches for GetLanguageState and GetMajorVersion, where -1 means the value has not been
        /// computed yet.
        /// </summary>
        private static int swLangFlag = -1;
        private static int swVersion = -1;
        /// <summary>
        /// Filled by RestoreUserPreferences with saveFrame set and by SaveUserPreferences. -1 marks
        /// a value that was never read, and RestoreUserPreferences skips those.
        /// </summary>
        private static int oFrameState = -1;
        private static int oFrameWidth = -1;
        private static int oFrameHeight = -1;
        private static int oDisplaySetting = -1;
        private static int oBackgroundStyle = -1;
        private static int oBackgroundColor = -1;
        private static int oGradientColor = -1;

        /// <summary>
        /// Resets doNotReload before delegating to GetMetroFrameSWApplication, so each explicit
        /// start begins with the flag cleared.
        /// </summary>
        internal static ISldWorks StartSolidWorks()
        {
            doNotReload = false;
            return GetMetroFrameSWApplication();
        }
        /// <summary>
        /// The cast runs before SolidWorksApp is assigned, so a non-SolidWorks object throws
        /// InvalidCastException and leaves the field unchanged. The window is made visible only
        /// after the cast succeeds.
        /// </summary>
        internal static void AttachAndShowApp(object c)
        {

            SolidWorksApp = (ISldWorks)c;
            SolidWorksApp.Visible = true;
        }
        /// <summary>
        /// When no application is available, this reports the error through ShowErrorMessage and
        /// returns false. Callers should stop work on false.
        /// </summary>
        internal static bool EnsureAppConnected()
        {
            if (GetMetroFrameSWApplication() == null)
            {
                ShowErrorMessage("SolidWorks未启动！", 90, 13);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Computes the flag once and caches it in swLangFlag; the methods here never reset it. The
        /// language name is compared to three string-table entries. The first always gives 2. For
        /// the others, either toggle being on gives 2; otherwise the second entry gives 3, and the
        /// third entry or any unmatched language gives 1.
        /// </summary>
        internal static int GetLanguageState()
        {
            if (swLangFlag == -1)
            {
                string ld = GetMetroFrameSWApplication().GetCurrentLanguage();
                bool ss1 = GetMetroFrameSWApplication().GetUserPreferenceToggle(PrimaryLanguageToggle);
                bool ss2 = GetMetroFrameSWApplication().GetUserPreferenceToggle(SecondaryLanguageToggle);
                if (ld == StringResources.StringTable.GetString(339274))
                {
                    swLangFlag = 2;
                }
                else if (ld == StringResources.StringTable.GetString(339292))
                {
                    if (ss1 || ss2)
                    {
                        swLangFlag = 2;
                    }
                    else
                    {
                        swLangFlag = 3;
                    }
                }
                else if (ld == StringResources.StringTable.GetString(339310))
                {
                    if (ss1 || ss2)
                    {
                        swLangFlag = 2;
                    }
                    else
                    {
                        swLangFlag = 1;
                    }
                }
                else
                {
                    if (ss1 || ss2)
                    {
                        swLangFlag = 2;
                    }
                    else
                    {
                        swLangFlag = 1;
                    }
                }
            }
            return swLangFlag;
        }
        /// <summary>
        /// A live session counts as installed. Otherwise both the local-machine and the
        /// current-user registry keys must exist, so a key present in only one hive gives false.
        /// </summary>
        internal static bool IsSolidWorksInstalled()
        {
            if (HasActiveApp())
            {
                return true;
            }
            RegistryKey sw1 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\tallavia3211");
            RegistryKey sw2 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\tallavia3211");
            if (sw1 == null)
            {
                return false;
            }
            if (sw2 == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Debug mode returns true even when SolidWorks is not running. Next, a stored application
        /// reference is enough. Only after both checks fail is ProcessMonitor asked about the
        /// ProgID string.
        /// </summary>
        internal static bool HasActiveApp()
        {
            if (ProcessMonitor.Utilities.AppMonitor.IsDebugMode)
            {
                return true;
            }
            if (SolidWorksApp != null)
            {
                return true;
            }
            return ProcessMonitor.Utilities.AppMonitor.ProcessExists(@"SldWorks.Application");
        }

        /// <summary>
        /// Takes the integer before the first dot of RevisionNumber and caches it. For example,
        /// "30.1.0" becomes "30" and then 30.
        /// </summary>
        internal static int GetMajorVersion()
        {
            if (swVersion == -1)
            {
                try
                {
                    string v = GetMetroFrameSWApplication().RevisionNumber();
                    // With no '.' present, IndexOf returns -1 and Remove throws. The exception is
                    // swallowed, swVersion stays -1, and the next call tries again.
                    v = v.Remove(v.IndexOf('.'));
                    swVersion = Convert.ToInt32(v);
                }
                catch(Exception e)
                {

                }
            }

            return swVersion;
        }

        /// <summary>
        /// With saveFrame true, this records frame width, height and state, then returns true
        /// without touching preferences. Otherwise it writes back what SaveUserPreferences
        /// recorded. That happens only when BaseYear is at least 2012 and the runtime search-path
        /// list is non-null and non-empty; failing any of these gates returns false with nothing
        /// written.
        /// </summary>
        internal static bool RestoreUserPreferences(bool saveFrame, bool option)
        {
            if (GetMetroFrameSWApplication() == null)
            {
                return false;
            }
            if (saveFrame)
            {
                oFrameWidth = SolidWorksApp.FrameWidth;
                oFrameHeight = SolidWorksApp.FrameHeight;
                oFrameState = SolidWorksApp.FrameState;
                return true;
            }
            if (PptAuthorTools.PresentationAddin.BaseYear < 2012)
            {
                return false;
            }
            if (ResourceSettings.RuntimeSettings.SearchPaths == null)
            {
                return false;
            }
            if (ResourceSettings.RuntimeSettings.SearchPaths.Count == 0)
            {
                return false;
            }
            // 0 is skipped as well as -1. This matches SaveUserPreferences, which changes this
            // setting only when it was neither value.
            if (oDisplaySetting != -1 && oDisplaySetting != 0)
            {
                SolidWorksApp.SetUserPreferenceIntegerValue(DisplaySettingPreference, oDisplaySetting);
            }
            if (oBackgroundStyle != -1)
            {
                SolidWorksApp.SetUserPreferenceIntegerValue(BackgroundStylePreference, oBackgroundStyle);
            }
            if (oBackgroundColor != -1)
            {
                SolidWorksApp.SetUserPreferenceIntegerValue(BackgroundColorPreference, oBackgroundColor);
            }
            if (oGradientColor != -1)
            {
                SolidWorksApp.SetUserPreferenceIntegerValue(GradientColorPreference, oGradientColor);
            }
            return true;
        }

        /// <summary>
        /// Runs once, because a recorded display setting makes later calls return immediately. It
        /// records the current values and forces the display setting to 0 if it was not already 0
        /// or -1. It also overwrites the background style and both colours with fixed values, which
        /// RestoreUserPreferences later replaces with the recorded ones.
        /// </summary>
        internal static void SaveUserPreferences()
        {
            if (oDisplaySetting != -1)
            {
                return;
            }
            if (GetMetroFrameSWApplication() == null)
            {
                return;
            }
            oDisplaySetting = SolidWorksApp.GetUserPreferenceIntegerValue(DisplaySettingPreference);
            // If the read itself returns -1, the guard at the top stays open and the next call
            // records everything again.
            if (oDisplaySetting != 0 && oDisplaySetting != -1)
            {
                SolidWorksApp.SetUserPreferenceIntegerValue(DisplaySettingPreference, 0);
            }
            oBackgroundStyle = GetMetroFrameSWApplication().GetUserPreferenceIntegerValue(BackgroundStylePreference);
            oBackgroundColor = GetMetroFrameSWApplication().GetUserPreferenceIntegerValue(BackgroundColorPreference);
            oGradientColor = GetMetroFrameSWApplication().GetUserPreferenceIntegerValue(GradientColorPreference);
            SolidWorksApp.SetUserPreferenceIntegerValue(BackgroundStylePreference, 0);
            SolidWorksApp.SetUserPreferenceIntegerValue(BackgroundColorPreference, 16711422);
            SolidWorksApp.SetUserPreferenceIntegerValue(GradientColorPreference, 13813955);
        }

        /// <summary>
        /// Splits the search-folder preference on semicolons, so "C:\A;;C:\B" yields C:\A and C:\B
        /// with the blank entry skipped. Folders that do not exist are ignored, and GetFiles
        /// searches only each folder's top level. A path found twice is kept once, in first-found
        /// order.
        /// </summary>
        internal static List<string> GetSearchPathFiles()
        {
            List<string> swMacros = new List<string>();
            string oSWP = GetMetroFrameSWApplication().GetUserPreferenceStringValue(SearchFoldersPreference);
            string[] swP = oSWP.Split(';');
            foreach (string p in swP)
            {
                if (string.IsNullOrWhiteSpace(p))
                {
                    continue;
                }
                DirectoryInfo mP = new DirectoryInfo(p);
                if (mP.Exists)
                {
                    foreach (FileInfo file in mP.GetFiles("*.swb"))
                    {
                        if (!swMacros.Contains(file.FullName))
                        {
                            swMacros.Add(file.FullName);
                        }
                    }
                }
            }
            return swMacros;
        }

        internal static object GetAppInstance()
        {
            return GetMetroFrameSWApplication();
        }

        /// <summary>
        /// The wrappers from here on take object arguments and cast them, so a wrong runtime type
        /// throws InvalidCastException inside the wrapper.
        /// </summary>
        internal static object FindProcessesByName(object name)
        {
            return Process.GetProcessesByName((string)name);
        }

        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        internal static bool IsValidObject(object value)
        {
            return StartupDialogs.DialogHelper.ValidateInput(value);
        }

        /// <summary>
        /// Only a List&lt;string&gt; is accepted; other collection types fail the cast.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static object StartProcess(object fileName)
        {
            return Process.Start((string)fileName);
        }

        internal static void SleepMilliseconds(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Returns false if the process does not become idle within the timeout.
        /// Process.WaitForInputIdle throws InvalidOperationException for a process without a
        /// graphical interface.
        /// </summary>
        internal static bool WaitForProcessIdle(object process, int milliseconds)
        {
            return ((Process)process).WaitForInputIdle(milliseconds);
        }

        internal static object GetLocalizedString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        /// <summary>
        /// Marshal.GetActiveObject throws COMException when no running object is registered for the
        /// ProgID.
        /// </summary>
        internal static object GetActiveComObject(object progId)
        {
            return Marshal.GetActiveObject((string)progId);
        }

        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// The body makes no COM release call; it only hands the value to
        /// DiagnosticLogger.ReportError.
        /// </summary>
        internal static void ReleaseComObject(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportError(value);
        }

        internal static object GetMainWindowTitle(object process)
        {
            return ((Process)process).MainWindowTitle;
        }

        /// <summary>
        /// Returns a Match object even when nothing matches, so callers must check its Success
        /// property.
        /// </summary>
        internal static object MatchRegex(object input, object pattern)
        {
            return Regex.Match((string)input, (string)pattern);
        }

        /// <summary>
        /// int.Parse throws ArgumentNullException for null and FormatException for text like "12a".
        /// ConvertToInt differs: it maps null to 0.
        /// </summary>
        internal static int ParseInteger(object text)
        {
            return int.Parse((string)text);
        }

        /// <summary>
        /// Forwards the message and both integers unchanged to ShellHelper.ThrottleSave;
        /// EnsureAppConnected passes 90 and 13.
        /// </summary>
        internal static void ShowErrorMessage(object message, int option1, int option2)
        {
            Authoring.ShellHelper.ThrottleSave(message, option1, option2);
        }

        /// <summary>
        /// Like ReleaseComObject, this only hands the value to a logger method, here ReportNoStack.
        /// </summary>
        internal static void FinalReleaseComObject(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
        }

        internal static Type GetTypeFromClsid(Guid clsid)
        {
            return Type.GetTypeFromCLSID(clsid);
        }

        internal static object CreateComInstance(Type type)
        {
            return Activator.CreateInstance(type);
        }

        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// separators must be a char[]; a single char or a string fails the cast.
        /// </summary>
        internal static object SplitString(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Convert.ToInt16 maps null to 0 and throws OverflowException outside -32768 to 32767, for
        /// example for "40000".
        /// </summary>
        internal static short ParseShort(object text)
        {
            return Convert.ToInt16((string)text);
        }

        /// <summary>
        /// Compares by string value. Two nulls are equal, and a non-string argument fails the cast.
        /// </summary>
        internal static bool StringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static bool CheckAppAvailable()
        {
            return HasActiveApp();
        }

        internal static object OpenRegistrySubKey(object key, object name)
        {
            return ((RegistryKey)key).OpenSubKey((string)name);
        }

        /// <summary>
        /// Asks ProcessMonitor's ProcessExists about the name, the same check HasActiveApp uses for
        /// the ProgID.
        /// </summary>
        internal static bool CheckPathValid(object name)
        {
            return ProcessMonitor.Utilities.AppMonitor.ProcessExists((string)name);
        }

        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        /// <summary>
        /// A negative startIndex, such as an IndexOfChar result of -1, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object RemoveFromIndex(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        /// <summary>
        /// Returns 0 for null; non-numeric text throws FormatException.
        /// </summary>
        internal static int ConvertToInt(object text)
        {
            return Convert.ToInt32((string)text);
        }

        internal static int GetMajorVersionValue()
        {
            return GetMajorVersion();
        }

        internal static int GetIntegerFromObject(object value)
        {
            return ReadIntegerValue(value);
        }

        internal static object ToNativeObject(object value)
        {
            return FileTools.FileHelper.JoinLastTwoParts(value);
        }

        internal static object InvokeMember(object first, object second, object third)
        {
            return TextFormatting.MessageTemplates.FormatTriple(first, second, third);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object GetObjectValue(object value)
        {
            return TextFileTools.TextHelpers2.StripAlternatePattern(value);
        }

        /// <summary>
        /// Math.Abs throws OverflowException for int.MinValue, because it has no positive int
        /// counterpart.
        /// </summary>
        internal static int AbsoluteValue(int value)
        {
            return Math.Abs(value);
        }

        internal static int GetMaxValue(int first, int second)
        {
            return Math.Max(first, second);
        }

        internal static object GetDefaultValue()
        {
            return HostBridge.DefaultValues.GetDefault();
        }

        internal static void SetPropertyValue(object first, object second)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportMessage(first, second);
        }

        /// <summary>
        /// These frame getters cast their argument to ISldWorks, so they read any application
        /// object passed in, not only SolidWorksApp.
        /// </summary>
        internal static int GetFrameWidth(object app)
        {
            return ((ISldWorks)app).FrameWidth;
        }

        internal static int GetFrameHeight(object app)
        {
            return ((ISldWorks)app).FrameHeight;
        }

        internal static int GetFrameState(object app)
        {
            return ((ISldWorks)app).FrameState;
        }
    }
}
