/*
 * Holds a key prefix, a key suffix, a default value and a string-to-string dictionary as internal
 * fields that callers read and write directly. The shown code only initializes them, with one
 * setup call per type load and one per instance.
 */
namespace SettingsStore {
	internal partial class KeyValueStore {
		internal object KeyPrefix;
		internal object KeySuffix;
		internal object DefaultValue;
		internal System.Collections.Generic.Dictionary<string, string> Values;

		#region Public Constructors

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KeyValueStore() {
			// DefaultValue is not assigned, so it stays null. Each instance gets its own empty
			// dictionary with the default ordinal, case-sensitive key comparison.
			ResetState();
			this.KeyPrefix = "";
			this.KeySuffix = "";
			this.Values = new System.Collections.Generic.Dictionary<string, string>();
		}

		#endregion Public Constructors

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static KeyValueStore() {
			InitializeBindings();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResetState() {
			Bootstrap2.Loader2.DoNothing();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeBindings() {
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
