/*
 * Caches the current user name from System.Environment.UserName, with leading and trailing
 * whitespace removed, in a static field. UserName fetches the name on first use and returns the
 * cached copy after that.
 */
namespace UserIdentity
{
    internal partial class UserNameCache
    {
        /// <summary>
        /// The static constructor sets this to "". The empty string also marks "not yet fetched",
        /// so an empty fetched name is fetched again on every call.
        /// </summary>
        private static object cachedUserName;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal UserNameCache()
        {
            InitializeHost();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string UserName()
        {
            // The fetch runs only while the cache equals "". Once a non-empty name is stored,
            // later calls return it without reading the environment.
            if (IsStringEqual(cachedUserName, ""))
            {
                cachedUserName = FetchUserName();
            }
            return (string)cachedUserName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetTrimmedUserName()
        {
            // An empty char array makes TrimStart and TrimEnd strip whitespace, so " abc " becomes
            // "abc".
            return (string)TrimEndChars(TrimStartChars(GetEnvironmentUserName(), new char[0]), new char[0]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static UserNameCache()
        {
            // Host initialization runs before cachedUserName gets its starting value.
            InitializeHost();
            cachedUserName = "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeHost()
        {
            StartupHelper.StartupHelper.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStringEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FetchUserName()
        {
            return GetTrimmedUserName();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvironmentUserName()
        {
            return System.Environment.UserName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimStartChars(object text, object trimChars)
        {
            return ((string)text).TrimStart((char[])trimChars);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object text, object trimChars)
        {
            return ((string)text).TrimEnd((char[])trimChars);
        }
    }
}
