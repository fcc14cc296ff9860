namespace ConfigurationExport
{
    internal partial class ConfigurationSaver
    {
        /// <summary>Ends SaveAllConfigurations: the status text names how many configurations were saved, and is shown.
        /// (Inferred from the unused message fields and helpers of the class.)</summary>
        void FinishSaving()
        {
            statusText = ConcatStrings(firstMessage, GetListCount(configurationNames).ToString(), secondMessage);
            ShowMessageBox(statusText);
        }
    }
}
