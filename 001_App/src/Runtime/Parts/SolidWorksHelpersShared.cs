// Shared members that the SolidWorks helper folders call and their classes lack, written from their callers.
namespace FileTools
{
    internal partial class FileHelper
    {
        /// <summary>True when the file at path exists and its attributes hold the flag bits (1 = read-only).</summary>
        internal static bool HasFlag(object path, int flag)
        {
            string file = (string)path;
            return System.IO.File.Exists(file) && ((int)System.IO.File.GetAttributes(file) & flag) == flag;
        }
    }
}

namespace CheckHost
{
    internal static partial class CheckProvider
    {
        /// <summary>True when both are the same object (or equal values).</summary>
        internal static bool AreEqual(object first, object second) { return object.Equals(first, second); }
    }
}
