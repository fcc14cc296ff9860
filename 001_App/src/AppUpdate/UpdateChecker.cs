/*
 * Decides whether enough days have passed to look for a newer version and, if so, runs the lookup
 * on a background thread. CheckForUpdate compares the stored last-check time with a configured day
 * interval capped at 3. When it is too soon, it only bumps a stored counter. Otherwise it starts
 * CheckThread with ShowUpdateForm as the thread argument, and CheckThread passes any new version
 * to that callback. All steps share the static UpdateInProgress flag and the single settings
 * instance, whose saves are serialized by a lock.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;


namespace AppUpdate
{
    partial class UpdateChecker
    {
        /// <summary>
        /// When true, CheckForUpdate skips the interval test; CheckThread clears it after its
        /// version lookup and shows a message if the lookup returned GetString(17148).
        /// </summary>
        internal static bool UpdateInProgress;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal UpdateChecker()
        {
            // The static constructor has already run Initialize by this point, so the first
            // instance runs Setup a second time.
            Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckForUpdate()
        {
            try
            {
                if (!UpdateInProgress)
                {
                    // Example: a stored interval of 7 is capped to 3; a last check 2 days and 23
                    // hours ago gives elapsed.Days 2, which is below 3, so the counter is
                    // incremented and the method returns false.
                    int distance = GetUpdateDistance(GetSettings());
                    distance = Minimum(3, distance);
                    System.DateTime lastCheck = GetLastCheckTime(GetSettings());
                    System.TimeSpan elapsed = GetElapsed(GetNow(), lastCheck);
                    // Days truncates partial days. A clock set back gives a negative value, which
                    // also takes this branch, while an interval of 0 or less never does.
                    if (elapsed.Days < distance)
                    {
                        SetCheckCount(GetSettings(), GetCheckCount(GetSettings()) + 1);
                        SaveSettings(GetSettings());
                        return false;
                    }
                }
                // The callback travels as the thread's start argument, and CheckThread recovers it
                // with an "as" cast.
                UpdateCallback callback = new UpdateCallback(ShowUpdateForm);
                Thread thread = new Thread(new ParameterizedThreadStart(CheckThread));
                StartThread(thread, callback);
            }
            catch (Exception ex)
            {
                // Failures here are logged and the method still returns true, so false means only
                // "checked too recently".
                LogError(ConcatStrings(GetString(105558), GetExceptionMessage(ex)));
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckThread(object c)
        {
            try
            {
                // Exceptions from this task are swallowed so the version lookup below still runs.
                Tasks.UpdateTask task = new Tasks.UpdateTask();
                RunUpdateTask(task);
            }
            catch
            {
            }
            // With Z_CanUp false, a message replaces the lookup, but the check time is still
            // stamped below.
            if (CanUpdate(GetSettings()))
            {
                string latestVersion = (string)GetLatestVersion();
                if (UpdateInProgress)
                {
                    UpdateInProgress = false;
                    if (AreEqual(latestVersion, GetString(17148)))
                    {
                        ShowMessage(GetString(105578), GetString(105610));
                    }
                }
                // The callback fires only for a non-empty version that differs from
                // GetString(17148).
                if (GetLength(latestVersion) > 0 && AreNotEqual(latestVersion, GetString(17148)))
                {
                    // ShowUpdateForm runs on this worker thread and blocks in Application.Run
                    // until the form closes, so the stamping below waits for it.
                    InvokeCallback(c as UpdateCallback, latestVersion);
                }
            }
            else
            {
                ShowMessage(GetString(105622), GetString(105644));
            }
            // Stamping after every path makes the next interval count from the end of this run.
            SetLastCheckTime(GetSettings(), GetNow());
            SaveSettings(GetSettings());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowUpdateForm(object c)
        {
            try
            {
                // Each setup step has its own try, so one failure is logged without stopping the
                // form from opening.
                EnableVisualStyles();
            }
            catch (Exception ex)
            {
                LogError(ConcatStrings(GetString(105668), GetExceptionMessage(ex)));
            }
            try
            {
                // SetCompatibleTextRenderingDefault throws InvalidOperationException once the
                // process has created a window, which this try absorbs.
                SetCompatibleTextRendering(false);
            }
            catch (Exception ex)
            {
                LogError(ConcatStrings(GetString(105750), GetExceptionMessage(ex)));
            }
            try
            {
                // Application.Run starts a message loop on the calling thread and returns only
                // when the form closes.
                RunForm(new FileDownloader2.UpdateForm((string)c));
            }
            catch (Exception ex)
            {
                LogError(ConcatStrings(GetString(105872), GetExceptionMessage(ex)));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static UpdateChecker()
        {
            // The static constructor runs once, before any static member is used, so telemetry and
            // environment setup precede the first check.
            InitializeTelemetry();
            Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            AppStartup.EnvironmentSetup.Setup();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettings()
        {
            // Settings.Default is one instance shared by every thread here, which is why
            // SaveSettings locks on it.
            return swtoolbar.Properties.Settings.Default;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUpdateDistance(object c)
        {
            return ((swtoolbar.Properties.Settings)c).KY_UpdateDistance;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int Minimum(int c, int d)
        {
            return Math.Min(c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetLastCheckTime(object c)
        {
            return ((swtoolbar.Properties.Settings)c).KY_UpdateLastCheckTime;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.TimeSpan GetElapsed(System.DateTime c, System.DateTime d)
        {
            // The result is negative when d is later than c.
            return c - d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCheckCount(object c)
        {
            return ((swtoolbar.Properties.Settings)c).Z_TM2;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckCount(object c, int value)
        {
            ((swtoolbar.Properties.Settings)c).Z_TM2 = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveSettings(object c)
        {
            // The check's worker threads and the window save the one shared instance: one save at a time, as two at
            // once fail on user.config and leave it empty.
            lock (c) ((System.Configuration.SettingsBase)c).Save();
        }
        /// <summary>
        /// Start passes d to the ParameterizedThreadStart delegate as its object argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object c, object d)
        {
            ((System.Threading.Thread)c).Start(d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetString(int c)
        {
            // Strings are fetched by numeric key; every message and comparison value in this class
            // comes from here.
            return Resources.ResourceLookup.GetString(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((System.Exception)c).Message;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            // The + operator treats a null operand as empty.
            return (string)c + (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object c)
        {
            ComHelpers.ComObjectReleaser.Log(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RunUpdateTask(object c)
        {
            return ((Tasks.UpdateTask)c).Run();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanUpdate(object c)
        {
            return ((swtoolbar.Properties.Settings)c).Z_CanUp;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLatestVersion()
        {
            return FileDownloader2.UpdateForm.CheckForUpdate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object c, object d)
        {
            // String == compares by value and ordinally, and two nulls count as equal.
            return (string)c == (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object c, object d)
        {
            // The first argument is the message text and the second is the caption.
            return System.Windows.Forms.MessageBox.Show((string)c, (string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object c)
        {
            // The argument must be non-null, or the Length access throws.
            return ((string)c).Length;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreNotEqual(object c, object d)
        {
            return (string)c != (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeCallback(object c, object d)
        {
            ((UpdateChecker.UpdateCallback)c).Invoke((string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLastCheckTime(object c, System.DateTime value)
        {
            ((swtoolbar.Properties.Settings)c).KY_UpdateLastCheckTime = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnableVisualStyles()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCompatibleTextRendering(bool c)
        {
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunForm(object c)
        {
            // This blocks until the form closes.
            System.Windows.Forms.Application.Run((System.Windows.Forms.Form)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeTelemetry()
        {
            AppLauncher.StaticInitializer.Run();
        }
    }
}
