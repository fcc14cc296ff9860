/*
 * Reacts to save-as and component events of one assembly document. The three save handlers pass
 * state through static fields of SolidWorksAuthorWriter: doc_FileSaveAsNotify2 records the old
 * path and name, doc_FileSaveAsNotify records the new name and decides, possibly by asking the
 * user, whether the drawing beside the old file should follow, and doc_FileSavePostNotify then
 * saves or copies that drawing next to the new file and repoints its reference. The handlers rely
 * on being called in that order, since each reads what the one before wrote. Component events all
 * funnel into ComponentStateChange, which attaches a document handler to each newly resolved
 * component model the add-in does not yet track.
 */
using System;


using System.Text;


using System.Windows.Forms;



using SolidWorks.Interop.sldworks;

using SolidWorks.Interop.swconst;

using SolidWorks.Interop.swpublished;

using SolidWorksTools;

using SolidWorksTools.File;

using System.IO;




using ChoiceDialogs;

using SolidWorksAuthorTagging;

using WindowLayoutTools;

using WindowTools;





namespace TaltaZo

{
    public class AssemblyEventHandler : DocumentEventHandler

    {

        public AssemblyDoc doc;

        public SwAddin swAddin;



        /// <summary>
        /// Drawing opened by the post-save step. It is reused on a later save only when its path
        /// matches the source drawing case-insensitively, and doc_FileSaveAsNotify clears it once
        /// the user has agreed.
        /// </summary>
        ModelDoc2 oldModel = null;

        public AssemblyEventHandler(ModelDoc2 modDoc, SwAddin addin) : base(modDoc, addin)
        {
            doc = (AssemblyDoc)modDoc;
            swAddin = addin;
        }



        public int doc_FileSaveAsNotify2(string FileName)

        {

            try

            {

                // A bare name with no backslash, or a path not yet on disk, counts as a new file;
                // for example "C:\p\a.x" that exists gives false.
                bool isNewFile = true;



                // a file name with a path that already exists on disk is an existing file

                if (FileName.IndexOf('\\') != -1 && File.Exists(FileName))

                {

                    isNewFile = false;

                }



                // Cleared so a name from an earlier save cannot carry over; doc_FileSaveAsNotify
                // fills it in next.
                SolidWorksAuthorWriter.DefaultPropertyValue = "";



                // An empty AuthorPropertyName is the marker that doc_FileSaveAsNotify reads as a
                // new file.
                if (isNewFile)

                {

                    SolidWorksAuthorWriter.TitlePropertyName = "";

                    SolidWorksAuthorWriter.AuthorPropertyName = "";

                }

                else

                {

                    // Title keeps the full old path, which later builds the drawing paths, while
                    // Author keeps only the name: "C:\p\a.x" becomes "a.x".
                    SolidWorksAuthorWriter.TitlePropertyName = FileName;

                    SolidWorksAuthorWriter.AuthorPropertyName = FileName;



                    if (SolidWorksAuthorWriter.AuthorPropertyName.IndexOf('\\') != -1)

                    {

                        SolidWorksAuthorWriter.AuthorPropertyName = SolidWorksAuthorWriter.AuthorPropertyName.Substring(SolidWorksAuthorWriter.AuthorPropertyName.LastIndexOf('\\') + 1);

                    }

                }

            }

            catch

            {

                

            }



            return 0;

        }



        /// <summary>
        /// Runs after doc_FileSaveAsNotify2 and decides whether the old drawing follows the new
        /// file, storing the decision in IsInitialized for doc_FileSavePostNotify.
        /// </summary>
        public int doc_FileSaveAsNotify(string FileName)

