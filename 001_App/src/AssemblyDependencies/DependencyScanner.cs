using System;
using System.Collections;
using System.Collections.Generic;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BinderServices;
using ComHelpers;
using ErrorReporting;
using Resources;
using ShellHelpers;

namespace AssemblyDependencies
{
    internal partial class DependencyScanner
    {

        object resourceText1;

        object resourceText2;

        object resourceText3;

        object resourceText4;

        object resourceText5;

        object resourceText6;

        object resourceText7;

        object resourceText8;

        object resourceText9;

        object resourceText10;

        object resourceText11;

        internal object dependencyCache = null;

        internal Dictionary<string, Component2> componentsByName;

        internal object cachedAssembly;

        internal object cachedRootComponent;

        object resourceText12;

        internal DependencyScanner()
        {
            resourceText1 = ResourceLookup.GetString(474338);
            resourceText2 = ResourceLookup.GetString(474406);
            resourceText3 = ResourceLookup.GetString(217328);
            resourceText4 = ResourceLookup.GetString(474434);
            resourceText5 = ResourceLookup.GetString(474462);
            resourceText6 = ResourceLookup.GetString(474578);
            resourceText7 = ResourceLookup.GetString(474646);
            resourceText8 = ResourceLookup.GetString(49952);
            resourceText9 = ResourceLookup.GetString(474714);
            resourceText10 = ResourceLookup.GetString(474974);
            resourceText11 = ResourceLookup.GetString(475026);
            resourceText12 = ResourceLookup.GetString(475078);
        }

        internal static string TrimConfigurationName(object name)
        {
            string text = (string)name;
            // The '<' suffix is kept when '<' is the first character, so the result is never empty
            // from this branch.
            if (text.EndsWith(ResourceLookup.GetString(416050)))
            {
                int index = text.LastIndexOf('<');
                if (index >= 1)
                {
                    return text.Remove(index);
                }
            }
            if (text.IndexOf(ResourceLookup.GetString(2652)) != -1)
            {
                return text.Remove(text.LastIndexOf('-'));
            }
            return text;
        }

        /// <summary>
        /// Returns -1 when the component is not suppressed. Otherwise it returns the previous
        /// suppression state and leaves the component resolved, so a caller that needs the old
        /// state back must pass the returned value to SetSuppression2.
        /// </summary>
        internal static int GetSuppressionState(object component)
        {
            IComponent2 item = (IComponent2)component;
            if (!item.IsSuppressed())
            {
                return -1;
            }
            int state = item.GetSuppression();
            // The component is resolved here as a side effect, not only read.
            item.SetSuppression2((int)swComponentSuppressionState_e.swComponentResolved);
            return state;
        }

        /// <summary>
        /// Strips any path before the last '/', then either the extension or the '-' instance
        /// suffix. For example, Sub/Bolt-3 becomes Bolt. On an exception, the error is reported and
        /// the name is returned as trimmed so far.
        /// </summary>
        internal string GetComponentBaseName(string name)
        {
            try
            {
                int slash = name.LastIndexOf('/');
                if (slash != -1)
                {
                    name = name.Substring(slash + 1);
                }
                if (name.ToLower().EndsWith(ResourceLookup.GetString(19726)))
                {
                    return name.Remove(name.LastIndexOf('.'));
                }
                if (name.LastIndexOf('-') != -1)
                {
                    name = name.Remove(name.LastIndexOf('-'));
                }
            }
            catch (Exception ex)
            {
                ProcessLauncher.AppendReplacedTwice(ResourceLookup.GetString(475192), name, ex.Message);
            }

            return name;

        }

        /// <summary>
        /// Returns "" when no feature of the three listed types exists.
        /// </summary>
        internal string GetFirstMatchingFeatureName(ModelDoc2 model)
        {
            string result = "";
            Feature feature = (Feature)model.FirstFeature();
            while (feature != null)
            {
                string typeName = feature.GetTypeName2();
                if (typeName == ResourceLookup.GetString(346026) || typeName == ResourceLookup.GetString(346048) || typeName == ResourceLookup.GetString(346080))
                {
                    result = feature.Name;
                    break;
                }
                feature = (Feature)feature.GetNextFeature();
            }

            return result;

        }

