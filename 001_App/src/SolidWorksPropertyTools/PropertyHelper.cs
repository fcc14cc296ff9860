/*
 * Reads and writes SolidWorks custom properties on documents, components and features, choosing
 * which CustomPropertyManager to use: a component's referenced configuration, a document's active
 * configuration, or the file level, which the code selects with an empty configuration name. Reads
 * go through GetPropertyValues or through TryGetCustomProperty. GetPropertyValues fetches each
 * value with Get2 and re-resolves some names through ResolveExpandedValue. TryGetCustomProperty
 * rotates among Get2, Get3 and Get4/Get5 and records in the static PropertyGetterLevel which
 * getter last succeeded. SetPropertyAndSave and SetConfigurationProperty look up a manager, flag
 * the document with SetSaveFlag and hand the value to SetCustomProperty. The static constructor
 * runs the runtime-binding setup before it loads the resource texts, and most members further down
 * are one-line wrappers over string operations or other classes.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using Microsoft.CSharp.RuntimeBinder;

namespace SolidWorksPropertyTools
{
    internal partial class PropertyHelper
    {

        #region data members

        /// <summary>
        /// The 41 ResourceText fields are each filled once by the static constructor with
        /// Resources.ResourceLookup.GetString for a fixed numeric id, and are stored as object.
        /// They are private, so only PropertyHelper code can reassign them.
        /// </summary>
        private static object ResourceText01;

        private static object ResourceText02;

        private static object ResourceText03;

        private static object ResourceText04;

        private static object ResourceText05;

        private static object ResourceText06;

        private static object ResourceText07;

        private static object ResourceText08;

        private static object ResourceText09;

        private static object ResourceText10;

        private static object ResourceText11;

        private static object ResourceText12;

        private static object ResourceText13;

        private static object ResourceText14;

        private static object ResourceText15;

        private static object ResourceText16;

        private static object ResourceText17;

        private static object ResourceText18;

        private static object ResourceText19;

        private static object ResourceText20;

        private static object ResourceText21;

        private static object ResourceText22;

        private static object ResourceText23;

        private static object ResourceText24;

        private static object ResourceText25;

        private static object ResourceText26;

        private static object ResourceText27;

        private static object ResourceText28;

        private static object ResourceText29;

        private static object ResourceText30;

        private static object ResourceText31;

        private static object ResourceText32;

        private static object ResourceText33;

        private static object ResourceText34;

        private static object ResourceText35;

        private static object ResourceText36;

        private static object ResourceText37;

        private static object ResourceText38;

        private static object ResourceText39;

        private static object ResourceText40;

        private static object ResourceText41;

        /// <summary>
        /// Internal and static, so every caller shares it; the static constructor starts it as
        /// null.
        /// </summary>
        internal static object CachedHostObject;

        /// <summary>
        /// Set true by the static constructor after the runtime bindings and all 41 resource texts
        /// have been loaded, so a true value means that setup has finished.
        /// </summary>
        internal static bool IsInitialized;

        // 1 = Get2, 2 = Get3, 3 = Get4/Get5 last worked
        private static short PropertyGetterLevel;

        /// <summary>
        /// Counts component reads in CollectConfigurationItems whose suppression state came back as
        /// zero or more. The value -1 stops further counting, and the static constructor starts the
        /// count at 0.
        /// </summary>
        internal static int PendingSuppressionCount;

        #endregion


        #region constructor      

        /// <summary>
        /// Construction only passes the new instance to RegisterInstance; every other member here
        /// is static, so no instance state is set up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal PropertyHelper()
        {
            RegisterInstance(this);
        }

        #endregion

        #region helper methods

        /// <summary> custom property manager of the component's referenced configuration, or of the file when useGlobal is set </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static CustomPropertyManager GetCustomPropertyManager(object component, bool useGlobal)
        {
            // A null component returns null before ReferencedConfiguration or the model lookup is
            // attempted.
            if (component == null)
            {
                return null;
            }

            // An empty configuration name selects the file-level manager in the SolidWorks API,
            // and it is kept when useGlobal is set.
            string configurationName = "";
            if (!useGlobal)
            {
                // component must implement IComponent2 here or the cast throws; with useGlobal
                // this cast is skipped.
                configurationName = ((IComponent2)component).ReferencedConfiguration;
            }

            ModelDoc2 doc = (ModelDoc2)ToModelDocHandle(component);
            // A component with no model also gives null, so callers see the same null result for
            // both failures.
            if (doc == null)
            {
                return null;
            }

            // Example: a component referencing configuration "Default" with useGlobal false yields
            // the manager for "Default"; with useGlobal true it yields the manager for "".
            return doc.Extension.CustomPropertyManager[configurationName];
        }

        /// <summary>
        /// Rewrites a configuration name in place and returns a code for the case that applied. The
        /// codes are 0 for an empty name, -1 for no model and 1 for document type 3. 20 or 10 mean
        /// one of two resource texts was replaced by the active configuration's name, and 10 also
        /// means the name already equals the active one. 11 covers any other name, which is left
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetActiveConfigurationName(object model, ref string configName)
        {
            // The empty test comes before the model test, so an empty name with a null model
            // returns 0, not -1.
            if (IsEqualText(configName, ""))
            {
                return 0;
            }

            if (model == null)
            {
                return -1;
            }

            // For document type 3 the name is cleared and 1 is returned before
            // ConfigurationManager is touched.
            if (GetDocType(model) == 3)
            {
                configName = "";
                return 1;
            }

            // Read for every other document type before any comparison, so a model whose
            // ActiveConfiguration is null throws here.
            string activeName = ((IModelDoc2)model).ConfigurationManager.ActiveConfiguration.Name;

            // Both resource texts act as aliases: each is replaced by the active name, but they
            // report different codes, 20 here and 10 below.
            if (IsEqualText(configName, ResolveStringLiteral(457872)))
            {
                configName = activeName;
                return 20;
            }

            if (IsEqualText(configName, ResolveStringLiteral(110282)))
            {
                configName = activeName;
                return 10;
            }

            // The comparison is ordinal and case-sensitive through IsEqualText. Example: with
            // active "Default", configName "Default" gives 10 and stays unchanged, while "default"
            // falls through to 11.
            if (IsEqualText(configName, activeName))
            {
                return 10;
            }

            // Reached for a name that differs from the active configuration; configName keeps the
            // caller's text.
            return 11;
        }

        /// <summary>
        /// Forwards to ResolveReferenceText with an empty prefix, reordering the arguments so that
        /// fullRefName comes first. The result is cast to string, so a non-string result throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ReadPropertyText(object callingDoc, object callingComp, object fullRefName, object type)
        {
            return (string)InvokeStringResolver(fullRefName, callingDoc, callingComp, "", type);
        }

        /// <summary>
        /// Strips one trailing bracket part from a name. The name must start with one resource
        /// text, end with another, and contain exactly one square-bracket part according to
        /// TextFileHelper.GetSquareBracketParts. If any check fails, the input comes back
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NormalizeName(object rn)
        {
            if (!StartsWithText(rn, ResolveStringLiteral(368138)))
            {
                return (string)rn;
            }

            if (!EndsWithText(rn, ResolveStringLiteral(3954)))
            {
                return (string)rn;
            }

            List<string> refBits = ValueComparison.TextFileHelper.GetSquareBracketParts(rn);
            if (GetListCount(refBits) != 1)
            {
                return (string)rn;
            }

            // Everything from the first '[' on is removed and the remainder trimmed, so a space
            // between the name and the bracket does not survive.
            rn = RemoveFrom(rn, IndexOfChar(rn, '['));
            rn = TrimText(rn);
            return (string)rn;
        }

        /// <summary>
        /// Chooses the configuration name for ReadConfigurationProperty. By default it is the same
        /// resource text that GetActiveConfigurationName treats as an alias of the active
        /// configuration; with makePublic it is the empty name that this class uses for the file
        /// level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ReadPropertyValue(object propertyName, object description, bool makePublic)
        {
            string configName = (string)ResolveStringLiteral(110282);
            if (makePublic)
            {
                configName = "";
            }
            return (string)ForwardReadProperty(propertyName, description, configName);
        }

        /// <summary> evaluated value of a property from the given property manager </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetConfigurationProperty(object sPropertyName, object customPropertyMgr)
        {
            string rawValue = "";
            string evaluatedValue = "";
            // Only the evaluated output is returned. TryGetCustomProperty's bool result and the
            // raw expression in rawValue are discarded, so callers see only the text.
            TryGetCustomProperty(sPropertyName, customPropertyMgr, ref rawValue, ref evaluatedValue);
            return evaluatedValue;
        }

        /// <summary> reads a property, starting with the getter that worked last and falling back to the others </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TryGetCustomProperty(object prop, object customPropertyMgr,
            ref string cVtoRes2, ref string cVtoResEval)
        {
            // The three tried flags make each getter run at most once per call. secondPass
            // switches from trying only the remembered getter to trying every getter not yet
            // tried.
            bool secondPass = false;
            bool triedGet2 = false;
            bool triedGet3 = false;
            bool triedGet4 = false;
            bool result = false;

            // The loop runs at most twice: the first pass ends by setting secondPass, and the
            // second pass always returns at its end.
            while (true)
            {
                // On the first pass only the getter recorded in PropertyGetterLevel runs. If that
                // value is outside 1 to 3, nothing runs until the second pass, which tries Get2,
                // then Get3, then Get4 or Get5.
                if ((PropertyGetterLevel == 1 || secondPass) && !triedGet2)
                {
                    triedGet2 = true;
                    try
                    {
                        ((ICustomPropertyManager)customPropertyMgr).Get2((string)prop, out cVtoRes2, out cVtoResEval);
                        // Get2 counts as a hit only when the evaluated value is non-empty. An
                        // empty value falls through to the next getter, and the out strings hold
                        // what Get2 wrote until another getter overwrites them.
                        if (GetTextLength(cVtoResEval) > 0)
                        {
                            PropertyGetterLevel = 1;
                            return true;
                        }
                    }
                    catch
                    {
                        // Any exception from the API call is swallowed and treated as a miss.
                        result = false;
                    }
                }

                if ((PropertyGetterLevel == 2 || secondPass) && !triedGet3)
                {
                    triedGet3 = true;
                    try
                    {
                        // Get3 is called with false for UseCached.
                        result = ((ICustomPropertyManager)customPropertyMgr).Get3((string)prop, false, out cVtoRes2, out cVtoResEval);
                        // Unlike Get2, Get3 is judged by the raw value, and its own bool result is
                        // what gets returned.
                        if (GetTextLength(cVtoRes2) > 0)
                        {
                            PropertyGetterLevel = 2;
                            return result;
                        }
                    }
                    catch
                    {
                        result = false;
                    }
                }

                if ((PropertyGetterLevel == 3 || secondPass) && !triedGet4)
                {
                    triedGet4 = true;
                    try
                    {
                        // The level is set to 3 before the call, so it stays 3 even when Get4 or
                        // Get5 throws. Example: at level 1, Get2 yields an empty evaluated value,
                        // so the second pass tries Get3. If its raw value is empty too, Get4 or
                        // Get5 runs, the level becomes 3, and later calls start there.
                        PropertyGetterLevel = 3;
                        // A GetHostVersion result below 22 selects Get4, whose bool result is
                        // returned as it is; 22 and above use Get5.
                        if (GetHostVersion() < 22)
                        {
                            result = ((ICustomPropertyManager)customPropertyMgr).Get4((string)prop, false, out cVtoRes2, out cVtoResEval);
                            return result;
                        }

                        bool wasResolved = false;
                        ((ICustomPropertyManager)customPropertyMgr).Get5((string)prop, false, out cVtoRes2, out cVtoResEval, out wasResolved);
                        // Get5's return value and wasResolved are ignored, so any Get5 call that
                        // does not throw reports success.
                        return true;
                    }
                    catch
                    {
                        result = false;
                    }
                }

                // After the second pass, result holds the last outcome that was recorded, which is
                // false when the last getter tried threw.
                if (secondPass)
                {
                    return result;
                }

                // result is reset so that a first-pass value does not carry into the second pass.
                secondPass = true;
                result = false;
            }
        }

        /// <summary>
        /// Looks up the manager for configName, flags the model with SetSaveFlag and only then
        /// writes the value, so the document is flagged even when the write fails. A null manager
        /// is passed on to SetPropertyValue as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetPropertyAndSave(object swModel, object configName, object key, object val)
        {
            CustomPropertyManager manager = (CustomPropertyManager)FindPropertyManager(swModel, configName);
            MarkDocumentDirty(swModel);
            return SetPropertyValue(manager, key, val);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountSetProperties(object doc, List<string> sShtNames, List<string> cShtNames)
        {

            // A null document counts as zero properties set.
            if (doc == null)
            {
                return 0;
            }

            int rlt = 0;

            // Names and values are paired by index up to the length of the shorter list. Example:
            // three names and two values make two SetCustomProperty calls on doc; if one of them
            // returns true, the result is 1.
            int maxIndex = Math.Min(sShtNames.Count, cShtNames.Count);
            for (int i = 0; i < maxIndex; i++)
            {

                string sShtName = sShtNames[i];
                string cShtName = cShtNames[i];

                bool success = SetCustomProperty(doc, sShtName, cShtName);
                if (success)
                {
                    rlt = (int)rlt + 1;
                }
            }

            return rlt;
        }

        /// <summary> set a property on the component's file, in its referenced configuration or globally </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetConfigurationProperty(object component, object propertyName, object value, bool saveRefs)
        {
            // Resolves the component's model first; with no model the method returns false and
            // writes nothing.
            ModelDoc2 model = (ModelDoc2)ToModelDocHandle(component);
            if (model == null)
            {
                return false;
            }

            // ReferencedConfiguration is read even when saveRefs is set, so component must
            // implement IComponent2 either way. saveRefs then swaps in the empty, file-level name.
            string configurationName = ((IComponent2)component).ReferencedConfiguration;
            if (saveRefs)
            {
                configurationName = "";
            }

            CustomPropertyManager CPMdest = (CustomPropertyManager)FindPropertyManager(model, configurationName);
            // A missing manager returns false before SetSaveFlag is reached, so the document is
            // left unflagged.
            if (CPMdest == null)
            {
                return false;
            }

            // A null value becomes "" and anything else is written as its ToString text. The save
            // flag is set after the write, whatever the write's outcome.
            bool rlt = SetPropertyValue(CPMdest, propertyName, (value == null) ? "" : value.ToString());
            MarkDocumentDirty(model);
            return rlt;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TrySetFeatureProperty(object feature, object property, object setVal)
        {
            // A null feature returns false, and a null value is written as "".
            if (feature == null)
            {
                return false;
            }

            if (setVal == null)
            {
                setVal = "";
            }

            CustomPropertyManager cuPm = null;
            // Reading IFeature.CustomPropertyManager is wrapped so that an exception gives false
            // instead of propagating, the same result as a null manager.
            try
            {
                cuPm = ((IFeature)feature).CustomPropertyManager;
            }
            catch
            {
                return false;
            }

            if (cuPm == null)
            {
                return false;
            }

            return ApplyFeaturePropertyValues(cuPm, property, setVal);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetFirstStringValue(object propertyName, object customPropMgr, bool referenceCheck)
        {
            // Wraps the single name in a one-element array for GetPropertyValues. There,
            // customPropMgr arrives in the callingComp slot and referenceCheck arrives as
            // useGlobal, with no document.
            string[] names = new string[1];
            names[0] = (string)propertyName;

            string[] resHolder = (string[])GetPropertyValuesForward(names, customPropMgr, null, referenceCheck);

            // lookup failed
            if (resHolder == null)
            {
                return "";
            }

            // An empty array also yields "", so element 0 is read only when the lookup produced
            // one.
            if (resHolder.Length <= 0)
            {
                return "";
            }

            return resHolder[0];
        }

        /// <summary> retrieve a collection of properties (empty strings for lookup failure) </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string[] GetPropertyValues(object fullnames, object callingComp, object callingDoc, bool useGlobal)
        {
            // Any exception inside is logged with code 1123 and replaced by a one-element array
            // holding "", so on failure the result's length no longer matches the input.
            try
            {
                // res will be same size, items will be filled in by lookup
                string[] res = new string[((Array)fullnames).Length];
                // Every slot starts as "", so names that are skipped keep an empty value. Example:
                // names {"A", "", "B"} always give res[1] = "".
                for (int i = 0; i < res.Length; i++)
                {
                    res[i] = "";
                }

                string configName = "";
                CustomPropertyManager cpMgr = null;

                // A component takes precedence over a document. Its referenced configuration is
                // used unless useGlobal is set, and GetCustomPropertyManager picks the manager.
                if (callingComp != null)
                {
                    if (!useGlobal)
                    {
                        configName = ((IComponent2)callingComp).ReferencedConfiguration;
                    }
                    cpMgr = (CustomPropertyManager)GetCustomPropertyManagerForward(callingComp, useGlobal);
                }
                else if (callingDoc != null)
                {
                    // For a document, the active configuration's name is used unless useGlobal
                    // leaves the name empty for the file level.
                    if (!useGlobal)
                    {
                        configName = ((IModelDoc2)callingDoc).ConfigurationManager.ActiveConfiguration.Name;
                    }
                    cpMgr = (CustomPropertyManager)FindPropertyManager(callingDoc, configName);
                }

                // failed to get cpMgr
                if (cpMgr == null)
                {
                    // With no component or document, or no manager found, the all-empty array is
                    // returned without logging.
                    return res;
                }

                for (int resIndex = 0; resIndex < ((Array)fullnames).Length; resIndex++)
                {
                    // Empty names are skipped; a null entry makes GetTextLength throw, which ends
                    // in the catch below.
                    if (GetTextLength(((object[])fullnames)[resIndex]) == 0)
                    {
                        continue;
                    }

                    string cVtoRes2 = "";
                    string cVtoResEval = "";
                    // Get2's evaluated value is taken directly, without TryGetCustomProperty's
                    // fallback to other getters.
                    cpMgr.Get2((string)((object[])fullnames)[resIndex], out cVtoRes2, out cVtoResEval);
                    res[resIndex] = cVtoResEval;

                    // Names that start with one resource text are resolved again through
                    // ResolveExpandedValue, and that result replaces the Get2 value. The manager
                    // is passed as the model argument, and the component, document and
                    // configuration name fill the next three slots.
                    if (StartsWithText(((object[])fullnames)[resIndex], ResolveStringLiteral(4282)))
                    {
                        res[resIndex] = (string)ResolveExpandedValueForward(cpMgr, ((object[])fullnames)[resIndex], callingComp, callingDoc, configName);
                    }
                }

                return res;
            }
            catch (Exception ex)
            {
                LogError(1123, GetExceptionMessage(ex));
                string[] rlt = new string[1];
                rlt[0] = "";
                return rlt;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResolveFirstNonEmpty(object doc, object name, object val, object pUtils, object properties)
        {
            // Tries each entry of properties as referenceBasedProperty, in order, and returns the
            // first non-empty resolution. An empty array, or no non-empty result, returns "".
            for (int i = 0; i < ((Array)properties).Length; i++)
            {
                string val2 = (string)ResolveExpandedValueForward(doc, name, val, pUtils, ((object[])properties)[i]);
                if (GetTextLength(val2) > 0)
                {
                    return val2;
                }
            }

            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResolveExpandedValue(object swModel, object propertyName, object val,
            object callingPUTils, object referenceBasedProperty)
        {
            // Trailing whitespace is trimmed only for the checks below; the untrimmed propertyName
            // is what gets resolved.
            string val2 = (string)TrimEndText(propertyName, new char[0]);
            bool isExpression = false;

            // A name counts as a filter expression when it ends with one resource text and
            // contains a second one after position 0; the second test uses a different pair of
            // texts. IndexOfText returns 0 for a match at the very start, which does not count.
            if (EndsWithText(val2, ResolveStringLiteral(3954)) && IndexOfText(val2, ResolveStringLiteral(3960)) > 0)
            {
                isExpression = true;
            }
            else if (EndsWithText(val2, ResolveStringLiteral(416050)) && IndexOfText(val2, ResolveStringLiteral(172436)) > 0)
            {
                isExpression = true;
            }

            if (!isExpression)
            {
                // Plain names go straight to ResolvePropertyValue with resolveConfigRefs set to
                // true.
                return (string)ResolvePropertyWithOptions(swModel, propertyName, val, callingPUTils, referenceBasedProperty, true);
            }

            TextFilters.FilterExpression filter = new TextFilters.FilterExpression((string)propertyName);
            // Only a negated expression is handled differently; otherwise the whole name,
            // expression included, is resolved as it is.
            if (!filter.isNegated)
            {
                return (string)ResolvePropertyWithOptions(swModel, propertyName, val, callingPUTils, referenceBasedProperty, true);
            }

            // For a negated expression, the inner filter.result is resolved, and that text is
            // passed to the filter's own method through GetCachedValue, whose output is returned.
            string resolved = (string)ResolvePropertyWithOptions(swModel, filter.result, val, callingPUTils, referenceBasedProperty, true);
            return (string)GetCachedValue(filter, resolved);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ApplyTemplateReplacements(object swModel, object propertyName, object val,
            object callingPUTils, object referenceBasedProperty)
        {
            // Each curly-brace part returned by TextFileHelper.GetCurlyBraceParts is resolved on
            // its own and substituted back into the name.
            List<string> sources = ValueComparison.TextFileHelper.GetCurlyBraceParts(propertyName);

            // A null or empty parts list means the whole name is resolved as a single property.
            if (sources == null || GetListCount(sources) == 0)
            {
                return (string)ResolveExpandedValueForward(swModel, propertyName, val, callingPUTils, referenceBasedProperty);
            }

            foreach (string val2 in sources)
            {
                // Empty parts are skipped, and their tokens stay in the text as written.
                if (IsEqualText(val2, ""))
                {
                    continue;
                }

                // The token searched for is the part wrapped in two resource texts.
                string nm = (string)ConcatThreeText(ResolveStringLiteral(17002), val2, ResolveStringLiteral(17008));

                string val3 = (string)ResolveExpandedValueForward(swModel, val2, val, callingPUTils, referenceBasedProperty);

                // String.Replace swaps every occurrence of the token at once, so a repeated part
                // is resolved again later but finds nothing left to replace. A null resolved value
                // removes the token, as String.Replace does with a null replacement.
                propertyName = ReplaceText(propertyName, nm, val3);
            }

            return (string)propertyName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<ComboNamespace.CacheEntry> CollectConfigurationItems(object doc, object callingComp,
            bool getActiveConfigReference, bool getGlobalReference, object callingFullName)
        {

            // Entries are appended with the active-configuration ones first, then the file-level
            // ones. An exception keeps whatever was gathered before it.
            List<ComboNamespace.CacheEntry> rlt = new List<ComboNamespace.CacheEntry>();

            try
            {
                // refCount stays -1 unless the component branch below runs. In that branch it holds
                // the suppression state read from the component, so the state can be put back at
                // the end.
                int refCount = -1;
                string activeConfigName = "";
                object modelConfig;
                Configuration specificConfigurationConvert;

                // A non-null callingFullName takes the document's active configuration, so in that
                // case doc must be a model.
                if (callingFullName != null)
                {
                    activeConfigName = ((IModelDoc2)doc).ConfigurationManager.ActiveConfiguration.Name;
                }
                else if (doc == null)
                {
                    // With no document, the component supplies both its referenced configuration
                    // and its model.
                    activeConfigName = ((IComponent2)callingComp).ReferencedConfiguration;
                    refCount = AssemblyDependencies.DependencyScanner.GetSuppressionState(callingComp);
                    // The counter grows only when a suppression state of zero or more was read and
                    // the counter is not -1.
                    if (refCount >= 0 && PendingSuppressionCount != -1)
                    {
                        PendingSuppressionCount++;
                    }

                    doc = (ModelDoc2)((IComponent2)callingComp).GetModelDoc();

                    if (doc == null)
                    {
                        // A component without a model gives null, the only case in which this
                        // method returns null.
                        return null;
                    }
                }
                else if (((IModelDoc2)doc).GetType() != 3)
                {
                    // For a model whose type is not 3, GetActiveConfiguration supplies the name.
                    // Type 3 leaves the name empty, so the active-configuration lookup below is
                    // skipped.
                    modelConfig = ((IModelDoc2)doc).GetActiveConfiguration();

                    if (modelConfig != null)
                    {
                        specificConfigurationConvert = (Configuration)modelConfig;
                        activeConfigName = specificConfigurationConvert.Name;
                    }
                }

                // Both conditions are needed: an empty name here skips the configuration-specific
                // entries even when they were requested.
                if (getActiveConfigReference && activeConfigName.Length > 0)
                {
                    List<ComboNamespace.CacheEntry> configReferencePDM =
                                    GetConfigurationCacheEntries(doc, activeConfigName);

                    if ((configReferencePDM != null) && configReferencePDM.Count > 0)
                    {
                        rlt.AddRange(configReferencePDM);
                    }

                }

                if (getGlobalReference)
                {
                    // The empty name selects the file-level entries.
                    List<ComboNamespace.CacheEntry> globalReferencePDM = GetConfigurationCacheEntries(doc, "");

                    if ((globalReferencePDM != null) && globalReferencePDM.Count > 0)
                    {
                        rlt.AddRange(globalReferencePDM);
                    }

                }

                // This restores the suppression state read in the component branch. refCount is -1
                // when that branch did not run, so callingComp is then left untouched.
                if (refCount >= 0 && callingComp != null)
                {
                    ((IComponent2)callingComp).SetSuppression2(refCount);
                }

            }
            catch (Exception ex)
            {
                // The error is reported as a resource text followed by the exception message, and
                // the method still returns the list.
                ErrorReporting.ErrorLogger.Report(string.Concat(Resources.ResourceLookup.GetString(457972), ex.Message));
            }

            return rlt;
        }

        #endregion

        #region static constructor

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static PropertyHelper()
        {
            // Runs before any resource lookup, so the bindings are in place before
            // ResolveStringLiteral is first called.
            InitializeRuntimeBindings();
            // The 41 texts are loaded in field order, one id each.
            ResourceText01 = ResolveStringLiteral(458020);
            ResourceText02 = ResolveStringLiteral(408806);
            ResourceText03 = ResolveStringLiteral(207980);
            ResourceText04 = ResolveStringLiteral(207928);
            ResourceText05 = ResolveStringLiteral(207280);
            ResourceText06 = ResolveStringLiteral(68942);
            ResourceText07 = ResolveStringLiteral(458048);
            ResourceText08 = ResolveStringLiteral(47992);
            ResourceText09 = ResolveStringLiteral(48044);
            ResourceText10 = ResolveStringLiteral(48072);
            ResourceText11 = ResolveStringLiteral(48100);
            ResourceText12 = ResolveStringLiteral(48128);
            ResourceText13 = ResolveStringLiteral(48180);
            ResourceText14 = ResolveStringLiteral(48208);
            ResourceText15 = ResolveStringLiteral(28318);
            ResourceText16 = ResolveStringLiteral(209564);
            ResourceText17 = ResolveStringLiteral(325734);
            ResourceText18 = ResolveStringLiteral(410802);
            ResourceText19 = ResolveStringLiteral(410854);
            ResourceText20 = ResolveStringLiteral(48260);
            ResourceText21 = ResolveStringLiteral(141816);
            ResourceText22 = ResolveStringLiteral(46468);
            ResourceText23 = ResolveStringLiteral(46416);
            ResourceText24 = ResolveStringLiteral(46296);
            ResourceText25 = ResolveStringLiteral(458100);
            ResourceText26 = ResolveStringLiteral(46348);
            ResourceText27 = ResolveStringLiteral(458192);
            ResourceText28 = ResolveStringLiteral(44860);
            ResourceText29 = ResolveStringLiteral(44764);
            ResourceText30 = ResolveStringLiteral(28402);
            ResourceText31 = ResolveStringLiteral(458260);
            ResourceText32 = ResolveStringLiteral(458352);
            ResourceText33 = ResolveStringLiteral(458404);
            ResourceText34 = ResolveStringLiteral(458456);
            ResourceText35 = ResolveStringLiteral(458508);
            ResourceText36 = ResolveStringLiteral(458560);
            ResourceText37 = ResolveStringLiteral(458612);
            ResourceText38 = ResolveStringLiteral(458664);
            ResourceText39 = ResolveStringLiteral(458716);
            ResourceText40 = ResolveStringLiteral(458768);
            ResourceText41 = ResolveStringLiteral(458884);
            CachedHostObject = null;
            IsInitialized = true;
            // Starts the getter rotation at Get2, so the first TryGetCustomProperty call tries
            // Get2 first.
            PropertyGetterLevel = 1;
            // Starts at 0 the counter that CollectConfigurationItems increments.
            PendingSuppressionCount = 0;
        }

        #endregion

        #region small helpers

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replaces every occurrence; all three arguments must be strings.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEqualText(object first, object second)
        {
            // String equality is ordinal and case-sensitive, and two nulls compare equal.
            return (string)first == (string)second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToModelDocHandle(object component)
        {
            return SolidWorksDocumentTools2.DocumentHelpers.ResolveComponentModel(component);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDocType(object model)
        {
            // Returns the document type code that GetActiveConfigurationName and
            // CollectConfigurationItems compare with 3.
            return ((IModelDoc2)model).GetType();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveStringLiteral(int id)
        {
            // Returns the resource text for the numeric id as object; callers cast it when they
            // need a string.
            return Resources.ResourceLookup.GetString(id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeStringResolver(object fullRefName, object callingDoc, object callingComp, object prefix, object type)
        {
            return ResolveReferenceText(fullRefName, callingDoc, callingComp, prefix, type);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            // This is the emptiness test used across this class, so callers must pass a non-null
            // string.
            return ((string)text).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NormalizeNameForward(object name)
        {
            return NormalizeName(name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatValues(object first, object second)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentNameParts(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object value)
        {
            // String.StartsWith(string) compares using the current culture.
            return ((string)text).StartsWith((string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ForwardToRuntime(object first, object second, object third, object fourth)
        {
            return ProcessRuntimeRequest(first, second, third, fourth);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            // Accepts only a List<string>; any other type fails the cast.
            return ((List<string>)list).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            // IndexOf(string) is culture-sensitive; it returns -1 when the value is absent and 0
            // for a match at the start.
            return ((string)text).IndexOf((string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeText(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveExpandedValueForward(object swModel, object propertyName, object val, object callingPUTils, object referenceBasedProperty)
        {
            return ResolveExpandedValue(swModel, propertyName, val, callingPUTils, referenceBasedProperty);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object value)
        {
            // EndsWith(string) also compares using the current culture.
            return ((string)text).EndsWith((string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char value)
        {
            // The char overload compares ordinally and returns -1 when the character is absent.
            return ((string)text).IndexOf(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object text, int startIndex)
        {
            // Keeps only the text before startIndex.
            return ((string)text).Remove(startIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ForwardReadProperty(object first, object second, object configName)
        {
            return ReadConfigurationProperty(first, second, configName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHostVersion()
        {
            // Returns the major version from SolidWorksSessionManager, which TryGetCustomProperty
            // compares with 22.
            return BinderServices.SolidWorksSessionManager.GetMajorVersion();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindPropertyManager(object model, object configName)
        {
            // Returns the manager as object; callers cast it to CustomPropertyManager.
            return GetPropertyManagerForConfiguration(model, configName);
        }

        /// <summary>
        /// Flags the document as modified through IModelDoc2.SetSaveFlag; nothing is written to
        /// disk here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MarkDocumentDirty(object model)
        {
            ((IModelDoc2)model).SetSaveFlag();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetPropertyValue(object target, object propertyName, object value)
        {
            // Component and document writes in this class reach SetCustomProperty through here.
            return SetCustomProperty(target, propertyName, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetArrayElement(object source, int index)
        {
            return ValueComparison.TextFileHelper.i3l9wqcihmX(source, index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ApplyFeaturePropertyValues(object propertyManager, object property, object value)
        {
            return WriteFeatureProperty(propertyManager, property, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandleValue(RuntimeTypeHandle handle)
        {
            // Turns a runtime handle, such as the one GetRuntimeTypeHandle returns for a metadata
            // token, into a Type.
            return Type.GetTypeFromHandle(handle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetRuntimeTypeHandle(int token)
        {
            return MetadataTokens.TokenResolver.GetTypeHandle(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateConvertBinding(CSharpBinderFlags flags, Type targetType, Type context)
        {
            // Creates a C# runtime binder for a dynamic conversion to targetType, with context as
            // the type the conversion is bound in.
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, targetType, context);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogMessage(object message)
        {
            // Reports the message through ErrorLogger.Report without a code, unlike LogError.
            ErrorReporting.ErrorLogger.Report(message);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPropertyValuesForward(object fullnames, object callingComp, object callingDoc, bool useGlobal)
        {
            return GetPropertyValues(fullnames, callingComp, callingDoc, useGlobal);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCustomPropertyManagerForward(object component, bool useGlobal)
        {
            return GetCustomPropertyManager(component, useGlobal);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            // Returns Exception.Message, so the argument must be an Exception.
            return ((Exception)exception).Message;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogError(int code, object message)
        {
            // GetPropertyValues calls this with code 1123.
            ErrorReporting.ErrorLogger.LogWithCode(code, message);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimEndText(object text, object trimChars)
        {
            // An empty trimChars array makes TrimEnd remove trailing whitespace, which is how
            // ResolveExpandedValue calls it.
            return ((string)text).TrimEnd((char[])trimChars);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolvePropertyWithOptions(object swModel, object propertyName, object val, object callingPUTils, object referenceBasedProperty, bool resolveConfigRefs)
        {
            // Parameter order is kept as it is; every call from ResolveExpandedValue passes true
            // for resolveConfigRefs.
            return ResolvePropertyValue(swModel, propertyName, val, callingPUTils, referenceBasedProperty, resolveConfigRefs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCachedValue(object filter, object value)
        {
            return ((TextFilters.FilterExpression)filter).wXWLr6MGU3Z((string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConfigurationPropertyForward(object propertyName, object propertyManager)
        {
            return GetConfigurationProperty(propertyName, propertyManager);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            // ToLower uses the current culture.
            return ((string)text).ToLower();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertToStringValue(object value)
        {
            return FileUtilities.FileTools.ParseSearchPattern(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CountItems(object value)
        {
            return ValueComparison.TextFileHelper.OMO9w4WIaTB(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItem(object target, object value)
        {
            ShellHelpers.ProcessLauncher.AppendReplaced(target, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadValue(object value)
        {
            return FileUtilities.FileTools.GetTrailingName(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            // Returns local time, not UTC.
            return DateTime.Now;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateLogContext()
        {
            return s8oK3BnjgiJXKI5eCp.tlJypgbusG11UJPWLY.bKH51d5rs7();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            // Splits on any of the given characters and keeps empty entries.
            return ((string)text).Split((char[])separators);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertToEnumerable(object value)
        {
            // Passes value to ModelReport.FormatMass and returns its result.
            return FeatureReport.ModelReport.FormatMass(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorValue(object value)
        {
            // Passes value to ModelReport.FormatSurfaceArea and returns its result.
            return FeatureReport.ModelReport.FormatSurfaceArea(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetElementAt(object value, int precision)
        {
            // precision is passed unchanged to ModelReport.FormatVolume.
            return FeatureReport.ModelReport.FormatVolume(value, precision);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeIndexedSetter(object target, short first, int second)
        {
            return Resolvers.BoxResolver.k9MLOM6HxPW(target, first, second);
        }

        /// <summary>
        /// This wrapper and the next four cast box to Geometry.BoundingBox; this one calls
        /// LoadLabel with the model cast to ModelDoc2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetModelDocument(object box, object model)
        {
            ((Geometry.BoundingBox)box).LoadLabel((ModelDoc2)model);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReferencedDocument(object box)
        {
            return ((Geometry.BoundingBox)box).Description();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReferenceName(object box)
        {
            return ((Geometry.BoundingBox)box).FirstSpanText();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReferencePath(object box)
        {
            return ((Geometry.BoundingBox)box).SecondSpanText();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReferenceId(object box)
        {
            return ((Geometry.BoundingBox)box).ThirdSpanText();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ProcessConfigurations(object reader, object model, bool first, bool second, bool third, bool fourth, bool fifth)
        {
            // The five flags are passed to ReadSheetProperties in the same order.
            return ((DrawingExport2.DrawingSheetReader)reader).ReadSheetProperties((ModelDoc2)model, first, second, third, fourth, fifth);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ComputeFeatureValue(object helper, object feature, object model, short first, int second)
        {
            // Returns the sheet metal thickness that SolidWorksHelpers computes for the feature
            // and model, with the short and int arguments passed through.
            return ((SolidWorksSheetMetalTools.SolidWorksHelpers)helper).GetSheetMetalThickness((Feature)feature, (ModelDoc2)model, first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeCollectionOperation(object first, object second, object third, bool flag)
        {
            return NAbN15QJNWhkRiFdLyU.GridContext.o5vLUCxWssO(first, second, third, flag);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstStringValueForward(object propertyName, object customPropMgr, bool referenceCheck)
        {
            return GetFirstStringValue(propertyName, customPropMgr, referenceCheck);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsHostReady()
        {
            // Returns the result of SolidWorksWatcher.CheckSchedule.
            return SolidWorksScheduler.SolidWorksWatcher.CheckSchedule();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntimeBindings()
        {
            // The static constructor calls this as its first step.
            Startup5.StaticInitializer.Initialize();
        }

        #endregion
    }

}
