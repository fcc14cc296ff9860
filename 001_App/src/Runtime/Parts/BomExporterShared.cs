// Members BomExport.BomExporter calls and no file holds, each handing on to the class that does the same
// work for BomExporter.BomExportForm (the built form of the same job).
using System.Collections;
using SolidWorks.Interop.sldworks;
using Session = BinderServices.SolidWorksSessionManager;

namespace AssemblyTools
{
    internal partial class ConfigurationWalker
    {
        /// <summary>The values of the named properties of a component (its referenced configuration) or, with no component,
        /// of the document (its active configuration); "" where a property is missing.</summary>
        internal string[] hWoJV8iwksH(string[] names, Component2 component, ModelDoc2 document)
        {
            return App.CustomProperties.CustomPropertyReader.GetPropertyValues(new System.Collections.Generic.List<string>(names), component, document, false);
        }

        /// <summary>The same values read from the file's own properties instead of a configuration's (inferred).</summary>
        internal string[] xXaJVR6lsr5(string[] names, Component2 component, ModelDoc2 document)
        {
            return App.CustomProperties.CustomPropertyReader.GetPropertyValues(new System.Collections.Generic.List<string>(names), component, document, true);
        }
    }
}

namespace ImportModels
{
    internal partial class ColumnIndexParser
    {
        /// <summary>A new workbook in Excel (null, after a message, when Excel can't be had).</summary>
        internal Microsoft.Office.Interop.Excel._Workbook GetOrOpenWorkbook() { return new ExcelExport.ExcelExporter().GetOrOpenWorkbook(); }

        /// <summary>A sheet of the workbook filled with the table.</summary>
        internal Microsoft.Office.Interop.Excel._Worksheet GPVwbfCyWC(System.Data.DataTable table, Microsoft.Office.Interop.Excel._Workbook workbook)
        {
            return new ExcelExport.ExcelExporter().GetOrCreateWorksheet(table, workbook);
        }
    }
}

namespace RuUqAEdu2EvRsse1ORD
{
    /// <summary>The components' suppression around a BOM export: ModelDocumentHelpers.DocumentHelper's map and restore.</summary>
    internal class ComponentCollector
    {
        private readonly ModelDocumentHelpers.DocumentHelper helper = new ModelDocumentHelpers.DocumentHelper();

        internal Hashtable ffsQqNssRk(ModelDoc2 model, ref bool option) { return helper.MapComponentSuppression(model, ref option); }

        internal void DewQjkXJ8m(ModelDoc2 model, Hashtable table, bool option) { helper.ApplyComponentSuppression(model, table, option); }
    }
}

namespace AppState
{
    internal static partial class ControlFlagHelper
    {
        /// <summary>The session's SolidWorks application (null when none runs).</summary>
        internal static ISldWorks zvWJTsdyFGH() { return Session.GetSldWorksInstance(); }

    }
}
