using System;
using System.Collections;
using System.Collections.Generic;

using SolidWorks.Interop.sldworks;

namespace AssemblyDependencies
{
    // The lookups the scanner's walks call (written from their callers: GetDependentComponents, TraverseComponentTree,
    // ComputeComponentValue, SheetNoteTools.DrawingNoteProcessor).
    internal partial class DependencyScanner
    {
        /// <summary>
        /// The component of the assembly (or under root, when given) whose name, after its last '/', is name. The
        /// components are mapped by that name once per assembly/root into componentsByName; refresh maps them again.
        /// </summary>
        internal Component2 FindComponentByName(AssemblyDoc assembly, Component2 root, string name, bool refresh)
        {
            if (refresh || componentsByName == null || (root == null ? cachedAssembly != assembly : cachedRootComponent != root))
            {
                componentsByName = new Dictionary<string, Component2>(StringComparer.OrdinalIgnoreCase);
                cachedAssembly = assembly;
                cachedRootComponent = root;
                object[] children = root != null ? (object[])root.GetChildren() : (object[])assembly.GetComponents(false);
                MapComponents(children, root != null);
            }
            Component2 component;
            return name != null && componentsByName.TryGetValue(name, out component) ? component : null;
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
                if (!componentsByName.ContainsKey(name))
                {
                    componentsByName.Add(name, component);
                }
                if (recursive)
                {
                    MapComponents((object[])component.GetChildren(), true);
                }
            }
        }

        /// <summary>Whether a tree item of this text is walked: not empty and none of the folder texts the scanner skips.</summary>
        private bool IsWalkedNodeText(string text)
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
        /// Adds 1 to total for each component instance whose name holds filter (all when filter is empty), each instance
        /// once (seen); sub-assembly children are walked when recursive.
        /// </summary>
        private void CountComponentInstances(object[] components, bool recursive, string filter, ref double total, ref Hashtable seen)
        {
            if (components == null)
            {
                return;
            }
            foreach (Component2 component in components)
            {
                if (component.IsSuppressed() || seen.ContainsKey(component.Name2))
                {
                    continue;
                }
                seen.Add(component.Name2, null);
                if (string.IsNullOrEmpty(filter) || component.Name2.IndexOf(filter, StringComparison.OrdinalIgnoreCase) != -1)
                {
                    total += 1;
                }
                if (recursive)
                {
                    CountComponentInstances((object[])component.GetChildren(), true, filter, ref total, ref seen);
                }
            }
        }
    }
}
