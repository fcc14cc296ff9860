// Stand-in for the SolidWorks document (IModelDoc2) members the helper libraries call, on the in-memory document:
// save flag and visibility, save variants, the feature tree, configurations, the selection, document preferences,
// equations, and the XML of features, components, bodies and drawing sheets (see each type's own file).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        bool Visible { get; set; }
        bool GetSaveFlag();
        void SetSaveFlag();
        bool Save3(int Options, ref int Errors, ref int Warnings);
        int SaveAs2(string NewName, int SaveAsVersion, bool SaveAsCopy, bool Silent);
        int SaveAs3(string NewName, int SaveAsVersion, int Options);
        bool SaveAs4(string Name, int Version, int Options, ref int Errors, ref int Warnings);
        object FirstFeature();
        object FeatureByPositionReverse(int Num);
        int GetFeatureCount();
        FeatureManager FeatureManager { get; }
        object SelectionManager { get; }
        void ClearSelection2(bool All);
        bool EditRebuild3();
        void EditDelete();
        bool EditSuppress2();
        bool EditUnsuppress2();
        object GetActiveConfiguration();
        object GetConfigurationNames();
        int GetConfigurationCount();
        bool ShowConfiguration2(string ConfigurationName);
        string GetEntityName(object Entity);
        bool GetUserPreferenceToggle(int UserPreferenceValue);
        bool SetUserPreferenceToggle(int UserPreferenceValue, bool OnFlag);
        double GetUserPreferenceDoubleValue(int UserPreferenceValue);
        bool SetUserPreferenceDoubleValue(int UserPreferenceValue, double Value);
        EquationMgr GetEquationMgr();
        void HideDimension();
        bool SelectedFeatureProperties(int Color, double Ambient, double Diffuse, double Specular, double Shininess,
            double Transparency, double Emission, bool UsePartProps, bool Suppressed, string FeatName);
        ModelView ActiveView { get; }
        void ShowNamedView2(string VName, int ViewId);
        void ViewDisplayHiddengreyed();
        void ViewDisplayHiddenremoved();
        void ViewDisplayShaded();
        void ViewDisplayWireframe();
        void ViewZoomToSelection();
        void ViewZoomin();
        void ViewZoomtofit2();
        void GraphicsRedraw2();
    }

    public partial class SwDocument
    {
        private bool saveFlag;
        private SwFeatureManager featureManager;
        private SwSelectionMgr selectionManager;
        private SwModelView modelView;
        private readonly Dictionary<int, bool> docToggles = new Dictionary<int, bool>();
        private readonly Dictionary<int, double> docDoubles = new Dictionary<int, double>();

        public bool Visible { get; set; } = true;
        /// <summary>The top-level features in tree order.</summary>
        public readonly List<SwFeature> Features = new List<SwFeature>();
        /// <summary>Equations as written ("D1@Sketch1" = 10).</summary>
        public readonly List<string> Equations = new List<string>();
        /// <summary>The display mode last asked for through the View > Display commands (1 wireframe .. 4 shaded).</summary>
        public int DisplayMode { get; set; }
        public string NamedView { get; set; } = "";
        public int RebuildCount { get; private set; }

        public bool GetSaveFlag() => saveFlag;
        public void SetSaveFlag() => saveFlag = true;
        /// <summary>Called after a change to the document: it needs saving.</summary>
        public void Touch() => saveFlag = true;

        public bool Save3(int Options, ref int Errors, ref int Warnings)
        {
            if (Path.Length == 0 || !Write(Path)) { Errors = 1; return false; }
            saveFlag = false;
            return true;
        }

        /// <summary>Save As: 0 = done. A copy (SaveAsCopy) leaves the document at its path.</summary>
        public int SaveAs2(string NewName, int SaveAsVersion, bool SaveAsCopy, bool Silent)
        {
            bool saved = SaveAsCopy ? Write(NewName) : SaveAs(NewName);
            if (saved && !SaveAsCopy) saveFlag = false;
            return saved ? 0 : 1;
        }

        /// <summary>Save As with option bits: 0 = done. Options 2 (copy) writes the file and keeps the document's path.</summary>
        public int SaveAs3(string NewName, int SaveAsVersion, int Options) => SaveAs2(NewName, SaveAsVersion, (Options & 2) != 0, true);

        public bool SaveAs4(string Name, int Version, int Options, ref int Errors, ref int Warnings)
        {
            int result = SaveAs3(Name, Version, Options);
            if (result != 0) Errors = result;
            return result == 0;
        }

        public object FirstFeature() => Features.Count > 0 ? Features[0] : null;

        /// <summary>The feature Num places from the end of the tree (0 = the last).</summary>
        public object FeatureByPositionReverse(int Num) => Num >= 0 && Num < Features.Count ? Features[Features.Count - 1 - Num] : null;

        public int GetFeatureCount() => AllFeatures().Count();

        /// <summary>All features, sub-features after their parent.</summary>
        public IEnumerable<SwFeature> AllFeatures()
        {
            foreach (SwFeature feature in Features)
            {
                yield return feature;
                foreach (SwFeature sub in feature.AllSubFeatures()) yield return sub;
            }
        }

        /// <summary>Adds a feature at the end of the tree.</summary>
        public SwFeature AddFeature(string name, string typeName)
        {
            SwFeature feature = new SwFeature(this, null, name, typeName);
            Features.Add(feature);
            Touch();
            return feature;
        }

        public SwFeature FindFeature(string name) => AllFeatures().FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));

        public FeatureManager FeatureManager => featureManager ?? (featureManager = new SwFeatureManager(this));
        public SwSelectionMgr Selection => selectionManager ?? (selectionManager = new SwSelectionMgr(this));
        public object SelectionManager => Selection;

        public void ClearSelection2(bool All)
        {
            Selection.Clear();
        }

        public bool EditRebuild3()
        {
            RebuildCount++;
            return true;
        }

        /// <summary>Deletes the selected features, notes and components.</summary>
        public void EditDelete()
        {
            foreach (object item in Selection.Objects.ToList())
            {
                if (item is SwFeature feature) feature.Remove();
                else if (item is SwNote note) note.View.Notes.Remove(note);
                else if (item is SwComponent component) component.Remove();
            }
            Selection.Clear();
            Touch();
        }

        public bool EditSuppress2() => SetSelectedSuppression(true);
        public bool EditUnsuppress2() => SetSelectedSuppression(false);

        private bool SetSelectedSuppression(bool suppressed)
        {
            bool any = false;
            foreach (object item in Selection.Objects)
            {
                if (item is SwFeature feature) { feature.Suppressed = suppressed; any = true; }
                else if (item is SwComponent component) { component.Suppression = suppressed ? 0 : 2; any = true; }
            }
            if (any) Touch();
            return any;
        }

        public object GetActiveConfiguration() => ConfigurationManager.ActiveConfiguration;
        public object GetConfigurationNames() => Configurations.ToArray();
        public int GetConfigurationCount() => Configurations.Count;

        /// <summary>Makes the named configuration the active one (the first in the list).</summary>
        public bool ShowConfiguration2(string ConfigurationName)
        {
            int index = Configurations.FindIndex(c => string.Equals(c, ConfigurationName, StringComparison.OrdinalIgnoreCase));
            if (index < 0) return false;
            string name = Configurations[index];
            Configurations.RemoveAt(index);
            Configurations.Insert(0, name);
            return true;
        }

        /// <summary>Names given to faces, edges and vertices (a named entity can be selected by that name).</summary>
        public readonly Dictionary<object, string> EntityNames = new Dictionary<object, string>();
        public string GetEntityName(object Entity) => Entity != null && EntityNames.TryGetValue(Entity, out string name) ? name : "";

        public bool GetUserPreferenceToggle(int UserPreferenceValue) => docToggles.TryGetValue(UserPreferenceValue, out bool v) && v;
        public bool SetUserPreferenceToggle(int UserPreferenceValue, bool OnFlag) { docToggles[UserPreferenceValue] = OnFlag; return true; }
        public double GetUserPreferenceDoubleValue(int UserPreferenceValue) => docDoubles.TryGetValue(UserPreferenceValue, out double v) ? v : 0;
        public bool SetUserPreferenceDoubleValue(int UserPreferenceValue, double Value) { docDoubles[UserPreferenceValue] = Value; return true; }

        public EquationMgr GetEquationMgr() => new SwEquationMgr(this);

        /// <summary>Hides the selected display dimensions.</summary>
        public void HideDimension()
        {
            foreach (SwDisplayDimension dimension in Selection.Objects.OfType<SwDisplayDimension>()) dimension.Hidden = true;
        }

        /// <summary>Sets the colour and suppression of the selected features (or of the named one).</summary>
        public bool SelectedFeatureProperties(int Color, double Ambient, double Diffuse, double Specular, double Shininess,
            double Transparency, double Emission, bool UsePartProps, bool Suppressed, string FeatName)
        {
            List<SwFeature> targets = Selection.Objects.OfType<SwFeature>().ToList();
            if (targets.Count == 0) return false;
            foreach (SwFeature feature in targets)
            {
                feature.Color = Color;
                feature.Suppressed = Suppressed;
                if (targets.Count == 1 && !string.IsNullOrEmpty(FeatName)) feature.Name = FeatName;
            }
            Touch();
            return true;
        }

        public ModelView ActiveView => modelView ?? (modelView = new SwModelView(this));
        public void ShowNamedView2(string VName, int ViewId) => NamedView = VName ?? "";
        public void ViewDisplayWireframe() => DisplayMode = 1;
        public void ViewDisplayHiddengreyed() => DisplayMode = 2;
        public void ViewDisplayHiddenremoved() => DisplayMode = 3;
        public void ViewDisplayShaded() => DisplayMode = 4;
        public void ViewZoomToSelection() { }
        public void ViewZoomin() { }
        /// <summary>How often the view was zoomed to fit (the stand-in has no view to fit).</summary>
        public int ZoomToFitCount { get; private set; }
        public void ViewZoomtofit2() => ZoomToFitCount++;
        public void GraphicsRedraw2() { }

        /// <summary>Writes the features, equations and the type's own content (components, bodies, sheets) into root.</summary>
        internal void WriteContent(XElement root)
        {
            foreach (SwFeature feature in Features) root.Add(feature.ToXml());
            foreach (string equation in Equations) root.Add(new XElement("equation", equation));
            WriteTypeContent(root);
        }

        internal void ReadContent(XElement root)
        {
            foreach (XElement e in root.Elements("feature")) Features.Add(SwFeature.FromXml(this, null, e));
            foreach (XElement e in root.Elements("equation")) Equations.Add(e.Value);
            ReadTypeContent(root);
        }

        protected virtual void WriteTypeContent(XElement root) { }
        protected virtual void ReadTypeContent(XElement root) { }

        /// <summary>The files a document file refers to (component and view models), read from the file without opening it.</summary>
        public static List<string> ReferencesOf(string path)
        {
            List<string> paths = new List<string>();
            if (!File.Exists(path) || new FileInfo(path).Length == 0) return paths;
            XElement root = XElement.Load(path);
            foreach (XElement e in root.Descendants().Where(e => e.Name == "component" || e.Name == "view"))
            {
                string reference = (string)e.Attribute("path") ?? (string)e.Attribute("model");
                if (!string.IsNullOrEmpty(reference) && !paths.Contains(reference, StringComparer.OrdinalIgnoreCase)) paths.Add(reference);
            }
            return paths;
        }
    }

    public partial interface IModelView
    {
        int DisplayMode { get; set; }
    }

    public partial class SwModelView : ModelView
    {
        public SwDocument Document { get; }
        public SwModelView(SwDocument document) { Document = document; }
        public int DisplayMode { get => Document.DisplayMode; set => Document.DisplayMode = value; }
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial class SwDocument
    {
        /// <summary>Raises NewSelectionNotify (declared with the add-in events) after a selection changes.</summary>
        internal void NotifySelection() => NewSelectionNotify?.Invoke();
    }
}
