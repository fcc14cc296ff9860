/*
 * Writes an author value from WindowLayoutTools.SettingsStore into a custom property of an open
 * part or assembly model. ApplyAuthorProperty hands that value to SetCustomProperty, which finds
 * the property manager of the active configuration and passes it to UpsertCustomProperty.
 * UpsertCustomProperty writes the value, reads it back through TryGetCustomProperty, and deletes
 * and re-adds the property as text when the stored value does not match. When the settings store's
 * debug flag is on, a message box then shows the model path and the value. ComparePathNames
 * compares two paths by their lowercased last segment, and most other members cast object
 * arguments to interop types or strings.
 */
using System.Windows.Forms;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.sldworks;

namespace SolidWorksAuthorTagging
{
    internal partial class SolidWorksAuthorWriter
    {
        /// <summary>
        /// The static constructor sets these fields: the three strings to empty text, IsInitialized
        /// to false and SeparatorIndex to -1.
        /// </summary>
        internal static string AuthorPropertyName;
        internal static string TitlePropertyName;
        internal static string DefaultPropertyValue;
        internal static bool IsInitialized;
        internal static int SeparatorIndex;

        /// <summary>
        /// Both the property name and the value come from the settings store, so changing the
        /// setting changes what is written without changing any caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyAuthorProperty(object model)
        {
            ApplyCustomProperty(model, GetAuthorValueSetting());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCustomProperty(object model, object value)
        {
            // A null model returns here, before any property is written and before any message is
            // shown.
            if (model == null)
            {
                return;
            }

            int documentType = GetDocumentType(model);
            // Only parts and assemblies continue. Drawings and every other document type return
            // without writing a property.
            if (documentType != (int)swDocumentTypes_e.swDocPART && documentType != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                return;
            }

            // This stays empty when the model has no active configuration, and the empty name is
            // passed unchanged to the property manager lookup.
            string configurationName = "";
            SolidWorks.Interop.sldworks.Configuration configuration = (SolidWorks.Interop.sldworks.Configuration)GetActiveConfiguration(GetConfigurationManager(model));
            if ((object)configuration != null)
            {
                configurationName = (string)GetConfigurationName(configuration);
            }

            SolidWorks.Interop.sldworks.CustomPropertyManager propertyManager = (SolidWorks.Interop.sldworks.CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(model), configurationName);
            // The upsert's boolean result is discarded, so a failed write still continues to the
            // message step.
            UpsertAuthorProperty(propertyManager, GetAuthorPropertyName(), value);

            // The message is the model path, a newline, resource string 2338 and the value, joined
            // with no extra separators.
            if (IsAutoAddAuthorEnabled())
            {
                ShowMessage(ConcatFourStrings(GetModelPathName(model), GetNewLine(), GetResourceString(2338), value));
            }
        }

        /// <summary>
        /// Tries Get2, then Get3, then Get4, moving on only when the previous call throws. Get2
        /// returns nothing, so finishing it counts as success. Get3 and Get4 return their own
        /// boolean. If all three throw, the method returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TryGetCustomProperty(object name, object manager, ref string value, ref string resolvedValue)
        {
            try
            {
                ((SolidWorks.Interop.sldworks.ICustomPropertyManager)manager).Get2((string)name, out value, out resolvedValue);
                return true;
            }
            catch
            {
            }

            try
            {
                return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)manager).Get3((string)name, false, out value, out resolvedValue);
            }
            catch
            {
            }

