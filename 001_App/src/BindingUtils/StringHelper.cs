/*
 * Splits and trims strings around a delimiter and converts text to int or bool, with object
 * arguments cast to string through one-line wrappers. The trim and extract methods locate the
 * delimiter first and return the input unchanged when it is absent. The parse methods write into
 * their ref target only when conversion succeeds. A static constructor runs a shared startup
 * routine before any member is first used.
 */
using System;
namespace BindingUtils
{
    internal partial class StringHelper
    {
        /// <summary>
        /// Cuts at the last occurrence, dropping the delimiter and everything after it: "a.b.c"
        /// with "." gives "a.b".
        /// </summary>
        internal static string TrimAfterLast(object c, object d)
        {
            int e = FindLastIndex(c, d);
            if (e == -1)
            {
                return (string)c;
            }
            return (string)RemoveFrom(c, e);
        }
        internal static string TrimAfterFirst(object c, object d)
        {
            int e = FindFirstIndex(c, d);
            if (e == -1)
            {
                return (string)c;
            }
            return (string)RemoveFrom(c, e);
        }
        /// <summary>
        /// Returns the tail from the last delimiter, delimiter included; when e is true the first
        /// character of that tail is dropped, so "a.b.c" with "." gives "c", or ".c" when e is
        /// false. A one-character tail with e true yields an empty string.
        /// </summary>
        internal static string ExtractAfterDelimiter(object c, object d, bool e)
        {
            int f = FindLastIndex(c, d);
            if (f == -1)
            {
                return (string)c;
            }
            string g = (string)SubstringFrom(c, f);
            if (!e)
            {
                return g;
            }
            if (GetLength(g) > 1)
            {
                return (string)SubstringFrom(g, 1);
            }
            return "";
        }
        internal static string GetArrayItemOrEmpty(object c, int d)
        {
            // Index d needs at least d+1 elements; a null or too short array gives an empty string
            // instead of throwing.
            if (c == null || ((Array)c).Length < d + 1)
            {
                return "";
            }
            return (string)((object[])c)[d];
        }
        /// <summary>
        /// Any conversion failure leaves d at its prior value; a null string converts to 0 under
        /// Convert.ToInt32 and so does overwrite d.
        /// </summary>
        internal static void TryParseInt(object c, ref int d)
        {
            try
            {
                d = ToInt(c);
            }
            catch
            {
            }
        }
        internal static void TryParseBool(object c, ref bool d)
        {
            try
            {
                d = ToBool(c);
            }
            catch
            {
            }
        }
        public StringHelper()
        {
        }
        internal static int FindLastIndex(object c, object d)
        {
            return ((string)c).LastIndexOf((string)d);
        }
        internal static object RemoveFrom(object c, int d)
        {
            return ((string)c).Remove(d);
        }
        internal static int FindFirstIndex(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }
        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }
        internal static int GetLength(object c)
        {
            return ((string)c).Length;
        }
        internal static int ToInt(object c)
        {
            return Convert.ToInt32((string)c);
        }
        internal static Boolean ToBool(object c)
        {
            return Convert.ToBoolean((string)c);
        }
        internal static void RunStartup()
        {
            Startup5.StaticInitializer.Initialize();
        }
        static StringHelper()
        {
            RunStartup();
        }
    }
}
