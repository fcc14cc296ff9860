/*
 * Handles save events for a part document and, when a part that already exists on disk is saved
 * under a new name, carries its companion drawing along to the new name. The flow runs from
 * doc_FileSaveAsNotify2 to doc_FileSaveAsNotify to doc_FileSavePostNotify. These handlers pass
 * data only through static fields of CustomPropertyHelper: EmptyText holds the old full path,
 * DefaultValue its file name, BlankValue the new file name, and IsWriteEnabled decides whether the
 * post-save copy runs. Each handler swallows exceptions and returns 0.
 */
using PropertyHelpers;
using ZalneVel.Support;
using TestAddinUtilities = PropertyHelpers.CustomPropertyHelper;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.IO;
using System.Windows.Forms;

namespace ZalneVel
{
    public class PartEventHandler : DocumentEventHandler
    {
        private PartDoc _PartDoc;

        public PartEventHandler(ModelDoc2 modDoc, SwAddin addin) : base(modDoc, addin)
        {
            _PartDoc = (PartDoc)modDoc;
        }


        /// <summary>
        /// Records where the part came from before Save As, so that the later handlers can find the
        /// old drawing.
        /// </summary>
        public int doc_FileSaveAsNotify2(string FileName)
        {
            try
            {
                bool success = true;
                // A name without a backslash skips the existence check, so success stays true and
                // nothing is recorded.
                if (FileName.IndexOf('\\') != -1)
                {
                    if (File.Exists(FileName))
                    {
                        success = false;
                    }
                }
                TestAddinUtilities.BlankValue = "";
                if (success)
                {
                    TestAddinUtilities.EmptyText = "";
                    TestAddinUtilities.DefaultValue = "";
                }
                else
                {
                    // For example, "C:\parts\p1.x" leaves EmptyText as that full path and
                    // DefaultValue as "p1.x".
                    TestAddinUtilities.EmptyText = FileName;
                    TestAddinUtilities.DefaultValue = FileName;
                    if (TestAddinUtilities.DefaultValue.IndexOf('\\') != -1)
                    {
                        TestAddinUtilities.DefaultValue = TestAddinUtilities.DefaultValue.Substring
                            (TestAddinUtilities.DefaultValue.LastIndexOf('\\') + 1);
                    }
                }
            }
            catch
            {

            }
            return 0;
        }

