/*
 * Reacts to events raised by one assembly document. The three save handlers share state through
 * static properties of CustomPropertyHelper, used here as AddinState. doc_FileSaveAsNotify2
 * records the current path and its file name. doc_FileSaveAsNotify records the target file name
 * and sets IsWriteEnabled, sometimes after asking the user. doc_FileSavePostNotify then uses all
 * of that to copy a drawing from beside the old path to beside the new one, so the three need to
 * run in that order because each reads what the one before it wrote. Component state events all go
 * through one method that attaches a document handler to resolved component models not yet in the
 * add-in's OpenDocs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using PropertyHelpers;
using ZalneVel.Support;
using AddinState = PropertyHelpers.CustomPropertyHelper;

namespace ZalneVel
{
    public class AssemblyEventHandler : DocumentEventHandler
    {
        /// <summary>
        /// Assembly view of the document given to the constructor; the cast there needs that
        /// document to be an assembly.
        /// </summary>
        public AssemblyDoc doc;
        /// <summary>
        /// Add-in whose OpenDocs list and AttachModelDocEventHandler are used when components
        /// resolve.
        /// </summary>
        public SwAddin swAddin;

        public AssemblyEventHandler(ModelDoc2 modDoc, SwAddin addin) : base(modDoc, addin)
        {
            doc = (AssemblyDoc)modDoc;
            swAddin = addin;
        }

        /// <summary>
        /// Records where the document lives before a Save As. A name with no backslash, or one not
        /// on disk, counts as unsaved, and the stored path and name are cleared. Otherwise
        /// EmptyText keeps the full path and DefaultValue only the part after the last backslash,
        /// e.g. C:\w\A.ext gives A.ext. BlankValue is cleared in both cases.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int doc_FileSaveAsNotify2(string FileName)
        {
            try
            {
                bool fileNotSave = true;
                if (FileName.IndexOf('\\') != -1)
                {
                    if (File.Exists(FileName))
                    {
                        fileNotSave = false;
                    }
                }

                AddinState.BlankValue = "";
                if (fileNotSave)
                {
                    AddinState.EmptyText = "";
                    AddinState.DefaultValue = "";
                }
                else
                {
                    AddinState.EmptyText = FileName;
                    AddinState.DefaultValue = FileName;
                    if (AddinState.DefaultValue.IndexOf('\\') != -1)
                    {
                        AddinState.DefaultValue = AddinState.DefaultValue.Substring(AddinState.DefaultValue.LastIndexOf('\\') + 1);
                    }
                }
            }
            catch
            {
            }
            // Any exception is swallowed, so 0 comes back even when the state is only partly set.
            return 0;
        }

        /// <summary>
        /// Stores the target name after its last backslash in BlankValue, then decides
        /// IsWriteEnabled. IsWriteEnabled is set true only after a Yes answer. It is set false on
        /// No or when no companion file exists, and on the other early returns it keeps its earlier
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int doc_FileSaveAsNotify(string FileName)
        {
            AddinState.BlankValue = FileName;
            if (AddinState.BlankValue.IndexOf('\\') != -1)
            {
                AddinState.BlankValue = AddinState.BlankValue.Substring(AddinState.BlankValue.LastIndexOf('\\') + 1);
            }

            try
            {
                // An empty DefaultValue means doc_FileSaveAsNotify2 found no saved source, so
                // there is nothing to copy.
                if (AddinState.DefaultValue.Length == 0)
                {
                    if (SettingsStore.IsAutoAddAuthor())
                    {
                        // The document comes from the application's ActiveDoc, not from this
                        // handler's own fields.
                        ModelDoc2 activeDoc = (ModelDoc2)iSwApp.ActiveDoc;
                        AddinState.ShowPropertyMessage(activeDoc);
                    }
                    return 0;
                }
                // Swaps the stored source path's extension for text 488, so C:\w\A.ext becomes
                // C:\w\A followed by that text. A path with no dot makes Remove throw, and the
                // catch absorbs it.
                string snewFileName = AddinState.EmptyText.Remove(AddinState.EmptyText.LastIndexOf('.')) + GetMessageText(488);
                if (File.Exists(snewFileName))
                {
                    // The dialog appears only when the new name ends with message 524, in any
                    // case; otherwise the flag keeps its earlier value.
                    if (!AddinState.BlankValue.EndsWith(GetMessageText(524), StringComparison.OrdinalIgnoreCase))
                    {
                        return 0;
                    }
                    // Kept so the original document can be brought back by its title after the
                    // drawing opens.
                    ModelDoc2 oldDoc = (ModelDoc2)iSwApp.ActiveDoc;

                    DialogResult dlgResult =
                                  MessageBox.Show(GetMessageText(4842), GetMessageText(4872),
                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.No)
                    {
                        AddinState.IsWriteEnabled = false;
                        return 0;
                    }
                    else
                    {
                        AddinState.IsWriteEnabled = true;
                        int @error = 0;
                        int compWarnings = 0;
                        // The companion drawing is opened silently while the save goes on; the
                        // returned document is not kept.
                        iSwApp.OpenDoc6(snewFileName, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref @error, ref compWarnings);
                        // Opening a document can make it active, so the assembly is reactivated.
                        iSwApp.ActivateDoc2(oldDoc.GetTitle(), false, ref @error);
                    }
                }
                else
                {
                    // No companion file sits beside the source, so the post-save copy is turned
                    // off.
                    AddinState.IsWriteEnabled = false;
                    return 0;
                }
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Copies the companion drawing to sit beside the newly saved file. It only runs when
        /// IsWriteEnabled is set, the saved name ends with text 524, the save is one of the three
        /// Save As kinds, and ArePathsEqual matches the saved path against BlankValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int doc_FileSavePostNotify(int saveType, string FileName)
        {
            if (!AddinState.IsWriteEnabled)
            {
                return 0;
            }
            if (!FileName.EndsWith(GetMessageText(524), StringComparison.OrdinalIgnoreCase))
            {
                return 0;
            }
            try
            {
                if (saveType != (int)swFileSaveTypes_e.swFileSaveAs
                    && saveType != (int)swFileSaveTypes_e.swFileSaveAsCopy
                    && saveType != (int)swFileSaveTypes_e.swFileSaveAsCopyAndOpen)
                {
                    return 0;
                }
                if (!AddinState.ArePathsEqual(FileName, AddinState.BlankValue))
                {
                    return 0;
                }
                // A source path ending with text 4986 switches the companion suffix from text 488
                // to text 4910.
                bool copy = AddinState.EmptyText.EndsWith(GetMessageText(4986));
                string extension = GetMessageText(488);
                if (copy)
                {
                    extension = GetMessageText(4910);
                }
                // Both paths lose their extension and gain the same suffix, e.g. C:\w\A.ext and
                // D:\v\B.ext become C:\w\A and D:\v\B with that suffix added to each.
                string oldFileName = AddinState.EmptyText.Remove(AddinState.EmptyText.LastIndexOf('.')) + extension;
                string fileName = FileName.Remove(FileName.LastIndexOf('.')) + extension;

                // Without a source drawing there is nothing to copy.
                if (!File.Exists(oldFileName))
                {
                    return 0;
                }
                // An existing target is not overwritten; the user is shown its path instead.
                if (File.Exists(fileName))
                {
                    MessageBox.Show(GetMessageText(4928) + Environment.NewLine + fileName, GetMessageText(4962));
                    return 0;
                }
                int @error = 0;
                int compWarnings = 0;
                // Opens the source drawing silently, saves it under the new name in the current
                // format, and closes it by path. If OpenDoc6 returns null, the next line throws
                // and the catch ends the method.
                ModelDoc2 swDoc = iSwApp.OpenDoc6(oldFileName, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref @error, ref compWarnings);
                ModelDocExtension swModelDocExt;
                swModelDocExt = swDoc.Extension;
                bool porp = swModelDocExt.SaveAs(fileName, (int)swSaveAsVersion_e.swSaveAsCurrentVersion,
                    (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref @error, ref compWarnings);
                SwAddin.iswapp2.CloseDoc(swDoc.GetPathName());
            }
            catch
            {
            }
            return 0;
        }

        #region AssemblyEvent

        #region CloseDoc
        /// <summary>
        /// When the assembly is destroyed, its event handlers are detached through the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int OnDestroy()
        {
            DetachEventHandlers();
            return 0;
        }
        #endregion


        /// <summary>
        /// Selection changes are accepted and ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int OnNewSelection()
        {
            return 0;
        }

        #region comp

        /// <summary>
        /// Attaches a handler to a component's model when the new state is resolved or fully
        /// resolved. Other states, null models and models already listed in OpenDocs are skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentStateChange(object componentModel, short newCompState)
        {
            ModelDoc2 modelDoc = (ModelDoc2)componentModel;
            swComponentSuppressionState_e componentSuppressionState = (swComponentSuppressionState_e)newCompState;
            switch (componentSuppressionState)
            {
                case swComponentSuppressionState_e.swComponentFullyResolved:
                    if (modelDoc != null && !swAddin.OpenDocs.Contains(modelDoc))
                    {
                        swAddin.AttachModelDocEventHandler(modelDoc);
                    }
                    break;

                case swComponentSuppressionState_e.swComponentResolved:
                    if (modelDoc != null && !swAddin.OpenDocs.Contains(modelDoc))
                    {
                        swAddin.AttachModelDocEventHandler(modelDoc);
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Treats the model as just resolved; the inner result is discarded and 0 is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentStateChange(object componentModel)
        {
            ComponentStateChange(componentModel, (short)swComponentSuppressionState_e.swComponentResolved);
            return 0;
        }

        /// <summary>
        /// Both state notifications drop the old state and the component name and pass on only the
        /// new state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentStateChangeNotify2(object componentModel, string CompName, short oldCompState, short newCompState)
        {
            return ComponentStateChange(componentModel, newCompState);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentStateChangeNotify(object componentModel, short oldCompState, short newCompState)
        {
            return ComponentStateChange(componentModel, newCompState);
        }

        /// <summary>
        /// Display and visual-property changes take the component's model through the resolved
        /// path, so a model missing from OpenDocs is attached on these events too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentDisplayStateChangeNotify(object swObject)
        {
            Component2 component = (Component2)swObject;
            ModelDoc2 modelDoc = (ModelDoc2)component.GetModelDoc();
            return ComponentStateChange(modelDoc);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ComponentVisualPropertiesChangeNotify(object swObject)
        {
            Component2 component = (Component2)swObject;
            ModelDoc2 modelDoc = (ModelDoc2)component.GetModelDoc();
            return ComponentStateChange(modelDoc);
        }
        #endregion
        #endregion

        /// <summary>
        /// Looks up text by numeric id in ResourceHost.ResourceLookup. The save handlers use it
        /// both for dialog text and for the file suffixes they compare against paths.
        /// </summary>
        internal static string GetMessageText(int id)
        {
            return ResourceHost.ResourceLookup.GetString(id);
        }
    }
}
