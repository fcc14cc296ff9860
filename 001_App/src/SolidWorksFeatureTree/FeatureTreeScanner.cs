using System;
using System.Collections.Generic;
using SolidWorks.Interop.swconst;

namespace SolidWorksFeatureTree
{
    /// <summary>
    /// Reads names from a SolidWorks document's FeatureManager tree and cut-list folder, and looks
    /// up features by type. The tree and cut-list results are kept in static caches keyed by
    /// document path, so the cache is shared by every instance of the class.
    /// </summary>
    class FeatureTreeScanner
    {
        private object description;
        /// <summary>
        /// The cache matches only on path, so a document that changed since it was scanned still
        /// returns the old list until ResetCache runs.
        /// </summary>
        private static object treeCachePath = "";
        private static List<string> treeCache = null;
        private static object cutListCachePath = "";
        private static List<string> cutListCache = null;
        private static object reservedText = "";
        private static object reservedValue = null;
        /// <summary>
        /// Clears both caches and their path keys, so the next GetTreeItemNames or GetCutListNames
        /// call scans the document again.
        /// </summary>
        internal static void ResetCache()
        {
            treeCachePath = "";
            cutListCachePath = "";
            reservedText = "";
            cutListCache = null;
            treeCache = null;
            reservedValue = null;
        }
        #region FeatureTree

        internal List<string> GetTreeItemNames(SolidWorks.Interop.sldworks.ModelDoc2 doc)
        {
            string pathName = doc.GetPathName();
            // A document with an empty path is never served from the cache. On a hit, the caller
            // gets the cached list instance itself, so changing it also changes the cache.
            if (!string.IsNullOrEmpty(pathName) && (string)treeCachePath == pathName && treeCache != null)
                return treeCache;

            // The current active document is recorded before doc is activated.
            // ActivateActiveDocument below then switches back to it, so these calls must stay in
            // this order around the tree read.
            ActiveDocHost.SolidWorksDocumentHelper.GetOrCacheActiveDocument();
            ActiveDocHost.SolidWorksDocumentHelper.ActivateDocument(doc);
            List<string> result = new List<string>();

            SolidWorks.Interop.sldworks.FeatureManager FMgr = null;
            FMgr = doc.FeatureManager;
            SolidWorks.Interop.sldworks.TreeControlItem ttc1st = null;
            ttc1st = FMgr.GetFeatureTreeRootItem2((int)(swFeatMgrPane_e.swFeatMgrPaneTop));
            CollectTreeItems(ttc1st, ref result);

            ActiveDocHost.SolidWorksDocumentHelper.ActivateActiveDocument();
            treeCachePath = pathName;
            treeCache = result;
            return result;
        }


        /// <summary>
        /// Walks the tree depth-first and adds one entry for each node that has children: its
        /// children's texts joined, each followed by a tab. A parent's entry is added after all of
        /// its descendants' entries. For example, a root with children A and B, where A has
        /// children x and y, gives "x\ty\t" then "A\tB\t".
        /// </summary>
        private void CollectTreeItems(SolidWorks.Interop.sldworks.TreeControlItem item, ref List<string> names)
        {
            SolidWorks.Interop.sldworks.TreeControlItem TCI = default(SolidWorks.Interop.sldworks.TreeControlItem);
            string line = default(string);

            TCI = item.GetFirstChild();

            // join the texts of all children, separated by tabs.
            line = "";

            while (TCI != null)
            {
                line = line + TCI.Text + "\t";

                CollectTreeItems(TCI, ref names);
                TCI = TCI.GetNext();
            }
            if (line.Length > 0)
                names.Add(line);
        }
        #endregion
        #region cut-list