        {

            // Only the name of the new file is kept: "D:\q\b.x" becomes "b.x".
            SolidWorksAuthorWriter.DefaultPropertyValue = FileName;



            // keep only the file name without path details

            if (SolidWorksAuthorWriter.DefaultPropertyValue.IndexOf('\\') != -1)

            {

                SolidWorksAuthorWriter.DefaultPropertyValue = SolidWorksAuthorWriter.DefaultPropertyValue.Substring(SolidWorksAuthorWriter.DefaultPropertyValue.LastIndexOf('\\') + 1);

            }



            try

            {

                if (SolidWorksAuthorWriter.AuthorPropertyName.Length == 0)

                {

                    // new file

                    if (WindowLayoutTools.SettingsStore.GetToolTipsEnabled())

                    {

                        // New files get no drawing handling; when the setting is on, only the
                        // author property is applied to the active model.
                        ModelDoc2 activeModel = (ModelDoc2)iSwApp.ActiveDoc;

                        SolidWorksAuthorWriter.ApplyAuthorProperty(activeModel);

                    }



                    return 0;

                }



                // The drawing sits beside the old file with the same base name: "C:\p\a.x" gives
                // "C:\p\a" plus text 1690. A title without a dot makes Remove throw, and the catch
                // ends the method.
                string drawingPath = SolidWorksAuthorWriter.TitlePropertyName.Remove(SolidWorksAuthorWriter.TitlePropertyName.LastIndexOf('.')) + GetLocalizedText(1690);



                if (!File.Exists(drawingPath))

                {

                    // With no drawing to carry, the post-save step is switched off.
                    SolidWorksAuthorWriter.IsInitialized = false;

                    return 0;

                }



                // This return leaves IsInitialized as an earlier save left it; the post-save step
                // repeats the same suffix check itself.
                if (!SolidWorksAuthorWriter.DefaultPropertyValue.EndsWith(GetLocalizedText(1726), StringComparison.OrdinalIgnoreCase))

                {

                    return 0;

                }



                ModelDoc2 activeDoc = (ModelDoc2)iSwApp.ActiveDoc;



                // SeparatorIndex holds the last dialog answer: 1 (OK) and 2 (Cancel) cover this
                // save only, so the dialog is shown again next time, while 3 (Yes) and 4 (No) are
                // remembered and skip it.
                if (SolidWorksAuthorWriter.SeparatorIndex > 2)

                {

                    // an earlier answer applies to all files

                    if (SolidWorksAuthorWriter.SeparatorIndex == 3)

                    {

                        SolidWorksAuthorWriter.IsInitialized = true;

                    }

                    else if (SolidWorksAuthorWriter.SeparatorIndex == 4)

                    {

                        SolidWorksAuthorWriter.IsInitialized = false;

                        return 0;

                    }

                }

                else

                {

                    // Any result other than the four handled leaves both fields unchanged and
                    // continues.
                    ChoiceDialog dialog = new ChoiceDialog();

                    DialogResult result = dialog.ShowDialog();



                    if (result == DialogResult.OK)

                    {

                        SolidWorksAuthorWriter.SeparatorIndex = 1;

                        SolidWorksAuthorWriter.IsInitialized = true;

                    }

                    else if (result == DialogResult.Cancel)

                    {

                        SolidWorksAuthorWriter.SeparatorIndex = 2;

                        SolidWorksAuthorWriter.IsInitialized = false;

                        return 0;

                    }

                    else if (result == DialogResult.Yes)

                    {

                        SolidWorksAuthorWriter.SeparatorIndex = 3;

                        SolidWorksAuthorWriter.IsInitialized = true;

                    }

                    else if (result == DialogResult.No)

                    {

                        SolidWorksAuthorWriter.SeparatorIndex = 4;

                        SolidWorksAuthorWriter.IsInitialized = false;

                        return 0;

                    }

                }



                // Cleared so the post-save step opens the drawing again instead of reusing one
                // from an earlier save.
                oldModel = null;



                // In copy-only mode nothing is opened; the post-save step copies the file on disk.
                if (WindowLayoutTools.SettingsStore.GetCopyFileOnly())

                {

                    return 0;

                }



                int lastErrors = 0;

                int lastWarnings = 0;



                // Opened silently; the returned document and the error and warning counts are not
                // checked.
                iSwApp.OpenDoc6(drawingPath, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref lastErrors, ref lastWarnings);



                // activate the document that was active before the drawing was opened

                iSwApp.ActivateDoc2(activeDoc.GetTitle(), false, ref lastErrors);

            }

            catch

            {

            }



            return 0;

        }



