/*
 * Builds a new SolidWorks part from the current plot's body data and the given bend settings,
 * after checks on the application, activation, access, revision and table that each end the method
 * early. Geometry is added in a fixed order on one document: named dimensions are set, a linear
 * pattern and cut are added only when the body count exceeds one, then two sketch-and-extrude
 * passes add a circle and a curve-sized segment profile. Graphics updates stay off while features
 * are built and are turned back on before the model gets its configuration value, custom
 * properties, rebuilds and final dimension update.
 */
using System;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;
using Keyways;

namespace App.Forms
{
    internal partial class BeltDriveForm : System.Windows.Forms.Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyDimensions(ProfileData.BendSettings settings)
        {
            ModelDoc2 doc = default(ModelDoc2);
            Dimension dimension = default(Dimension);
            SelectionMgr selectionManager = default(SelectionMgr);
            double patternSpacing = default(double), curveSize = default(double), radius = default(double);
            BendCurveData curveData = default(BendCurveData);
            float[] curvePoints = default(float[]);
            double curveWidth = default(double), curveHeight = default(double);
            CustomPropertyManager propertyManager = default(CustomPropertyManager);

            if (GetApplication() == null)
            {
                return;
            }
            if (!IsActivated())
            {
                return;
            }
            if (!VerifyAccess(true))
            {
                return;
            }
            // Revisions 19 and below are rejected with a message before any document is created.
            if (GetRevisionNumber() <= 19)
            {
                ShowMessage(GetResourceString(50648), GetResourceString(21418));
                return;
            }
            // An absent table or one with zero rows stops here, so no empty part is ever created.
            if (Table() == null || GetCount(GetRows(Table())) == 0)
            {
                ShowInfo(GetResourceString(50712));
                return;
            }

            doc = (ModelDoc2)CreateDocument(ConcatStrings(GetDefaultValue(), GetResourceString(50776)));
            if (doc == null)
            {
                ShowInfo(GetResourceString(50822));
                return;
            }

            // Drawing is suspended while features are added and is only turned back on at the end,
            // before the rebuilds.
            EnableGraphicsUpdate(doc, false);

            // The title is five parts joined in order: the text of ComponentSlot15, a resource
            // string, the trimmed text of ComponentSlot01, another resource string, and the
            // settings size.
            string[] titleParts = new string[5];
            titleParts[0] = (string)GetControlText(ComponentSlot15);
            titleParts[1] = GetResourceString(50860);
            titleParts[2] = (string)TrimString(GetControlText(ComponentSlot01));
            titleParts[3] = GetResourceString(9552);
            titleParts[4] = settings.Size.ToString();
            SetTitle(doc, JoinStrings(titleParts));

            // Each named parameter is looked up and set in turn; the division by 1000 scales
            // stored values into the metre units the SolidWorks API takes, so a thickness of 3
            // becomes 0.003.
            dimension = (Dimension)GetParameter(doc, GetResourceString(50868));
            SetDimensionValue(dimension, ((PanelSpec.Body)GetBody(CurrentPlot())).Thickness / 1000d, 1);
            dimension = (Dimension)GetParameter(doc, GetResourceString(50890));
            SetDimensionValue(dimension, settings.Size / 1000d, 1);
            dimension = (Dimension)GetParameter(doc, GetResourceString(50912));
            SetDimensionValue(dimension, ((PanelSpec.Body)GetBody(CurrentPlot())).Height / 1000d, 1);
            dimension = (Dimension)GetParameter(doc, GetResourceString(50936));
            SetDimensionValue(dimension, ((PanelSpec.Body)GetBody(CurrentPlot())).Depth / 1000d, 1);
            dimension = (Dimension)GetParameter(doc, GetResourceString(50958));
            SetDimensionValue(dimension, ((PanelSpec.Body)GetBody(CurrentPlot())).Offset / 1000d, 1);
            dimension = (Dimension)GetParameter(doc, GetResourceString(50982));
            SetDimensionValue(dimension, ((PanelSpec.Body)GetBody(CurrentPlot())).Width / 1000d, 1);

            selectionManager = (SelectionMgr)GetSelectionManager(doc);

            // A single body needs no pattern or cut, so this whole block is skipped when Count is
            // 1 or less.
            if (((PanelSpec.Body)GetBody(CurrentPlot())).Count > 1)
            {
                ClearSelection(doc, true);
                // The first selection does not append, so it replaces any earlier selection; the
                // next two append, building the set the linear pattern uses.
                SelectById(GetExtension(doc), GetResourceString(51006), GetResourceString(51030), 0d, 0d, 0d, false, 4, null, 0);
                SelectById(GetExtension(doc), GetResourceString(51056), GetResourceString(51070), 0d, 0d, 0d, true, 1, null, 0);
                SelectById(GetExtension(doc), GetResourceString(51006), GetResourceString(51082), 0d, 0d, 0d, true, 256, null, 0);
                // The pattern repeats Count times at a spacing of one body width, for example
                // Width 50 gives 0.05.
                InsertLinearPattern(GetFeatureManager(doc), ((PanelSpec.Body)GetBody(CurrentPlot())).Count, ((PanelSpec.Body)GetBody(CurrentPlot())).Width / 1000d, 0, 0d, false, false, "", "", false);
                SelectByName(doc, 0, 0d, 0d, 0d, 0d, 0d, 0d, true, false, GetResourceString(51104));

                SelectById(GetExtension(doc), GetResourceString(51126), GetResourceString(34604), 0d, 0d, 0d, false, 0, null, 0);
                EditByName(doc, GetResourceString(35092), 3);
                InsertSketch(GetSketchManager(doc), true);
                ResetSelection(doc);
                // The circle radius is 49% of the diameter, so a diameter of 100 gives 0.049.
                CreateCircle(GetSketchManager(doc), 0d, 0d, 0d, GetDiameter(settings) * 0.49 / 1000d);
                InsertSketch(GetSketchManager(doc), true);
                SelectByName(doc, 0, 0d, 0d, 0d, 0d, 0d, 0d, true, false, GetResourceString(51140));

                // The cut depth spans from the first to the last patterned body: Width 50 and
                // Count 4 give 50 × 3 / 1000 = 0.15.
                patternSpacing = ((PanelSpec.Body)GetBody(CurrentPlot())).Width * (((PanelSpec.Body)GetBody(CurrentPlot())).Count - 1) / 1000d;
                InsertCutFeature(GetFeatureManager(doc), true, false, false, 0, 0, patternSpacing, patternSpacing, false, false, false, false, 0.1, 0.1, false, false, false, false, true, true, true, 0, 0d, false);
                SelectByName(doc, 0, 0d, 0d, 0d, 0d, 0d, 0d, true, false, GetResourceString(51162));
                SetSelectionMode(selectionManager, false);
            }