        /// <summary>
        /// Returns the nearest entry whose base name (text before the last '-') differs from the
        /// component's. For example, with, B-1 and component A-1, the next entry is B-1
        /// and the previous one is "".
        /// </summary>
        private string GetAdjacentFeatureName(ref List<string> names, Component2 component, bool next)
        {
            int index = -1;
            string name = component.Name2;
            if (name.IndexOf('/') != -1)
            {
                name = name.Substring(name.LastIndexOf('/') + 1);
            }
            for (int i = 0; i < names.Count; i++)
            {
                if (name == names[i])
                {
                    index = i;
                    break;
                }
            }
            string baseName = name;
            if (baseName.IndexOf('-') != -1)
            {
                baseName = baseName.Remove(baseName.LastIndexOf('-'));
            }
            if (next)
            {
                // The last entry, an empty list, or a name not in the list all return this fixed
                // text when searching forward.
                if (index >= names.Count - 1)
                {
                    return ResourceLookup.GetString(475228);
                }
                for (int i = index + 1; i < names.Count; i++)
                {
                    string candidate = names[i];
                    if (candidate.IndexOf('-') != -1)
                    {
                        candidate = candidate.Remove(candidate.LastIndexOf('-'));
                    }
                    if (candidate != baseName)
                    {
                        return names[i];
                    }
                }
                return "";
            }
            // A name that is not found (index -1) skips the backward loop and returns "".
            if (index == 0)
            {
                return ResourceLookup.GetString(475244);
            }
            for (int i = index - 1; i >= 0; i--)
            {
                string candidate = names[i];
                if (candidate.IndexOf('-') != -1)
                {
                    candidate = candidate.Remove(candidate.LastIndexOf('-'));
                }
                if (candidate != baseName)
                {
                    return names[i];
                }
            }

            return "";

        }

