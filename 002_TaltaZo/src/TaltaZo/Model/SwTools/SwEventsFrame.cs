namespace TaltaZo.Model.SwTools
{
    using SettingsStore = WindowLayoutTools.SettingsStore;

    /// <summary>What the add-in's start reads from its settings (WindowLayoutTools.SettingsStore).</summary>
    internal static class SwEventsFrame
    {
        /// <summary>The add-in's settings folder (My Documents + its name), where lock.dat switches the add-in off.</summary>
        internal static string GetConfigPath()
        {
            return SettingsStore.GetPersonalSettingsPath();
        }

        internal static bool bOldAPI
        {
            get { return SettingsStore.bOldAPI; }
        }

        /// <summary>Application events: needed when the drawing follows a Save As.</summary>
        internal static bool IsEventsEnabled()
        {
            return SettingsStore.GetAutoSaveAsDrawing();
        }

        /// <summary>Document events: needed for the renaming in assemblies (on unless set off).</summary>
        internal static bool IsDocEventsEnabled()
        {
            return SettingsStore.GetAutoRenameEnabled();
        }

        /// <summary>The right-click items of the add-in's bar (on unless set off).</summary>
        internal static bool IsPopupMenuEnabled()
        {
            return SettingsStore.bAddKYCommandBar;
        }
    }
}
