/*
 * Writes one text custom property into the active configuration of a SolidWorks part or assembly,
 * and compares file paths by name. WriteModelProperties and WriteModelPropertyValue both resolve
 * the active configuration's custom property manager and pass the value through
 * ApplyCustomProperty to UpdateCustomProperty. The first takes its value from
 * ValueSource.GetAuthorName; the second takes it from the caller. UpdateCustomProperty sets the
 * property, reads it back through TryGetCustomProperty, and deletes and re-adds it as text when
 * the two disagree. A message box shows the result when FeatureFlags.IsDebugEnabled returns true.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorksTools;
using SolidWorksTools.File;
namespace SolidWorksPropertyTools
{
	internal partial class CustomPropertyAccessor
	{
		/// <summary>
		/// The static constructor sets these three to empty strings and sets Initialized to false,
		/// after the library initializer has run.
		/// </summary>
		internal static object DefaultPrefix;
		internal static object DefaultText;
		internal static object DefaultSeparator;
		internal static bool Initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static CustomPropertyAccessor()
		{
			// The initializer runs before the static fields are assigned, so it has finished
			// before any static member of this class is first used.
			InitializeLibrary();
			DefaultPrefix = "";
			DefaultText = "";
			DefaultSeparator = "";
			Initialized = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CustomPropertyAccessor()
		{
			// Each instance runs the initializer again, in addition to the static constructor's
			// call.
			InitializeLibrary();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteModelProperties(object o)
		{
			int v=0;
			string str="";
			string configname="";
			object config_0;
			if (o == null)
			{
				return;
			}
			v = GetDocumentType(o);
			// Drawings and all other document types are left untouched.
			if (v != ((int)swDocumentTypes_e.swDocPART) && v != ((int)swDocumentTypes_e.swDocASSEMBLY))
			{
				return;
			}
			str = (string)GetDefaultValue();
			config_0 = (Configuration)GetActiveConfiguration(GetConfigurationManager(o));
			// Without an active configuration, configname stays empty, so the manager fetched is
			// the document-level custom property manager rather than one for a configuration.
			if (config_0 != null)
			{
				configname = (string)GetConfigurationName(config_0);
			}
			object obj = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(o), configname);
			// The property name is pooled string 0, and the value is whatever GetDefaultValue
			// returned, cast to string.
			ApplyCustomProperty(obj, GetPooledString(0), str);
			if (IsFeatureEnabled())
			{
				// The message is the model path, a newline, pooled string 8, then the value
				// written.
				ShowMessage(ConcatenateStrings(GetModelPathName(o), GetLineSeparator(), GetPooledString(8), str));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteModelPropertyValue(object o, object t)
		{
			int v=0;
			string configname= "";
			object config_0;
			if (o == null)
			{
				return;
			}
			v = GetDocumentType(o);
			if (v != ((int)swDocumentTypes_e.swDocPART) && v != ((int)swDocumentTypes_e.swDocASSEMBLY))
			{
				return;
			}
			config_0 = (Configuration)GetActiveConfiguration(GetConfigurationManager(o));
			if (config_0 != null)
			{
				configname = (string)GetConfigurationName(config_0);
			}
			object obj = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(o), configname);
			// The value t is cast to string further down, so it must be a string or null.
			ApplyCustomProperty(obj, GetPooledString(0), t);
			if (IsFeatureEnabled())
			{
				ShowMessage(ConcatenateStrings(GetModelPathName(o), GetLineSeparator(), GetPooledString(8), t));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryGetCustomProperty(object o, object t, ref string v, ref string str)
		{
			// Get2 is tried first, then Get3, then Get4. A later overload runs only if the one
			// before it threw. A Get3 that returns false without throwing ends the method with
			// false. Here o is the property name, t is the manager, v receives the raw value and
			// str the resolved value.
			bool flag = false;
			try
			{
				(t as ICustomPropertyManager).Get2(o as string, out v, out str);
				flag = true;
				return flag;
			}
			catch
			{
				flag = false;
			}

			if (flag == false)
			{
				try
				{
					flag = (t as ICustomPropertyManager).Get3(o as string, false, out v, out str);
					return flag;
				}
				catch
				{
					flag = false;
				}
			}

			if (flag == false)
			{
				try
				{
					flag = (t as ICustomPropertyManager).Get4(o as string, false, out v, out str);
				}
				catch
				{
					flag = false;
				}
			}
			return flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool UpdateCustomProperty(object o, object t, object z)
		{
			int num=0;
			string str = "";
			string result = "";
			num = SetPropertyValue(o, t, z);
			// The arguments are swapped on purpose, because TryGetCustomProperty takes the name
			// first and the manager second. Its result is ignored, so a failed read leaves str as
			// "".
			TryGetCustomProperty(t, o, ref str, ref result);
			// If the read-back text differs from z, the property is recreated as text, and success
			// means Add2 returned 1. Example: with z = "abc" and a property that cannot be read,
			// str is "", which differs from "abc", so the property is deleted and added again.
			if (IsDifferentString(str, z))
			{
				DeleteCustomProperty(o, t);
				num = AddCustomProperty(o, t, (int)swCustomInfoType_e.swCustomInfoText, z);
				return num == 1;
			}
			// If the read-back matches z and is non-empty, for example "abc", success depends only
			// on Set having returned 0.
			if (GetStringLength(str) != 0)
			{
				return num == 0;
			}
			// Reached only when z and the read-back are both empty; the empty value is then added
			// as text.
			num = AddCustomProperty(o, t, (int)swCustomInfoType_e.swCustomInfoText, z);
			return num == 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ArePathsEqual(object o, object t)
		{
			o = ToLowerCase(o);
			t = ToLowerCase(t);
			// Lowercasing happens first, so the three pooled substrings are removed from lowercase
			// text.
			o = ReplaceText(ReplaceText(ReplaceText(o, GetPooledString(22), ""), GetPooledString(40), ""), GetPooledString(58), "");
			t = ReplaceText(ReplaceText(ReplaceText(t, GetPooledString(22), ""), GetPooledString(40), ""), GetPooledString(58), "");
			// Only the text after the last backslash is kept, so "dir\name" becomes "name".
			// Forward slashes are not treated as separators.
			if (FindCharIndex(o, '\\') != -1)
			{
				o = SubstringFrom(o, FindLastCharIndex(o, '\\') + 1);
			}
			if (FindCharIndex(t, '\\') != -1)
			{
				t = SubstringFrom(t, FindLastCharIndex(t, '\\') + 1);
			}
			return AreStringsEqual(o, t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDocumentType(object model)
		{
			// This is IModelDoc2.GetType, which returns the SolidWorks document type as an int,
			// not object.GetType.
			return ((IModelDoc2)model).GetType();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultValue()
		{
			return ValueSource.GetAuthorName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConfigurationManager(object model)
		{
			return ((IModelDoc2)model).ConfigurationManager;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveConfiguration(object configurationManager)
		{
			return ((IConfigurationManager)configurationManager).ActiveConfiguration;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConfigurationName(object o)
		{
			return ((IConfiguration)o).Name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModelExtension(object model)
		{
			return ((IModelDoc2)model).Extension;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCustomPropertyManager(object extension, object configuration)
		{
			// The configuration name must be a string; an empty name selects document-level
			// properties.
			return ((IModelDocExtension)extension).get_CustomPropertyManager((string)configuration);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPooledString(int o)
		{
			// Property names and message text are looked up by index in StringTable.
			return StringTable.GetString(o);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ApplyCustomProperty(object o, object t, object z)
		{
			return UpdateCustomProperty(o, t, z);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsFeatureEnabled()
		{
			return FeatureFlags.IsDebugEnabled();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModelPathName(object model)
		{
			return ((IModelDoc2)model).GetPathName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLineSeparator()
		{
			return System.Environment.NewLine;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatenateStrings(object o, object t, object z, object aa)
		{
			return string.Concat((string)o, (string)t, (string)z, (string)aa);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text)
		{
			return MessageBox.Show((string)text);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAlwaysTrue()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAlwaysFalse()
		{
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int SetPropertyValue(object o, object t, object z)
		{
			return ((ICustomPropertyManager)o).Set((string)t, (string)z);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDifferentString(object o, object t)
		{
			// This is an ordinal, case-sensitive comparison, so "ABC" and "abc" count as
			// different.
			return (string)o != (string)t;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int DeleteCustomProperty(object propertyManager, object name)
		{
			return ((ICustomPropertyManager)propertyManager).Delete((string)name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddCustomProperty(object o, object t, int z, object aa)
		{
			// The type argument comes from the caller; UpdateCustomProperty always passes
			// swCustomInfoText and treats a return of 1 as success.
			return ((ICustomPropertyManager)o).Add2((string)t, z, (string)aa);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerCase(object text)
		{
			// ToLower uses the current culture, so the result of a path comparison can depend on
			// the machine's locale.
			return ((string)text).ToLower();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object o, object t, object z)
		{
			return ((string)o).Replace((string)t, (string)z);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindCharIndex(object text, char t)
		{
			return ((string)text).IndexOf(t);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindLastCharIndex(object text, char t)
		{
			return ((string)text).LastIndexOf(t);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object text, int index)
		{
			// The index is LastIndexOf + 1, which never exceeds the length, so a trailing
			// backslash yields "".
			return ((string)text).Substring(index);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object o, object t)
		{
			// Exact ordinal equality applied to the normalized file names.
			return (string)o == (string)t;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeLibrary()
		{
			LibraryInitializer.Initialize();
		}
	}
}
