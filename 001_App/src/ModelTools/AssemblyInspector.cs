/*
 * Gathers facts about a SolidWorks assembly: the names of its hole-wizard, derived-pattern and
 * linear-pattern features, the components those names lead to, the model's file dependencies and a
 * deduplicated list of component paths walked from the FeatureManager tree. CollectFeatureNames is
 * the shared starting point: it scans a model's feature list once per lower-cased path and keeps
 * non-empty results in pathCache, which GetDistinctBaseNames and GetMatchingComponents then reuse.
 * GetMatchingComponents also merges in components from componentsByPath when the same assembly or
 * root component is passed again. Other helpers trim instance suffixes from names, pick a
 * neighbouring list entry and rotate a component about the Z axis with a drag operator.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using ComHelpers;
using DiagnosticsLogging;
using ProcessAutomation;
using SolidWorksAutomation2;
using StringResources;
using TextFileTools;

namespace ModelTools
{
    internal partial class AssemblyInspector
    {
        /// <summary>
        /// Strings read from the string table when the inspector is constructed.
        /// </summary>
        private object resourceText1;
        private object resourceText2;
        private object resourceText3;
        private object resourceText4;
        private object resourceText5;
        private object resourceText6;
        private object resourceText7;
        private object resourceText8;
        private object resourceText9;
        private object resourceText10;
        private object resourceText11;

        // Holds the hashtable connecting each lower-case document path to its list of hole and pattern feature names
        internal object pathCache;

        /// <summary>
        /// Components keyed by path; GetMatchingComponents merges its values into the result only
        /// when cachedAssembly or cachedRootComponent matches the arguments by reference.
        /// </summary>
        internal Dictionary<string, Component2> componentsByPath;
        internal object cachedAssembly;
        internal object cachedRootComponent;

        private object resourceText12;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AssemblyInspector()
        {
            resourceText1 = StringResources.StringTable.GetString(8512);
            resourceText2 = StringResources.StringTable.GetString(8580);
            resourceText3 = StringResources.StringTable.GetString(8608);
            resourceText4 = StringResources.StringTable.GetString(8636);
            resourceText5 = StringResources.StringTable.GetString(8664);
            resourceText6 = StringResources.StringTable.GetString(8780);
            resourceText7 = StringResources.StringTable.GetString(8848);
            resourceText8 = StringResources.StringTable.GetString(8916);
            resourceText9 = StringResources.StringTable.GetString(8968);
            resourceText10 = StringResources.StringTable.GetString(9228);
            resourceText11 = StringResources.StringTable.GetString(9280);
            resourceText12 = StringResources.StringTable.GetString(9332);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TrimInstanceSuffix(object name)
        {
            string text = (string)name;

            // A '<' at index 0 is not cut, because that would leave an empty name; such a name
            // falls through to the second check below.
            if (text.EndsWith(StringResources.StringTable.GetString(9446)))
            {
                int index = text.LastIndexOf('<');
                if (index >= 1)
                {
                    return text.Remove(index);
                }
            }

            if (text.IndexOf(StringResources.StringTable.GetString(9452)) != -1)
            {
                return text.Remove(text.LastIndexOf('-'));
            }

            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<string> CollectFeatureNames(ModelDoc2 model)
        {
            List<string> featureNames = new List<string>();

            if (model == null)
            {
                return featureNames;
            }
            try
            {
                // The cache is created lazily, so it lasts for the inspector's lifetime and is
                // shared by every later call on any model.
                if (pathCache == null)
                {
                    pathCache = new Hashtable();
                }
                // Paths are lower-cased so that two spellings of the same file share one cache
                // entry.
                string pathName = model.GetPathName().ToLower();
                if (((Hashtable)pathCache).ContainsKey(pathName))
                {
                    // The cached list object itself is returned, so a caller that changes it also
                    // changes what later calls receive.
                    return (List<string>)((Hashtable)pathCache)[pathName];
                }
                Feature feature = (Feature)model.FirstFeature();
                while (feature != null)
                {
                    string typeName = feature.GetTypeName2();

                    // Only these three feature type names are collected; every other feature is
                    // walked past.
                    if (typeName == "HoleWzd" || typeName == "DerivedPattern" || typeName == "LPattern")
                    {
                        featureNames.Add(feature.Name);
                    }

                    feature = (Feature)feature.GetNextFeature();
                }

                // Empty results are not cached, so a model with none of these features is scanned
                // again on each call.
                if (featureNames.Count > 0)
                {
                    if (!((Hashtable)pathCache).ContainsKey(pathName))
                        ((Hashtable)pathCache).Add(pathName, featureNames);
                }
            }
            catch (Exception ex)
            {
                // Errors from the scan are logged, and the names gathered before the failure are
                // still returned.
                DiagnosticLogger.ClearIfMissing("Sketch Doctor: " + ex.Message);
            }
            return featureNames;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetNeighbourEntry(ref List<string> entries, Component2 component, bool forward)
        {
            int position = -1;
            string name = component.Name2;

            // Only the last segment of a slash-separated component name is matched against the
            // entries.
            if (name.IndexOf('/') != -1)
            {
                name = name.Substring(name.LastIndexOf('/') + 1);
            }

            for (int index = 0; index < entries.Count; index++)
            {
                if (name == entries[index])
                {
                    position = index;
                    break;
                }
            }

            // The base name drops everything from the last '-', so "Bolt-2" becomes "Bolt".
            string baseName = name;
            if (baseName.IndexOf('-') != -1)
            {
                baseName = baseName.Remove(baseName.LastIndexOf('-'));
            }

            if (forward)
            {
                // The last entry has no following entry, so a fixed string-table value is returned
                // instead of scanning.
                if (position >= entries.Count - 1)
                {
                    return StringResources.StringTable.GetString(9602);
                }

                // If the name was not found, position is -1 and the scan starts at the first
                // entry.
                for (int index = position + 1; index < entries.Count; index++)
                {
                    string entry = entries[index];
                    if (entry.IndexOf('-') != -1)
                    {
                        entry = entry.Remove(entry.LastIndexOf('-'));
                    }
                    if (entry != baseName)
                    {
                        return entries[index];
                    }
                }
                // An empty string means every later entry shares the component's base name.
                return "";
            }

            // If the name was not found, position is -1, this test fails, the loop below does not
            // run and the method returns an empty string.
            if (position == 0)
            {
                return StringResources.StringTable.GetString(9618);
            }

            for (int index = position - 1; index >= 0; index--)
            {
                string entry = entries[index];
                if (entry.IndexOf('-') != -1)
                {
                    entry = entry.Remove(entry.LastIndexOf('-'));
                }
                if (entry != baseName)
                {
                    return entries[index];
                }
            }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<string> GetDistinctBaseNames(ModelDoc2 model)
        {

            // Reuses the cached feature list, so the cost of scanning the model is paid only once
            // per path when the list is not empty.
            List<string> featureNames = CollectFeatureNames(model);

            List<string> baseNames = new List<string>();
            // The first occurrence of each base name keeps its place: "CutA-1", "CutA-2", "CutB"
            // gives "CutA", "CutB".
            foreach (string featureName in featureNames)
            {
                string baseName = featureName;
                if (baseName.IndexOf('-') != -1)
                {
                    baseName = baseName.Remove(baseName.LastIndexOf('-'));
                }
                if (!baseNames.Contains(baseName))
                {
                    baseNames.Add(baseName);
                }
            }

            return baseNames;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CountDocumentDependencies(ModelDoc2 model, bool topLevelOnly)
        {
            try
            {
                // The second argument is the negation of topLevelOnly, so dependencies are
                // traversed beyond the top level only when topLevelOnly is false.
                object dependencies = SolidWorksLauncher.GetApplication().GetDocumentDependencies2(model.GetPathName(), !topLevelOnly, true, false);
                string[] dependencyNames = (string[])dependencies;
                return dependencyNames.Length;
            }
            catch
            {
                // Any failure, including a null result whose Length cannot be read, yields 9999
                // instead of an exception.
                return 9999;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectComponentNames(TreeControlItem item, int level,
            ref List<string> names, bool withConfiguration, ref bool limitReached)
        {
            if (limitReached)
                return;

            if (!ComHelper.IsIndexValid("", names.Count))
            {
                limitReached = true;
                return;
            }

            bool expand = false;
            if (level == 1)
            {
                // The root item is always expanded.
                expand = true;
            }

            int objectType = item.ObjectType;

            // A component item takes its expand decision from its own path: a repeated name is not
            // descended again, which keeps shared subassemblies from being walked twice.
            if (objectType == (int)swTreeControlItemType_e.swFeatureManagerItem_Component)
            {
                Component2 component = (Component2)item.Object;
                string pathName = component.GetPathName();
                string name = pathName;

                if (withConfiguration)
                {
                    name = name + StringResources.StringTable.GetString(9662) + component.ReferencedConfiguration + StringResources.StringTable.GetString(9668);
                }

                if (names.Contains(name))
                {
                    expand = false;
                }
                else
                {
                    // A path with this ending forces the item open; a new component without it
                    // keeps the value set above, which is true only at level 1.
                    if (pathName.ToLower().EndsWith(StringResources.StringTable.GetString(9458)))
                    {
                        expand = true;
                    }
                    names.Add(name);
                }
            }
            else
            {
                // A non-component item replaces the earlier value with the text test, even at
                // level 1.
                expand = IsExpandableItem(item.Text);
            }

            if (!expand)
                return;

            TreeControlItem child = item.GetFirstChild();
            while (child != null)
            {
                if (limitReached)
                    return;

                // Children are tested by text before recursing, so a child component is visited
                // only when its text passes IsExpandableItem.
                if (IsExpandableItem(child.Text))
                {
                    CollectComponentNames(child, level + 1, ref names, withConfiguration, ref limitReached);
                }
                child = child.GetNext();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RotateComponentDrag(ModelDoc2 model, AssemblyDoc assembly,
            Component2 component, double angle, double x, double y, double z)
        {

            MathUtility mathUtility = SolidWorksLauncher.GetApplication().GetMathUtility();
            DragOperator dragOperator = (DragOperator)assembly.GetDragOperator();

            double[] pointData = new double[3];
            pointData[0] = x;
            pointData[1] = y;
            pointData[2] = z;

            object pointArray = pointData;
            MathPoint origin = (MathPoint)mathUtility.CreatePoint(pointArray);

            double[] axisData = new double[3];
            axisData[0] = 0d;
            axisData[1] = 0d;
            axisData[2] = 1d;

            object axisArray = axisData;
            MathVector axis = (MathVector)mathUtility.CreateVector(axisArray);

            // The axis passes through the given point, so the component turns about that point
            // rather than the assembly origin.
            MathTransform rotation = (MathTransform)mathUtility.CreateTransformRotateAxis(origin, axis, -angle);

            dragOperator.AddComponent(component, false);

            dragOperator.DynamicClearanceEnabled = false;
            dragOperator.TransformType = 1;
            dragOperator.DragMode = 2;

            // BeginDrag, DragAsUI and EndDrag run in this order so that the drag operator has a
            // drag open when the transform is applied.
            dragOperator.BeginDrag();
            dragOperator.DragAsUI(rotation);
            dragOperator.EndDrag();

            // The view is redrawn so that the new position shows at once.
            model.GraphicsRedraw2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ParseComponentName(string componentName)
        {
            try
            {
                int slashIndex = componentName.LastIndexOf('/');

                if (slashIndex != -1)
                {
                    componentName = componentName.Substring(slashIndex + 1);
                }

                // Names with this ending lose everything from the last '.', and the
                // instance-suffix step is skipped.
                if (componentName.ToLower().EndsWith(StringResources.StringTable.GetString(9458)))
                {
                    return componentName.Remove(componentName.LastIndexOf('.'));
                }

                int dashIndex = componentName.LastIndexOf('-');

                // The test dashIndex > 0 means a name that starts with '-' is left alone.
                if (dashIndex > 0)
                {
                    string suffix = componentName.Substring(dashIndex + 1);

                    // Strip a short numeric instance suffix.
                    if (suffix.Length < 5 && TextHelpers2.IsValidNumber(suffix))
                    {
                        componentName = componentName.Remove(dashIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, the name as trimmed so far is still returned after the error is
                // passed on.
                WindowAutomator.ApplyTwoReplacements("GetRadName: ", componentName, ex.Message);
            }
            return componentName;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetFirstFeatureName(ModelDoc2 model)
        {
            string featureName = "";

            Feature feature = (Feature)model.FirstFeature();

            while (feature != null)
            {
                string typeName = feature.GetTypeName2();

                if (typeName == "HoleWzd" || typeName == "DerivedPattern" || typeName == "LPattern")
                {
                    featureName = feature.Name;
                    break;
                }

                feature = (Feature)feature.GetNextFeature();
            }
            return featureName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<string> GetComponentPaths(ModelDoc2 model)
        {
            Configuration configuration = (Configuration)model.GetActiveConfiguration();

            // The root component of the active configuration is passed down, so only that
            // configuration's components are matched.
            Component2 rootComponent = configuration.GetRootComponent3(true);

            List<string> paths = new List<string>();

            List<Component2> components = GetMatchingComponents(model, rootComponent);

            string pathName;
            foreach (Component2 component in components)
            {
                pathName = component.GetPathName();
                // Paths are kept in first-seen order, each only once, even when several components
                // share one file.
                if (!paths.Contains(pathName))
                {
                    paths.Add(pathName);
                }
            }

            return paths;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<Component2> GetMatchingComponents(ModelDoc2 model, Component2 rootComponent)
        {
            List<Component2> components = new List<Component2>();
            // The model is cast to AssemblyDoc, so a part or drawing passed here throws rather
            // than returning an empty list.
            AssemblyDoc assembly = (AssemblyDoc)model;

            List<string> featureNames = CollectFeatureNames(model);
            foreach (string featureName in featureNames)
            {
                Component2 component = FindComponent(assembly, rootComponent, featureName, false);
                if (component != null)
                {
                    components.Add(component);
                }

            }

            if (componentsByPath != null && (cachedAssembly == assembly || cachedRootComponent == rootComponent))
            {
                // The cached components are merged only when the cache holds more entries than
                // were matched, and each is added at most once.
                if (componentsByPath.Count > components.Count)
                {
                    foreach (Component2 cachedComponent in componentsByPath.Values)
                    {
                        if (!components.Contains(cachedComponent))
                        {
                            components.Add(cachedComponent);
                        }

                    }
                }
            }

            return components;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double ComputeComponentValue(ModelDoc2 model, bool includeSubassemblies, string searchText)
        {
            // A null model and any document that is not an assembly both give 0.
            if (model == null)
                return 0;

            int documentType = model.GetType();

            if (documentType != (int)swDocumentTypes_e.swDocASSEMBLY)    // Only works for an assembly.
            {
                return 0;
            }

            Configuration configuration = (Configuration)model.GetActiveConfiguration();
            Component2 rootComponent = configuration.GetRootComponent3(true);

            object[] children = (object[])rootComponent.GetChildren();

            double total = 0;

            // A new visited table is made for each call, so nothing carries over from one total to
            // the next.
            Hashtable visited = new Hashtable();

            AccumulateComponentValues(children, includeSubassemblies, searchText, ref total, ref visited);

            return total;
        }
    }
}
