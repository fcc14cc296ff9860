/*
 * Builds a solid in the given document by driving a fixed sequence of sketch, selection,
 * constraint, dimension and feature calls: a base feature, two arc sketches, a centred square
 * profile, a sweep, and then a dimension that is driven up to twice the profile width. All sizes
 * come from the form's TopMargin, BottomMargin, radiusFactor and profileWidth. The activeSketch
 * and defaultTextBox check boxes choose the orientation of the arcs and of one line. The calls
 * must run in the order written, because each SelectByID2 with append false starts a new selection
 * and each AddConstraint, AddDimension or feature call works on whatever is selected at that
 * moment.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace App.Forms
{
    partial class BendModelForm : Form
    {
        /// <summary>
        /// Changes the document passed in and returns that same object. The local dimension
        /// variable is reused for each driven dimension, so after the profile step it still refers
        /// to the width dimension that the last block changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IModelDoc2 CreateBendModel(IModelDoc2 c)
        {
            // Set to 1, or to -1 when defaultTextBox is checked; it is used only to flip the y
            // position of the line drawn at the end.
            double direction;
            Feature firstFeature;
            object dimension;
            Feature secondFeature;

            // The preference turned off here is turned back on just before the method returns.
            SetUserPreferenceToggle(GetApplication(), 10, false);
            direction = 1d;
            if (IsChecked(defaultTextBox))
            {
                direction = -1d;
            }

            GetFeatureManager(c);
            // Draws a 2 mm square centred on the origin, with corners at (0.001, 0.001) and
            // (-0.001, -0.001).
            CreateCornerRectangle(c, 0.001, 0.001, 0d, -0.001, -0.001, 0d);
            SelectPlane(cachedSelection, c, GetString(39858), false, 0);
            CreateLine(c, 0d, 0d, 0d, TopMargin, 0d, 0d);
            // Passes BottomMargin * radiusFactor together with radiusFactor and BottomMargin, and
            // the activeSketch state as one flag.
            InsertBaseFeature(c, false, IsChecked(activeSketch), false, false, 0, BottomMargin * radiusFactor, radiusFactor, BottomMargin, 0d, 0d);
            ClearSelection(c, true);
            SelectPlane(cachedSelection, c, GetString(39940), true, 0);
            // The feature is kept so it can be selected again by name later: once to open a sketch
            // on it and once for the final apply step.
            firstFeature = Extrude(c, TopMargin, false, true);
            SelectByID2(GetExtension(c), GetFeatureName(firstFeature), GetString(39906), 0d, 0d, 0d, true, 0, null, 0);
            ShowNamedView(c, GetString(40394), 3);
            // With BottomMargin 0.02, radiusFactor 2 and TopMargin 0.01, the corners are (0.02, 0)
            // and (0.025, 0.005).
            CreateCornerRectangle(c, BottomMargin * radiusFactor / 2d, 0d, 0d, radiusFactor * BottomMargin / 2d + TopMargin / 2d, TopMargin / 2d, 0d);

            // Both branches share the first point (-BottomMargin*radiusFactor - TopMargin, 0). The
            // other two points trade places and the y offset changes sign, so the arc is mirrored
            // about the x axis.
            if (IsChecked(activeSketch))
            {
                CreateArc(c, -BottomMargin * radiusFactor - TopMargin, 0d, 0d, -BottomMargin * radiusFactor, 0d, 0d, -radiusFactor * BottomMargin - TopMargin, TopMargin, 0d, -1);
            }
            else
            {
                CreateArc(c, -BottomMargin * radiusFactor - TopMargin, 0d, 0d, -radiusFactor * BottomMargin - TopMargin, -TopMargin, 0d, -BottomMargin * radiusFactor, 0d, 0d, -1);
            }

            ClearSelection(c, true);
            // The first selection replaces anything already selected. The second is found by
            // position at (TopMargin/2, 0, BottomMargin*radiusFactor/2) rather than by name, and
            // is added to the selection before the constraint is applied.
            SelectByID2(GetExtension(c), GetString(40404), GetString(40416), 0d, 0d, 0d, false, 0, null, 0);
            SelectByID2(GetExtension(c), "", GetString(40446), TopMargin / 2d, 0d, BottomMargin * radiusFactor / 2d, true, 0, null, 0);
            AddConstraint(c, GetString(40458));

            // This choice between the two entity names is the reverse of the one at the next check
            // of activeSketch, so the two constraint passes always use different entities.
            if (IsChecked(activeSketch))
            {
                SelectByID2(GetExtension(c), GetString(40214), GetString(40230), 0d, 0d, 0d, false, 0, null, 0);
            }
            else
            {
                SelectByID2(GetExtension(c), GetString(40308), GetString(40230), 0d, 0d, 0d, false, 0, null, 0);
            }

            SelectByID2(GetExtension(c), "", GetString(40446), TopMargin / 2d, 0d, BottomMargin * radiusFactor / 2d, true, 0, null, 0);
            AddConstraint(c, GetString(40280));
            ClearSelection(c, true);

            if (IsChecked(activeSketch))
            {
                SelectByID2(GetExtension(c), GetString(40308), GetString(40230), 0d, 0d, 0d, false, 0, null, 0);
            }
            else
            {
                SelectByID2(GetExtension(c), GetString(40214), GetString(40230), 0d, 0d, 0d, false, 0, null, 0);
            }

            SelectByID2(GetExtension(c), GetString(40480), GetString(40230), 0d, 0d, 0d, true, 0, null, 0);
            AddConstraint(c, GetString(40496));
            SelectByID2(GetExtension(c), GetString(40404), GetString(40416), 0d, 0d, 0d, false, 0, null, 0);
            // The dimension is placed at the arc's shared x position, then looked up by name and
            // set to TopMargin in the active configuration only.
            AddDimension(c, -BottomMargin * radiusFactor - TopMargin, 0d, 0d);
            dimension = GetParameter(c, GetString(40536));
            SetSystemValue(dimension, TopMargin, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            ClearSelection(c, true);
            // The first call leaves the sketch just built. After firstFeature is selected, the
            // second call opens a new sketch, so the next arc goes into a separate sketch.
            InsertSketch(GetSketchManager(c), true);
            SelectByID2(GetExtension(c), GetFeatureName(firstFeature), GetString(39906), 0d, 0d, 0d, false, 0, null, 0);
            InsertSketch(GetSketchManager(c), true);
            ClearSelection(c, true);

            // The arc is mirrored in the same way as the first one: the shared point is
            // (TopMargin, 0) and the other two points swap between the branches.
            if (IsChecked(activeSketch))
            {
                CreateArc(c, TopMargin, 0d, 0d, 0d, 0d, 0d, TopMargin, -TopMargin, 0d, -1);
            }
            else
            {
                CreateArc(c, TopMargin, 0d, 0d, TopMargin, TopMargin, 0d, 0d, 0d, 0d, -1);
            }

            ClearSelection(c, true);
            SelectByID2(GetExtension(c), GetString(40404), GetString(40416), 0d, 0d, 0d, false, 0, null, 0);
            SelectByID2(GetExtension(c), "", GetString(40446), TopMargin / 2d, 0d, BottomMargin * radiusFactor / 2d, true, 0, null, 0);
            AddConstraint(c, GetString(40458));
            ClearSelection(c, true);

            if (IsChecked(activeSketch))
            {
                SelectByID2(GetExtension(c), GetString(40214), GetString(40230), 0d, 0d, 0d, false, 0, null, 0);
            }
            else
            {
                SelectByID2(GetExtension(c), GetString(40308), GetString(40230), 0d, 0d, 0d, false, 0, null, 0);
            }

            SelectByID2(GetExtension(c), "", GetString(40446), TopMargin / 2d, 0d, BottomMargin * radiusFactor / 2d, true, 0, null, 0);
            AddConstraint(c, GetString(40280));
            ClearSelection(c, true);

            if (IsChecked(activeSketch))
            {
                SelectByID2(GetExtension(c), GetString(40308), GetString(40230), 0d, 0d, 0d, false, 0, null, 0);
            }
            else
            {
                SelectByID2(GetExtension(c), GetString(40214), GetString(40230), 0d, 0d, 0d, false, 0, null, 0);
            }

            SelectByID2(GetExtension(c), GetString(40480), GetString(40230), 0d, 0d, 0d, true, 0, null, 0);
            AddConstraint(c, GetString(40496));
            SelectByID2(GetExtension(c), GetString(40404), GetString(40416), 0d, 0d, 0d, false, 0, null, 0);
            AddDimension(c, -BottomMargin * radiusFactor - TopMargin, 0d, 0d);
            dimension = GetParameter(c, GetString(40552));
            SetSystemValue(dimension, TopMargin, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            ClearSelection(c, true);
            InsertSketch(GetSketchManager(c), true);

            // All three items are appended with mark 1, so the insert call that follows receives
            // them as one marked group.
            SelectByID2(GetExtension(c), GetString(39896), GetString(16646), 0d, 0d, 0d, false, 1, null, 0);
            SelectByID2(GetExtension(c), GetString(40050), GetString(40070), 0d, 0d, 0d, true, 1, null, 0);
            SelectByID2(GetExtension(c), GetString(39886), GetString(16646), 0d, 0d, 0.1, true, 1, null, 0);
            InsertFromSelection(c);
            ClearSelection(c, true);

            SelectPlane(cachedSelection, c, GetString(39858), true, 0);
            ShowNamedView(c, GetString(40568), 1);
            // Draws a square of side profileWidth centred on the origin; with a profileWidth of
            // 0.01 the corners are at ±0.005.
            CreateCornerRectangle(c, profileWidth / 2d, profileWidth / 2d, 0d, -profileWidth / 2d, -profileWidth / 2d, 0d);
            secondFeature = Extrude(c, TopMargin, true, true);
            SelectByID2(GetExtension(c), GetFeatureName(secondFeature), GetString(39906), 0d, 0d, 0d, true, 0, null, 0);
            // With TopMargin 0.01, the line lies at y = -0.01 when direction is 1 and at y = 0.01
            // when it is -1. It runs from x = TopMargin to x = TopMargin + profileWidth.
            CreateLine(c, TopMargin, -TopMargin * direction, 0d, TopMargin + profileWidth, -TopMargin * direction, 0d);
            ClearSelection(c, true);
            SelectByID2(GetExtension(c), GetString(40308), GetString(40230), 0d, 0d, 0d, false, 0, null, 0);

            if (IsChecked(activeSketch))
            {
                SelectByID2(GetExtension(c), GetString(40324), GetString(39978), 0d, 0d, 0d, true, 0, null, 0);
            }
            else
            {
                SelectByID2(GetExtension(c), GetString(40578), GetString(39978), 0d, 0d, 0d, true, 0, null, 0);
            }

            AddConstraint(c, GetString(40280));
            ClearSelection(c, true);
            SelectByID2(GetExtension(c), GetString(40404), GetString(40416), 0d, 0d, 0d, false, 0, null, 0);
            AddDimension(c, -BottomMargin * radiusFactor - TopMargin, 0d, 0d);
            dimension = GetParameter(c, GetString(40602));
            // The width dimension starts at half of profileWidth; it is raised after the sweep
            // exists.
            SetSystemValue(dimension, profileWidth * 0.5, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            ClearSelection(c, true);
            ClearSelection(c, true);
            InsertSketch(GetSketchManager(c), true);

            // The two selections are given different marks, 1 and 4, so the sweep call can tell
            // them apart.
            SelectByID2(GetExtension(c), GetString(39930), GetString(16646), 0d, 0d, 0d, false, 1, null, 0);
            SelectByID2(GetExtension(c), GetString(40134), GetString(40070), 0d, 0d, 0d, true, 4, null, 0);
            InsertSweep(GetFeatureManager(c), false, false, 0, false, false, 0, 0, false, 0d, 0d, 3, 0, true, true, true, 0d, true);

            // Each selection here replaces the previous one, so every apply call acts on exactly
            // one item.
            SelectByID2(GetExtension(c), GetString(40148), GetString(16646), 0d, 0d, 0d, false, 0, null, 0);
            ApplyToSketchSelection(c);
            SelectByID2(GetExtension(c), GetFeatureName(firstFeature), GetString(39906), 0d, 0d, 0d, false, 0, null, 0);
            ApplyToFeatureSelection(c);
            SelectByID2(GetExtension(c), GetFeatureName(secondFeature), GetString(39906), 0d, 0d, 0d, false, 0, null, 0);
            ApplyToFeatureSelection(c);

            // The value is raised in steps from the half width. With a profileWidth of 0.01 it
            // goes to 0.01, the model is rebuilt, and then it goes to 0.015 and 0.02 before the
            // second rebuild, leaving it at twice the width.
            SetSystemValue(dimension, profileWidth, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            Rebuild(c);
            SetSystemValue(dimension, profileWidth * 1.5, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            SetSystemValue(dimension, profileWidth * 2d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            Rebuild(c);
            FinishModel(c);
            ShowNamedView(c, GetString(39846), 7);
            // The preference turned off at the start is switched back on, and the same document
            // object is returned.
            SetUserPreferenceToggle(GetApplication(), 10, true);
            return c;
        }
    }
}
