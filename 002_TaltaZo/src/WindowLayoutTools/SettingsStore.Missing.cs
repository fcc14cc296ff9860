namespace WindowLayoutTools
{
    /// <summary>The members the handlers and the save-as prompt call that the store's file lacks, written from their callers.</summary>
    internal partial class SettingsStore
    {
        /// <summary>The prompt's first radio button ("open the drawing and save it under the new name"): the stored choice.</summary>
        internal static bool GetOpenAndSaveChoice()
        {
            return GetStatusBarVisible();
        }

        /// <summary>The prompt's second radio button: the drawing file is only copied, not opened and saved.</summary>
        internal static bool GetCopyFileOnly()
        {
            return !GetOpenAndSaveChoice();
        }

        /// <summary>The part handler's name for the same choice.</summary>
        internal static bool GetSavePromptEnabled()
        {
            return GetCopyFileOnly();
        }

        /// <summary>The author property's name: its setting, by default "Author".</summary>
        internal static string bAutoAddAuthorPPTName
        {
            get
            {
                string name = ReadSettingValue("bAutoAddAuthorPPTName");
                return name.Length != 0 ? name : "Author";
            }
        }

        /// <summary>
        /// The author: the name typed in the user-name dialog for this login (stored as login + separator + name),
        /// else the stored user text, which falls back to the cached login name.
        /// </summary>
        internal static string bAutoAddAuthorPPTValue
        {
            get
            {
                string saved = TaltaZo.Properties.Settings.Default.Z_UserName ?? "";
                string prefix = UserIdentity.UserNameCache.UserName() + (string)GetLocalizedText(30);
                if (saved.StartsWith(prefix) && saved.Length > prefix.Length)
                {
                    return saved.Substring(prefix.Length);
                }
                return GetUserTheme();
            }
        }
    }
}
