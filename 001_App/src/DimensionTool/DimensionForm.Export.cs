// Members of DimensionForm that ExportForm and FlatPatternExportForm (DrawingExport, FlatPatternExport) call and no file
// holds; read as DrawingAutomation2.DrawingDimensionForm's PrepareDrawing / AddViewAnnotations / GetNoteText (same job).
using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;

namespace DimensionTool;

internal partial class DimensionForm
{
	/// <summary>Starts a new drawing: nothing is left selected from an earlier step (inferred).</summary>
	internal void PrepareDrawing(ModelDoc2 model, DrawingDoc drawing)
	{
		model.ClearSelection2(true);
	}

	/// <summary>Dimensions the view in the mode chosen on the form.</summary>
	internal void AddViewAnnotations(ModelDoc2 model, DrawingDoc drawing, View view)
	{
		ProcessView(model, drawing, view);
	}

	/// <summary>The texts of the saved option controls, joined by the separator the callers split at.</summary>
	internal object GetNoteText()
	{
		System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
		foreach (System.Windows.Forms.Control control in SettingsControls)
		{
			if (control != null && control.Text.Length > 0) texts.Add(control.Text);
		}
		return string.Join((string)GetResource(32070), texts.ToArray());
	}
}
