/*
 * Builds and sizes a model document from the current plot when the generate button is clicked. The
 * handler first runs a chain of guard checks (host value, host count, license, host flag,
 * non-empty table), and any failure ends it early. It then creates a hidden document, sets its
 * title from control texts and writes fixed dimensions taken from the body that ReadMeasureSource
 * returns. It computes an analytic straight-length estimate from Scale and the two holder values,
 * and then runs twenty set, rebuild and read-back passes that refine one length dimension.
 * Afterwards it edits and deletes selections, unsuppresses two features, shows the document,
 * renames the active configuration and writes custom properties.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace App.Forms
{
    internal partial class BeltDriveForm : System.Windows.Forms.Form
    {
        private void GenerateButton_Click(object sender, EventArgs e)
        {
            // When GetHostValue returns null, a captioned message is shown and nothing else runs.
            if (GetHostValue() == null)
            {
                ShowMessageWithCaption(GetResourceString(44344), GetResourceString(44400));
                return;
            }

            // Counts of 19 or less stop here, so 20 is the smallest count that passes.
            if (GetHostCount() <= 19)
            {
                ShowMessageWithCaption(GetResourceString(50648), GetResourceString(21418));
                return;
            }

            // This handler shows no message of its own when the check fails; it just returns.
            if (!IsLicenseValid())
            {
                return;
            }

            // A false return from SetHostFlag ends the handler before anything is read from the
            // table.
            if (!SetHostFlag(true))
            {
                return;
            }

            // The short-circuit keeps GetTableRows from being called on a null table, and a null
            // table or one with zero rows both give the same info message.
            if (Table() == null || GetCollectionCount(GetTableRows(Table())) == 0)
            {
                ShowInfo(GetResourceString(50712));
                return;
            }

            ModelDoc2 doc = (ModelDoc2)CreateDocument(ConcatStrings(GetDefaultValue(), GetResourceString(51978)));
            if (doc == null)
            {
                ShowInfo(GetResourceString(50822));
                return;
            }

            // The document stays hidden through every dimension update and rebuild, and is shown
            // only after the deletion near the end.
            SetModelDocVisible(doc, false);
            ClearSelection(doc);

            // The title alternates four resource strings with four control texts, and only
            // ComponentSlot01's text is trimmed.
            string[] parts = new string[8];
            parts[0] = GetResourceString(52032);
            parts[1] = TrimString(GetControlText(ComponentSlot01)).ToString();
            parts[2] = GetResourceString(9552);
            parts[3] = (string)GetControlText(ComponentSlot06);
            parts[4] = GetResourceString(7564);
            parts[5] = (string)GetControlText(ComponentSlot05);
            parts[6] = GetResourceString(9552);
            parts[7] = (string)GetControlText(ComponentSlot26);
            SetModelTitle(doc, string.Concat(parts));

            // Every SetSystemValue2 call below passes this flag, so values apply only to the
            // active configuration.
            int inThisConfiguration = (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration;

            // Body values are divided by 1000 because SetSystemValue2 takes system units (metres),
            // so a Pitch of 12.7 is written as 0.0127.
            Dimension dim = (Dimension)doc.Parameter(GetResourceString(50868));
            dim.SetSystemValue2(((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).Pitch / 1000d, inThisConfiguration);

            dim = (Dimension)doc.Parameter(GetResourceString(50958));
            dim.SetSystemValue2(((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).RollerDiameter / 1000d, inThisConfiguration);

            dim = (Dimension)doc.Parameter(GetResourceString(52040));
            dim.SetSystemValue2(((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).InnerWidth / 1000d, inThisConfiguration);

            dim = (Dimension)doc.Parameter(GetResourceString(52064));
            dim.SetSystemValue2(((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).PlateHeight / 1000d, inThisConfiguration);

            dim = (Dimension)doc.Parameter(GetResourceString(52088));
            dim.SetSystemValue2(((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).TransversePitch / 1000d, inThisConfiguration);

            dim = (Dimension)doc.Parameter(GetResourceString(52112));
            dim.SetSystemValue2(((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).Width / 1000d, inThisConfiguration);

            dim = (Dimension)doc.Parameter(GetResourceString(52136));
            // This height comes from GetMetricsHeight rather than a Body field, but it is scaled
            // the same way.
            dim.SetSystemValue2(GetMetricsHeight(ReadMeasureSource(CurrentPlot())) / 1000d, inThisConfiguration);

            dim = (Dimension)doc.Parameter(GetResourceString(52160));
            // RollerDiameter is written to a second dimension as well.
            dim.SetSystemValue2(((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).RollerDiameter / 1000d, inThisConfiguration);

            dim = (Dimension)doc.Parameter(GetResourceString(52186));
            // This divides by 2000, which is half the difference converted to metres. With
            // InnerWidth = 60 and RollerDiameter = 20, the result is 0.02.
            dim.SetSystemValue2((((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).InnerWidth
                                 - ((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).RollerDiameter) / 2000d, inThisConfiguration);

            // This is the same difference scaled by 1.5, so 60 and 20 give 0.03.
            dim = (Dimension)doc.Parameter(GetResourceString(52212));
            dim.SetSystemValue2((((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).InnerWidth
                                 - ((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).RollerDiameter) * 1.5 / 2000d, inThisConfiguration);

            // This is the same difference scaled by 0.2, so 60 and 20 give 0.004.
            dim = (Dimension)doc.Parameter(GetResourceString(52238));
            dim.SetSystemValue2((((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).InnerWidth
                                 - ((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).RollerDiameter) * 0.2 / 2000d, inThisConfiguration);

            // This writes the same value as the first difference dimension, which is 0.02 for 60
            // and 20.
            dim = (Dimension)doc.Parameter(GetResourceString(52264));
            dim.SetSystemValue2((((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).InnerWidth
                                 - ((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).RollerDiameter) / 2000d, inThisConfiguration);

            // Offset is half the difference of the two values from ReadHolderValue. With 40
            // and 20 it is |20 - 10| = 10.
            double offset = Math.Abs(ReadHolderValue(CurrentPlot().InnerNode) * 0.5
                                     - ReadHolderValue(CurrentPlot().OuterNode) * 0.5);
            // Chord is the other leg of a right triangle whose hypotenuse is Scale and whose
            // leg is the offset. With Scale = 26 and offset 10, chord = 24. If the offset
            // exceeds Scale, Math.Sqrt returns NaN, and that NaN carries into every later
            // result.
            double chord = Math.Sqrt(CurrentPlot().Scale * CurrentPlot().Scale - offset * offset);
            // With chord 24 and Scale 26, acos(24/26) is about 0.395 radians.
            double angle = Math.Acos(chord / CurrentPlot().Scale);
            // The inner value is halved to a radius and multiplied by twice the angle: 40 gives 20
            // × 0.79, which is about 15.8.
            double innerArc = ReadHolderValue(CurrentPlot().InnerNode) * 0.5 * 2d * angle;
            // The outer arc uses the rest of the turn, 2π − 2·angle: 20 gives 10 × 5.49, which is
            // about 54.9.
            double outerArc = ReadHolderValue(CurrentPlot().OuterNode) * 0.5 * (2d * Math.PI - 2d * angle);
            // One chord and both arcs are subtracted from the total, so a total of 200 gives about
            // 200 − 24 − 15.8 − 54.9 = 105.3, and the loop caps the length at 1.3 times that,
            // about 136.9.
            double straightLength = ReadMeasureLength(CurrentPlot()) - chord - innerArc - outerArc;

            // There are always twenty passes, with no convergence test to end the loop early.
            for (int pass = 0; pass < 20; pass++)
            {
                // Scale and the holder values are rewritten on every pass even though nothing in
                // the loop changes them.
                dim = (Dimension)doc.Parameter(GetResourceString(52290));
                dim.SetSystemValue2(CurrentPlot().Scale / 1000d, inThisConfiguration);

                dim = (Dimension)doc.Parameter(GetResourceString(52312));
                dim.SetSystemValue2(ReadHolderValue(CurrentPlot().InnerNode) / 1000d, inThisConfiguration);

                dim = (Dimension)doc.Parameter(GetResourceString(52336));
                dim.SetSystemValue2(ReadHolderValue(CurrentPlot().OuterNode) / 1000d, inThisConfiguration);

                dim = (Dimension)doc.Parameter(GetResourceString(52360));
                // There is no /1000 here, unlike the other dimensions, so the value from
                // GetOutputValue is written in its own units, halved.
                dim.SetSystemValue2(GetOutputValue(CurrentPlot()) / 2, inThisConfiguration);

                dim = (Dimension)doc.Parameter(GetResourceString(52396));
                dim.SetSystemValue2(GetOutputValue(CurrentPlot()) / 2, inThisConfiguration);

                // Pitch is doubled before conversion, so 12.7 becomes 0.0254.
                dim = (Dimension)doc.Parameter(GetResourceString(52432));
                dim.SetSystemValue2(((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).Pitch * 2d / 1000d, inThisConfiguration);

                dim = (Dimension)doc.Parameter(GetResourceString(52468));
                dim.SetSystemValue2(((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).Pitch * 2d / 1000d, inThisConfiguration);

                // This rebuild must come before the read-back so the measured dimensions reflect
                // the values just written.
                RebuildModel(doc);

                // All four dimensions are looked up again on each pass.
                Dimension firstDim = (Dimension)doc.Parameter(GetResourceString(52504));
                Dimension secondDim = (Dimension)doc.Parameter(GetResourceString(52528));
                Dimension thirdDim = (Dimension)doc.Parameter(GetResourceString(52552));
                Dimension lengthDim = (Dimension)doc.Parameter(GetResourceString(52576));

                // Remaining length is the total from ReadMeasureLength minus the three measured
                // segments read back after the rebuild. This only means something after
                // RebuildModel has updated the model, so the read must follow that call.
                double remaining = ReadMeasureLength(CurrentPlot())
                                   - (GetDimensionRawValue(firstDim) + GetDimensionRawValue(secondDim) + GetDimensionRawValue(thirdDim));
                // The solved length is passed to MinOfDoubles together with 1.3 times the
                // analytic estimate, so the estimate from before the loop still feeds every pass.
                remaining = MinOfDoubles(straightLength * 1.3, remaining);
                // The length is converted to metres like the others, and the rebuild after it
                // applies the length before the next pass measures again.
                lengthDim.SetSystemValue2(remaining / 1000d, inThisConfiguration);

                RebuildModel(doc);
            }

            // One more rebuild runs after the last pass, before any selection work.
            RebuildModel(doc);
            doc.ClearSelection2(true);

            // Append is false in every SelectByID2 call here, so each one starts a new selection.
            doc.Extension.SelectByID2(GetResourceString(52598), GetResourceString(14642), 0d, 0d, 0d, false, 0, null, 0);
            EditActiveSketch(doc);
            doc.ClearSelection2(true);

            // The name of the item to delete is built around GetDocTitle, so it depends on the
            // title set earlier.
            doc.Extension.SelectByID2(GetResourceString(52616) + GetDocTitle(doc) + GetResourceString(25794),
                                      GetResourceString(44954), 0d, 0d, 0d, false, 0, null, 0);
            DeleteSelection(doc);
            // Contour selection is enabled and the document is shown only after the deletion.
            SetContourSelectionEnabled(GetSelectionManager(doc), true);
            SetModelDocVisible(doc, true);

            // Two features of the same type are selected and unsuppressed in turn.
            doc.Extension.SelectByID2(GetResourceString(52640), GetResourceString(51030), 0d, 0d, 0d, false, 0, null, 0);
            UnsuppressSelection(doc);
            doc.ClearSelection2(true);

            doc.Extension.SelectByID2(GetResourceString(52670), GetResourceString(51030), 0d, 0d, 0d, false, 0, null, 0);
            UnsuppressSelection(doc);
            // A final rebuild runs after both unsuppressions, then the view is fitted to the
            // model.
            RebuildDoc(doc, 1);
            ZoomModelToFit(doc);

            // The property manager below is fetched by configuration name, so the rename must
            // happen first.
            doc.ConfigurationManager.ActiveConfiguration.Name = ((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).Code;

            CustomPropertyManager props = doc.Extension.get_CustomPropertyManager(doc.ConfigurationManager.ActiveConfiguration.Name);
            int textType = (int)swCustomInfoType_e.swCustomInfoText;
            // Every property is added as text, and numeric values go through ToString, so their
            // format follows the current culture.
            props.Add2(GetResourceString(51294), textType, GetHostDocumentTitle());
            props.Add2(GetResourceString(50190), textType, ((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).Code.ToString());
            props.Add2(GetResourceString(50216), textType, ReadMeasureLength(CurrentPlot()).ToString());
            props.Add2(GetResourceString(50198), textType, CurrentPlot().Scale.ToString());
            props.Add2(GetResourceString(50208), textType, ((PanelSpec.Body)ReadMeasureSource(CurrentPlot())).Pitch.ToString());
            // The teeth counts come from casting InnerNode and OuterNode to BendSettings.
            props.Add2(GetResourceString(52700), textType, ((ProfileData.BendSettings)CurrentPlot().InnerNode).Teeth.ToString());
            props.Add2(GetResourceString(52710), textType, ((ProfileData.BendSettings)CurrentPlot().OuterNode).Teeth.ToString());
        }
    }
}
