/*
 * Builds a SolidWorks assembly of a closed loop of alternating link parts wrapped around two
 * circles: it copies two part templates and one assembly template into a user-chosen folder, then
 * resizes and saves the copied parts, then sets three assembly dimensions. It places one component
 * per link along four runs: the smaller circle's arc, a straight run, the larger circle's arc and
 * a return run. The order matters because component insertion uses the saved part paths and the
 * positions come from the dimension values just written. CounterA and CounterB are reused as
 * ref/out slots for API error and warning codes, and CounterC counts finished runs and gates the
 * registration check.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using AssemblyTools;
using ProfileData;

namespace App.Forms
{
    internal partial class BeltDriveForm : Form
    {
        /// <summary>
        /// Any failed precondition or failed open ends the method early without incrementing
        /// CounterC; a failed mate selection only breaks out of the placement loop, so the rest
        /// still runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GenerateAssemblyClick(object sender, EventArgs e)
        {
            if (!IsSolidWorksAvailable())
            {
                return;
            }
            if (!CheckLicense(true))
            {
                return;
            }
            if (GetSolidWorksRevision() < 20)
            {
                ShowInfo(GetResourceString(52720));
                return;
            }
            // Unregistered installs may finish only a few runs, because CounterC is incremented
            // only when the method reaches its end.
            if (CounterC > 2 && !IsRegistered())
            {
                ShowMessage(GetResourceString(52780), GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string templateFolder = (string)ConcatStrings(GetDefaultValue(), GetResourceString(52824));
            string partFile1 = GetResourceString(52854);
            string partFile2 = GetResourceString(52878);
            string assemblyFile = GetResourceString(52902);

            // All three templates are checked before the folder prompt, so the user is never asked
            // for a target folder when nothing could be copied.
            if (!FileExists(ConcatStrings(templateFolder, partFile1))
                || !FileExists(ConcatStrings(templateFolder, partFile2))
                || !FileExists(ConcatStrings(templateFolder, assemblyFile)))
            {
                ShowInfo(GetResourceString(52924));
                return;
            }

            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            SetFolderDescription(folderDialog, GetResourceString(52956));
            if (ShowFolderDialog(folderDialog) != DialogResult.OK)
            {
                return;
            }
            // The appended resource suffix lets ConcatStrings(targetFolder, name) build file paths
            // the same way templateFolder does.
            string targetFolder = (string)ConcatStrings(GetSelectedFolder(folderDialog), GetResourceString(2002));
            DisposeComponent(folderDialog);

            // The documents opened and edited below are these copies, so the templates themselves
            // are not modified.
            CopyFile(ConcatStrings(templateFolder, partFile1), ConcatStrings(targetFolder, partFile1), true);
            CopyFile(ConcatStrings(templateFolder, partFile2), ConcatStrings(targetFolder, partFile2), true);
            CopyFile(ConcatStrings(templateFolder, assemblyFile), ConcatStrings(targetFolder, assemblyFile), true);

            ModelDoc2 part1 = ((ISldWorks)GetSwApp()).OpenDoc6((string)ConcatStrings(targetFolder, partFile1), (int)swDocumentTypes_e.swDocPART, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, string.Empty, ref CounterA, ref CounterB);
            if (part1 == null)
            {
                ShowError(GetResourceString(53034), GetCaption());
                return;
            }
            // AdjustDimensions returns the document to keep using, so the result is reassigned
            // rather than ignored.
            part1 = AdjustDimensions(part1);
            SaveDoc(part1);

            ModelDoc2 part2 = ((ISldWorks)GetSwApp()).OpenDoc6((string)ConcatStrings(targetFolder, partFile2), (int)swDocumentTypes_e.swDocPART, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, string.Empty, ref CounterA, ref CounterB);
            if (part2 == null)
            {
                ShowError(GetResourceString(53058), GetCaption());
                return;
            }
            part2 = AdjustDimensions(part2);
            RedrawDoc(part2);
            RebuildDoc(part2, 1);
            SaveDoc(part2);

            BendSettings minorWheel;
            BendSettings majorWheel;
            // The settings with fewer counts are treated as the minor wheel; on a tie
            // FirstSettings becomes the minor one.
            if (((BendSettings)CurrentPlot().FirstSettings).Count > ((BendSettings)CurrentPlot().SecondSettings).Count)
            {
                minorWheel = (BendSettings)CurrentPlot().SecondSettings;
                majorWheel = (BendSettings)CurrentPlot().FirstSettings;
            }
            else
            {
                minorWheel = (BendSettings)CurrentPlot().FirstSettings;
                majorWheel = (BendSettings)CurrentPlot().SecondSettings;
            }

            ModelDoc2 assemblyModel = ((ISldWorks)GetSwApp()).OpenDoc6((string)ConcatStrings(targetFolder, assemblyFile), (int)swDocumentTypes_e.swDocASSEMBLY, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, string.Empty, ref CounterA, ref CounterB);
            if (assemblyModel == null)
            {
                ShowInfo(GetResourceString(52924));
                return;
            }
            RedrawDoc(assemblyModel);
            ClearSelection(assemblyModel);
            AssemblyDoc assembly = (AssemblyDoc)assemblyModel;

            Dimension dimension = (Dimension)GetDimension(assemblyModel, GetResourceString(53082));
            // Plot values are treated as millimetres and divided by 1000 because the SolidWorks
            // API takes lengths in metres; the same scaling is used for component positions below.
            SetDimensionValue(dimension, CurrentPlot().Radius / 1000d, 1);
            dimension = (Dimension)GetDimension(assemblyModel, GetResourceString(53104));
            SetDimensionValue(dimension, GetDiameter(minorWheel) / 1000d, 1);
            dimension = (Dimension)GetDimension(assemblyModel, GetResourceString(53128));
            SetDimensionValue(dimension, GetDiameter(majorWheel) / 1000d, 1);

            RedrawDoc(assemblyModel);
            ClearSelection(assemblyModel);
            ZoomInView(assemblyModel);

            double pitch = ((PanelSpec.Body)GetBody(CurrentPlot())).Pitch;
            // The major circle is centred at the origin and the minor at (-Radius, 0); e.g. Radius
            // 100, diameters 40 and 80 give centerOffset 20, halfSpan √9600 ≈ 97.98 and halfAngle
            // ≈ 1.369 rad.
            double centerOffset = Absolute(GetDiameter(minorWheel) * 0.5 - GetDiameter(majorWheel) * 0.5);
            double halfSpan = SquareRoot(CurrentPlot().Radius * CurrentPlot().Radius - centerOffset * centerOffset);
            double halfAngle = ArcSine(halfSpan / CurrentPlot().Radius);
            GetDiameter(minorWheel);
            GetDiameter(majorWheel);
            // With that example, the minor arc spans 2·1.369 ≈ 2.738 rad and the major arc the
            // rest of 2π, ≈ 3.545 rad; counts of 12 and 24 give pitches 0.524 and 0.262 rad, so
            // minorCount ≈ 5.23 and majorCount ≈ 13.54 (fractional values).
            double minorArc = halfAngle * 2d;
            double majorArc = 6.283185307179586 - halfAngle * 2d;
            double minorPitch = 6.283185307179586 / minorWheel.Count;
            double majorPitch = 6.283185307179586 / majorWheel.Count;
            double minorCount = minorArc / minorPitch;
            double majorCount = majorArc / majorPitch;
            // straightCount divides the tangent length by the link pitch; e.g. pitch 10 gives
            // about 9.8 links on the straight run.
            double straightCount = halfSpan / ((PanelSpec.Body)GetBody(CurrentPlot())).Pitch;
            // Start angles are measured from each circle's centre: majorStart = -(π/2 - halfAngle)
            // ≈ -0.202 and minorStart = 3π/2 - halfAngle ≈ 3.343 in the example; the minor start X
            // is shifted by -Radius to that circle's centre.
            double majorStart = -(1.5707963267948966 - halfAngle);
            double majorStartX = GetDiameter(majorWheel) * 0.5 * Cosine(majorStart);
            double majorStartY = GetDiameter(majorWheel) * 0.5 * Sine(majorStart);
            double minorStart = 4.71238898038469 - halfAngle;
            double minorStartX = GetDiameter(minorWheel) * 0.5 * Cosine(minorStart) - CurrentPlot().Radius;
            double minorStartY = GetDiameter(minorWheel) * 0.5 * Sine(minorStart);

            ConfigurationWalker walker = new ConfigurationWalker();
            Component2 firstComponent = null;
            Component2 previousComponent = null;
            double correctionAngle = 0d;

            for (int index = 0; index < GetComponentCount(CurrentPlot()); index++)
            {
                bool lockCurrent = false;
                double angle = 0d;
                double x = 0d;
                double y = 0d;

                // Segment bounds are compared against fractional counts, so a segment ends at the
                // first index not below its running total; the four branches run in path order.
                if (index < minorCount)
                {
                    lockCurrent = index == 0;
                    x = GetDiameter(minorWheel) * 0.5 * Cosine(minorStart + index * minorPitch) - CurrentPlot().Radius;
                    y = GetDiameter(minorWheel) * 0.5 * Sine(minorStart + index * minorPitch);
                    angle = minorStart + index * minorPitch;
                }
                else if (index < minorCount + straightCount)
                {
                    double straightIndex = index - minorCount;
                    // The first two links of the straight run are locked, as is the first link of
                    // the minor arc.
                    lockCurrent = straightIndex <= 1d;
                    angle = majorStart;
                    x = minorStartX + straightIndex * ((PanelSpec.Body)GetBody(CurrentPlot())).Pitch * Cosine(halfAngle);
                    y = -minorStartY + straightIndex * ((PanelSpec.Body)GetBody(CurrentPlot())).Pitch * Sine(halfAngle);
                }
                else if (index < minorCount + straightCount + majorCount)
                {
                    double arcIndex = index - minorCount - straightCount;
                    // Only the link whose arcIndex falls in [majorCount-2, majorCount-1) is locked
                    // on the major arc.
                    lockCurrent = arcIndex >= majorCount - 2d && arcIndex < majorCount - 1d;
                    angle = majorStart + arcIndex * majorPitch;
                    x = GetDiameter(majorWheel) * 0.5 * Cosine(angle);
                    y = GetDiameter(majorWheel) * 0.5 * Sine(angle);
                }
                else
                {
                    double returnIndex = index - minorCount - straightCount - majorCount;
                    x = majorStartX - returnIndex * ((PanelSpec.Body)GetBody(CurrentPlot())).Pitch * Cosine(halfAngle);
                    y = -majorStartY + returnIndex * ((PanelSpec.Body)GetBody(CurrentPlot())).Pitch * Sine(halfAngle);
                    // The correction angle is computed only on the first two return links, from
                    // the distance back to the minor start point against the length of the links
                    // still to place, and then reused for every later return link.
                    if (returnIndex <= 1d)
                    {
                        string distanceText = (string)InvokeCalculation(walker, new double[] { x, y, 0d }, new double[] { minorStartX, minorStartY, 0d });
                        double distance = ParseDouble(distanceText);
                        distance *= 0.001;
                        double remainingLength = (GetComponentCount(CurrentPlot()) - index) * ((PanelSpec.Body)GetBody(CurrentPlot())).Pitch;
                        correctionAngle = ArcCosine(distance / remainingLength);
                    }
                    int returnCount = ToShort(returnIndex);
                    angle = minorStart;
                    // From the third return link on, odd and even links tilt by +/-
                    // correctionAngle around minorStart, so consecutive links alternate direction.
                    if (returnCount > 2)
                    {
                        if (returnCount % 2 != 0)
                        {
                            angle = minorStart - correctionAngle;
                        }
                        else
                        {
                            angle = minorStart + correctionAngle;
                        }
                    }
                }

                Component2 component;
                // Odd indices use the first part and even indices the second, so the two link
                // types alternate along the loop.
                if (index % 2 != 0)
                {
                    component = (Component2)AddComponentToAssembly(assembly, GetDocPath(part1), 0, "", false, "", x / 1000d, y / 1000d, 0d);
                }
                else
                {
                    component = (Component2)AddComponentToAssembly(assembly, GetDocPath(part2), 0, "", false, "", x / 1000d, y / 1000d, 0d);
                }

                // Only the first component is selected and passed to ReleaseComponent before
                // positioning.
                if (index == 0)
                {
                    SelectById(GetExtension(assemblyModel), GetComponentSelectId(component), GetResourceString(43032), 0d, 0d, 0d, false, 0, null, 0);
                    ReleaseComponent(assembly);
                }

                InsertComponent(walker, assemblyModel, assembly, component, angle, x / 1000d, y / 1000d, 0d);

                // The first placed component is remembered so the loop can be closed after the
                // last one.
                if (previousComponent == null)
                {
                    firstComponent = component;
                }
                else
                {
                    // Both selections must succeed before AddMate3 is called, because the mate
                    // uses whatever is currently selected; the second call appends to the first
                    // selection.
                    bool firstMateOk = ApplyMate(walker, assemblyModel, previousComponent, GetResourceString(53152), false, 0);
                    bool secondMateOk = ApplyMate(walker, assemblyModel, component, GetResourceString(53166), true, 0);
                    // On a failed selection the loop stops, but the closing mate after the loop
                    // still joins the last placed link to the first.
                    if (!firstMateOk || !secondMateOk)
                    {
                        ShowInfo(GetResourceString(53180));
                        break;
                    }
                    assembly.AddMate3((int)swMateType_e.swMateCOINCIDENT, (int)swMateAlign_e.swMateAlignALIGNED, false, 0.001, 0d, 0d, 0.001, 0.001, 0.5235987755983, 0.5235987755983, 0.5235987755983, false, out CounterA);
                }

                if (lockCurrent)
                {
                    SelectById(GetExtension(assemblyModel), GetComponentSelectId(component), GetResourceString(43032), 0d, 0d, 0d, false, 0, null, 0);
                    LockComponent(assembly);
                }

                previousComponent = component;
            }

            // This closes the loop with a concentric mate between the last and the first
            // component.
            if (firstComponent != null && previousComponent != null)
            {
                ApplyMate(walker, assemblyModel, previousComponent, GetResourceString(53152), false, 0);
                ApplyMate(walker, assemblyModel, firstComponent, GetResourceString(53166), true, 0);
                assembly.AddMate3((int)swMateType_e.swMateCONCENTRIC, (int)swMateAlign_e.swMateAlignALIGNED, true, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, false, out CounterA);
            }

            RedrawDoc(assemblyModel);

            // Any exception in this block only shows a message; the parts are still closed and the
            // assembly saved afterwards.
            try
            {
                // The named feature is unsuppressed only if it was found, but each part is still
                // rebuilt and saved either way.
                bool part1Selected = SelectById(GetExtension(part1), GetResourceString(53212), GetResourceString(51030), 0d, 0d, 0d, false, 0, null, 0);
                if (part1Selected)
                {
                    UnsuppressSelection(part1);
                }
                ForceRebuild(part1, true);
                part1.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref CounterA, ref CounterB);

                bool part2Selected = SelectById(GetExtension(part2), GetResourceString(53212), GetResourceString(51030), 0d, 0d, 0d, false, 0, null, 0);
                if (part2Selected)
                {
                    UnsuppressSelection(part2);
                }
                ForceRebuild(part2, true);
                part2.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref CounterA, ref CounterB);
            }
            catch (Exception)
            {
                string message = GetResourceString(53230);
                message = (string)ReplaceText(message, GetNewLine(), GetNewLine());
                message = (string)ConcatStrings(message, GetResourceString(53300));
                ShowError(message, GetCaption());
            }

            // The parts are closed only after their final save, so the assembly keeps referring to
            // the saved versions.
            CloseDocument(AppState.ControlFlagHelper.SwApp, GetDocPath(part1));
            CloseDocument(AppState.ControlFlagHelper.SwApp, GetDocPath(part2));

            RedrawDoc(assemblyModel);
            ShowNamedView(assemblyModel, GetResourceString(34544), 7);
            SetPreferenceToggle(assemblyModel, 198, true);
            assemblyModel.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref CounterA, ref CounterB);
            // CounterC advances only when a run reaches this point, which feeds the registration
            // gate at the top.
            CounterC++;
        }
    }
}
