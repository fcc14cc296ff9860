using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SolidWorksAutomation
{
    // The build of the helix builder. TryBuildModel and the first mode's steps (ApplyFeatureSteps) are MainForm.TryBuild.cs,
    // a piece of this form once under another name (Calculator/BracketForm.Handlers.cs/.Wrappers.cs are copies of App.Forms.BendModelForm's BendModelForm.Handlers.cs/
    // .CallWrappers.cs). Here the names that piece calls, pointed at this form's fields and wrappers, and what no copy holds: the click
    // handler, the two other modes' profiles (inferred: round and square wire on the same helix) and the table insert.
    partial class MainForm
    {
        private RadioButton cancelButton => firstModeRadio;
        private RadioButton fallbackTarget => secondModeRadio;
        private RadioButton activeOption => primaryOptionRadio;
        private RadioButton boundBody => primaryValueBox;
        private object selectionManager => drawingFeatureHelper;
        /// <summary>Pitch, base, wire size (mm) and turns as UpdatePreview leaves them.</summary>
        private double Result { get => valueSlot207; set => valueSlot207 = value; }
        private double Base { get => valueSlot208; set => valueSlot208 = value; }
        private double thickness { get => valueSlot209; set => valueSlot209 = value; }
        private double Depth { get => valueSlot210; set => valueSlot210 = value; }

        private static string GetString(int id) => (string)ResolveString(id);
        private static object NewDocument(object template) => GetModelExtension(template);
        private static bool SelectByName(object helper, object model, object name, bool append, int mark) => SelectSketchEntity(helper, model, name, append, mark);
        private static object CreateRectangle(object model, double x1, double y1, double z1, double x2, double y2, double z2) => ((IModelDoc2)model).SketchManager.CreateCornerRectangle(x1, y1, z1, x2, y2, z2);
        private static void InsertBaseFeature(object model, bool reversed, bool clockwise, bool tapered, bool outward, int definedBy, double height, double pitch, double revolutions, double taperAngle, double startAngle) => InsertHelix2(model, reversed, clockwise, tapered, outward, definedBy, height, pitch, revolutions, taperAngle, startAngle);
        private static void InsertSketch(object sketchManager, bool updateEditRebuild) => InsertSketch2(sketchManager, updateEditRebuild);
        private static object ApplySketchOption(object model, int options) => InsertProjectedSketch(model, options);
        private static object CreateOffsetFeature(object model, double offset, bool flip, bool autoSize) => CreatePlaneAtOffset(model, offset, flip, autoSize);
        private static object CreateReferenceFeature(object model, bool autoSize) => CreatePlaneThroughPoint(model, autoSize);
        private static bool PrepareFeature(object model) => InsertCompositeCurve2(model);
        private static object InsertFeature(object featureManager, bool propagate, bool alignment, short twist, bool keepTangency, bool forceNonRational, short startMatching, short endMatching, bool isThin, double t1, double t2, short thinType, short pathAlign, bool merge, bool useFeatScope, bool useAutoSelect, double twistAngle, bool mergeSmoothFaces) => InsertSweptProtrusion(featureManager, propagate, alignment, twist, keepTangency, forceNonRational, startMatching, endMatching, isThin, t1, t2, thinType, pathAlign, merge, useFeatScope, useAutoSelect, twistAngle, mergeSmoothFaces);
        private static void ConfirmStep(object model) => BlankSketch2(model);
        private static void CompleteStep(object model) => BlankRefGeom2(model);
        private static void FinishModel(object model) => ZoomToFit(model);

        /// <summary>The build button: recalculates, then builds (as the bend-model copy's OnCalculateClicked); no turns or pitch
        /// entered is answered with a message and nothing is built.</summary>
        private void OnCalculateClicked(object sender, EventArgs e)
        {
            UpdatePreview(false);
            if (Result <= 0d || Depth <= 0d)
            {
                ShowMessage(textSlot015, textSlot016, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TryBuildModel();
        }

        /// <summary>Inferred: round wire (a circle of the wire size) swept along the helix.</summary>
        private IModelDoc2 BuildProfile(IModelDoc2 model) => SweepAlongHelix(model, () => CreateCircle2(model, thickness, 0d, 0d, 2 * thickness, 0d, 0d));

        /// <summary>Inferred: square wire (a square of the wire size) swept along the helix.</summary>
        private IModelDoc2 BuildFlangeFeatures(IModelDoc2 model) => SweepAlongHelix(model, () => CreateRectangle(model, 0d, -thickness, 0d, 2 * thickness, thickness, 0d));

        private IModelDoc2 SweepAlongHelix(IModelDoc2 model, Action profile)
        {
            SelectByName(selectionManager, model, GetString(37260), false, 0);
            CreateCircle2(model, 0d, 0d, 0d, Base, 0d, 0d);
            InsertBaseFeature(model, false, IsChecked(activeOption), false, false, 0, Depth * Result, Result, Depth, 0d, 0d);
            IFeature helix = (IFeature)model.FeatureByPositionReverse(0);
            ClearSelection(model, true);
            SelectByName(selectionManager, model, GetString(37274), false, 0);
            profile();
            InsertSketch(GetSketchManager(model), true);
            IFeature sketch = (IFeature)model.FeatureByPositionReverse(0);
            SelectById(GetExtension(model), GetFeatureName(sketch), GetString(15222), 0d, 0d, 0d, false, 1, null, 0);
            SelectById(GetExtension(model), GetFeatureName(helix), GetString(37472), 0d, 0d, 0d, true, 4, null, 0);
            InsertFeature(GetFeatureManager(model), false, false, 0, false, false, 0, 0, false, 0d, 0d, 0, 0, true, true, true, 0d, true);
            return model;
        }

        /// <summary>The values grid as text, written beside the program and placed in the model (BracketForm.Handlers.cs's insert
        /// branch); the spreadsheet branch (SheetWriter) is in no file.</summary>
        internal void ExportTable(bool insertIntoModel, IModelDoc2 model)
        {
            SetTagValue(ControlSlot056, null);
            UpdatePreview(true);
            if (insertIntoModel && model != null)
            {
                string path = (string)ConcatStrings(GetCurrentSession(), ResolveString(38048));
                ReadTextFile(new Formatting2.NumberFormatter(), path, GetHandledRows(cellReader, ControlSlot056), Utf8Encoding());
                InsertObjectFromFile2(model, path, false, 0d, 0d, 0d);
            }
        }
    }
}
