using System.Collections.Generic;
using FileTools;
using ModelTools;
using SolidWorks.Interop.sldworks;

namespace ComponentReferenceScan
{
    class ComponentReferenceScanner
    {
        internal object scanContext;
        internal int resultIndex = -1;
        internal object documentPath = "";
        internal object componentName = "";
        internal object lastReferencePath = "";

        /// <summary>
        /// Scans the component's external file references and keeps in lastReferencePath an
        /// existing referenced file whose resolved name matches the component or one of the feature
        /// component names.
        /// </summary>
        internal ComponentReferenceScanner(Component2 c)
        {
            int referenceCount = GetReferenceCount(c);
            // With no external references every field keeps its default, so lastReferencePath
            // stays an empty string.
            if (referenceCount == 0)
            {
                return;
            }

            documentPath = c.GetPathName();
            componentName = UnwrapValue(c.Name2);
            GetStringLength(componentName);

            object modelPathNames = null;
            object componentPathNames = null;
            object features = null;
            object dataTypes = null;
            object statuses = null;
            object referenceEntities = null;
            object featureComponents = null;
            int configOption = 0;
            string configName = null;
            c.ListExternalFileReferences2(out modelPathNames, out componentPathNames, out features, out dataTypes, out statuses, out referenceEntities, out featureComponents, out configOption, out configName);

            List<string> distinct_list = new List<string>();

            if (featureComponents != null)
            {
                // The out values arrive as object, so the cast assumes the reference list returns
                // string arrays.
                string[] componentNames = (string[])featureComponents;
                for (int nameIndex = 0; nameIndex < componentNames.Length; nameIndex++)
                {
                    distinct_list.Add((string)UnwrapValue(componentNames[nameIndex]));
                }
            }

            // Without feature component names there is nothing to match besides the component
            // itself, so the scan stops here.
            if (GetListCount(distinct_list) <= 0)
            {
                return;
            }

            if (componentPathNames == null)
            {
                return;
            }

            string[] referencePaths = (string[])componentPathNames;

            for (int pathIndex = 0; pathIndex < referencePaths.Length; pathIndex++)
            {
                string selPath = referencePaths[pathIndex];

                // Empty paths are skipped before the file check, and a missing file on disk is
                // never recorded.
                if (GetStringLength(selPath) <= 0)
                {
                    continue;
                }

                if (!FileExists(selPath))
                {
                    continue;
                }

                string resolvedName = (string)ResolvePath(selPath);
                // A match with the component's own name wins at once and ends the scan.
                if (StringEquals(resolvedName, componentName))
                {
                    lastReferencePath = selPath;
                    return;
                }

                // A match with a feature component name is only provisional: a later match
                // overwrites it, so the last such path in the array is kept.
                if (distinct_list.Contains(resolvedName))
                {
                    lastReferencePath = selPath;
                }
            }
        }

        internal static int GetReferenceCount(object c)
        {
            return ((IComponent2)c).ListExternalFileReferencesCount();
        }

        internal static object UnwrapValue(object c)
        {
            return AssemblyInspector.TrimInstanceSuffix(c);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static int GetListCount(object c)
        {
            return ((List<string>)c).Count;
        }

        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        internal static object ResolvePath(object c)
        {
            return FileHelper.GetSecondElement(c);
        }

        internal static bool StringEquals(object c, object d)
        {
            return (string)c == (string)d;
        }
    }
}