        /// <summary>
        /// Carries the drawing after the save has finished, only when doc_FileSaveAsNotify set
        /// IsInitialized and the save was a save-as to the name it recorded.
        /// </summary>
        public int doc_FileSavePostNotify(int saveType, string FileName)

        {

            if (!SolidWorksAuthorWriter.IsInitialized)

            {

                return 0;

            }



            if (!FileName.EndsWith(GetLocalizedText(1726), StringComparison.OrdinalIgnoreCase))

            {

                return 0;

            }



            try

            {

                // Plain saves are ignored; only save-as, save-as-copy and save-as-copy-and-open
                // move the drawing.
                if (saveType != (int)swFileSaveTypes_e.swFileSaveAs

                  && saveType != (int)swFileSaveTypes_e.swFileSaveAsCopy

                  && saveType != (int)swFileSaveTypes_e.swFileSaveAsCopyAndOpen)

                {

                    return 0;

                }



                if (!SolidWorksAuthorWriter.ComparePathNames(FileName, SolidWorksAuthorWriter.DefaultPropertyValue))

                {

                    return 0;

                }



                // An old path ending in text 6914 selects text 6804 as the drawing suffix instead
                // of text 1690.
                bool useOtherExtension = SolidWorksAuthorWriter.TitlePropertyName.EndsWith(GetLocalizedText(6914));



                string drawingExtension = GetLocalizedText(1690);



                if (useOtherExtension)

                {

                    drawingExtension = GetLocalizedText(6804);

                }



                // Source and target differ only in folder and base name: old "C:\p\a.x" and new
                // "D:\q\b.x" give "C:\p\a" and "D:\q\b" with the same suffix.
                string sourceDrawing = SolidWorksAuthorWriter.TitlePropertyName.Remove(SolidWorksAuthorWriter.TitlePropertyName.LastIndexOf('.')) + drawingExtension;

                string targetDrawing = FileName.Remove(FileName.LastIndexOf('.')) + drawingExtension;



                if (!File.Exists(sourceDrawing))

                {

                    return 0;

                }



                // An existing target is never overwritten; the user is shown its path and the
                // method stops.
                if (File.Exists(targetDrawing))

                {

                    MessageBox.Show(GetLocalizedText(6822) + Environment.NewLine + targetDrawing, GetLocalizedText(6856));

                    return 0;

                }



                bool copyFile = WindowLayoutTools.SettingsStore.GetCopyFileOnly();



                if (!copyFile)

                {

                    int lastErrors = 0;

                    int lastWarnings = 0;



                    // A drawing kept from another save with a different path is dropped so the
                    // right one is opened.
                    if (oldModel != null && oldModel.GetPathName().ToLower() != sourceDrawing.ToLower())

                    {

                        oldModel = null;

                    }



                    if (oldModel == null)

                    {

                        oldModel = (ModelDoc2)iSwApp.OpenDoc6(sourceDrawing, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref lastErrors, ref lastWarnings);

                    }



                    // If the drawing cannot be opened, the method falls back to a file copy below.
                    if (oldModel == null)

                    {

                        copyFile = true;

                    }

                    else

                    {

                        ModelDocExtension modelExtension = oldModel.Extension;



                        // Saving the open drawing under the target path writes the copy; the
                        // drawing is then closed by its path.
                        modelExtension.SaveAs(targetDrawing, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref lastErrors, ref lastWarnings);



                        SwAddin.iswapp2.CloseDoc(oldModel.GetPathName());



                        // Inside the new drawing, the reference to the old file path is replaced
                        // by the new file name.
                        iSwApp.ReplaceReferencedDocument(targetDrawing, SolidWorksAuthorWriter.TitlePropertyName, SolidWorksAuthorWriter.DefaultPropertyValue);

                    }

                }



                if (copyFile)

                {

                    // Overwrite is allowed, though the target was already checked to be absent.
                    File.Copy(sourceDrawing, targetDrawing, true);



                    if (File.Exists(targetDrawing))

                    {

                        iSwApp.ReplaceReferencedDocument(targetDrawing, SolidWorksAuthorWriter.TitlePropertyName, SolidWorksAuthorWriter.DefaultPropertyValue);

                    }

                    else

                    {

                        // A failed copy is reported as a line in the output window.
                        WindowHelper.AddLine(GetLocalizedText(6868));

                    }

                }

            }

            catch (System.Exception ex)

            {

                // Errors are shown only when debug output is enabled; otherwise the save goes on
                // silently.
                if (WindowLayoutTools.SettingsStore.GetDebugEnabled())

                    WindowHelper.ShowMessage(GetLocalizedText(6886) + ex.Message);

            }



            return 0;

        }