        internal List<string> GetReferencedFeatureNames(ModelDoc2 model)
        {
            List<string> names = new List<string>();
            if (model == null)
            {
                return names;

            }
            try
            {
                if (dependencyCache == null)
                {
                    dependencyCache = new Hashtable();
                }
                string path = model.GetPathName().ToLower();
                // Keys are lower-cased paths, so paths that differ only in case share one entry.
                if (((Hashtable)dependencyCache).ContainsKey(path))
                {
                    // The cached list is the same instance that is stored, so a caller that
                    // changes it also changes the cache for that path.
                    return (List<string>)((Hashtable)dependencyCache)[path];
                }
                Feature feature = (Feature)model.FirstFeature();
                while (feature != null)
                {
                    string typeName = feature.GetTypeName2();
                    if (typeName == ResourceLookup.GetString(346026) || typeName == ResourceLookup.GetString(346048) || typeName == ResourceLookup.GetString(346080))
                    {
                        names.Add(feature.Name);
                    }
                    feature = (Feature)feature.GetNextFeature();
                }
                // Empty results are never cached, so a document without matching features is
                // scanned again on every call.
                if (names.Count > 0 && !((Hashtable)dependencyCache).ContainsKey(path))
                {
                    ((Hashtable)dependencyCache).Add(path, names);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.ReportOnce(string.Concat(ResourceLookup.GetString(346116), ex.Message));
            }
            return names;

        }

        /// <summary>
        /// Keeps the first-seen order. For example, A-1, A-2, B-1 gives A, B.
        /// </summary>
        internal List<string> GetUniqueBaseNames(ModelDoc2 model)
        {
            List<string> names = GetReferencedFeatureNames(model);
            List<string> result = new List<string>();
            string baseName;
            foreach (string name in names)
            {
                baseName = name;
                if (baseName.IndexOf('-') != -1)
                {
                    baseName = baseName.Remove(baseName.LastIndexOf('-'));
                }
                if (!result.Contains(baseName))
                {
                    result.Add(baseName);
                }
            }
            return result;

        }

        internal List<string> GetComponentPaths(ModelDoc2 model)
        {
            Configuration configuration = (Configuration)model.GetActiveConfiguration();
            Component2 root = configuration.GetRootComponent3(true);
            List<string> paths = new List<string>();
            List<Component2> components = GetDependentComponents(model, root);
            string path;
            foreach (Component2 component in components)
            {
                path = component.GetPathName();
                // Several instances can share one file, so each path is listed once.
                if (!paths.Contains(path))
                {
                    paths.Add(path);
                }
            }
            return paths;

        }

        internal List<Component2> GetDependentComponents(ModelDoc2 model, Component2 root)
        {
            List<Component2> components = new List<Component2>();
            AssemblyDoc assembly = (AssemblyDoc)model;
            List<string> names = GetReferencedFeatureNames(model);
            Component2 component;
            foreach (string name in names)
            {
                component = FindComponentByName(assembly, root, name, false);
                if (component != null)
                {
                    components.Add(component);
                }
            }
            if (componentsByName != null)
            {
                // Components from componentsByName are added only when that map was filled for
                // this assembly or this root and holds more entries than the name lookup found.
                // Entries already present are not added twice.
                if (cachedAssembly == assembly || cachedRootComponent == root)
                {
                    if (componentsByName.Count > components.Count)
                    {
                        foreach (Component2 known in componentsByName.Values)
                        {
                            if (!components.Contains(known))
                            {
                                components.Add(known);
                            }
                        }
                    }
                }
            }
            return components;
        }

        internal int CountDocumentDependencies(ModelDoc2 model, bool topLevelOnly)
        {
            try
            {
                // The second argument is the negation of topLevelOnly, so passing true limits the
                // count to direct dependencies.
                object dependencies = ((ISldWorks)SolidWorksSessionManager.s5ck040Qxm2()).GetDocumentDependencies2(model.GetPathName(), !topLevelOnly, true, false);
                string[] files = (string[])dependencies;
                return files.Length;
            }
            catch
            {
                // 9999 signals any failure, including a null result whose Length throws.
                return 9999;
            }
        }

        private void TraverseComponentTree(TreeControlItem node, int depth, ref List<string> visited, bool withConfiguration, ref bool stop)
        {
            if (stop)
            {
                return;
            }
            // stop is shared by reference, so one refusal here ends the whole walk, not just this
            // branch.
            if (!CutListCounter.NP6kaYIufSx("", visited.Count))
            {
                stop = true;
                return;
            }
            bool expand = false;
            // The first level is always expanded unless its component was already visited.
            if (depth == 1)
            {
                expand = true;
            }
            if (node.ObjectType == (int)swTreeControlItemType_e.swFeatureManagerItem_Component)
            {
                Component2 component = (Component2)node.Object;
                string path = component.GetPathName();
                string key = path;
                if (withConfiguration)
                {
                    key = string.Concat(key, ResourceLookup.GetString(3960), component.ReferencedConfiguration, ResourceLookup.GetString(3954));
                }
                // The same file, or the same file and configuration when withConfiguration is set,
                // is expanded only at its first occurrence.
                if (visited.Contains(key))
                {
                    expand = false;
                }
                else
                {
                    if (path.ToLower().EndsWith(ResourceLookup.GetString(19726)))
                    {
                        expand = true;
                    }
                    visited.Add(key);
                }
            }
            else
            {
                expand = IsWalkedNodeText(node.Text);
            }

            if (!expand)
            {
                return;
            }

            TreeControlItem child = node.GetFirstChild();
            while (child != null)
            {
                if (stop)
                {
                    return;
                }
                if (IsWalkedNodeText(child.Text))
                {
                    TraverseComponentTree(child, depth + 1, ref visited, withConfiguration, ref stop);
                }
                child = child.GetNext();
            }

        }

        internal void ApplyComponentDragTransform(ModelDoc2 model, AssemblyDoc assembly, Component2 component, double angle, double x, double y, double z)
        {
            MathUtility mathUtility = (MathUtility)((ISldWorks)SolidWorksSessionManager.s5ck040Qxm2()).GetMathUtility();
            DragOperator dragOperator = (DragOperator)assembly.GetDragOperator();
            double[] origin = new double[3];
            origin[0] = x;
            origin[1] = y;
            origin[2] = z;
            MathPoint point = (MathPoint)mathUtility.CreatePoint(origin);
            double[] axis = new double[3];
            axis[0] = 0;
            axis[1] = 0;
            axis[2] = 1;
            MathVector vector = (MathVector)mathUtility.CreateVector(axis);
            // Rotation is about the Z axis through (x, y, z), with the angle negated.
            MathTransform transform = (MathTransform)mathUtility.CreateTransformRotateAxis(point, vector, -angle);
            dragOperator.AddComponent(component, false);
            dragOperator.DynamicClearanceEnabled = false;
            dragOperator.TransformType = 1;
            dragOperator.DragMode = 2;
            // BeginDrag must come before DragAsUI and EndDrag after it, or the transform is not
            // applied.
            dragOperator.BeginDrag();
            dragOperator.DragAsUI(transform);
            dragOperator.EndDrag();
            model.GraphicsRedraw2();
        }

        internal double ComputeComponentValue(ModelDoc2 model, bool recursive, string filter)
        {
            if (model == null)
            {
                return 0;
            }

            // 0 means both a null or non-assembly document and an assembly whose total is zero.
            if (((IModelDoc2)model).GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                return 0;

            }
            Configuration configuration = (Configuration)model.GetActiveConfiguration();
            Component2 root = configuration.GetRootComponent3(true);
            object[] children = (object[])root.GetChildren();
            double total = 0;
            Hashtable seen = new Hashtable();
            CountComponentInstances(children, recursive, filter, ref total, ref seen);
            return total;
        }
    }
}
