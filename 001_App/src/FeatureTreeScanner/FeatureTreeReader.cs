/*
 * Reads names out of an open SolidWorks model: the grouped item texts of the bottom FeatureManager
 * pane, the sub-feature names under the first cut-list folder, and features matched by type name.
 * The two name lists are cached in static fields keyed by the document path. Every instance shares
 * these caches until ResetCaches runs or a different path replaces them. Both cached readers
 * activate the given model before walking it. Tree walks recurse through TreeControlItem children,
 * while feature walks iterate FirstFeature and GetNextFeature and, where asked, the sub-feature
 * chain.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using StringResources;
using ActiveDocumentAccess;
using Automation;
using ProcessAutomation;

namespace FeatureTreeScanner
{
    internal partial class FeatureTreeReader
    {
        /// <summary>
        /// Set from the string table in the constructor; unlike the other fields it belongs to each
        /// instance.
        /// </summary>
        private object label;
        private static object featureTreePath;
        private static List<string> featureTreeNames;
        private static object cutListPath;
        private static List<string> cutListNames;
        private static object lastPath;
        private static object state;

        /// <summary>
        /// Returns every static cache to the state the static constructor sets, so the next read of
        /// any path rebuilds its list.
        /// </summary>
        internal static void ResetCaches()
        {
            string empty = "";
            lastPath = empty;
            cutListPath = empty;
            featureTreePath = empty;
            cutListNames = null;
            featureTreeNames = null;
            state = null;
        }

        internal List<string> GetFeatureTreeNames(ModelDoc2 model)
        {
            // A cached list is reused only when the path is non-empty and equal to the one it was
            // built for. An unsaved document has an empty path, so it is rescanned on each call
            // even though its list is still stored below.
            string path = model.GetPathName(); if (!string.IsNullOrEmpty(path) && (string)featureTreePath == path && featureTreeNames != null) { return featureTreeNames; }
            SolidWorksDocumentHelper.GetActiveModel(); SolidWorksDocumentHelper.ActivateDocument(model);

            List<string> names = new List<string>(); FeatureManager featureManager = null;
            featureManager = model.FeatureManager; TreeControlItem rootItem = null;
            // Reads the tree shown in the bottom FeatureManager pane, starting from its root item.
            rootItem = featureManager.GetFeatureTreeRootItem2((int)swFeatMgrPane_e.swFeatMgrPaneBottom);
            CollectTreeItemNames(rootItem, ref names); SolidWorksDocumentHelper.RestoreActiveModel();

            featureTreePath = path; featureTreeNames = names; return names;
        }

        /// <summary>
        /// Adds one entry per item that has children: the child texts joined, each followed by the
        /// table separator string. Recursion runs before the parent's entry is added, so deeper
        /// groups come first. For example, a root with children A and B, where only A has child C,
        /// yields first the entry for C, then the entry joining A and B.
        /// </summary>
        private void CollectTreeItemNames(TreeControlItem item, ref List<string> names)
        {
            TreeControlItem child = null;
            child = item.GetFirstChild();
            string text = "";
            while (child != null)
            {
                text = text + child.Text + StringResources.StringTable.GetString(9686);
                CollectTreeItemNames(child, ref names);
                child = child.GetNext();
            }
            if (text.Length > 0) { names.Add(text); }
        }

        internal List<string> GetCutListFeatureNames(ModelDoc2 model)
        {
            string path = model.GetPathName(); if (!string.IsNullOrEmpty(path) && (string)cutListPath == path && cutListNames != null) { return cutListNames; }
            SolidWorksDocumentHelper.GetActiveModel(); SolidWorksDocumentHelper.ActivateDocument(model);

            List<string> names = new List<string>(); Feature feature = (Feature)model.FirstFeature();
            // When the scheduler reports it should continue polling, the scan stops and null is
            // returned instead of a list, with no cache update.
            if (UpdateScheduler.ShouldContinuePolling()) { return null; }
            while (feature != null)
            {
                string typeName = feature.GetTypeName2();
                // The type name is lower-cased before comparing, so the table string must be
                // lower-case to match.
                if (typeName.ToLower() == StringResources.StringTable.GetString(24056))
                {
                    BodyFolder bodyFolder = (BodyFolder)feature.GetSpecificFeature2();
                    // The folder is switched to automatic cut lists and updated before its
                    // sub-features are read.
                    bodyFolder.SetAutomaticCutList(true);
                    bodyFolder.UpdateCutList();
                    Feature subFeature = (Feature)feature.GetFirstSubFeature();
                    while (subFeature != null)
                    {
                        string subName = subFeature.Name;
                        string subTypeName = subFeature.GetTypeName2();
                        // Sub-features are kept when their type equals either of two table
                        // strings; other types are skipped.
                        if (subTypeName == StringResources.StringTable.GetString(24090) || subTypeName == StringResources.StringTable.GetString(24120)) { names.Add(subName); }
                        subFeature = (Feature)subFeature.GetNextSubFeature();
                    }
                    // Only the first matching folder is read; later features are not visited.
                    break;
                }
                feature = (Feature)feature.GetNextFeature();
            }
            SolidWorksDocumentHelper.RestoreActiveModel(); cutListPath = path; cutListNames = names; return names;
        }

        /// <summary>
        /// Once an item's text, cut before its first '(', equals itemName, matched becomes true for
        /// that item and everything under it, so all of its descendants' texts are added. Because
        /// matched is passed by value, siblings of the match are unaffected. Any exception ends
        /// that branch and is logged with its message.
        /// </summary>
        private void CollectMatchingChildNames(TreeControlItem item, ref List<string> names, string itemName, bool matched)
        {
            TreeControlItem child = null;
            if (item == null) { return; }
            try
            {
                string text = item.Text;
                if (text.IndexOf('(') != -1) { text = text.Remove(text.IndexOf('(')); }
                if (text == itemName) { matched = true; }
                child = item.GetFirstChild();
                while (child != null)
                {
                    if (matched) { names.Add(child.Text); }
                    CollectMatchingChildNames(child, ref names, itemName, matched);
                    child = child.GetNext();
                }
            }
            catch (Exception ex) { WindowAutomator.AddEntry(StringResources.StringTable.GetString(67236) + ex.Message); }
        }

        /// <summary>
        /// Checks at most the last five feature positions, counted from the end, and skips nulls.
        /// An empty typeName returns the first non-null feature found; otherwise the result is the
        /// first exact, case-sensitive type match, or null.
        /// </summary>
        internal Feature FindFeatureByTypeName(IModelDoc2 model, string typeName)
        {
            for (int position = 0; position < 5; position++)
            {
                Feature feature = (Feature)model.FeatureByPositionReverse(position);
                if (feature == null) { continue; }
                string featureTypeName = feature.GetTypeName2();
                if (typeName.Length <= 0) { return feature; }
                if (featureTypeName == typeName) { return feature; }
            }
            return null;
        }

        /// <summary>
        /// Sub-features are searched only when includeSubFeatures is set and the top-level feature
        /// itself did not match, so a matching feature's own sub-features are not added.
        /// </summary>
        internal List<Feature> FindFeaturesByType(ModelDoc2 model, string typeName, bool includeSubFeatures)
        {
            List<Feature> features = new List<Feature>(); Feature feature = (Feature)model.FirstFeature();
            while (feature != null)
            {
                string name = feature.Name;
                string featureTypeName = feature.GetTypeName2(); if (featureTypeName == typeName) { features.Add(feature); } else if (includeSubFeatures)
                {
                    Feature subFeature = (Feature)feature.GetFirstSubFeature();
                    while (subFeature != null)
                    {
                        string subName = subFeature.Name;
                        string subTypeName = subFeature.GetTypeName2(); if (subTypeName == typeName) { features.Add(subFeature); } subFeature = (Feature)subFeature.GetNextSubFeature();
                    }
                }
                feature = (Feature)feature.GetNextFeature();
            }
            return features;
        }

        public FeatureTreeReader()
        {
            label = StringResources.StringTable.GetString(67262);
        }

        /// <summary>
        /// Starts the shared caches with empty paths and null lists, so the first lookup for any
        /// path finds no cached list.
        /// </summary>
        static FeatureTreeReader()
        {
            featureTreePath = "";
            featureTreeNames = null;
            cutListPath = "";
            cutListNames = null;
            lastPath = "";
            state = null;
        }
    }
}
