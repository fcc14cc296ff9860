/*
 * Builds a new SolidWorks part from form values. TryBuildModel checks for an active document,
 * rescales the shared fields Result, Base and thickness in place, creates a document and passes it
 * to one of three builders chosen by the checked state of cancelButton, then fallbackTarget, then
 * neither. ApplyFeatureSteps, one of those builders, draws all its sketches from the already
 * scaled fields, so it depends on TryBuildModel running first. After any builder, the model is
 * finished, shown in a named view and exported.
 */
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

// A piece of the helix builder SolidWorksAutomation.MainForm: its build.
namespace SolidWorksAutomation
{
    internal partial class MainForm : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool TryBuildModel()
        {
            // Without an active document nothing is created and the fields keep their raw values;
            // false tells the caller no build happened.
            if (GetActiveDocument() == null)
            {
                return false;
            }

            // The comparison uses raw values, before scaling; lowering Base by 0.01 keeps the two
            // from matching, so Result 20 and Base 20 become 20 and 19.99.
            if (Result == Base)
            {
                Base -= 0.01;
            }

            // Scaling happens in place, Result by 1000 and Base and thickness by 2000, so the
            // fields must hold raw input on entry. Example: Result 50, Base 20 and thickness 4
            // become 0.05, 0.01 and 0.002.
            Result /= 1000d;
            Base /= 2000d;
            thickness /= 2000d;

            IModelDoc2 model = (IModelDoc2) NewDocument("");

            // The checks run in order, so if both are set only cancelButton decides.
            if (IsChecked(cancelButton))
            {
                ApplyFeatureSteps(model);
            }
            else if (IsChecked(fallbackTarget))
            {
                BuildFlangeFeatures(model);
            }
            else
            {
                BuildProfile(model);
            }