        /// <summary>
        /// Needs doc_FileSaveAsNotify2 to have run first, because it reads the EmptyText and
        /// DefaultValue set there.
        /// </summary>
        public int doc_FileSaveAsNotify(string FileName)
        {
            ModelDoc2 part;
            string drawingPath;
            int errors;
            int warnings;
            // Keeps only the text after the last backslash, so doc_FileSavePostNotify later
            // compares against a bare file name.
            TestAddinUtilities.BlankValue = FileName;
            if (TestAddinUtilities.BlankValue.IndexOf('\\') != -1)
            {
                TestAddinUtilities.BlankValue = TestAddinUtilities.BlankValue.Substring
                    (TestAddinUtilities.BlankValue.LastIndexOf('\\') + 1);
            }
            try
            {
                // An empty DefaultValue means there was no existing source file to follow. In that
                // case only the optional author-property prompt runs.
                if (TestAddinUtilities.DefaultValue.Length == 0)
                {
                    if (SettingsStore.IsAutoAddAuthor())
                    {
                        part = (ModelDoc2)iSwApp.ActiveDoc;
                        TestAddinUtilities.ShowPropertyMessage(part);
                    }
                    return 0;
                }
                // Swaps the old path's extension for resource string 488, for example
                // "C:\parts\p1.x" becomes "C:\parts\p1" + string 488. A path with no '.' makes
                // Remove(-1) throw, and the catch below ends the call.
                drawingPath = TestAddinUtilities.EmptyText.Remove(TestAddinUtilities.EmptyText.LastIndexOf('.')) + LookupString(488);
                if (File.Exists(drawingPath) == false)
                {
                    TestAddinUtilities.IsWriteEnabled = false;
                    return 0;
                }
                if (TestAddinUtilities.BlankValue.EndsWith(LookupString(506), StringComparison.OrdinalIgnoreCase) == false)
                {
                    return 0;
                }
                part = (ModelDoc2)iSwApp.ActiveDoc;
                // The user's answer sets IsWriteEnabled, which is the flag that
                // doc_FileSavePostNotify checks before copying.
                if (MessageBox.Show(LookupString(4842), LookupString(4872), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    TestAddinUtilities.IsWriteEnabled = false;
                    return 0;
                }
                TestAddinUtilities.IsWriteEnabled = true;
                errors = 0;
                warnings = 0;
                iSwApp.OpenDoc6(
                    drawingPath, (int)swDocumentTypes_e.swDocDRAWING,
                    (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "",
                    ref errors, ref warnings);
                // Opening the drawing can make it the active document, so the part is switched
                // back by its title.
                iSwApp.ActivateDoc2(part.GetTitle(), false, ref errors);
            }
            catch
            {

            }
            return 0;
        }

        //保存之后
        public int doc_FileSavePostNotify(int saveType, string FileName)
        {
            // Both checks come before the try block, so a declined prompt or a non-matching name
            // exits without touching the file system.
            if (TestAddinUtilities.IsWriteEnabled == false)
            {
                return 0;
            }
            if (FileName.EndsWith(LookupString(506), StringComparison.OrdinalIgnoreCase) == false)
            {
                return 0;
            }

            try
            {
                string extension;
                string oldDrawingPath;
                string newDrawingPath;
                ModelDoc2 drawingDoc;
                ModelDocExtension swModelDocExt;
                int errors;
                int warnings;
                if (saveType != (int)swFileSaveTypes_e.swFileSaveAs
                    && saveType != (int)swFileSaveTypes_e.swFileSaveAsCopy
                    && saveType != (int)swFileSaveTypes_e.swFileSaveAsCopyAndOpen)
                {
                    return 0;
                }
                // Acts only when the saved name matches the one captured in doc_FileSaveAsNotify,
                // as judged by ArePathsEqual.
                if (TestAddinUtilities.ArePathsEqual(FileName, TestAddinUtilities.BlankValue) == false)
                {
                    return 0;
                }
                // The drawing extension depends on the old path's ending: string 4910 when it ends
                // with string 4892, otherwise string 488.
                bool isAlternateExtension = TestAddinUtilities.EmptyText.EndsWith(LookupString(4892));
                extension = LookupString(488);
                if (isAlternateExtension)
                {
                    extension = LookupString(4910);
                }
                oldDrawingPath = TestAddinUtilities.EmptyText.Remove(TestAddinUtilities.EmptyText.LastIndexOf('.')) + extension;
                newDrawingPath = FileName.Remove(FileName.LastIndexOf('.')) + extension;
                if (File.Exists(oldDrawingPath) == false)
                {
                    return 0;
                }
                // An existing drawing at the new path is never overwritten. The user is shown that
                // path, and the copy stops.
                if (File.Exists(newDrawingPath))
                {
                    MessageBox.Show(LookupString(4928) + Environment.NewLine + newDrawingPath, LookupString(4962));
                    return 0;
                }
                errors = 0;
                warnings = 0;
                // Opens the old drawing silently, saves a copy at the new path in the current
                // format, then closes the drawing it opened by its path.
                drawingDoc = iSwApp.OpenDoc6(
                    oldDrawingPath, (int)swDocumentTypes_e.swDocDRAWING,
                    (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "",
                    ref errors, ref warnings);
                swModelDocExt = (ModelDocExtension)drawingDoc.Extension;
                bool bRet = swModelDocExt.SaveAs(newDrawingPath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion,
                    (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref errors, ref warnings);
                SwAddin.iswapp2.CloseDoc(drawingDoc.GetPathName());
            }
            catch
            {

            }

            return 0;
        }

        public int OnDestroy()
        {
            // Unhooks this document's events, which is the only work done when the document is
            // destroyed.
            DetachEventHandlers();
            return 0;
        }

        public int OnNewSelection()
        {
            return 0;
        }

        private static string LookupString(int id)
        {
            return ResourceHost.ResourceLookup.GetString(id);
        }
    }
}
