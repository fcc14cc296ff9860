namespace RadioOptions
{
    // The callback type PopulateRadioButtons stores and InvokeCallback calls with the checked button's key (absent from
    // the first commit; written from those two callers).
    internal partial class RadioGroupLoader
    {
        internal delegate void SelectionHandler(string key);
    }
}
