/*
 * Handles save events for a part document so that a companion file with the part's base name is
 * carried along when the part is saved under a new name. doc_FileSaveAsNotify2 records the old
 * path in static SolidWorksAuthorWriter fields, and doc_FileSaveAsNotify records the new file name
 * and decides, possibly through a dialog, whether to proceed. That pre-save handler may also open
 * the companion drawing silently and leave it in swModel. doc_FileSavePostNotify then writes the
 * companion next to the new part and repoints its reference, either by saving the drawing through
 * the SolidWorks API or by a plain file copy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorksTools;
using SolidWorksTools.File;
using TaltaZo;
using SolidWorksAuthorTagging;
using ChoiceDialogs;
using WindowLayoutTools;
using WindowTools;

namespace TaltaZo
{
    public class PartEventHandler
    : DocumentEventHandler
    {

        PartDoc myModel;
        /// <summary>
        /// Drawing opened by doc_FileSaveAsNotify and reused by doc_FileSavePostNotify; it is set
        /// back to null once the post-save step saves and closes it.
        /// </summary>
        ModelDoc2 swModel;

        /// <summary>
        /// The cast requires a part document; any other ModelDoc2 makes the constructor throw
        /// InvalidCastException.
        /// </summary>
        public PartEventHandler(ModelDoc2 modDoc, SwAddin addin) : base(modDoc, addin)
        {
            myModel = (PartDoc)modDoc;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int doc_ChangeCustomPropertyNotify(string propName, string Configuration, string oldValue, string NewValue, int valueType)
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int doc_FileSaveAsNotify2(string FileName)
        {
            try
            {
                bool noLocalFile = true;

                // A path counts as local only if it contains a backslash and the file already
                // exists; an unsaved document's name fails this test.
                if (FileName.IndexOf('\\') != -1 && File.Exists(FileName))
                    noLocalFile = false;

                SolidWorksAuthorWriter.DefaultPropertyValue = "";

                if (noLocalFile)
                {
                    // Clearing both names tells doc_FileSaveAsNotify, which tests
                    // AuthorPropertyName for emptiness, that there is no previous file to carry a
                    // companion from.
                    SolidWorksAuthorWriter.TitlePropertyName = "";
                    SolidWorksAuthorWriter.AuthorPropertyName = "";
                }
                else
                {
                    // TitlePropertyName keeps the full old path and AuthorPropertyName keeps only
                    // its file name, e.g. "C:\p\a.SLDPRT" gives "a.SLDPRT".
                    SolidWorksAuthorWriter.TitlePropertyName = FileName;
                    SolidWorksAuthorWriter.AuthorPropertyName = FileName;

                    if (SolidWorksAuthorWriter.AuthorPropertyName.IndexOf('\\') != -1)
                        SolidWorksAuthorWriter.AuthorPropertyName = SolidWorksAuthorWriter.AuthorPropertyName.Substring(SolidWorksAuthorWriter.AuthorPropertyName.LastIndexOf('\\') + 1);
                }
            }
            catch { }
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int doc_FileSaveAsNotify(string FileName)
        {
            // Only the new file name is kept, without folders: "D:\q\b.SLDPRT" becomes "b.SLDPRT".
            SolidWorksAuthorWriter.DefaultPropertyValue = FileName;

            if (SolidWorksAuthorWriter.DefaultPropertyValue.IndexOf('\\') != -1)
                SolidWorksAuthorWriter.DefaultPropertyValue = SolidWorksAuthorWriter.DefaultPropertyValue.Substring(SolidWorksAuthorWriter.DefaultPropertyValue.LastIndexOf('\\') + 1);

            try
            {
                if (SolidWorksAuthorWriter.AuthorPropertyName.Length == 0)
                {
                    if (WindowLayoutTools.SettingsStore.GetToolTipsEnabled())
                    {
                        ModelDoc2 currentModel = (ModelDoc2)iSwApp.ActiveDoc;
                        SolidWorksAuthorWriter.ApplyAuthorProperty(currentModel);
                    }
                    return 0;
                }

                // Swaps the old path's last extension for ".SLCBOX", so "C:\p\a.SLDPRT" gives
                // "C:\p\a.SLCBOX".
                string sMsgText = SolidWorksAuthorWriter.TitlePropertyName.Remove(SolidWorksAuthorWriter.TitlePropertyName.LastIndexOf('.')) + ".SLCBOX";

                if (!File.Exists(sMsgText))
                {
                    // Clearing IsInitialized makes doc_FileSavePostNotify return at its first
                    // check.
                    SolidWorksAuthorWriter.IsInitialized = false;
                    return 0;
                }

                // The lower-case comparison lets ".SLDPRT" and ".sldprt" both pass.
                if (!SolidWorksAuthorWriter.DefaultPropertyValue.ToLower().EndsWith(".sldprt"))
                    return 0;

                ModelDoc2 activeModel = (ModelDoc2)iSwApp.ActiveDoc;

                // Values 3 and 4 stand for a remembered yes or no, so the dialog is skipped;
                // values 1 and 2 leave the dialog to be shown again on the next save.
                if (SolidWorksAuthorWriter.SeparatorIndex > 2)
                {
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
                    // OK and Yes both proceed, Cancel and No both stop, and Yes and No are
                    // remembered through SeparatorIndex. Any other result changes nothing and lets
                    // the code go on.
                    ChoiceDialog frm = new ChoiceDialog();
                    DialogResult result = frm.ShowDialog();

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

                swModel = null;

                // When this setting is on, the post-save step copies the file and needs no open
                // drawing, so nothing is opened here.
                if (WindowLayoutTools.SettingsStore.GetSavePromptEnabled())
                    return 0;

                int longstatus = 0;
                int longwarnings = 0;
                // The drawing is opened silently and kept in swModel. The original part is then
                // reactivated by its title so the save goes on with the part as the active
                // document.
                swModel = (ModelDoc2)iSwApp.OpenDoc6(sMsgText, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref longstatus, ref longwarnings);
                iSwApp.ActivateDoc2(activeModel.GetTitle(), false, ref longstatus);
            }
            catch { }
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int doc_FileSavePostNotify(int saveType, string FileName)
        {
            if (SolidWorksAuthorWriter.IsInitialized == false)
                return 0;

            if (FileName.ToLower().EndsWith(".sldprt") == false)
                return 0;

            try
            {
                // Only the three save-as variants are handled; a plain save keeps the part's name
                // and needs no companion.
                if (saveType == (int)swFileSaveTypes_e.swFileSaveAs
                    || saveType == (int)swFileSaveTypes_e.swFileSaveAsCopy
                    || saveType == (int)swFileSaveTypes_e.swFileSaveAsCopyAndOpen)
                {
                    if (SolidWorksAuthorWriter.ComparePathNames(FileName, SolidWorksAuthorWriter.DefaultPropertyValue))
                    {
                        // The old path's ending picks the companion's extension: ".SLCBOX" by
                        // default, or the localized alternative.
                        bool otherExtension = SolidWorksAuthorWriter.TitlePropertyName.EndsWith(LookupString(6786));

                        string extension = ".SLCBOX";
                        if (otherExtension)
                            extension = LookupString(6804);

                        // With old part "C:\p\a.SLDPRT" and new part "D:\q\b.SLDPRT", source is
                        // "C:\p\a.SLCBOX" and target is "D:\q\b.SLCBOX".
                        string sourceFile = SolidWorksAuthorWriter.TitlePropertyName.Remove(SolidWorksAuthorWriter.TitlePropertyName.LastIndexOf('.')) + extension;
                        string targetFile = FileName.Remove(FileName.LastIndexOf('.')) + extension;

                        if (!File.Exists(sourceFile))
                            return 0;

                        // An existing target is never overwritten; the user is told and the step
                        // ends.
                        if (File.Exists(targetFile))
                        {
                            MessageBox.Show(LookupString(6822) + Environment.NewLine + targetFile, LookupString(6856));
                            return 0;
                        }

                        bool copyFile = WindowLayoutTools.SettingsStore.GetSavePromptEnabled();

                        if (!copyFile)
                        {
                            int status = 0;
                            int warnings = 0;

                            // A drawing held from the pre-save step is reused only if its path
                            // matches the source, compared without regard to case.
                            if (swModel != null && swModel.GetPathName().ToLower() != sourceFile.ToLower())
                                swModel = null;

                            if (swModel == null)
                                swModel = (ModelDoc2)iSwApp.OpenDoc6(sourceFile, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref status, ref warnings);

                            if (swModel != null)
                            {
                                ModelDocExtension swModelExt = swModel.Extension;

                                // Saving through the open drawing writes the target, and the
                                // drawing is then closed. ReplaceReferencedDocument then changes
                                // the target's reference from the old part path to the new part's
                                // file name.
                                swModelExt.SaveAs(targetFile, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref status, ref warnings);
                                SwAddin.iswapp2.CloseDoc(swModel.GetPathName());
                                iSwApp.ReplaceReferencedDocument(targetFile, SolidWorksAuthorWriter.TitlePropertyName, SolidWorksAuthorWriter.DefaultPropertyValue);
                                swModel = null;
                            }
                            else
                                copyFile = true;
                        }

                        if (copyFile)
                        {
                            // After the copy, the reference is replaced only if the target file is
                            // actually there. Otherwise a localized notice is written instead.
                            File.Copy(sourceFile, targetFile, true);

                            if (File.Exists(targetFile))
                                iSwApp.ReplaceReferencedDocument(targetFile, SolidWorksAuthorWriter.TitlePropertyName, SolidWorksAuthorWriter.DefaultPropertyValue);
                            else
                                WindowHelper.AddLine(LookupString(6868));
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors in this handler are shown only when debug output is enabled.
                if (WindowLayoutTools.SettingsStore.GetDebugEnabled())
                    WindowHelper.ShowMessage("File Save Post Notify :" + Environment.NewLine + ex.Message);
            }

            return 0;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int OnDestroy()
        {
            // Unhooks the event handlers set up by the base class when the document goes away.
            this.DetachEventHandlers();
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int OnNewSelection()
        {
            return 0;
        }

        /// <summary>
        /// Fetches the localized text for the given numeric id.
        /// </summary>
        private static string LookupString(int id)
        {
            return Localization.ResourceLookup.GetString(id);
        }

    }
}