            // These three steps run for every branch, after the builder has added its geometry.
            FinishModel(model);
            ShowNamedView(model, GetString(37248), 7);
            ExportTable(true, model);
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IModelDoc2 ApplyFeatureSteps(IModelDoc2 model)
        {
            // Checking boundBody flips the sign of each y coordinate that uses direction and
            // changes the tangent arc type from 4 to 2.
            double direction = 1d;
            int arcType = 4;
            if (IsChecked(boundBody))
            {
                direction = -1d;
                arcType = 2;
            }

            Feature offsetFeature;
            Feature referenceFeature;

            GetFeatureManager(model);
            // A square of side 0.002 centred on the origin.
            CreateRectangle(model, 0.001d, 0.001d, 0.0, -0.001d, -0.001d, 0d);
            SelectByName(selectionManager, model, GetString(37260), false, 0);
            CreateCenterLine(model, 0d, 0d, 0d, thickness, 0d, 0d);
            // Depth * Result recurs as the offset distance and the shift of the lower sketch, so
            // all three line up; Depth 3 with Result 0.05 gives 0.15.
            InsertBaseFeature(model, false, IsChecked(activeOption), false, false, 0,
                Depth * Result, Result, Depth, 0d, 0d);
            ClearSelection(model, true);

            SelectByName(selectionManager, model, GetString(37274), false, 0);
            // Two lines from (thickness, 0) up to (thickness, thickness) and across to (0,
            // thickness), closed by an arc of radius thickness centred at that corner.
            CreateLine(model, thickness, 0d, 0d, thickness, thickness, 0d);
            CreateLine(model, thickness, thickness, 0d, 0d, thickness, 0d);
            ClearSelection(model, true);
            CreateArc(model, thickness, thickness, 0d, thickness, 0d, 0d, 0d, thickness, 0d, -1);
            ClearSelection(model, true);
            InsertSketch(GetSketchManager(model), true);

            SelectByName(selectionManager, model, GetString(37260), false, 0);
            // The path runs from (thickness, 0) to the origin and then along y by direction *
            // thickness; the tangent arc then returns to (thickness, 0).
            CreateLine(model, thickness, 0d, 0d, 0d, 0d, 0d);
            CreateLine(model, 0d, 0d, 0d, 0d, direction * thickness, 0d);
            ClearSelection(model, true);
            CreateTangentArc(model, 0d, direction * thickness, 0d, thickness, 0d, 0d, arcType);
            ClearSelection(model, true);
            InsertSketch(GetSketchManager(model), true);

            SelectById(GetExtension(model), GetString(37288), GetString(15222), 0d, 0d, 0d, true, 0, null, 0);
            SelectById(GetExtension(model), GetString(37298), GetString(15222), 0d, 0d, 0d, true, 0, null, 0);
            ApplySketchOption(model, 0);
            ClearSelection(model, true);

            SelectByName(selectionManager, model, GetString(37260), false, 0);
            // The offset and reference features are kept so they can be reselected by name on
            // creation and again when completed at the end.
            offsetFeature = (Feature) CreateOffsetFeature(model, Depth * Result, false, true);
            SelectById(GetExtension(model), GetFeatureName(offsetFeature), GetString(37308), 0d, 0d, 0d, false, 0, null, 0);
            CreateLine(model, thickness, 0d, 0d, 0d, 0d, 0d);
            CreateLine(model, 0d, 0d, 0d, 0d, direction * -thickness, 0d);
            ClearSelection(model, true);
            CreateTangentArc(model, thickness, 0d, 0d, 0d, -thickness * direction, 0d, arcType);
            ClearSelection(model, true);
            InsertSketch(GetSketchManager(model), true);

            SelectByName(selectionManager, model, GetString(37274), false, 0);
            // Same corner shape as the first sketch, moved down by Depth * Result; with 0.15 and
            // thickness 0.002 its lines run from y -0.15 to -0.152.
            CreateLine(model, thickness, -Depth * Result, 0d, thickness,
                -Depth * Result - thickness, 0d);
            CreateLine(model, thickness, -Depth * Result - thickness, 0d, 0d,
                -Depth * Result - thickness, 0d);
            CreateArc(model, thickness, -Depth * Result - thickness, 0d, 0d,
                -Depth * Result - thickness, 0d, thickness, -Depth * Result, 0d, -1);
            ClearSelection(model, true);
            InsertSketch(GetSketchManager(model), true);

            SelectById(GetExtension(model), GetString(37322), GetString(15222), thickness,
                -Depth * Result - thickness, 0d, true, 0, null, 0);
            SelectById(GetExtension(model), GetString(37332), GetString(15222), thickness,
                -thickness, 0d, true, 0, null, 0);
            ApplySketchOption(model, 0);

            SelectByName(selectionManager, model, GetString(37342), false, 0);
            // The arc is centred at x = -(Depth * Result + thickness) and spans y from -thickness
            // to thickness.
            CreateArc(model, -Depth * Result - thickness, 0d, 0d, -Depth * Result - thickness,
                -thickness, 0d, -Depth * Result - thickness, thickness, 0d, -1);
            ClearSelection(model, true);
            InsertSketch(GetSketchManager(model), true);

            SelectByName(selectionManager, model, GetString(37342), false, 0);
            CreateArc(model, thickness, 0d, 0d, thickness, thickness, 0d, thickness, -thickness, 0d, -1);
            ClearSelection(model, true);
            InsertSketch(GetSketchManager(model), true);

            SelectById(GetExtension(model), GetString(37356), GetString(37380), 0d, 0d, 0d, false, 0, null, 0);
            SelectByName(selectionManager, model, GetString(37260), true, 0);
            referenceFeature = (Feature) CreateReferenceFeature(model, true);
            SelectById(GetExtension(model), GetFeatureName(referenceFeature), GetString(37308), 0d, 0d, 0d, false, 0, null, 0);
            // The centerline has length Base and starts at y = direction * thickness; with
            // direction -1, thickness 0.002 and Base 0.01 it runs from -0.002 to 0.008.
            CreateCenterLine(model, 0d, direction * thickness, 0d, 0d, thickness * direction + Base, 0d);
            ClearSelection(model, true);
            InsertSketch(GetSketchManager(model), true);

            // Append is false only on the first call, so it replaces any earlier selection; the
            // other four are added with mark 1 before PrepareFeature.
            SelectById(GetExtension(model), GetString(37412), GetString(15222), 0d, 0d, 0d, false, 1, null, 0);
            SelectById(GetExtension(model), GetString(37422), GetString(37432), 0d, 0d, 0d, true, 1, null, 0);
            SelectById(GetExtension(model), GetString(37452), GetString(37472), 0d, 0d, 0d, true, 1, null, 0);
            SelectById(GetExtension(model), GetString(37506), GetString(37432), 0d, 0d, 0d, true, 1, null, 0);
            SelectById(GetExtension(model), GetString(37516), GetString(15222), 0d, 0d, 0.1, true, 1, null, 0);
            PrepareFeature(model);
            ClearSelection(model, true);

            // The two selections carry different marks, 1 and 4, and are both passed on to
            // InsertFeature.
            SelectById(GetExtension(model), GetString(37526), GetString(15222), 0d, 0d, 0d, false, 1, null, 0);
            SelectById(GetExtension(model), GetString(37536), GetString(37472), 0d, 0d, 0d, true, 4, null, 0);
            InsertFeature(GetFeatureManager(model), false, false, 0, false, false,
                0, 0, false, 0d, 0d, 0, 0, true, true, true, 0d, true);

            // Each named item is selected alone before its step, since every call here uses append
            // false.
            SelectById(GetExtension(model), GetString(37550), GetString(15222), 0d, 0d, 0d, false, 0, null, 0);
            ConfirmStep(model);
            SelectById(GetExtension(model), GetFeatureName(offsetFeature), GetString(37308), 0d, 0d, 0d, false, 0, null, 0);
            CompleteStep(model);
            SelectById(GetExtension(model), GetFeatureName(referenceFeature), GetString(37308), 0d, 0d, 0d, false, 0, null, 0);
            CompleteStep(model);

            return model;
        }
    }
}