            // The curve size is the result of LimitValue on settings.Limit and 90% of the
            // diameter. With a diameter of 100, 90 is passed, and if it comes back unchanged the
            // radius below is 90 × 0.5 / 1000 = 0.045.
            curveSize = LimitValue(settings.Limit, GetDiameter(settings) * 0.9);
            radius = curveSize * 0.5 / 1000d;

            // This circle is sketched on the same named sketch entity as the cut, then extruded
            // and deselected so the next sketch starts with an empty selection.
            SelectById(GetExtension(doc), GetResourceString(51126), GetResourceString(34604), 0d, 0d, 0d, false, 0, null, 0);
            EditByName(doc, GetResourceString(35092), 3);
            InsertSketch(GetSketchManager(doc), true);
            ResetSelection(doc);
            CreateCircle(GetSketchManager(doc), 0d, 0d, 0d, radius);
            InsertSketch(GetSketchManager(doc), true);
            SelectByName(doc, 0, 0d, 0d, 0d, 0d, 0d, 0d, true, false, GetResourceString(51192));
            InsertExtrusion(GetFeatureManager(doc), false, false, false, 1, 1, 0.01, 0.01, false, false, false, false, 1.74, 1.74, false, false, false, false, false, true, true, true, true, false, 0, 0d, false);
            SelectByName(doc, 0, 0d, 0d, 0d, 0d, 0d, 0d, true, false, GetResourceString(51216));
            SetSelectionMode(selectionManager, false);

            curveData = new BendCurveData();
            // ComputeCurve's result is read by index, taking element 0 as the width and element 1
            // as the height, both scaled to metres.
            curvePoints = (float[])ComputeCurve(curveData, ToSingle(curveSize));
            curveWidth = curvePoints[0] / 1000d;
            curveHeight = curvePoints[1] / 1000d;

            SelectById(GetExtension(doc), GetResourceString(51126), GetResourceString(34604), 0d, 0d, 0d, false, 0, null, 0);
            EditByName(doc, GetResourceString(35092), 3);
            InsertSketch(GetSketchManager(doc), true);
            // The segments are centred on x = 0, spanning half the curve width each side, and rise
            // from the circle radius up to radius plus the curve height.
            DrawModelSegment(doc, -curveWidth * 0.5, radius, 0d, curveWidth * 0.5, radius + curveHeight, 0d);
            DrawSketchSegment(GetSketchManager(doc), -curveWidth * 0.5, radius * 0.5, 0d, curveWidth * 0.5, radius + curveHeight, 0d);
            InsertSketch(GetSketchManager(doc), true);
            SelectByName(doc, 0, 0d, 0d, 0d, 0d, 0d, 0d, true, false, GetResourceString(51244));
            ResetSelection(doc);
            InsertExtrusion(GetFeatureManager(doc), false, false, false, 1, 1, 0.01, 0.01, false, false, false, false, 1.74, 1.74, false, false, false, false, false, true, true, true, true, false, 0, 0d, false);
            SelectByName(doc, 0, 0d, 0d, 0d, 0d, 0d, 0d, true, false, GetResourceString(51266));
            SetSelectionMode(selectionManager, false);

            // The configuration value and the code property both come from the body Code, so the
            // part's configuration and its properties carry the same code.
            SetConfigurationValue(GetActiveConfiguration(GetConfigurationManager(doc)), ((PanelSpec.Body)GetBody(CurrentPlot())).Code);
            // The properties are written to the active configuration's own property manager, not
            // to the document-wide one.
            propertyManager = (CustomPropertyManager)GetCustomPropertyManager(GetExtension(doc), GetConfigurationName(GetActiveConfiguration(GetConfigurationManager(doc))));
            AddCustomProperty(propertyManager, GetResourceString(51294), 30, GetPropertyText());
            AddCustomProperty(propertyManager, GetResourceString(25906), 30, settings.Size.ToString());
            AddCustomProperty(propertyManager, GetResourceString(50190), 30, ((PanelSpec.Body)GetBody(CurrentPlot())).Code.ToString());
            AddCustomProperty(propertyManager, GetResourceString(50208), 30, ((PanelSpec.Body)GetBody(CurrentPlot())).Thickness.ToString());

            // Graphics are re-enabled before rebuilding so the zoom works on the finished, redrawn
            // model.
            EnableGraphicsUpdate(doc, true);
            SetUserPreferenceToggle(doc, 198, true);
            Rebuild(doc);
            ResetSelection(doc);
            ZoomToFit(doc);
            Rebuild(doc);
            // Dimension values are updated only after both rebuilds, once all features exist.
            UpdateDimensionValues(doc, settings);
        }
    }
}
