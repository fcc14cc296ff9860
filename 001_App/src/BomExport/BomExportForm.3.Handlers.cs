namespace BomExport
{
    using System.Windows.Forms;

    // The load and closing handlers of the BOM-table export form (BomExportForm.3.cs), in no file of the first
    // commit; written from the fields they serve (inferred).
    internal partial class BomExportForm
    {
        /// <summary>Takes the active document, its selection manager and the math utility the form's members use.</summary>
        private void LoadActiveDocument()
        {
            this.model = (SolidWorks.Interop.sldworks.ModelDoc2)ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocument(false);
            this.selectionManager = this.model == null ? null : (SolidWorks.Interop.sldworks.SelectionMgr)this.model.SelectionManager;
            object app = SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
            this.mathUtility = app == null ? null : (SolidWorks.Interop.sldworks.MathUtility)((SolidWorks.Interop.sldworks.ISldWorks)app).GetMathUtility();
            this.isActive = true;
        }

        /// <summary>The form is no longer active once it closes.</summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            this.isActive = false;
        }
    }
}
