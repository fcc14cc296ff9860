/*
 * Stamps a text value into a custom property of a SolidWorks part or assembly, scoped to the
 * model's active configuration. ShowPropertyMessage takes the value from
 * ZalneVel.GetDomainUsers.UserName, and SetConfigurationProperty takes it from the caller. Both
 * get the configuration's property manager and write under the name returned by LookupText(834)
 * through WriteCustomProperty. They show a message box only when SettingsStore.IsDebugMode returns
 * true. WriteCustomProperty sets the value, reads it back through TryGetCustomProperty, and
 * recreates the property when the readback disagrees. Each thin wrapper casts its object arguments
 * to the SolidWorks interface or string it needs, so a wrong type throws InvalidCastException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace PropertyHelpers
{
	internal partial class CustomPropertyHelper
	{
		/// <summary>
		/// The static constructor runs InitializeDependencies and then sets these three strings to
		/// empty and IsWriteEnabled to false.
		/// </summary>
		internal static string DefaultValue;

		internal static string EmptyText;

		internal static string BlankValue;

		internal static bool IsWriteEnabled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowPropertyMessage(object o)
		{
			// A null model returns quietly instead of failing the casts below.
			if (o == null)
			{
				return;
			}
			int num = GetDocumentType(o);
			// Only parts and assemblies go on; drawings and every other document type return
			// without writing.
			if (num != (int)swDocumentTypes_e.swDocPART && num != (int)swDocumentTypes_e.swDocASSEMBLY)
			{
				return;
			}
			string text = (string)ResolveSourceText();
			// Stays empty when the document reports no active configuration, and that empty name
			// is what the property manager lookup then receives.
			string name = "";
			Configuration activeConfiguration = (Configuration)GetActiveConfiguration(GetConfigurationManager(o));
			if ((object)activeConfiguration != null)
			{
				name = (string)GetConfigurationName(activeConfiguration);
			}
			CustomPropertyManager customPropertyManager = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(o), name);
			// The write's boolean result is discarded, so a failed write still reaches the message
			// below.
			SetCustomProperty(customPropertyManager, LookupText(834), text);
			// The message joins the document path, a newline, the text from LookupText(842) and
			// the written value.
			if (IsOperationAllowed())
			{
				ShowMessage(JoinMessage(GetDocumentPath(o), GetLineBreak(), LookupText(842), text));
			}
		}

		/// <summary>
		/// Same flow as ShowPropertyMessage, but it writes the caller's t instead of the user name;
		/// t must be a string or the casts in WriteCustomProperty and JoinMessage throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetConfigurationProperty(object o, object t)
		{
			if (o == null)
			{
				return;
			}
			int num = GetDocumentType(o);
			if (num != (int)swDocumentTypes_e.swDocPART && num != (int)swDocumentTypes_e.swDocASSEMBLY)
			{
				return;
			}
			string name = "";
			Configuration activeConfiguration = (Configuration)GetActiveConfiguration(GetConfigurationManager(o));
			if ((object)activeConfiguration != null)
			{
				name = (string)GetConfigurationName(activeConfiguration);
			}
			CustomPropertyManager customPropertyManager = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(o), name);
			SetCustomProperty(customPropertyManager, LookupText(834), t);
			if (IsOperationAllowed())
			{
				ShowMessage(JoinMessage(GetDocumentPath(o), GetLineBreak(), LookupText(842), t));
			}
		}

		/// <summary>
		/// Reads property o from manager t into z (value) and aa (resolved value), trying Get2,
		/// then Get3, then Get4, each only if the one before threw. Get2 returns nothing, so
		/// reaching the next line counts as success; Get3 and Get4 return their own result, and a
		/// false from Get3 ends the chain without trying Get4. Returns false when all three throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryGetCustomProperty(object o, object t, ref string z, ref string aa)
		{
			bool result = false;
			try
			{
				((ICustomPropertyManager)t).Get2((string)o, out z, out aa);
				result = true;
				return result;
			}
			catch
			{
				result = false;
			}
			try
			{
				result = ((ICustomPropertyManager)t).Get3((string)o, false, out z, out aa);
				return result;
			}
			catch
			{
				result = false;
			}
			try
			{
				result = ((ICustomPropertyManager)t).Get4((string)o, false, out z, out aa);
			}
			catch
			{
				result = false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool WriteCustomProperty(object o, object t, object z)
		{
			// Set's return code is kept because it decides the result only in the branch where the
			// readback matches z and is non-empty.
			int num = SetPropertyValue(o, t, z);
			string currentValue = "";
			string resolvedValue = "";
			// The argument order is property name first, manager second. If every read throws,
			// currentValue stays empty.
			TryGetCustomProperty(t, o, ref currentValue, ref resolvedValue);
			// When the stored text differs from z, the property is deleted and added again as a
			// text property, and success means Add2 returned 1.
			if (IsDifferentText(currentValue, z))
			{
				DeleteCustomProperty(o, t);
				num = AddCustomProperty(o, t, (int)swCustomInfoType_e.swCustomInfoText, z);
				return num == 1;
			}
			// Matching, non-empty text: success means Set returned 0.
			if (GetTextLength(currentValue) != 0)
			{
				return num == 0;
			}
			// Reached only when the readback and z are both empty, e.g. z = "" and no readable
			// property; the property is added with empty text and Add2 must return 1.
			num = AddCustomProperty(o, t, (int)swCustomInfoType_e.swCustomInfoText, z);
			return num == 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ArePathsEqual(object o, object t)
		{
			// Lowercasing first makes the final comparison case-insensitive and also lowercases
			// the text that the three removals below search.
			o = ToLowerText(o);
			t = ToLowerText(t);
			o = ReplaceText(ReplaceText(ReplaceText(o, LookupText(506), ""), LookupText(524), ""), LookupText(488), "");
			t = ReplaceText(ReplaceText(ReplaceText(t, LookupText(506), ""), LookupText(524), ""), LookupText(488), "");
			// Keeps only what follows the last backslash; e.g. c:\dir\name has its last backslash
			// at index 6, so SubstringFrom(7) leaves name. Text without a backslash is compared
			// whole.
			if (IndexOfSeparator(o, '\\') != -1)
			{
				o = SubstringFrom(o, LastIndexOfSeparator(o, '\\') + 1);
			}
			if (IndexOfSeparator(t, '\\') != -1)
			{
				t = SubstringFrom(t, LastIndexOfSeparator(t, '\\') + 1);
			}
			return AreTextEqual(o, t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CustomPropertyHelper()
		{
			// Both constructors run StartupHelper.Bootstrapper.Initialize.
			InitializeDependencies();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static CustomPropertyHelper()
		{
			InitializeDependencies();
			DefaultValue = "";
			EmptyText = "";
			BlankValue = "";
			IsWriteEnabled = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDocumentType(object model)
		{
			// This is the SolidWorks document-type code from IModelDoc2, compared against
			// swDocumentTypes_e values, not System.Object.GetType.
			return ((IModelDoc2)model).GetType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveSourceText()
		{
			return ZalneVel.GetDomainUsers.UserName;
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
			// The configuration name chooses which property manager is returned.
			return ((IModelDocExtension)extension).get_CustomPropertyManager((string)configuration);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupText(int id)
		{
			return ResourceHost.ResourceLookup.GetText(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetCustomProperty(object o, object t, object z)
		{
			// Forwards unchanged to WriteCustomProperty, so the same readback and re-add rules
			// apply.
			return WriteCustomProperty(o, t, z);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsOperationAllowed()
		{
			return ZalneVel.Support.SettingsStore.IsDebugMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDocumentPath(object model)
		{
			return ((IModelDoc2)model).GetPathName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLineBreak()
		{
			return Environment.NewLine;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinMessage(object o, object t, object z, object aa)
		{
			return string.Concat((string)o, (string)t, (string)z, (string)aa);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text)
		{
			return MessageBox.Show((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int SetPropertyValue(object o, object t, object z)
		{
			// Set returns an int status; WriteCustomProperty treats 0 as success.
			return ((ICustomPropertyManager)o).Set((string)t, (string)z);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDifferentText(object o, object t)
		{
			// Ordinal, case-sensitive comparison; null and empty count as different.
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
			// z is the custom-info type, passed as swCustomInfoText by WriteCustomProperty, which
			// treats a return of 1 as success.
			return ((ICustomPropertyManager)o).Add2((string)t, z, (string)aa);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTextLength(object text)
		{
			// Throws on null, since the cast string is dereferenced.
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object o, object t, object z)
		{
			return ((string)o).Replace((string)t, (string)z);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfSeparator(object text, char t)
		{
			return ((string)text).IndexOf(t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LastIndexOfSeparator(object text, char t)
		{
			return ((string)text).LastIndexOf(t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object text, int index)
		{
			return ((string)text).Substring(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreTextEqual(object o, object t)
		{
			// Ordinal and case-sensitive; ArePathsEqual lowercases both sides beforehand.
			return (string)o == (string)t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDependencies()
		{
			StartupHelper.Bootstrapper.Initialize();
		}
	}
}
