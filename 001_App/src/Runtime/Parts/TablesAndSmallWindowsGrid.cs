// Members DataGridTools.DataGridHelper calls under names the shared façades don't have yet.
namespace App.State
{
    internal static partial class AppState
    {
        /// <summary>
        /// While set, a row path whose changed extension names no file is tried at the row's second part
        /// (DataGridHelper's path builder, App.Views.MainForm's key paths). No file sets it: off by default.
        /// </summary>
        internal static bool IsFrozen;
    }
}
