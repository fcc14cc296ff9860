// Base of ComboHistory.HistoryComboBox: names the history file of a field and the list's clearing entry.
namespace SessionText
{
    internal class SessionBuilder
    {
        /// <summary>The history file of the field last named by FormatValue.</summary>
        protected string lastOutput = "";

        /// <summary>The entry that clears the history.</summary>
        protected string headerText = StringResources.StringTable.GetString(0);

        protected string footerText = "";

        /// <summary>Each field (by its Tag) keeps its history in a text file of its own in the data folder.</summary>
        protected void FormatValue(object tag)
        {
            lastOutput = AppStorage.UserDataStore.GetDataFilePath() + "History" + tag + ".txt";
        }
    }
}
