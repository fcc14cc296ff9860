/*
 * Builds cut-list entries for a SolidWorks part and keeps them, with per-model measurement values,
 * in static fields shared by every caller. The constructor and FindFeatureByName both reach
 * PopulateModelState through LoadModelState, and PopulateModelState acts only when the given model
 * differs from ActiveModel. With GetCutScheme it refreshes the density preference and the eight
 * Read values. With FirstCallFromUI it resets the indexes, makes a new CutListEntries list and
 * runs ScanFeatures, which hands the first top-level feature of a resolved type to BuildCutLists.
 * BuildCutLists appends one CutListExport.CutListBuilder per qualifying body folder.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Forms;

namespace CutListTools
{
    internal partial class CutListBuilder
    {
        /// <summary>
        /// Compared by reference in PopulateModelState, so passing the same object again skips all
        /// reloading and rescanning.
        /// </summary>
        internal static object ActiveModel;
        internal static object ActivePart;
        /// <summary>
        /// Set to 0 before each GetCutScheme load and then read from the document's material
        /// density preference, so a null model leaves it at 0.
        /// </summary>
        internal static double UserPreferenceValue;
        /// <summary>
        /// Thickness through Mass reset to 1 on each GetCutScheme load and keep that value unless a
        /// non-null model supplies its Read result.
        /// </summary>
        internal static double ThicknessValue;
        internal static double WidthValue;
        internal static double LengthValue;
        internal static double AreaValue;
        internal static double HeightValue;
        internal static double VolumeValue;
        internal static double DepthValue;
        internal static double MassValue;
        /// <summary>
        /// Starts at -1 here and on each first UI load; FindFeatureByName returns null while it is
        /// below 1.
        /// </summary>
        internal static int CurrentIndex;
        internal static int LastIndex;
        /// <summary>
        /// Is -1 after static initialization but 0 after a FirstCallFromUI load.
        /// </summary>
        internal static int SelectionIndex;
        /// <summary>
        /// Counts qualifying folders, which can exceed the entries added when the build loop stops
        /// early.
        /// </summary>
        internal static int CutListCount;
        /// <summary>
        /// Stays null until a FirstCallFromUI load creates it, and that load creates it before
        /// scanning appends to it.
        /// </summary>
        internal static List<CutListExport.CutListBuilder> CutListEntries;

        /// <summary>
        /// Because it goes through PopulateModelState, constructing for the model already in
        /// ActiveModel changes no static state.
        /// </summary>
        internal CutListBuilder(ModelDoc2 swModel, bool GetCutScheme, bool FirstCallFromUI, bool IsName2Visibility, bool ApplyCutSchemeAndSorting)
        {
            ResetSession();
            RvkAmcdv4OEtJlH2dppp(this);
            LoadModelState(swModel, GetCutScheme, FirstCallFromUI, IsName2Visibility, ApplyCutSchemeAndSorting);
        }

        internal static void PopulateModelState(object swModel, bool GetCutScheme, bool FirstCallFromUI, bool IsName2Visibility, bool ApplyCutSchemeAndSorting)
        {
            if (ActiveModel == swModel)
                return;
            ActiveModel = swModel;
            // A model that is not a part document leaves ActivePart null.
            if (swModel == null)
                ActivePart = null;
            else
                ActivePart = swModel as PartDoc;

            if (GetCutScheme)
            {
                // Defaults are restored before reading, so a null model cannot keep an earlier
                // model's values.
                UserPreferenceValue = 0d;
                ThicknessValue = 1d;
                LengthValue = 1d;
                WidthValue = 1d;
                AreaValue = 1d;
                HeightValue = 1d;
                DepthValue = 1d;
                VolumeValue = 1d;
                MassValue = 1d;
                if (swModel != null)
                {
                    UserPreferenceValue = ((IModelDoc2)swModel).GetUserPreferenceDoubleValue((int)swUserPreferenceDoubleValue_e.swMaterialPropertyDensity);
                    ThicknessValue = ReadThickness(swModel, -1);
                    LengthValue = ReadLength(swModel, -1);
                    WidthValue = ReadWidth(swModel, -1);
                    AreaValue = ReadArea(swModel, -1);
                    HeightValue = ReadHeight(swModel, -1);
                    DepthValue = ReadDepth(swModel, -1);
                    VolumeValue = ReadVolume(swModel, -1);
                    MassValue = ReadMass(swModel, -1);
                }
            }

            if (FirstCallFromUI)
            {
                // Replacing the list means a rescan never appends to a previous model's entries.
                CurrentIndex = LastIndex = -1;
                SelectionIndex = CutListCount = 0;
                CutListEntries = new List<CutListExport.CutListBuilder>();
                // IsName2Visibility becomes ScanFeatures' Onlyparts and then BuildCutLists'
                // CutListFolders; ApplyCutSchemeAndSorting ends up as Onlyparts.
                RunFeatureScan(IsName2Visibility, ApplyCutSchemeAndSorting);
            }
        }

        internal static void ScanFeatures(bool Onlyparts, bool OnlyFirstFolderParts)
        {
            if (ActiveModel == null)
                return;
            Feature lastFeature = (Feature)((IModelDoc2)ActiveModel).FirstFeature();
            while (lastFeature != null)
            {
                string lastFeatureName = lastFeature.Name;
                // Unnamed features are skipped; a null name would throw inside GetStringLength,
                // which reads Length unguarded.
                if (GetStringLength(lastFeatureName) > 0)
                {
                    string typeName = lastFeature.GetTypeName2();
                    if (typeName != null && StringEquals(typeName, ResolveString(476150)))
                    {
                        BuildCutListsForFeature(lastFeature, Onlyparts, OnlyFirstFolderParts);
                        // Only the first matching top-level feature is processed; later features
                        // are never visited.
                        return;
                    }
                }
                lastFeature = (Feature)lastFeature.GetNextFeature();
            }
        }

        internal static void BuildCutLists(object ParentFeature, bool CutListFolders, bool Onlyparts)
        {
            BodyFolder specificFeature = (BodyFolder)((IFeature)ParentFeature).GetSpecificFeature2();
            if (CutListFolders)
            {
                // Automatic cut list is switched on and updated before the sub-features are walked
                // below.
                specificFeature.SetAutomaticCutList(true);
                UpdateBodyFolderCutList(specificFeature);
            }

            List<BodyFolder> folders = new List<BodyFolder>();
            Feature feature = (Feature)((IFeature)ParentFeature).GetFirstSubFeature();
            while (feature != null)
            {
                string featureName = feature.Name;
                if (GetStringLength(featureName) > 0)
                {
                    string typeName2 = feature.GetTypeName2();
                    // A sub-feature qualifies by matching either of two resolved type names.
                    if (StringEquals(typeName2, ResolveString(126222)) || StringEquals(typeName2, ResolveString(126252)))
                    {
                        BodyFolder bodyFolder = (BodyFolder)feature.GetSpecificFeature2();
                        // Exclusion is consulted only when un9LswkXquo is set; otherwise excluded
                        // folders are kept.
                        if (!CutListSettings.CutListOptions.un9LswkXquo || !IsExcludedFromCutList(feature))
                        {
                            int bodyCount = GetBodyCount4(bodyFolder);
                            // Folders without bodies never become entries.
                            if (bodyCount > 0)
                                folders.Add(bodyFolder);
                        }
                    }
                }
                feature = (Feature)feature.GetNextSubFeature();
            }

            CutListCount = GetListCount(folders);
            // Checked after each folder: with three folders IsBodyCountValid sees 1, 2, then 3,
            // and a false result stops the loop before the next folder is built.
            int NumberofVisibleBodyfolders = 1;
            foreach (BodyFolder current in folders)
            {
                GetBodyCount4(current);
                Feature folderFeature = current.GetFeature();
                CutListExport.CutListBuilder list = new CutListExport.CutListBuilder(current, folderFeature, CutListFolders, Onlyparts);
                // An entry whose SourceFeature is null is dropped but still advances the counter.
                if (list.SourceFeature != null)
                {
                    CutListEntries.Add(list);
                    // Unless either flag is set, the loop ends right after adding a type 2 entry,
                    // or a type 0 entry whose scanner reports hxUQus8ajoo; that entry stays in the
                    // list.
                    if (!PatternFlags.FlagStore.IsInitialized && !CutListSettings.CutListOptions.HRALsEebIIL)
                    {
                        if (list.CutListType == 2)
                            break;
                        if (list.CutListType == 0 && list.iqk9Z9NrowY != null && ((BodyInspection.BodyFeatureScanner)list.iqk9Z9NrowY).hxUQus8ajoo)
                            break;
                    }
                }
                if (!IsBodyCountValid(NumberofVisibleBodyfolders))
                    break;
                NumberofVisibleBodyfolders++;
            }
            // Reset on every run, including early breaks.
            ComHelpers.CutListCounter.L9wkazvf6JU = 0;
        }

        internal static Feature FindFeatureByName(object PartDoc1, object Name)
        {
            // Name must be a Config.RecordParser; its Extra string is the name searched for.
            string name = (string)((Config.RecordParser)Name).Extra;
            if (StringEquals(name, ""))
                return null;
            // Loads as a first UI call without a cut-scheme read; if PartDoc1 is already
            // ActiveModel, the existing entries are searched unchanged.
            LoadModelState(PartDoc1, false, true, false, false);
            if (CurrentIndex < 1)
                return null;
            try
            {
                // Entries are tried in list order, matching on FeatureName, the scanner's
                // Gv6Qu1Mrte3, the PreviousFeature name or the ResultFeature name; every match
                // returns PreviousFeature, not the feature whose name matched.
                foreach (CutListExport.CutListBuilder entry in CutListEntries)
                {
                    BodyInspection.BodyFeatureScanner scanner = (BodyInspection.BodyFeatureScanner)entry.iqk9Z9NrowY;
                    if (scanner == null)
                        continue;
                    Feature feature = (Feature)scanner.PreviousFeature;
                    if (feature == null)
                        continue;
                    if (StringEquals(entry.FeatureName, name) || StringEquals(scanner.Gv6Qu1Mrte3, name) || StringEquals(feature.Name, name))
                        return feature;
                    if (scanner.ResultFeature != null && StringEquals(((IFeature)scanner.ResultFeature).Name, name))
                        return feature;
                }
            }
            catch
            {
            }
            // Reached when nothing matches or when the loop above threw.
            return null;
        }

        /// <summary>
        /// Sets the same defaults as PopulateModelState, except that SelectionIndex is -1 and
        /// CutListEntries stays null.
        /// </summary>
        static CutListBuilder()
        {
            RunStaticInit();
            ResetSession();
            ActiveModel = null;
            ActivePart = null;
            UserPreferenceValue = 0d;
            ThicknessValue = 1d;
            WidthValue = 1d;
            LengthValue = 1d;
            AreaValue = 1d;
            HeightValue = 1d;
            VolumeValue = 1d;
            DepthValue = 1d;
            MassValue = 1d;
            CurrentIndex = -1;
            LastIndex = -1;
            SelectionIndex = -1;
            CutListCount = 0;
            CutListEntries = null;
        }

        internal static void ResetSession()
        {
            Bootstrap4.EntryStub.DoNothing();
        }
        internal static void LoadModelState(object model, bool getCutScheme, bool firstCallFromUI, bool isName2Visibility, bool applyCutSchemeAndSorting)
        {
            PopulateModelState(model, getCutScheme, firstCallFromUI, isName2Visibility, applyCutSchemeAndSorting);
        }
        internal static double ReadThickness(object model, short index)
        {
            return CultureProvider.UnitFormatter.FA1LHgB8NpA(model, index);
        }
        internal static double ReadLength(object model, short index)
        {
            return Calculator.NumericFormatter.GetMultiplier(model, index);
        }
        internal static double ReadWidth(object model, short index)
        {
            return NumericFormatting.ValueFormatter.GetMultiplier(model, index);
        }
        internal static double ReadArea(object model, short index)
        {
            return App.Units.UnitConverter.GetConversionFactor(model, index);
        }
        internal static double ReadHeight(object model, short index)
        {
            return CultureProvider.UnitFormatter.GetConversionFactor(model, index);
        }
        internal static double ReadDepth(object model, short index)
        {
            return Calculator.NumericFormatter.GetUnitFactor(model, index);
        }
        internal static double ReadVolume(object model, short index)
        {
            return NumericFormatting.ValueFormatter.OAJLv2nSM3d(model, index);
        }
        internal static double ReadMass(object model, short index)
        {
            return App.Units.UnitConverter.ConvertWeight(model, index);
        }
        internal static void RunFeatureScan(bool onlyParts, bool onlyFirstFolderParts)
        {
            ScanFeatures(onlyParts, onlyFirstFolderParts);
        }
        internal static int GetStringLength(object text)
        {
            // Casts rather than converts, so an argument that is not a string throws
            // InvalidCastException.
            return ((string)text).Length;
        }
        internal static object ResolveString(int key)
        {
            return Resources.ResourceLookup.GetString(key);
        }
        internal static bool StringEquals(object left, object right)
        {
            // Both sides are cast to string, so == compares text by value and two nulls count as
            // equal.
            return (string)left == (string)right;
        }
        internal static void BuildCutListsForFeature(object feature, bool cutListFolders, bool onlyParts)
        {
            BuildCutLists(feature, cutListFolders, onlyParts);
        }
        internal static bool UpdateBodyFolderCutList(object bodyFolder)
        {
            return ((IBodyFolder)bodyFolder).UpdateCutList();
        }
        internal static bool IsExcludedFromCutList(object feature)
        {
            return ((IFeature)feature).ExcludeFromCutList;
        }
        internal static int GetBodyCount4(object bodyFolder)
        {
            return ((IBodyFolder)bodyFolder).GetBodyCount();
        }
        internal static int GetListCount(object list)
        {
            return ((List<BodyFolder>)list).Count;
        }
        internal static bool IsBodyCountValid(int count)
        {
            return ComHelpers.CutListCounter.ylOkadAfn2R(count);
        }
        internal static void RunStaticInit()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
