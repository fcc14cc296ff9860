/*
 * Decides whether an update check is due, using the user's settings, and if so starts a worker
 * thread that runs the fetch and shows the update dialog. The worker reads the resulting text,
 * shows it through a callback, and records the check time. The static UpdateCancelled flag and the
 * shared Settings.Default object are the state that CheckForUpdates and UpdateThreadProc both read
 * and write. The remaining members are one-line wrappers over settings properties, string
 * operations, message boxes and WinForms startup calls.
 */
using System;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace SwToolbar.UpdateChecker
{
    /// <summary>
    /// 自动更新处理
    /// </summary>
    internal partial class UpdateChecker2
    {
        /// <summary>
        /// When true, CheckForUpdates skips the interval test and starts the worker at once;
        /// UpdateThreadProc sets it back to false once it has read the dialog text.
        /// </summary>
        internal static bool UpdateCancelled;

        /// <summary>
        /// The static constructor has already run by this point, so creating an instance runs
        /// InitializeApplication a second time before passing the instance to InitializeInstance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal UpdateChecker2()
        {
            InitializeApplication();
            InitializeInstance(this);
        }

        /// <summary>
        /// Runs once, before the first use of any member: LoadComponents comes first, then
        /// InitializeApplication.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static UpdateChecker2()
        {
            LoadComponents();
            InitializeApplication();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckForUpdates()
        {
            try
            {
                if (!UpdateCancelled)
                {
                    // The interval is capped at three days, so larger stored values still allow a
                    // check every three days. For example, a stored 7 gives 3, and a last check 2
                    // days ago gives 2 < 3, so the check is skipped.
                    int distance = GetUpdateDistance(GetSettings());
                    distance = MinOf(3, distance);
                    DateTime lastCheckTime = GetLastCheckTime(GetSettings());
                    // TimeSpan.Days counts only whole days, so 23 hours counts as 0. A stored time
                    // later than now gives a negative span, which also skips the check.
                    TimeSpan elapsed = GetElapsed(GetCurrentTime(), lastCheckTime);
                    if (elapsed.Days < distance)
                    {
                        // Each skipped check adds one to Z_TM2 and saves it, then returns false.
                        SetRetryCounter(GetSettings(), GetRetryCounter(GetSettings()) + 1);
                        SaveSettings(GetSettings());
                        return false;
                    }
                }

                // The callback is passed as the thread's start argument, and UpdateThreadProc
                // casts it back.
                StatusCallback callback = new StatusCallback(ShowUpdateDialog);
                Thread thread = new Thread(new ParameterizedThreadStart(UpdateThreadProc));
                StartThread(thread, callback);
            }
            catch (Exception ex)
            {
                // Errors are logged only, and the method still returns true.
                LogError(ConcatMessages(GetResourceString(96132), GetExceptionMessage(ex)));
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateThreadProc(object c)
        {
            // Any exception from the fetch is swallowed, so the text is still read and the check
            // time is still recorded.
            try
            {
                ehWV07ZjgmLuY0h58gp.ScriptHost host = new ehWV07ZjgmLuY0h58gp.ScriptHost();
                RunFetch(host);
            }
            catch
            {
            }

            if (CanCheckForUpdates(GetSettings()))
            {
                string text = (string)ReadDialogText();
                // If the flag was set, it is cleared here. A message is shown only when the text
                // equals resource string 15898.
                if (UpdateCancelled)
                {
                    UpdateCancelled = false;
                    if (AreEqual(text, GetResourceString(15898)))
                    {
                        ShowMessage(GetResourceString(96152), GetResourceString(96184));
                    }
                }
                // The dialog opens only for non-empty text that differs from that same resource
                // string. InvokeCallback runs it on this worker thread.
                if (GetLength(text) > 0 && IsDifferent(text, GetResourceString(15898)))
                {
                    StatusCallback callback = c as StatusCallback;
                    InvokeCallback(callback, text);
                }
            }
            else
            {
                ShowMessage(GetResourceString(96196), GetResourceString(96218));
            }

            // The check time is written after either branch, so the next CheckForUpdates measures
            // its interval from here.
            SetLastCheckTime(GetSettings(), GetCurrentTime());
            SaveSettings(GetSettings());
        }

        /// <summary>
        /// Each setup step has its own try block, so a failure in one is logged and the dialog
        /// still opens. SetCompatibleTextRenderingDefault throws InvalidOperationException once any
        /// window exists in the application.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowUpdateDialog(object c)
        {
            try
            {
                EnableStyles();
            }
            catch (Exception ex)
            {
                LogError(ConcatMessages(GetResourceString(96242), GetExceptionMessage(ex)));
            }
            try
            {
                SetTextRenderingDefault(false);
            }
            catch (Exception ex2)
            {
                LogError(ConcatMessages(GetResourceString(96324), GetExceptionMessage(ex2)));
            }
            try
            {
                // Application.Run starts a message loop on the calling thread, here the worker
                // thread, and blocks until the dialog closes.
                RunDialog(new IGwSrPrS83pEP5lTuO.UpdateDialog((string)c));
            }
            catch (Exception ex3)
            {
                LogError(ConcatMessages(GetResourceString(96446), GetExceptionMessage(ex3)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeApplication()
        {
            Startup.AppStartup.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettings()
        {
            // Every call returns the same Settings.Default object, so a value set through one call
            // is stored by a later SaveSettings call.
            return swtoolbar.Properties.Settings.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUpdateDistance(object c)
        {
            return ((swtoolbar.Properties.Settings)c).KY_UpdateDistance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MinOf(int c, int d)
        {
            return Math.Min(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetLastCheckTime(object c)
        {
            return ((swtoolbar.Properties.Settings)c).KY_UpdateLastCheckTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan GetElapsed(DateTime c, DateTime d)
        {
            // The result is c minus d, so c must be the later time for the span to be positive.
            return c - d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRetryCounter(object c)
        {
            // Holds the count of skipped checks.
            return ((swtoolbar.Properties.Settings)c).Z_TM2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRetryCounter(object c, int value)
        {
            ((swtoolbar.Properties.Settings)c).Z_TM2 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveSettings(object c)
        {
            ((SettingsBase)c).Save();
        }

        /// <summary>
        /// d becomes the object argument of the thread's ParameterizedThreadStart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object c, object d)
        {
            ((Thread)c).Start(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int c)
        {
            // Looks up a localized string by its integer ID.
            return ResourceAccess.ResourceStrings.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatMessages(object c, object d)
        {
            // string.Concat treats a null argument as an empty string.
            return string.Concat((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object c)
        {
            TextFileUtilities.FileTextHelpers.ShowDebugMessage(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RunFetch(object c)
        {
            // The result is discarded by UpdateThreadProc.
            return ((ehWV07ZjgmLuY0h58gp.ScriptHost)c).NC7JBpFgIc5();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanCheckForUpdates(object c)
        {
            // When false, UpdateThreadProc shows a message instead of reading the dialog text.
            return ((swtoolbar.Properties.Settings)c).Z_CanUp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadDialogText()
        {
            return IGwSrPrS83pEP5lTuO.UpdateDialog.m2tLPfpQPw();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object c, object d)
        {
            // String == compares values ordinally, and two nulls count as equal.
            return (string)c == (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object c, object d)
        {
            // c is the message text and d is the caption.
            return MessageBox.Show((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object c)
        {
            return ((string)c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDifferent(object c, object d)
        {
            return (string)c != (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeCallback(object c, object d)
        {
            ((StatusCallback)c).Invoke((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLastCheckTime(object c, DateTime value)
        {
            ((swtoolbar.Properties.Settings)c).KY_UpdateLastCheckTime = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnableStyles()
        {
            Application.EnableVisualStyles();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextRenderingDefault(bool c)
        {
            Application.SetCompatibleTextRenderingDefault(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunDialog(object c)
        {
            Application.Run((Form)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadComponents()
        {
            // Called only from the static constructor, ahead of InitializeApplication.
            Bootstrap.StaticInitializer.Initialize();
        }
    }
}
