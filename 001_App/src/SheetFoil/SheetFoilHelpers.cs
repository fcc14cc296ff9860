// The helpers the foil-file form calls under names no file holds, written from its calls. They sit in the form's own
// namespace, so they come before the static DrawingTables.CurveFileHelper and SketchGeometry.RecordReader of its usings.
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace SheetFoil
{
    /// <summary>The text-file helper the form creates: TextFileUtilities.FileTextHelpers (ReadLines, the file-name sort).</summary>
    internal class CurveFileHelper : TextFileUtilities.FileTextHelpers
    {
        internal List<string> SortFileNames(List<string> paths) => SortByFileName(paths);
        internal static void LogError(object message) => DrawingTables.CurveFileHelper.ReportSilently(message);
    }

    /// <summary>Checks and mass values of the part the form cuts.</summary>
    internal class RecordReader
    {
        /// <summary>Inferred: the model is valid when it rebuilds.</summary>
        internal static bool ValidateModel(ModelDoc2 model, bool showErrors) => model != null && model.EditRebuild3();

        /// <summary>Inferred: the volume of the part's bodies (the form compares volumes before and after a cut).</summary>
        internal double GetMassProperty(ModelDoc2 model, int kind)
        {
            MassProperty mass = model.Extension.CreateMassProperty() as MassProperty;
            return mass == null ? 0 : mass.Volume;
        }
    }

    namespace Session
    {
        internal static class SessionGuard
        {
            /// <summary>True when SolidWorks has an active document.</summary>
            internal static bool HasActiveModel() => Hosting.HostExtensions.GetActiveDocument() != null;
        }
    }

    namespace AppSettings
    {
        internal static class SettingsStore
        {
            /// <summary>The last chosen folder (the user-data value of that name).</summary>
            internal static string KY_LastSelPath { get => Factories.SettingsStore2.KY_LastSelPath; set => Factories.SettingsStore2.KY_LastSelPath = value; }
        }
    }
}
