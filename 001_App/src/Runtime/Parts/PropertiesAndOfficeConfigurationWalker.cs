using System;
using SolidWorks.Interop.sldworks;

namespace AssemblyTools
{
    // Walks a model's configurations / components and applies property and material values (the class is in no file; its
    // members are written from their callers: DataImport.ExportForm, DataExportTool.MainForm). Partial: other parts add theirs.
    internal partial class ConfigurationWalker
    {
    }
}
