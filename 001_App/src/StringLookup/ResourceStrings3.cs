/*
 * Supplies label text by passing fixed integer keys to Resources.ResourceLookup.GetValue and
 * casting the result to string. ResolveLabel01 starts a chain of instance methods that each
 * forward to the next, ending at ResolveLabel24, which does the lookup. Creating an instance calls
 * Bootstrap4.EntryStub.DoNothing, and the static constructor runs
 * Startup5.StaticInitializer.Initialize once before the type is first used. The flag methods
 * return fixed booleans.
 */
using System.Data;
using System.Windows.Forms;
using ThemeColors;
using Startup5;

namespace StringLookup
{
    internal partial class ResourceStrings3
    {
		/// <summary>
		/// The cast throws InvalidCastException if the looked-up value is not a string; a null
		/// value comes back as null.
		/// </summary>
		internal static string LoadLabelText() { return (string)LookupValue(459820); }
		internal static bool DisabledFlag() { return false; }
		/// <summary>
		/// Because each link only forwards, every method from ResolveLabel01 to ResolveLabel24
		/// returns the same lookup result, and removing one link breaks every method before it.
		/// </summary>
		internal string ResolveLabel01() { return ResolveLabel02(); }
		internal string ResolveLabel02() { return ResolveLabel03(); }
		internal string ResolveLabel03() { return ResolveLabel04(); }
		internal string ResolveLabel04() { return ResolveLabel05(); }
		internal string ResolveLabel05() { return ResolveLabel06(); }
		internal string ResolveLabel06() { return ResolveLabel07(); }
		internal string ResolveLabel07() { return ResolveLabel08(); }
		internal string ResolveLabel08() { return ResolveLabel09(); }
		internal string ResolveLabel09() { return ResolveLabel10(); }
		internal string ResolveLabel10() { return ResolveLabel11(); }
		internal string ResolveLabel11() { return ResolveLabel12(); }
		internal string ResolveLabel12() { return ResolveLabel13(); }
		internal string ResolveLabel13() { return ResolveLabel14(); }
		internal string ResolveLabel14() { return ResolveLabel15(); }
		internal string ResolveLabel15() { return ResolveLabel16(); }
		internal string ResolveLabel16() { return ResolveLabel17(); }
		internal string ResolveLabel17() { return ResolveLabel18(); }
		internal string ResolveLabel18() { return ResolveLabel19(); }
		internal string ResolveLabel19() { return ResolveLabel20(); }
		internal string ResolveLabel20() { return ResolveLabel21(); }
		internal string ResolveLabel21() { return ResolveLabel22(); }
		internal string ResolveLabel22() { return ResolveLabel23(); }
		internal string ResolveLabel23() { return ResolveLabel24(); }
		internal string ResolveLabel24() { return (string)LookupValue(460066); }

        public ResourceStrings3()
        {
			InitializeRuntime();
        }

		/// <summary>
		/// The runtime runs this once, before the first instance is made or static member used, so
		/// StaticInitializer.Initialize has run before any LookupValue call.
		/// </summary>
		static ResourceStrings3()
        {
			RunStaticInitializer();
        }
		/// <summary>
		/// Every lookup in this class goes through here, and the value comes back uncast, as
		/// object.
		/// </summary>
		internal static object LookupValue(int c) { return Resources.ResourceLookup.GetValue(c); }
		internal static void InitializeRuntime() { Bootstrap4.EntryStub.DoNothing(); }
		internal static bool IsReadyFlag() { return true; }
		internal static bool IsBlockedFlag() { return false; }
		internal static void RunStaticInitializer() { Startup5.StaticInitializer.Initialize(); }
    }
}
