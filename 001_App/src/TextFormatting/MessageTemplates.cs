/*
 * Builds text from templates by replacing up to four placeholder tokens, looked up in
 * StringResources.StringTable, with caller values, and turns a line-break token into
 * Environment.NewLine. Every Format method funnels through ApplyTemplateDefaults into
 * ApplyTemplate and fills unused slots with "". Boolean arguments are first turned into one of two
 * table strings by BoolToText, via FlagToText. The static constructor runs its setup calls before
 * its lookups.
 */
using System;

namespace TextFormatting {
	internal partial class MessageTemplates {
		private static object firstFlagText;
		private static object secondFlagText;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string BoolToText(bool value) {
			if (value) {
				return (string)LookupResource(24038);
			}
			else {
				return (string)LookupResource(24044);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string NormalizeLineBreaks(System.Object text) {
			// Only the line-break token is replaced, with no placeholder substitution. A null text
			// throws NullReferenceException.
			return (string)ReplaceText(text, LookupResource(104042), GetNewLine());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string FormatPair(System.Object template, System.Object first) {
			return (string)ApplyTemplateDefaults(template, first, "", "", "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string FormatPairFlagged(System.Object template, System.Object first, bool flag) {
			// The flag text fills the second slot, after first.
			string flagText = (string)FlagToText(flag);
			return (string)ApplyTemplateDefaults(template, first, flagText, "", "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string FormatWithFlags(System.Object template, bool firstFlag, bool secondFlag) {
			// Both flags become table strings in the first two slots, and the third and fourth
			// slots are emptied.
			string firstText = (string)FlagToText(firstFlag);
			string secondText = (string)FlagToText(secondFlag);
			return (string)ApplyTemplateDefaults(template, firstText, secondText, "", "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string FormatTriple(System.Object template, System.Object first, System.Object second) {
			return (string)ApplyTemplateDefaults(template, first, second, "", "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string FormatQuad(System.Object template, System.Object first, System.Object second, System.Object third) {
			return (string)ApplyTemplateDefaults(template, first, second, third, "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ApplyTemplate(System.Object template, System.Object first, System.Object second, System.Object third, System.Object fourth) {
			// An empty template is returned as is, without any lookups; a null template throws in
			// GetLength.
			if (GetLength(template) == 0) {
				return (string)template;
			}
			// Replacements run innermost first: first, second, third, fourth, then line breaks.
			// Later passes also scan text inserted by earlier ones. So if first contains the
			// second placeholder token, that token is replaced by second, and any inserted
			// line-break token becomes a newline. A null value removes its placeholder, since
			// string.Replace treats a null new value as empty.
			return (string)ReplaceText(ReplaceText(ReplaceText(ReplaceText(ReplaceText(template, LookupResource(19448), first), LookupResource(19458), second), LookupResource(129202), third), LookupResource(460022), fourth), LookupResource(104042), GetNewLine());
		}

		#region Public Constructors
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MessageTemplates() {
			InitializeLibrary();
		}
		#endregion

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static MessageTemplates() {
			// ShutdownLibrary runs EmbeddedResourceLoader.EnsureInitialized. Both setup calls come
			// before the lookups that fill the two flag text fields.
			ShutdownLibrary();
			InitializeLibrary();
			firstFlagText = LookupResource(89698);
			secondFlagText = LookupResource(164958);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Object LookupResource(int id) {
			return StringResources.StringTable.GetString(id);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Object GetNewLine() {
			return System.Environment.NewLine;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Object ReplaceText(System.Object text, System.Object oldValue, System.Object newValue) {
			// Replaces every occurrence using ordinal, case-sensitive matching. A null oldValue
			// throws ArgumentNullException, and an empty one throws ArgumentException.
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Object ApplyTemplateDefaults(System.Object template, System.Object first, System.Object second, System.Object third, System.Object fourth) {
			return ApplyTemplate(template, first, second, third, fourth);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FlagToText(bool flag) {
			return BoolToText(flag);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetLength(System.Object text) {
			return ((string)text).Length;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeLibrary() {
			Bootstrap2.Loader2.DoNothing();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShutdownLibrary() {
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