        internal List<string> GetCutListNames(SolidWorks.Interop.sldworks.ModelDoc2 doc)
        {

            string pathName = doc.GetPathName();
            if (!string.IsNullOrEmpty(pathName) && (string)cutListCachePath == pathName && cutListCache != null)
                return cutListCache;
            ActiveDocHost.SolidWorksDocumentHelper.GetOrCacheActiveDocument();
            ActiveDocHost.SolidWorksDocumentHelper.ActivateDocument(doc);

            List<string> result = new List<string>();

            SolidWorks.Interop.sldworks.Feature swFeat = default(SolidWorks.Interop.sldworks.Feature);

            swFeat = (SolidWorks.Interop.sldworks.Feature)doc.FirstFeature();
            // When CanCloseSession reports true, the method returns null before scanning and
            // caches nothing, so callers must handle a null list.
            if (Flags.SessionCloser.CanCloseSession())
                return null;


            while (swFeat != null)
            {
                string typeName = swFeat.GetTypeName2();
                // The folder type is compared without regard to case. The body-folder types below
                // are compared with exact case.
                if (typeName.ToLower() == "cutlistfolder")
                {
                    SolidWorks.Interop.sldworks.BodyFolder bodyFolder = default(SolidWorks.Interop.sldworks.BodyFolder);
                    bodyFolder = (SolidWorks.Interop.sldworks.BodyFolder)swFeat.GetSpecificFeature2();

                    // Automatic cut lists are turned on and the list is updated before the
                    // subfolders are read, so the names come from the updated folders.
                    bodyFolder.SetAutomaticCutList(true);
                    bodyFolder.UpdateCutList();
                    SolidWorks.Interop.sldworks.Feature subFeat = default(SolidWorks.Interop.sldworks.Feature);
                    subFeat = (SolidWorks.Interop.sldworks.Feature)swFeat.GetFirstSubFeature();

                    while (subFeat != null)
                    {
                        string subName = subFeat.Name;
                        string subTypeName = subFeat.GetTypeName2();
                        if (subTypeName == "SolidBodyFolder" || subTypeName == "SheetBodyFolder")
                        {
                            result.Add(subName);
                        }
                        subFeat = (SolidWorks.Interop.sldworks.Feature)subFeat.GetNextSubFeature();
                    }

                    // Only the first cut-list folder is read. A part without one yields an empty
                    // list, and that empty list is still cached.
                    break;
                }
                else
                    swFeat = (SolidWorks.Interop.sldworks.Feature)swFeat.GetNextFeature();
            }

            ActiveDocHost.SolidWorksDocumentHelper.ActivateActiveDocument();
            cutListCachePath = pathName;
            cutListCache = result;
            return result;
        }
        /// <summary>
        /// Once a node's text, cut at its first '(', equals parentName, every node below it is
        /// added with its raw, uncut text. The found flag is passed down by value, so siblings of
        /// the matching node are not included. A space before '(' stays in the text: "Part (1)"
        /// becomes "Part ", which does not match "Part".
        /// </summary>
        private void CollectItemsUnder(SolidWorks.Interop.sldworks.TreeControlItem item, ref List<string> names, string parentName, bool found)
        {
            if (item == null)
                return;
            try
            {
                string text = item.Text;
                if (text.IndexOf('(') != -1)
                {
                    text = text.Remove(text.IndexOf('('));
                }
                if (text == parentName)
                {
                    found = true;
                }

                SolidWorks.Interop.sldworks.TreeControlItem child = item.GetFirstChild();
                while (child != null)
                {
                    if (found)
                        names.Add(child.Text);

                    CollectItemsUnder(child, ref names, parentName, found);
                    child = child.GetNext();
                }
            }
            catch (Exception _error)
            {
                // An exception is logged and stops the walk of this node's remaining children.
                ShellHelpers.ProcessLauncher.AddEntry("CollectItemsUnder: " + _error.Message);
            }
        }
        /// <summary>
        /// Despite its name, this matches on feature type. It checks only the five most recent
        /// features, at reverse positions 0 to 4, and returns the newest one of that type. An empty
        /// typeName returns the newest feature that is not null. When nothing matches, it returns
        /// null.
        /// </summary>
        internal SolidWorks.Interop.sldworks.Feature FindFeatureByName(SolidWorks.Interop.sldworks.IModelDoc2 doc, string typeName)
        {
            int position = default(int);
            SolidWorks.Interop.sldworks.Feature feature = default(SolidWorks.Interop.sldworks.Feature);
            string featureType = default(string);
            position = 0;

            while (position < 5)
            {
                feature = (SolidWorks.Interop.sldworks.Feature)doc.FeatureByPositionReverse(position);
                if (feature != null)
                {
                    featureType = feature.GetTypeName2();
                    if (typeName.Length <= 0)
                        return feature;
                    if (featureType == typeName)
                        return feature;
                }

                position = position + 1;
            }

            return null;
        }
        /// <summary>
        /// Collects the features of typeName in document order. Sub-features are checked only one
        /// level deep, and only under top-level features that do not match themselves. With
        /// includeSubFeatures false, only top-level features are checked.
        /// </summary>
        internal List<SolidWorks.Interop.sldworks.Feature> FindFeaturesByType(SolidWorks.Interop.sldworks.ModelDoc2 doc, string typeName, bool includeSubFeatures)
        {
            List<SolidWorks.Interop.sldworks.Feature> result = new List<SolidWorks.Interop.sldworks.Feature>();

            SolidWorks.Interop.sldworks.Feature swFeat = default(SolidWorks.Interop.sldworks.Feature);
            swFeat = (SolidWorks.Interop.sldworks.Feature)doc.FirstFeature();

            while (swFeat != null)
            {
                string featureType = swFeat.GetTypeName2();
                if (featureType == typeName)
                {
                    result.Add(swFeat);
                }
                else if (includeSubFeatures)
                {
                    SolidWorks.Interop.sldworks.Feature subFeat = default(SolidWorks.Interop.sldworks.Feature);
                    subFeat = (SolidWorks.Interop.sldworks.Feature)swFeat.GetFirstSubFeature();
                    while (subFeat != null)
                    {
                        string subFeatureType = subFeat.GetTypeName2();
                        if (subFeatureType == typeName)
                        {
                            result.Add(subFeat);
                        }
                        subFeat = (SolidWorks.Interop.sldworks.Feature)subFeat.GetNextSubFeature();
                    }
                }


                swFeat = (SolidWorks.Interop.sldworks.Feature)swFeat.GetNextFeature();

            }
            return result;
        }
        #endregion
    }
}
