// Classes and members the toolbar options form (ToolbarApp.MainForm) calls that no file holds: the three flag
// holders it writes and its name-list helper.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Runtime
{
    /// <summary>The toolbar options' switches written by ToolbarApp.MainForm's save steps.</summary>
    internal static partial class FeatureFlags
    {
        internal static bool QTYxs5HANH, hasLoaded, isApproved, isArchived, isAvailable, isBlocked, isCancelled,
            isChecked, isCollapsed, isCompleted, isDeleted, isDirty, isEmpty, isFiltered, isFocused, isHidden,
            isHighlighted, isLocked, isMerged, isMoved, isMuted, isOpened, isPaused, isPinned, isProcessing,
            isPublished, isQueued, isRead, isRecording, isRenamed, isReversed, isRunning, isSaved, isSealed,
            isSelected, isSkipped, isSorted, isStarred, isStopped, isSubscribed, isTracked, isValid, isVisible,
            zMINO0Q0Ac;
        /// <summary>0, 1 or 2 by the options' radio choices.</summary>
        internal static int retryCount, VIRx8imobm;
        internal static string loadedTitle = "";
        /// <summary>cachedNamesA: the captions of the ticked option boxes (the name list the options apply).</summary>
        internal static List<string> cachedNamesA = new List<string>(), cachedNamesB = new List<string>(), cachedNamesC = new List<string>();
    }
}

namespace PatternFlags
{
    /// <summary>The pattern switches written by the toolbar options (ToolbarApp.MainForm.SavePatternFlags).</summary>
    internal static partial class FlagStore
    {
        internal static bool AKAL4D1hTdn, AllowRetry, AutoSave, CanClose, EnableSort, ExpandOnLoad, HasChanges,
            HasPendingLines, IsCollapsed, IsEnabledCache, IsInitialized, IsLocked, IsMarked, IsNotified, IsPinned,
            IsPrimed, IsReady, IsRunning, IsSelected, IsVisibleHint, KeepBackup, LogVerbose, OSFL4pcG4IJ,
            ScanCompleted, ShouldRefresh, ShowHiddenItems, ShowPreview, SkipHeader, UseCompactView, UseFallback,
            WasModified, bitL4MtlE01;
    }
}

namespace CutListSettings
{
    /// <summary>The cut-list switches written by the toolbar options (ToolbarApp.MainForm.SaveCutListOptions).</summary>
    internal static partial class CutListOptions
    {
        internal static bool A8GLscQYmjd, AcrLsyJaCO5, D7ELsPpyfN4, HRALsEebIIL, IrALsgUXbIf, JpXLsRHbpXJ,
            NtcLs1XVkJE, Ts5LsWm62sk, fabLsbKGDLH, qPALsB608Dp, yBpLsDUDSWC;
    }
}

namespace cqTFSMG8pHySkTndbdx
{
    /// <summary>
    /// The options form's name-list helper: it puts an apply button into the form's group box; the names typed or ticked
    /// in the form's text box become the name list (Runtime.FeatureFlags.cachedNamesA) and the form's callback saves from it.
    /// </summary>
    internal class aNnPL5GZcsbjXsstJ7I
    {
        internal delegate void LavpGXGh4Diynlh9wpK();
        private LavpGXGh4Diynlh9wpK callback;

        /// <summary>Adds the apply button to the group box; a click runs the callback.</summary>
        internal void CPMQ16Xq4D1(GroupBox box, LavpGXGh4Diynlh9wpK onApply)
        {
            callback = onApply;
            Button apply = new Button { Text = "OK", Dock = DockStyle.Bottom };
            apply.Click += (s, e) => callback?.Invoke();
            box.Controls.Add(apply);
        }

        /// <summary>Takes the text box's non-empty lines as the name list and applies it.</summary>
        internal void nHRQW9m2OHP(TextBox box)
        {
            Runtime.FeatureFlags.cachedNamesA = new List<string>();
            foreach (string line in box.Lines)
                if (line.Trim().Length > 0) Runtime.FeatureFlags.cachedNamesA.Add(line.Trim());
            callback?.Invoke();
        }

        /// <summary>Empties the name list and applies it.</summary>
        internal void lVoQW7vBMa9()
        {
            Runtime.FeatureFlags.cachedNamesA = new List<string>();
            callback?.Invoke();
        }
    }
}
