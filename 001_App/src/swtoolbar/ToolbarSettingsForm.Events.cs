using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace swtoolbar
{
    public partial class ToolbarSettingsForm
    {
        /// <summary>The document whose selection hook is held (released on closing or when another is attached).</summary>
        private DPartDocEvents_Event selectionEvents;

        /// <summary>Follows the active document: its selection manager is read and its selection changes hooked.</summary>
        internal void AttachToActiveDocument()
        {
            DetachDocument();
            this.modelDoc = BinderServices.SolidWorksSessionManager.GetActiveDocument();
            if (this.modelDoc == null)
            {
                return;
            }
            this.assemblyDoc = this.modelDoc as AssemblyDoc;
            this.selectionManager = (SelectionMgr)this.modelDoc.SelectionManager;
            this.selectionEvents = this.modelDoc as DPartDocEvents_Event;
            if (this.selectionEvents != null)
            {
                this.selectionEvents.NewSelectionNotify += OnNewSelection;
            }
        }

        private void DetachDocument()
        {
            if (this.selectionEvents != null)
            {
                this.selectionEvents.NewSelectionNotify -= OnNewSelection;
                this.selectionEvents = null;
            }
        }

        private void ToolbarSettingsForm_Load(object sender, EventArgs e)
        {
            OnActiveModelDocChange();
        }

        private void ToolbarSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.selectionTimer.Stop();
            DetachDocument();
        }
    }
}