        /// <summary>
        /// Unhooks this handler's events when the document is destroyed.
        /// </summary>
        public int OnDestroy()
        {
            DetachEventHandlers();
            return 0;
        }



        public int OnNewSelection()
        {
            return 0;
        }




        /// <summary>
        /// Handles a component changing state; a componentModel that is not a ModelDoc2 makes the
        /// cast throw.
        /// </summary>
        public int ComponentStateChange(object componentModel, short newCompState)

        {
            ModelDoc2 model = (ModelDoc2)componentModel;

            swComponentSuppressionState_e compState = (swComponentSuppressionState_e)newCompState;



            switch (compState)

            {

                case swComponentSuppressionState_e.swComponentFullyResolved:

                case swComponentSuppressionState_e.swComponentResolved:

                    // The OpenDocs check stops a model from getting a second handler; a null
                    // model, such as one with no loaded document, is skipped.
                    if ((model != null) && (swAddin.OpenDocs.Contains(model) == false))

                    {

                        swAddin.AttachModelDocEventHandler(model);

                    }

                    break;

            }



            return 0;

        }



        /// <summary>
        /// Used by the display and visual-property events, which have no state and are treated as
        /// resolved.
        /// </summary>
        public int ComponentStateChange(object componentModel)
        {
            this.ComponentStateChange(componentModel, (short)swComponentSuppressionState_e.swComponentResolved);

            return 0;
        }




        /// <summary>
        /// The old state and component name are ignored; only the new state matters.
        /// </summary>
        public int ComponentStateChangeNotify2(object componentModel, string CompName, short oldCompState, short newCompState)
        {
            return this.ComponentStateChange(componentModel, newCompState);
        }





        public int ComponentStateChangeNotify(object componentModel, short oldCompState, short newCompState)

        {
            

            return this.ComponentStateChange(componentModel, newCompState);

        }


        /// <summary>
        /// The event passes a component, so its model document is fetched before the shared
        /// handling.
        /// </summary>
        public int ComponentDisplayStateChangeNotify(object swObject)
        {
            Component2 swcomponent = (Component2)swObject;

            ModelDoc2 model = (ModelDoc2)swcomponent.GetModelDoc();


            return this.ComponentStateChange(model);
        }


        public int ComponentVisualPropertiesChangeNotify(object swObject)
        {
            Component2 swcomponent = (Component2)swObject;

            ModelDoc2 model = (ModelDoc2)swcomponent.GetModelDoc();


            return ComponentStateChange(model);
        }



        /// <summary>
        /// Returns the string resource stored under the given numeric id.
        /// </summary>
        internal static string GetLocalizedText(int id)

        {

            return Localization.ResourceLookup.GetString(id);

        }

    }

}
