/*
 * Exports a single feature of a part model to a DWG file. The constructor keeps the given model
 * and its extension and loads a title from the string table, but the export method works on the
 * model passed to it: it prepares that model, selects just the feature and calls the part's export
 * with a fixed alignment. When the options ask for it, ExportToDWG2 is tried first and ExportToDWG
 * is the fallback. A failure of either call is logged as a resource message plus the exception
 * text instead of being thrown.
 */
using System;
using System.Linq;
using System.Text;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Forms;
using App.DrawingViews;

namespace DwgExport
{
    class DwgExporter
    {
        private object title;
        internal object Model;
        internal object ModelExtension;
        /// <summary>
        /// With a null model, Model stays unset and ModelExtension stays null.
        /// </summary>
        internal DwgExporter(ModelDoc2 model)
        {
            ModelExtension = null;
            InitializeEnvironment();
            title = GetResourceString(458658);
            if (model != null)
            {
                Model = model;
                ModelExtension = ((IModelDoc2)Model).Extension;
            }
        }
        internal bool ExportFeatureToDwg(ModelDoc2 model, Feature feature, string filePath, ViewNoteExporter options)
        {
            // The cast throws unless the model is a part document, and it does so before any
            // preparation or selection.
            var part = (PartDoc)model;
            PrepareModel(model);
            // Clearing first leaves the feature as the only selected entity for the export.
            model.ClearSelection2(true);
            feature.Select2(false, -1);
            double[] alignment;
            // Filled as the origin (0,0,0) followed by the unit vectors (1,0,0), (0,1,0) and
            // (0,0,1).
            alignment = new double[12];
            alignment[0] = 0; alignment[1] = 0; alignment[2] = 0;
            alignment[3] = 1; alignment[4] = 0; alignment[5] = 0;
            alignment[6] = 0; alignment[7] = 1; alignment[8] = 0;
            alignment[9] = 0; alignment[10] = 0; alignment[11] = 1;
            object alignmentData = alignment;
            bool cancelled;
            // A true result returns false at once, after the feature has already been selected, so
            // that selection is left in place.
            cancelled = IsPartDocument();
            if (cancelled) { return false; }
            bool exported = false;

            if (options.showBorder)
            {
                try
                {
                    exported = part.ExportToDWG2(filePath, model.GetPathName(), options.depth, options.hasErrors, alignmentData, options.useAbsolutePaths, options.isDirty, options.sheetMetalOptions, options.fileFilter);
                }
                catch (Exception ex)
                {
                    LogError(ConcatTwo(GetResourceString(458710), GetExceptionMessage(ex)));
                }
            }
            // Reached when ExportToDWG2 was skipped, returned false or threw; the older call gets
            // exactly the same arguments.
            if (!exported)
            {
                try
                {
                    exported = part.ExportToDWG(filePath, model.GetPathName(), options.depth, options.hasErrors, alignmentData, options.useAbsolutePaths, options.isDirty, options.sheetMetalOptions, options.fileFilter);
                }
                catch (Exception ex)
                {
                    LogError(ConcatTwo(GetResourceString(458752), GetExceptionMessage(ex)));
                }
            }
            // False when both attempts fail or throw, so export failures show up only in the log
            // and in this result.
            return exported;
        }
        static DwgExporter()
        {
            InitializeStatics();
        }
        internal static void InitializeEnvironment()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
        internal static int GetStringLength(object value)
        {
            return ((string)value).Length;
        }
        internal static object UnwrapValue(object value)
        {
            return FileTools.FileHelper.ParseDirectorySpec(value);
        }
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }
        internal static void LogMessage(object message)
        {
            ProcessAutomation.WindowAutomator.WriteMessage(message);
        }
        internal static void PrepareModel(object model)
        {
            SelectionHelpers.CutListHelper.PrepareModel(model);
        }
        internal static bool IsPartDocument()
        {
            return Automation.UpdateScheduler.ShouldContinuePolling();
        }
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
        internal static void LogError(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.LogError(message);
        }
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