            try
            {
                return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)manager).Get4((string)name, false, out value, out resolvedValue);
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Returns true on success. A Set result counts as success when it is 0, and an Add2 result
        /// counts when it is 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UpsertCustomProperty(object manager, object name, object value)
        {
            // The value is written first and then read back, because the read-back, not Set's
            // return code, decides which path runs next.
            int result = SetPropertyValue(manager, name, value);
            string currentValue = "";
            string resolvedValue = "";
            // The read's own result is ignored. If every read attempt throws, currentValue stays
            // empty, and a non-empty value then takes the mismatch branch.
            TryGetCustomProperty(name, manager, ref currentValue, ref resolvedValue);

            // For example, writing "abc" and reading back "" deletes the property and adds it
            // again as text. The result is true only if Add2 returns 1.
            if (IsStringNotEqual(currentValue, value))
            {
                DeleteCustomProperty(manager, name);
                result = AddCustomProperty(manager, name, (int)swCustomInfoType_e.swCustomInfoText, value);
                return result == 1;
            }

            // Here the read-back matches the value and is not empty, for example "abc" with length
            // 3, so Set's own code decides the result.
            if (GetStringLength(currentValue) != 0)
            {
                return result == 0;
            }

            // This is reached only when both the value and the read-back are empty. Add2 is then
            // tried with the text type.
            result = AddCustomProperty(manager, name, (int)swCustomInfoType_e.swCustomInfoText, value);
            return result == 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ComparePathNames(object first, object second)
        {
            // Lowercasing first makes the removals and the final comparison ignore case.
            first = ToLowerText(first);
            second = ToLowerText(second);
            // Every occurrence of resource strings 1708, 1726 and 1690 is removed, in that order.
            // An earlier removal can join text that a later one then matches.
            first = ReplaceText(ReplaceText(ReplaceText(first, GetResourceString(1708), ""), GetResourceString(1726), ""), GetResourceString(1690), "");
            second = ReplaceText(ReplaceText(ReplaceText(second, GetResourceString(1708), ""), GetResourceString(1726), ""), GetResourceString(1690), "");

            // Only the text after the last backslash is kept, so "c:\a\x" becomes "x". Text
            // without a backslash is compared whole.
            if (FindCharIndex(first, '\\') != -1)
            {
                first = SubstringFrom(first, FindLastCharIndex(first, '\\') + 1);
            }

            if (FindCharIndex(second, '\\') != -1)
            {
                second = SubstringFrom(second, FindLastCharIndex(second, '\\') + 1);
            }

            return IsSameText(first, second);
        }

        /// <summary>
        /// Each new instance runs startup initialization again, after the static constructor has
        /// already run it once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SolidWorksAuthorWriter()
        {
            InitializeStartup();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static SolidWorksAuthorWriter()
        {
            // Startup initialization runs before the static fields get their starting values.
            InitializeStartup();
            AuthorPropertyName = "";
            TitlePropertyName = "";
            DefaultPropertyValue = "";
            IsInitialized = false;
            SeparatorIndex = -1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAuthorValueSetting()
        {
            return WindowLayoutTools.SettingsStore.bAutoAddAuthorPPTValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyCustomProperty(object model, object value)
        {
            SetCustomProperty(model, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDocumentType(object model)
        {
            return ((IModelDoc2)model).GetType();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConfigurationManager(object model)
        {
            return ((IModelDoc2)model).ConfigurationManager;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveConfiguration(object configurationManager)
        {
            return ((SolidWorks.Interop.sldworks.IConfigurationManager)configurationManager).ActiveConfiguration;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConfigurationName(object configuration)
        {
            return ((SolidWorks.Interop.sldworks.IConfiguration)configuration).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModelExtension(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).Extension;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCustomPropertyManager(object extension, object configurationName)
        {
            return ((SolidWorks.Interop.sldworks.IModelDocExtension)extension).get_CustomPropertyManager((string)configurationName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAuthorPropertyName()
        {
            return WindowLayoutTools.SettingsStore.bAutoAddAuthorPPTName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UpsertAuthorProperty(object manager, object name, object value)
        {
            return UpsertCustomProperty(manager, name, value);
        }

        /// <summary>
        /// Returns the settings store's debug flag. SetCustomProperty uses it to decide whether to
        /// show the message box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAutoAddAuthorEnabled()
        {
            return WindowLayoutTools.SettingsStore.GetDebugEnabled();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModelPathName(object model)
        {
            return ((IModelDoc2)model).GetPathName();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        /// <summary>
        /// Looks up a localized string by its numeric id. The message text and the three
        /// path-comparison removals all come from here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            return Localization.ResourceLookup.GetString(id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return System.Windows.Forms.MessageBox.Show((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int SetPropertyValue(object manager, object name, object value)
        {
            return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)manager).Set((string)name, (string)value);
        }

        /// <summary>
        /// The string operator compares ordinally and by case, so "ABC" against "abc" counts as
        /// different and triggers the delete-and-add path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStringNotEqual(object first, object second)
        {
            return (string)first != (string)second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int DeleteCustomProperty(object manager, object name)
        {
            return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)manager).Delete((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddCustomProperty(object manager, object name, int type, object value)
        {
            return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)manager).Add2((string)name, type, (string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindCharIndex(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindLastCharIndex(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSameText(object first, object second)
        {
            return (string)first == (string)second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStartup()
        {
            StartupHelper.StartupHelper.Initialize();
        }
    }
}
