using System;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace TaltaZo
{
    /// <summary>
    /// Handles save-as and component events for one assembly document. State is passed between the
    /// pre- and post-save notifications through AddinState.CustomPropertyHelper.
    /// </summary>
    public class AssemblyEventHandler : DocumentEventHandler
    {
        public AssemblyDoc doc = default(AssemblyDoc);
        public SwAddin swAddin = default(SwAddin);
        private ModelDoc2 drawingDoc = default(ModelDoc2);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int doc_FileSaveAsNotify2(string FileName)
        {
            try
            {
                // A document counts as already saved only if FileName contains a directory
                // separator and that file exists. Otherwise CachedStringA and CachedStringB are
                // cleared so later steps treat it as new.
                bool isNewDoc = true;
                if (FileName.IndexOf('\\') != -1 && File.Exists(FileName))
                {
                    isNewDoc = false;
                }
                // CachedStringC is reset here and filled with the target name in
                // doc_FileSaveAsNotify.
                AddinState.CustomPropertyHelper.CachedStringC = "";
                if (isNewDoc)
                {
                    AddinState.CustomPropertyHelper.CachedStringB = "";
                    AddinState.CustomPropertyHelper.CachedStringA = "";
                }
                else
                {
                    AddinState.CustomPropertyHelper.CachedStringB = FileName;
                    AddinState.CustomPropertyHelper.CachedStringA = FileName;
                    if (AddinState.CustomPropertyHelper.CachedStringA.IndexOf('\\') != -1)
                    {
                        AddinState.CustomPropertyHelper.CachedStringA = AddinState.CustomPropertyHelper.CachedStringA.Substring(AddinState.CustomPropertyHelper.CachedStringA.LastIndexOf('\\') + 1);
                    }
                }
            }
            catch
            {
            }
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int doc_FileSaveAsNotify(string FileName)
        {
            ModelDoc2 newDoc = default(ModelDoc2);
            string name = default(string);
            ModelDoc2 curActiveDoc = default(ModelDoc2);
            Dialogs.OptionsForm f = default(Dialogs.OptionsForm);
            System.Windows.Forms.DialogResult res = default(System.Windows.Forms.DialogResult);
            bool flgPostDone = default(bool);
            int errors = default(int);
            int warnings = default(int);

            AddinState.CustomPropertyHelper.CachedStringC = FileName;
            if (AddinState.CustomPropertyHelper.CachedStringC.IndexOf('\\') != -1)
            {
                AddinState.CustomPropertyHelper.CachedStringC = AddinState.CustomPropertyHelper.CachedStringC.Substring(AddinState.CustomPropertyHelper.CachedStringC.LastIndexOf('\\') + 1);
            }

            try
            {
                // An empty CachedStringA means doc_FileSaveAsNotify2 found no existing file, so
                // there is no old companion file to carry over.
                if (AddinState.CustomPropertyHelper.CachedStringA.Length == 0)
                {
                    if (PathSettings.SettingsStore.IsCompactModeEnabled())
                    {
                        newDoc = (ModelDoc2)iSwApp.ActiveDoc;
                        AddinState.CustomPropertyHelper.WriteAuthorProperty(newDoc);
                    }
                    return 0;
                }

                // The file with the same base name and the resource 52 extension is checked. A
                // path without a '.' makes Remove throw, and the empty catch then turns that into
                // a silent return of 0.
                name = AddinState.CustomPropertyHelper.CachedStringB.Remove(AddinState.CustomPropertyHelper.CachedStringB.LastIndexOf('.')) + GetResourceString(52);
                if (!File.Exists(name))
                {
                    // A false CachedFlag makes doc_FileSavePostNotify return at once.
                    AddinState.CustomPropertyHelper.CachedFlag = false;
                    return 0;
                }
                if (!AddinState.CustomPropertyHelper.CachedStringC.ToLower().EndsWith(GetResourceString(88)))
                {
                    return 0;
                }

                curActiveDoc = (ModelDoc2)iSwApp.ActiveDoc;
                // CachedIndex values 1 and 2 record a one-time answer, so the dialog is shown
                // again on the next save-as. Values 3 and 4 record a remembered answer and skip
                // the dialog. A dialog result other than the four handled here leaves both the
                // index and CachedFlag unchanged.
                if (AddinState.CustomPropertyHelper.CachedIndex <= 2)
                {
                    f = new Dialogs.OptionsForm();
                    res = f.ShowDialog();
                    if (res == System.Windows.Forms.DialogResult.OK)
                    {
                        AddinState.CustomPropertyHelper.CachedIndex = 1;
                        AddinState.CustomPropertyHelper.CachedFlag = true;
                    }
                    else if (res == System.Windows.Forms.DialogResult.Cancel)
                    {
                        AddinState.CustomPropertyHelper.CachedIndex = 2;
                        AddinState.CustomPropertyHelper.CachedFlag = false;
                        return 0;
                    }
                    else if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        AddinState.CustomPropertyHelper.CachedIndex = 3;
                        AddinState.CustomPropertyHelper.CachedFlag = true;
                    }
                    else if (res == System.Windows.Forms.DialogResult.No)
                    {
                        AddinState.CustomPropertyHelper.CachedIndex = 4;
                        AddinState.CustomPropertyHelper.CachedFlag = false;
                        return 0;
                    }
                }
                else if (AddinState.CustomPropertyHelper.CachedIndex == 3)
                {
                    AddinState.CustomPropertyHelper.CachedFlag = true;
                }
                else if (AddinState.CustomPropertyHelper.CachedIndex == 4)
                {
                    AddinState.CustomPropertyHelper.CachedFlag = false;
                    return 0;
                }

                // Clear the field so a document from an earlier save is not reused here.
                drawingDoc = null;
                flgPostDone = Dialogs.OptionsForm.OptionEnabled;
                // When OptionEnabled is set, the post-save step copies the file directly, so it
                // does not need to be opened here.
                if (flgPostDone)
                {
                    return 0;
                }
                errors = 0;
                warnings = 0;
                iSwApp.OpenDoc6(name, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref errors, ref warnings);
                // OpenDoc6 can change the active document, so the document that was active before
                // is activated again.
                iSwApp.ActivateDoc2(curActiveDoc.GetTitle(), false, ref errors);
            }
            catch
            {
            }
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int doc_FileSavePostNotify(int saveType, string FileName)
        {
            bool isSaveCopy = default(bool);
            string extension = default(string);
            string origFilePath = default(string);
            string newFilePath = default(string);
            bool copyFlg = default(bool);
            int errors = default(int);
            int warnings = default(int);
            ModelDocExtension docExt = default(ModelDocExtension);

            if (!AddinState.CustomPropertyHelper.CachedFlag)
            {
                return 0;
            }
            if (!FileName.ToLower().EndsWith(GetResourceString(88)))
            {
                return 0;
            }

            try
            {
                // Only the three save-as variants are handled. A plain save needs no copy.
                if (saveType != (int)swFileSaveTypes_e.swFileSaveAs && saveType != (int)swFileSaveTypes_e.swFileSaveAsCopy && saveType != (int)swFileSaveTypes_e.swFileSaveAsCopyAndOpen)
                {
                    return 0;
                }
                // Only act on the save whose target name was captured in doc_FileSaveAsNotify.
                // Other notifications that end in the same extension are ignored.
                if (!AddinState.CustomPropertyHelper.ArePathsEquivalent(FileName, AddinState.CustomPropertyHelper.CachedStringC))
                {
                    return 0;
                }

                // A CachedStringB ending in resource 6718 selects the alternate extension from
                // resource 6608.
                isSaveCopy = AddinState.CustomPropertyHelper.CachedStringB.EndsWith(GetResourceString(6718));
                extension = GetResourceString(52);
                if (isSaveCopy)
                {
                    extension = GetResourceString(6608);
                }
                // Both paths keep their base names and only swap in the extension, so the old and
                // new companion files share a directory and name with their assemblies.
                origFilePath = AddinState.CustomPropertyHelper.CachedStringB.Remove(AddinState.CustomPropertyHelper.CachedStringB.LastIndexOf('.')) + extension;
                newFilePath = FileName.Remove(FileName.LastIndexOf('.')) + extension;

                if (!File.Exists(origFilePath))
                {
                    return 0;
                }
                // An existing target file is never overwritten. The user is told and nothing is
                // copied.
                if (File.Exists(newFilePath))
                {
                    MessageBox.Show(GetResourceString(6626) + Environment.NewLine + newFilePath, GetResourceString(6660));
                    return 0;
                }

                copyFlg = Dialogs.OptionsForm.OptionEnabled;
                if (!copyFlg)
                {
                    errors = 0;
                    warnings = 0;
                    // A held drawing that belongs to another path is dropped so it is not saved
                    // under the new name.
                    if (drawingDoc != null && drawingDoc.GetPathName().ToLower() != origFilePath.ToLower())
                    {
                        drawingDoc = null;
                    }
                    if (drawingDoc == null)
                    {
                        drawingDoc = (ModelDoc2)iSwApp.OpenDoc6(origFilePath, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref errors, ref warnings);
                    }
                    if (drawingDoc != null)
                    {
                        docExt = null;
                        docExt = drawingDoc.Extension;
                        docExt.SaveAs(newFilePath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref errors, ref warnings);
                        SwAddin.iswapp2.CloseDoc(drawingDoc.GetPathName());
                        // Repoint the new file's reference from the old assembly path in
                        // CachedStringB to the new file name in CachedStringC.
                        iSwApp.ReplaceReferencedDocument(newFilePath, AddinState.CustomPropertyHelper.CachedStringB, AddinState.CustomPropertyHelper.CachedStringC);
                    }
                    else
                    {
                        copyFlg = true;
                    }
                }

                if (copyFlg)
                {
                    File.Copy(origFilePath, newFilePath, true);
                    // A missing file after the copy is logged instead of repointed.
                    if (File.Exists(newFilePath))
                    {
                        iSwApp.ReplaceReferencedDocument(newFilePath, AddinState.CustomPropertyHelper.CachedStringB, AddinState.CustomPropertyHelper.CachedStringC);
                    }
                    else
                    {
                        WindowLogger.RecordEntry(GetResourceString(6672));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged only when this log channel is on. Otherwise they are dropped
                // and the save goes on.
                if (PathSettings.SettingsStore.IsLogChannelEightEnabled())
                {
                    LogWriter.LogIfEnabled(GetResourceString(6690) + ex.Message);
                }
            }
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int OnDestroy()
        {
            // Unhook this handler's events when the assembly closes so no handler stays attached
            // to a closed document.
            DetachEventHandlers();
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int OnNewSelection()
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentStateChange(object componentModel, short newCompState)
        {
            ModelDoc2 swModel = default(ModelDoc2);
            swComponentSuppressionState_e compState = default(swComponentSuppressionState_e);
            swModel = (ModelDoc2)componentModel;
            compState = (swComponentSuppressionState_e)newCompState;
            switch (compState)
            {
                case swComponentSuppressionState_e.swComponentFullyResolved:
                case swComponentSuppressionState_e.swComponentResolved:
                    // Only resolved components have a loaded model to hook. The OpenDocs check
                    // keeps a document from being hooked twice.
                    if (swModel != null && !swAddin.OpenDocs.Contains(swModel))
                    {
                        swAddin.AttachModelDocEventHandler(swModel);
                    }
                    break;
            }
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentStateChange(object componentModel)
        {
            // Display and visual changes carry no state, so a fixed state code is forwarded.
            ComponentStateChange(componentModel, (short)3);
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentStateChangeNotify2(object componentModel, string CompName, short oldCompState, short newCompState)
        {
            return ComponentStateChange(componentModel, newCompState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentStateChangeNotify(object componentModel, short oldCompState, short newCompState)
        {
            return ComponentStateChange(componentModel, newCompState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentDisplayStateChangeNotify(object swObject)
        {
            Component2 swComponent = default(Component2);
            ModelDoc2 swModel = default(ModelDoc2);
            swComponent = (Component2)swObject;
            // A null model is passed through and then ignored by the null check in
            // ComponentStateChange.
            swModel = (ModelDoc2)swComponent.GetModelDoc();
            return ComponentStateChange((object)swModel);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentVisualPropertiesChangeNotify(object swObject)
        {
            Component2 swComponent = default(Component2);
            ModelDoc2 swModel = default(ModelDoc2);
            swComponent = (Component2)swObject;
            swModel = (ModelDoc2)swComponent.GetModelDoc();
            return ComponentStateChange((object)swModel);
        }

        private static string GetResourceString(int id)
        {
            return (string)ResourceHost.StringTable.GetString(id);
        }
    }
}
