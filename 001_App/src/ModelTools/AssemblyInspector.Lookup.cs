using System;
using System.Collections;
using System.Collections.Generic;

using SolidWorks.Interop.sldworks;

namespace ModelTools
{
    // The lookups the inspector's walks call (written from their callers: GetMatchingComponents, CollectComponentNames,
    // ComputeComponentValue, ModelDocumentHelpers.DocumentHelper.FindComponentByName).
    internal partial class AssemblyInspector
    {
        /// <summary>
        /// The component of the assembly (or under root, when given) whose name, after its last '/', is name. The
        /// components are mapped by that name once per assembly/root into componentsByPath; refresh maps them again.
        /// </summary>
        internal Component2 FindComponent(AssemblyDoc assembly, Component2 root, string name, bool refresh)
        {
            if (refresh || componentsByPath == null || (root == null ? cachedAssembly != assembly : cachedRootComponent != root))
            {
                componentsByPath = new Dictionary<string, Component2>(StringComparer.OrdinalIgnoreCase);
                cachedAssembly = assembly;
                cachedRootComponent = root;
                object[] children = root != null ? (object[])root.GetChildren() : (object[])assembly.GetComponents(false);
                MapComponents(children, root != null);
            }
            Component2 component;
            return name != null && componentsByPath.TryGetValue(name, out component) ? component : null;
        }

        private void MapComponents(object[] components, bool recursive)
        {
            if (components == null)
            {
                return;
            }
            foreach (Component2 component in components)
            {
                string name = component.Name2;
                name = name.Substring(name.LastIndexOf('/') + 1);
                if (!componentsByPath.ContainsKey(name))
                {
                    componentsByPath.Add(name, component);
                }
                if (recursive)
                {
                    MapComponents((object[])component.GetChildren(), true);
                }
            }
        }

        /// <summary>Whether a tree item of this text is walked: not empty and none of the folder texts the walk skips.</summary>
        private bool IsExpandableItem(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            foreach (object skipped in new[] { resourceText1, resourceText2, resourceText3, resourceText4, resourceText5, resourceText6 })
            {
                if (text.StartsWith(Convert.ToString(skipped)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds 1 to total for each component instance whose name holds searchText (all when it is empty), each instance
        /// once (visited); sub-assembly children are walked when includeSubassemblies.
        /// </summary>
        private void AccumulateComponentValues(object[] components, bool includeSubassemblies, string searchText, ref double total, ref Hashtable visited)
        {
            if (components == null)
            {
                return;
            }
            foreach (Component2 component in components)
            {
                if (component.IsSuppressed() || visited.ContainsKey(component.Name2))
                {
                    continue;
                }
                visited.Add(component.Name2, null);
                if (string.IsNullOrEmpty(searchText) || component.Name2.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) != -1)
                {
                    total += 1;
                }
                if (includeSubassemblies)
                {
                    AccumulateComponentValues((object[])component.GetChildren(), true, searchText, ref total, ref visited);
                }
            }
        }
    }
}
