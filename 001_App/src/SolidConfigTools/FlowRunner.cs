using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DiagnosticsLogging;
using DocumentAutomation;
using DrawingDocs;
using EmbeddedResources;
using StringResources;
using SwToolbar;

namespace WorkflowRunner
{
internal partial class FlowRunner
{
private object resourceText;
/// <summary>
/// Returns true only when documents are open and the user cancels the close dialog. With no open
/// documents, or any other dialog result, it returns false.
/// </summary>
internal bool ValidateSelection()
{
List<string> paths = SolidWorksDocumentUtils.GetOpenDocumentPaths(false, true, false, false, false);
// Count is never negative, so this branch is taken only for an empty list.
if (GetListCount(paths) <= 0)
return false;
DocumentCloseForm form = new DocumentCloseForm();
// ShowDialog blocks until the dialog closes. Closing it with the window's close box also returns
// Cancel, so that counts as cancelling.
if (ShowDialogForm(form) != DialogResult.Cancel)
return false;
return true;
}
public FlowRunner()
{
// Holds the string-table text for this id, fetched once per instance.
resourceText = CreateHandle(235290);
InitializeInstance(this);
}
/// <summary>
/// Runs once, before the first instance or static member is used, so resource loading always
/// happens ahead of CreateHandle in the instance constructor.
/// </summary>
static FlowRunner()
{
InitializeStatics();
}
internal static int GetListCount(object list)
{
return ((List<string>)list).Count;
}
internal static DialogResult ShowDialogForm(object form)
{
return ((Form)form).ShowDialog();
}
internal static void ClearList(object list)
{
((List<string>)list).Clear();
}
internal static void AppendEntry(object exporter, object text)
{
((SlideExporter)exporter).AppendRow((string)text);
}
internal static void RemoveEntry(object exporter, object text)
{
((SlideExporter)exporter).WriteNotesEntry((string)text);
}
internal static void DisposeResource(object value)
{
DiagnosticLogger.ReportNoStack(value);
}
internal static object CreateHandle(int id)
{
return StringTable.GetString(id);
}
internal static void InitializeStatics()
{
EmbeddedResourceLoader.EnsureInitialized();
}
}
}
