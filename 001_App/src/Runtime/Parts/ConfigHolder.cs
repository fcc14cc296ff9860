// App.Config2.ConfigHolder: one custom property line (name, type, raw value, resolved value), written from its callers
// (CustomPropertyReader, CutListExport.CutListBuilder, Settings.SettingEntry, the property editors).
namespace App.Config2
{
    internal class ConfigHolder
    {
        /// <summary>The property name.</summary>
        internal object Label;

        /// <summary>The property type handed to CustomPropertyManager.Add2 (30: text).</summary>
        internal int Timeout;

        /// <summary>The value as written (an expression stays an expression).</summary>
        internal object ProtectedValue;

        /// <summary>The resolved value.</summary>
        internal object ProtectedSecondary;

        /// <summary>Whether the line was read from a configuration (false: document level).</summary>
        internal bool IsInitialized;

        internal ConfigHolder()
            : this("")
        {
        }

        internal ConfigHolder(object label)
        {
            Label = label;
            Timeout = 30;
            ProtectedValue = "";
            ProtectedSecondary = "";
        }

        internal ConfigHolder(ConfigHolder other)
        {
            Label = other.Label;
            Timeout = other.Timeout;
            ProtectedValue = other.ProtectedValue;
            ProtectedSecondary = other.ProtectedSecondary;
            IsInitialized = other.IsInitialized;
        }
    }
}
