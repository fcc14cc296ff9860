namespace Settings
{
    using App.Config2;

    internal partial class SettingEntry
    {
        /// <summary>Wraps a property line (WrapAll): copies its name, type, values and state.</summary>
        internal SettingEntry(ConfigHolder holder)
            : base(holder)
        {
        }
    }
}
