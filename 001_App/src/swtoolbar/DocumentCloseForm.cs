/*
 * Form offering four ways to close SolidWorks documents: save and close, or just close, either the
 * active document or every open one. The Load and FormClosing handlers pass the form and a
 * string-table key to the settings manager, which applies the window bounds on opening and builds
 * the window state on closing. Both active-document buttons go through CloseActiveDocument, which
 * does nothing when there is no active document.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.Windows.Forms;

namespace SwToolbar
{
    internal partial class DocumentCloseForm : Form
    {
        private object localizedText1;

        private object localizedText2;

        private object localizedText3;

        private object localizedText4;

        private object localizedText5;

        private object localizedText6;

        private object localizedText7;

        private object localizedText8;

        private object components;

        private object control1;

        private object control2;

        private object control3;

        private object control4;

        private object control5;

        private object control6;

        private object control7;

        /// <summary>
        /// String-table key passed to the settings manager by the load and closing handlers to
        /// identify this window's stored bounds.
        /// </summary>
        private object windowSettingsKey;

        /// <summary>
        /// The components container is disposed only when disposing is true. The base form then
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                ((IDisposable)components).Dispose();
            }
            base.Dispose(disposing);
        }

        internal DocumentCloseForm()
        {
            localizedText1 = StringResources.StringTable.GetString(34962);
            localizedText2 = StringResources.StringTable.GetString(35054);
            localizedText3 = StringResources.StringTable.GetString(35186);
            localizedText4 = StringResources.StringTable.GetString(35278);
            localizedText5 = StringResources.StringTable.GetString(35538);
            localizedText6 = StringResources.StringTable.GetString(35846);
            localizedText7 = StringResources.StringTable.GetString(35938);
            localizedText8 = StringResources.StringTable.GetString(36070);
            windowSettingsKey = StringResources.StringTable.GetString(36202);
            InitializeComponent();
        }

        private void DocumentCloseForm_Load(object sender, EventArgs e)
        {
            // FindForm called on a Form returns the form itself, so the bounds are applied to this
            // window.
            SettingsPersistence.SettingsManager.ApplyWindowBounds(FindForm(), windowSettingsKey);
        }

        private void DocumentCloseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsPersistence.SettingsManager.BuildWindowStateString(FindForm(), windowSettingsKey, false);
        }

        private void HandleNoOp(object sender, EventArgs e)
        {
        }

        private void SaveCloseActiveButton_Click(object sender, EventArgs e)
        {
            CloseActiveDocument(true);
        }

        private void CloseActiveButton_Click(object sender, EventArgs e)
        {
            CloseActiveDocument(false);
        }

        /// <summary>
        /// When save is true, the document goes to SaveAndCloseDocument with true. Otherwise the
        /// application closes it by its path name, and no save step runs here.
        /// </summary>
        private void CloseActiveDocument(bool save)
        {
            ModelDoc2 modelDoc = (ModelDoc2)ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocument(false);
            if (modelDoc == null)
            {
                return;
            }
            if (save)
            {
                SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveAndCloseDocument(modelDoc, true);
                return;
            }
            ((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).CloseDoc(modelDoc.GetPathName());
        }

        private void SaveCloseAllButton_Click(object sender, EventArgs e)
        {
            // Each document returned for the four true flags is saved and closed in turn, one call
            // per document.
            foreach (ModelDoc2 current in DocumentAutomation.SolidWorksDocumentUtils.GetOpenDocuments(true, true, true, true))
            {
                SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveAndCloseDocument(current, true);
            }
        }

        /// <summary>
        /// Closes the open documents through the application in a single call with true, with no
        /// per-document save done here.
        /// </summary>
        private void CloseAllButton_Click(object sender, EventArgs e)
        {
            ((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).CloseAllDocuments(true);
        }

        /// <summary>
        /// The static constructor runs once before the first instance is built, so embedded
        /// resources are initialized before the instance constructor reads the string table.
        /// </summary>
        static DocumentCloseForm()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
