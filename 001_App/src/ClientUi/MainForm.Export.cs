/*
 * Handles export menu toggles and the per-file export of a SolidWorks part. BuildExportFileName
 * works out a target path, opens the document and, if CountExportItems finds anything, passes it
 * to ExportDocumentConfigurations. That method walks configurations and features, selects and
 * unsuppresses each feature, and builds a file name for it. It then either exports directly
 * through a primary call and fallbacks or, while isLoaded is set, builds a drawing through
 * CreateViewAndExport. The isDirty, allSheetsOnly and cancelRequested fields set by the menu
 * handlers go into every direct export call, and the counts gathered become the returned report
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace ClientUi
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Prepares for a new export run by unchecking checkAllFlag, checking cancelMenuItem and
        /// resetting cancelRequested, which is passed unchanged to ExportPrimary and
        /// ExportFallback.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleExportClick(object sender, EventArgs e)
        {
            SetChecked(checkAllFlag, false);
            SetChecked(cancelMenuItem, true);
            cancelRequested = false;
        }

        /// <summary>
        /// Toggles the clicked menu item and keeps isDirty equal to its new checked state, so the
        /// flag given to the export calls always matches the menu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleSelectedViewsClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (!IsChecked(item))
            {
                SetChecked(item, isDirty = true);
            }
            else
            {
                SetChecked(item, isDirty = false);
            }
        }

        /// <summary>
        /// Same toggle pattern as the views handler, mirroring the item's new checked state into
        /// allSheetsOnly for later export calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleAllSheetsClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (!IsChecked(item))
            {
                SetChecked(item, allSheetsOnly = true);
            }
            else
            {
                SetChecked(item, allSheetsOnly = false);
            }
        }

        /// <summary>
        /// Despite its name, returns report text rather than a file name: a looked-up message if
        /// the path is missing or the document won't open, otherwise the export summary or a
        /// nothing-to-export message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildExportFileName(string filePath)
        {
            if (!PathExists(filePath))
            {
                return (string)LookupString(77712);
            }
            string targetPath = filePath;
            // With canSave the file keeps only its own name: for C:\a\b.sldprt, LastIndexOf finds
            // the last backslash, so "\b.sldprt" is appended straight to exportFolder. Otherwise
            // the part of filePath after outputFolder's length is kept, which keeps any subfolder
            // structure below outputFolder.
            if (GetLength(exportFolder) > 0)
            {
                if (canSave)
                {
                    targetPath = (string)Concat2(exportFolder, Substring(filePath, LastIndexOf(filePath, '\\')));
                }
                else
                {
                    targetPath = (string)Concat3(exportFolder, LookupString(2422), Substring(filePath, GetLength(outputFolder)));
                }
                targetPath = (string)AdjustTargetPath(targetPath);
            }
            // The split result is rebuilt from its first two parts with dialogTitle appended at
            // the end, so the path that follows always carries dialogTitle.
            string[] parts = (string[])SplitPath(targetPath);
            targetPath = (string)Concat4(parts[0], LookupString(2422), parts[1], dialogTitle);
            targetPath = (string)NormalizeTargetPath(targetPath);

            ModelDoc2 model = (ModelDoc2)OpenDocument(filePath);
            if (model == null)
            {
                return (string)LookupString(102170);
            }
            // Only documents with at least one counted item are exported; the export method closes
            // the document itself, so the else branch must close it here.
            int itemCount = CountExportItems(documentService, model);
            string result = "";
            if (itemCount > 0)
            {
                string report = ExportDocumentConfigurations(model, targetPath);
                result = (string)Concat3(result, LookupString(3646), report);
            }
            else
            {
                result = (string)Concat2(result, LookupString(102188));
                CloseDocument(GetApplication(), filePath);
            }
            if (isEnabled2)
            {
                SetApplicationFlag(Hosting.HostExtensions.FrontPlane, false);
            }
            return result;
        }

        /// <summary>
        /// Exports each chosen configuration of a part and returns a summary report. A feature
        /// whose target file already exists is not rewritten, and because success stays false it is
        /// counted both as existing and as failed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ExportDocumentConfigurations(ModelDoc2 model, string targetPath)
        {
            int exportedConfigurations = 0;
            int exported = 0;
            int failed = 0;
            int skippedFeatures = 0;
            int existing = 0;
            PartDoc part = (PartDoc)model;
            List<string> configurationNames = new List<string>();
            // With continueOnError only the active configuration is processed; otherwise every
            // configuration name of the model is.
            if (continueOnError)
            {
                configurationNames.Add((string)GetConfigurationName(GetActiveConfiguration(GetConfigurationManager(model))));
            }
            else
            {
                configurationNames.AddRange((string[])GetConfigurationNames(model));
            }
            string report = "";

            foreach (string configurationName in configurationNames)
            {
                // A configuration is handled when it is the only one, or when its case-normalized
                // name does not contain the looked-up token. With two configurations, one whose
                // name holds the token is skipped.
                if (CountOf(configurationNames) <= 1 || IndexOf(NormalizeCase(configurationName), LookupString(102202)) == -1)
                {
                    ShowConfiguration(model, configurationName);
                    Rebuild(model);
                    _ = (Configuration)GetConfiguration(model, configurationName);
                    // Twelve values, three zeros followed by the rows of a 3x3 identity, passed as
                    // an object to both export routines.
                    double[] transform = new double[] {0,0,0,
                        1 , 0 , 0 ,
                        0 , 1 , 0 ,
                        0 , 0 , 1 };
                    object transformData = transform;
                    try
                    {
                        // When IsRestricted reports true and the current second is a multiple of
                        // five, the whole configuration loop stops; any exception from these
                        // checks is ignored and processing continues.
                        if (IsRestricted() && CurrentTime().Second % 5 == 0)
                        {
                            break;
                        }
                    }
                    catch
                    {
                    }
                    List<Feature> features = ((SketchGeometry.RecordReader)documentService).GetFeatures(model, "");
                    List<string> selectedNames = ((SketchGeometry.RecordReader)documentService).GetFeatureNames(model, true);
                    string featureType = (string)LookupString(55284);
                    // selectionNames stays index-aligned with features so the same feature can be
                    // reselected by name after export; featureType is overwritten on each call, so
                    // the last value is used for every reselection.
                    List<string> selectionNames = new List<string>();
                    for (int i = 0; i < FeatureCount(features); i++)
                    {
                        string selectionName = ((IFeature)features[i]).GetNameForSelection(out featureType);
                        selectionNames.Add(selectionName);
                    }
                    // A configuration counts toward exportedConfigurations only when it has at
                    // least one feature.
                    if (FeatureCount(features) > 0)
                    {
                        exportedConfigurations++;
                    }
                    bool multiple = FeatureCount(features) > 1;
                    for (int index = 0; index < FeatureCount(features); index++)
                    {
                        Feature feature = features[index];
                        if (feature != null)
                        {
                            // Filtering by selectedNames applies only when hasChanges is set,
                            // there are several features and the selection list is not empty;
                            // unmatched features are counted as skipped.
                            if (hasChanges && FeatureCount(features) > 1 && CountOf(selectedNames) > 0)
                            {
                                string featureName = (string)TrimName(GetFeatureName(feature));
                                if (!selectedNames.Contains(featureName))
                                {
                                    skippedFeatures++;
                                    continue;
                                }
                            }
                            SelectFeature(feature, false, -1);
                            // A suppressed feature is unsuppressed before export; if that fails, a
                            // note is appended to the report but the export is still attempted.
                            if (IsFeatureSuppressed(feature))
                            {
                                bool unsuppressed = UnsuppressSelection(model);
                                if (!unsuppressed)
                                {
                                    report = (string)Concat3(report, GetFeatureName(feature), LookupString(102236));
                                }
                            }
                            SelectFeature(feature, false, -1);
                            string measure = "";
                            // The measured value is computed only when baseName or emptyValue
                            // contains the token or canSave is set; otherwise measure stays empty
                            // in the file name.
                            if (IndexOf(baseName, LookupString(102260)) != -1 || canSave || IndexOf(emptyValue, LookupString(102260)) != -1)
                            {
                                double value = MeasureFeature(documentService, feature, model, true);
                                measure = value.ToString();
                            }
                            string suffix = (string)(multiple ? TrimName(GetFeatureName(feature)) : "");
                            string fileName = BuildDocumentName(model, targetPath, configurationName, suffix, measure);
                            // With canSave the name is rebuilt from its split parts: the first
                            // part, a token and the measure form the stem, followed by a separator
                            // and the second and third parts.
                            if (canSave)
                            {
                                string[] nameParts = (string[])SplitPath(fileName);
                                string stem = (string)Concat3(nameParts[0], LookupString(102270), measure);
                                fileName = (string)Concat4(stem, LookupString(2422), nameParts[1], nameParts[2]);
                            }
                            string folder = (string)GetDirectoryName(fileName);
                            // Creates the target folder first so the export or save call can write
                            // the file.
                            if (!DirectoryExists(folder))
                            {
                                CreateDirectory(folder);
                            }
                            bool success = false;
                            if (PathExists(fileName))
                            {
                                existing++;
                            }
                            else if (isLoaded)
                            {
                                string noteText = (string)BuildNoteText(documentService, emptyValue, model, configurationName, suffix, measure);
                                success = CreateViewAndExport(model, fileName, noteText);
                            }
                            else
                            {
                                // Selection is cleared and the feature reselected after
                                // PrepareModel, so the export calls see only this feature
                                // selected.
                                PrepareModel(documentService, model);
                                ClearSelection(model, true);
                                SelectFeature(feature, false, -1);
                                // ExportPrimary runs only when isEnabled is set; its exceptions
                                // are logged. ExportFallback is tried next, and once more without
                                // a catch if it still fails, so an exception there leaves this
                                // method.
                                if (isEnabled)
                                {
                                    try
                                    {
                                        success = ExportPrimary(part, fileName, GetPathName(model), exportScaleMode, cancelRequested, transformData, isDirty, allSheetsOnly, bufferSize, exportOptions);
                                    }
                                    catch (Exception ex)
                                    {
                                        WriteLog(Concat2(LookupString(102280), GetMessage(ex)));
                                    }
                                }
                                if (!success)
                                {
                                    try
                                    {
                                        success = ExportFallback(part, fileName, GetPathName(model), exportScaleMode, cancelRequested, transformData, isDirty, allSheetsOnly, bufferSize, exportOptions);
                                    }
                                    catch (Exception ex)
                                    {
                                        WriteLog(Concat2(LookupString(102322), GetMessage(ex)));
                                    }
                                }
                                if (!success)
                                {
                                    success = ExportFallback(part, fileName, GetPathName(model), exportScaleMode, cancelRequested, transformData, isDirty, allSheetsOnly, bufferSize, exportOptions);
                                }
                            }
                            if (success)
                            {
                                // Writes the exported file name into column 2 of the last row of
                                // dataTable.
                                SetCellValue(GetRowAt(GetRows(dataTable), GetArrayLength(GetRows(dataTable)) - 1), 2, fileName);
                                exported++;
                            }
                            else
                            {
                                failed++;
                            }
                            // With several features each one is suppressed again by its selection
                            // name after export, so the next feature is exported without it.
                            if (multiple)
                            {
                                SelectById(GetExtension(model), selectionNames[index], featureType, 0d, 0d, 0d, false, 0, null, 0);
                                SuppressSelection(model);
                                ClearSelection(model, true);
                            }
                        }
                    }
                }
            }
            // Closes the model after all configurations, including when the loop was stopped
            // early.
            CloseDocument(GetApplication(), GetPathName(model));

            // The exported count is always reported; the configuration count only when above one,
            // and the skipped, failed and existing counts only when nonzero.
            report = (string)Concat4(report, LookupString(64306), exported.ToString(), LookupString(102362));
            if (exportedConfigurations > 1)
            {
                report = (string)Concat4(report, LookupString(102368), exportedConfigurations.ToString(), LookupString(102376));
            }
            if (skippedFeatures > 0)
            {
                report = (string)Concat4(report, LookupString(102388), skippedFeatures.ToString(), LookupString(102400));
            }
            if (failed > 0)
            {
                report = (string)Concat3(report, LookupString(102416), failed.ToString());
            }
            if (existing > 0)
            {
                report = (string)Concat4(report, LookupString(102428), existing.ToString(), LookupString(102464));
            }
            return report;
        }

        /// <summary>
        /// Despite its name, looks for a drawing template rather than asking for a folder. It
        /// starts from an install-folder path chosen by major version (a different one below 20),
        /// falls back to the host's first drawing template, and returns an empty string unless the
        /// final path exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string PromptForOutputFolder()
        {
            string templatePath = (string)Concat2(GetInstallFolder(), LookupString(102470));
            if (GetMajorVersion() < 20)
            {
                templatePath = (string)Concat2(GetInstallFolder(), LookupString(102530));
            }
            if (!PathExists(templatePath))
            {
                List<string> templates = Hosting.HostExtensions.GetDrawingTemplates();
                if (CountOf(templates) > 0)
                {
                    templatePath = templates[0];
                }
            }
            if (PathExists(templatePath))
            {
                return templatePath;
            }
            return "";
        }

        /// <summary>
        /// Builds a drawing from the template, places a view of the model and a note at the same
        /// point (half of sheet properties 5 and 6), saves the drawing to filePath and closes it.
        /// It returns true once the save call has been made.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CreateViewAndExport(ModelDoc2 model, string filePath, string noteText)
        {
            ModelDoc2 drawing = null;
            string templatePath = PromptForOutputFolder();
            // If no template is found, the user is warned and isLoaded is cleared, so later
            // features take the direct export path. This call then returns false without creating
            // the drawing.
            if (!PathExists(templatePath))
            {
                ShowMessage(LookupString(102594), LookupString(102712));
                isLoaded = false;
                return false;
            }
            drawing = (ModelDoc2)NewDocument(Hosting.HostExtensions.FrontPlane, templatePath, 12, 12d, 12d);
            DrawingDoc drawingDoc = (DrawingDoc)drawing;
            Sheet sheet = (Sheet)GetCurrentSheet(drawingDoc);
            object properties = GetSheetProperties(sheet);
            double[] sheetProperties = (double[])properties;
            SolidWorks.Interop.sldworks.View view = (SolidWorks.Interop.sldworks.View)CreateFlatPatternView(drawingDoc, GetPathName(model), "", sheetProperties[5] / 2, sheetProperties[6] / 2, 0d, !hideTangentEdges, false);
            // ConfigureView runs only when closeAfterExport is set; the view otherwise keeps its
            // defaults, with tangent edges shown unless hideTangentEdges is set.
            if (closeAfterExport)
            {
                ConfigureView(documentService, drawing, view);
            }
            ClearSelection(drawing, true);
            Rebuild(drawing);
            Annotations.NoteStamp stamp = new Annotations.NoteStamp(false);
            AddNote(stamp, drawing, noteText, sheetProperties[5] / 2, sheetProperties[6] / 2);
            // The drawing is saved under the export file name, then closed by its title so no
            // extra document stays open for the next feature.
            SaveDocumentAs(drawing, filePath);
            CloseDocument(Hosting.HostExtensions.FrontPlane, GetTitle(drawing));
            return true;
        }
    }
}
