// Stand-in for SolidWorks features (the project's own IFeature/IFeatureManager declarations, implemented here): a feature
// is a name and a type name in the document's tree, with sub-features, suppression, display dimensions, a definition
// object for the types that have one, and custom properties (cut-list folders). No geometry is built: a FeatureManager
// command adds a feature of that kind at the end of the tree.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface Feature
    {
        bool Select(bool Append);
        object GetNextDisplayDimension(object DispDim);
    }

    public partial interface IEnumDisplayDimensions
    {
        void Next(int Celt, out DisplayDimension Rgelt, ref int PceltFetched);
        void Reset();
    }

    public partial interface ITreeControlItem
    {
        string Text { get; }
        object Object { get; }
        int ObjectType { get; }
        TreeControlItem GetFirstChild();
        TreeControlItem GetNext();
    }

    public partial class SwFeature : Feature
    {
        private static int lastId;
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();
        private object definition;

        public SwDocument Document { get; }
        public SwFeature Parent { get; private set; }
        public string Name { get; set; }
        public string TypeName { get; set; }
        public bool Suppressed { get; set; }
        public int Color { get; set; } = -1;
        public bool ExcludeFromCutList { get; set; }
        public object MaterialValues { get; set; }
        public readonly int Id = ++lastId;
        public readonly List<SwFeature> SubFeatures = new List<SwFeature>();
        public readonly List<SwDisplayDimension> Dimensions = new List<SwDisplayDimension>();
        /// <summary>Bodies that belong to this feature (a cut-list folder's bodies).</summary>
        public readonly List<SwBody> Bodies = new List<SwBody>();

        public SwFeature(SwDocument document, SwFeature parent, string name, string typeName)
        {
            Document = document;
            Parent = parent;
            Name = name;
            TypeName = typeName ?? "";
        }

        public SwFeature AddSubFeature(string name, string typeName)
        {
            SwFeature sub = new SwFeature(Document, this, name, typeName);
            SubFeatures.Add(sub);
            return sub;
        }

        /// <summary>A display dimension of this feature ("D1" with value in metres).</summary>
        public SwDisplayDimension AddDimension(string name, double value)
        {
            SwDisplayDimension dimension = new SwDisplayDimension(Dimensions, new SwDimension(name, Name, value));
            Dimensions.Add(dimension);
            return dimension;
        }

        public IEnumerable<SwFeature> AllSubFeatures()
        {
            foreach (SwFeature sub in SubFeatures)
            {
                yield return sub;
                foreach (SwFeature deeper in sub.AllSubFeatures()) yield return deeper;
            }
        }

        private List<SwFeature> Siblings => Parent == null ? Document.Features : Parent.SubFeatures;

        private object NextSibling()
        {
            List<SwFeature> siblings = Siblings;
            int index = siblings.IndexOf(this);
            return index >= 0 && index + 1 < siblings.Count ? siblings[index + 1] : null;
        }

        public void Remove() => Siblings.Remove(this);

        public object GetNextFeature() => Parent == null ? NextSibling() : null;
        public Feature IGetNextFeature() => (Feature)GetNextFeature();
        public string GetTypeName() => TypeName;
        public string GetTypeName2() => TypeName;
        public object GetSpecificFeature() => this;
        /// <summary>The component a component feature of an assembly's tree stands for.</summary>
        public Component2 Component { get; set; }
        public object GetSpecificFeature2() => (object)Component ?? this;
        public string GetMaterialIdName() => "";
        public object GetFirstSubFeature() => SubFeatures.Count > 0 ? SubFeatures[0] : null;
        public object GetNextSubFeature() => Parent != null ? NextSibling() : null;
        public bool IsSuppressed() => Suppressed;
        public EnumDisplayDimensions EnumDisplayDimensions() => new SwEnumDisplayDimensions(Dimensions);
        public object GetFirstDisplayDimension() => Dimensions.Count > 0 ? Dimensions[0] : null;
        public object GetNextDisplayDimension(object DispDim) => ((SwDisplayDimension)DispDim).GetNext5();
        public int IGetChildCount() => SubFeatures.Count;
        public object GetChildren() => SubFeatures.Cast<object>().ToArray();
        public object GetFaces() => Bodies.SelectMany(b => b.Faces).Cast<object>().ToArray();
        public int GetID() => Id;

        /// <summary>The definition object of the types that carry one (sheet metal, sweeps, structural members).</summary>
        public object GetDefinition()
        {
            if (definition == null)
            {
                switch (TypeName)
                {
                    case "SheetMetal": definition = new SwSheetMetalFeatureData(); break;
                    case "Sweep": case "SweepCut": definition = new SwSweepFeatureData(); break;
                    case "WeldMemberFeat": definition = new SwStructuralMemberFeatureData(); break;
                }
            }
            return definition;
        }

        public bool ModifyDefinition(object Data, object TopDoc, object Component)
        {
            if (Data == null) return false;
            definition = Data;
            Document.Touch();
            return true;
        }

        public bool RemoveMaterialProperty() { MaterialValues = null; return true; }
        public bool RemoveMaterialProperty2(int Config_opt, object Config_names) => RemoveMaterialProperty();
        public void SetMaterialPropertyValues2(object Material_values, int Config_opt, object Config_names) => MaterialValues = Material_values;
        public object GetMaterialPropertyValues2(int Config_opt, object Config_names) => MaterialValues;

        public bool Select2(bool Append, int Mark) => Document.Selection.Select(this, Append, Mark);
        public bool Select(bool Append) => Select2(Append, 0);

        /// <summary>Suppression: 0 suppresses, 1 unsuppresses (as the code's literals use them).</summary>
        public bool SetSuppression2(int SuppressionState, int Config_opt, object Config_names)
        {
            Suppressed = SuppressionState == 0;
            Document.Touch();
            return true;
        }

        public CustomPropertyManager CustomPropertyManager => new SwCustomPropertyManager(properties);

        public string GetNameForSelection(out string Type)
        {
            Type = "BODYFEATURE";
            return Name + (Document.Path.Length > 0 ? "@" + System.IO.Path.GetFileNameWithoutExtension(Document.Path) : "");
        }

        internal XElement ToXml()
        {
            XElement e = new XElement("feature", new XAttribute("name", Name), new XAttribute("type", TypeName));
            if (Suppressed) e.Add(new XAttribute("suppressed", true));
            if (Component != null) e.Add(new XAttribute("component", Component.Name2));
            foreach (KeyValuePair<string, string> p in properties) e.Add(new XElement("property", new XAttribute("name", p.Key), new XAttribute("value", p.Value)));
            foreach (SwDisplayDimension d in Dimensions) e.Add(new XElement("dimension", new XAttribute("name", d.Dimension.Name), new XAttribute("value", d.Dimension.SystemValue)));
            foreach (SwFeature sub in SubFeatures) e.Add(sub.ToXml());
            return e;
        }

        internal static SwFeature FromXml(SwDocument document, SwFeature parent, XElement e)
        {
            SwFeature feature = new SwFeature(document, parent, (string)e.Attribute("name"), (string)e.Attribute("type"));
            feature.Suppressed = (bool?)e.Attribute("suppressed") ?? false;
            feature.ComponentName = (string)e.Attribute("component");
            foreach (XElement p in e.Elements("property")) feature.properties[(string)p.Attribute("name")] = (string)p.Attribute("value");
            foreach (XElement d in e.Elements("dimension")) feature.AddDimension((string)d.Attribute("name"), (double)d.Attribute("value"));
            foreach (XElement s in e.Elements("feature")) feature.SubFeatures.Add(FromXml(document, feature, s));
            return feature;
        }
    }

    public partial class SwEnumDisplayDimensions : EnumDisplayDimensions
    {
        private readonly List<SwDisplayDimension> items;
        private int position;
        public SwEnumDisplayDimensions(List<SwDisplayDimension> items) { this.items = items; }

        public void Next(int Celt, out DisplayDimension Rgelt, ref int PceltFetched)
        {
            Rgelt = position < items.Count ? items[position++] : null;
            PceltFetched = Rgelt == null ? 0 : 1;
        }

        public void Reset() => position = 0;
    }

    /// <summary>An item of the FeatureManager tree: the document, then its features (and components) with their children.</summary>
    public partial class SwTreeControlItem : TreeControlItem
    {
        private readonly List<SwTreeControlItem> siblings;
        private readonly List<SwTreeControlItem> children = new List<SwTreeControlItem>();
        public string Text { get; }
        public object Object { get; }
        public int ObjectType { get; }

        private SwTreeControlItem(List<SwTreeControlItem> siblings, string text, object item, int type)
        {
            this.siblings = siblings;
            Text = text;
            Object = item;
            ObjectType = type;
        }

        public static SwTreeControlItem RootOf(SwDocument document)
        {
            SwTreeControlItem root = new SwTreeControlItem(null, document.Title, document, 0);
            foreach (SwFeature feature in document.Features) root.AddFeature(feature);
            if (document is AssemblyDocument assembly)
            {
                foreach (SwComponent component in assembly.Components) root.AddComponent(component);
            }
            return root;
        }

        private void AddFeature(SwFeature feature)
        {
            SwTreeControlItem item = new SwTreeControlItem(children, feature.Name, feature, 1);
            children.Add(item);
            foreach (SwFeature sub in feature.SubFeatures) item.AddFeature(sub);
        }

        private void AddComponent(SwComponent component)
        {
            SwTreeControlItem item = new SwTreeControlItem(children, component.Name2, component, 2);
            children.Add(item);
            foreach (SwComponent child in component.Children) item.AddComponent(child);
        }

        public TreeControlItem GetFirstChild() => children.Count > 0 ? children[0] : null;

        public TreeControlItem GetNext()
        {
            if (siblings == null) return null;
            int index = siblings.IndexOf(this);
            return index + 1 < siblings.Count ? siblings[index + 1] : null;
        }
    }

    public partial class SwFeatureManager : FeatureManager
    {
        public SwDocument Document { get; }
        public bool BodiesHidden { get; private set; }
        public SwFeatureManager(SwDocument document) { Document = document; }

        /// <summary>A command of the feature manager: a feature of that kind joins the end of the tree.</summary>
        private Feature Add(string command)
        {
            string type = command.StartsWith("Feature") ? command.Substring(7) : command.StartsWith("Insert") ? command.Substring(6) : command;
            type = type.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
            int number = Document.AllFeatures().Count(f => f.TypeName == type) + 1;
            return Document.AddFeature(type + number, type);
        }

        public void UpdateFeatureTree() { }
        public void HideBodies() => BodiesHidden = true;
        public void ShowBodies() => BodiesHidden = false;
        public object GetFeatures(bool ToplevelOnly) => (ToplevelOnly ? Document.Features : Document.AllFeatures()).Cast<object>().ToArray();
        public TreeControlItem GetFeatureTreeRootItem2(int WhichPane) => SwTreeControlItem.RootOf(Document);
        public object GetFlatPatternFolder() => null;
        public object CreateDefinition(int Type) => null;
        public Feature CreateFeature(object FeatureData) => FeatureData == null ? null : Add("CreateFeature");
        public object InsertRefPlane(int FirstConstraint, double FirstConstraintAngleOrDistance, int SecondConstraint, double SecondConstraintAngleOrDistance, int ThirdConstraint, double ThirdConstraintAngleOrDistance) => Add("RefPlane");
        public bool InsertVariablePitchHelix(bool Reversed, bool Clockwise, int Helixdef, double Startangle) => true;
        public bool AddVariablePitchHelixSegment(double Height, double Diameter, double Pitch) => true;
        public Feature FeatureExtrusion(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2, bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2, double Dang1, double Dang2, bool OffsetReverse1, bool OffsetReverse2, bool TranslateSurface1, bool TranslateSurface2, bool Merge, bool UseFeatScope, bool UseAutoSelect) => Add("FeatureExtrusion");
        public Feature FeatureRevolve(double Angle, bool ReverseDir, double Angle2, int RevType, int Options, bool Merge, bool UseFeatScope, bool UseAutoSel) => Add("FeatureRevolve");
        public Feature InsertMirrorFeature(bool BMirrorBody, bool BGeometryPattern, bool BMerge, bool BKnit) => Add("InsertMirrorFeature");
        public Feature InsertCombineFeature(int OperationType, Body2 MainBody, object ToolVar) => Add("InsertCombineFeature");
        public Feature InsertMoveCopyBody2(double TransX, double TransY, double TransZ, double TransDist, double RotPointX, double RotPointY, double RotPointZ, double RotAngleX, double RotAngleY, double RotAngleZ, bool BCopy, int NumCopies) => Add("InsertMoveCopyBody2");
        public Feature InsertWeldmentFeature() => Add("InsertWeldmentFeature");
        public Feature InsertProtrusionSwept3(bool Propagate, bool Alignment, short TwistCtrlOption, bool KeepTangency, bool BAdvancedSmoothing, short StartMatchingType, short EndMatchingType, bool IsThinBody, double Thickness1, double Thickness2, short ThinType, short PathAlign, bool Merge, bool UseFeatScope, bool UseAutoSelect, double TwistAngle, bool BMergeSmoothFaces) => Add("InsertProtrusionSwept3");
        public Feature FeatureLinearPattern2(int Num1, double Spacing1, int Num2, double Spacing2, bool FlipDir1, bool FlipDir2, string DName1, string DName2, bool GeometryPattern) => Add("FeatureLinearPattern2");
        public Feature FeatureCircularPattern2(int Num, double Spacing, bool FlipDir, string DName, bool GeometryPattern) => Add("FeatureCircularPattern2");
        public Feature InsertFlexFeature(double RotX, double RotY, double RotZ, double TanX, double TanY, double TanZ, double RadX, double RadY, double RadZ, double Angle, double PivotX, double PivotY, double PivotZ, int Type, double LeftTrim, double RightTrim, bool HardEdges) => Add("InsertFlexFeature");
        public Feature FeatureExtrusion2(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2, bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2, double Dang1, double Dang2, bool OffsetReverse1, bool OffsetReverse2, bool TranslateSurface1, bool TranslateSurface2, bool Merge, bool UseFeatScope, bool UseAutoSelect, int T0, double StartOffset, bool FlipStartOffset) => Add("FeatureExtrusion2");
        public Feature EndVariablePitchHelix() => Add("InsertHelix");
        public Feature InsertNetBlend(short Type, short NCurvesDir1, short NCurvesDir2, bool HasCenterline, double TessTolFactor, bool WantsSolid, bool MergeBody, bool FeatureScope, bool AutoSelect, bool Thin, double Thickness1, double Thickness2, bool ReverseThickness, short ThinSolidType, bool UseSharedThickness, bool CapEnds, double EndThickness, bool AutoFillet, double FilletRadius, bool ForceNonRational) => Add("InsertNetBlend");
        public Feature SetNetBlendCurveData(short Direction, short CurveIndex, short TangentType, double SignedDraftAngle, double SignedTangentLength, bool TangentLengthApplyAll) => Add("SetNetBlendCurveData");
        public Feature SetNetBlendDirectionData(short Direction, short InfluenceType, short TrimCurves, bool BlendClosed, bool SplitSurfaces) => Add("SetNetBlendDirectionData");
        public Feature FeatureCut3(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2, bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2, double Dang1, double Dang2, bool OffsetReverse1, bool OffsetReverse2, bool TranslateSurface1, bool TranslateSurface2, bool NormalCut, bool UseFeatScope, bool UseAutoSelect, bool AssemblyFeatureScope, bool AutoSelectComponents, bool PropagateFeatureToParts, int T0, double StartOffset, bool FlipStartOffset) => Add("FeatureCut3");
        public Feature InsertCutSwept4(bool Propagate, bool Alignment, short TwistCtrlOption, bool KeepTangency, bool BAdvancedSmoothing, short StartMatchingType, short EndMatchingType, bool IsThinBody, double Thickness1, double Thickness2, short ThinType, short PathAlign, bool UseFeatScope, bool UseAutoSelect, double TwistAngle, bool BMergeSmoothFaces, bool AssemblyFeatureScope, bool AutoSelectComponents, bool PropagateFeatureToParts) => Add("InsertCutSwept4");
        public Feature FeatureCircularPattern3(int Number, double Spacing, bool FlipDirection, string DName, bool GeometryPattern, bool EqualSpacing) => Add("FeatureCircularPattern3");
        public Feature FeatureCircularPattern4(int Number, double Spacing, bool FlipDirection, string DName, bool GeometryPattern, bool EqualSpacing, bool VaryInstance) => Add("FeatureCircularPattern4");
    }
}
