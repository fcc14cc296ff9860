// The table-file loader under the name the grid tools call: the same table file (a DataTable
// written as XML with its schema) that TableStorage.TableLoader reads.
namespace DataAccess
{
    internal static partial class DataLoader
    {
        /// <summary>The table in the file, or null when the file is missing or unreadable.</summary>
        internal static object LoadTable(object path, bool flag) { return TableStorage.TableLoader.LoadTable(path, flag); }
    }
}

namespace ApplicationLocator
{
    internal static partial class AppHost
    {
        /// <summary>The window-host flag of a tool form (ProcessMonitor.Utilities.AppMonitor.SetEnabledState).</summary>
        internal static void SetTopMost(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}
