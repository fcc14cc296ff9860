/*
 * Handles two buttons on the options form that work on the active SolidWorks document. The export
 * handler writes two custom properties taken from form fields, then stores the document under a
 * name built by BuildFullPath: either with a save-as dialog, or by saving in place and copying the
 * file. The apply handler checks that the document is an assembly, resets the shared counters and
 * lists, and optionally writes a property on the top document. It then hands each component, or
 * the whole document, to collecting helpers and reports the counters in a summary. BuildFileName
 * and AppendComponentNames read and extend the same text box, chosen by the same condition.
 */
using System; 
using System.Collections.Generic; 
using System.Windows.Forms; 
using SolidWorks.Interop.sldworks; 
using SolidWorks.Interop.swconst; 
using System.Data.OleDb; 
using CoreUtilities; 
using ReflectionServices; 
namespace OptionsDialog
{ 
    internal partial class MainForm : Form
    { 
        private void OnExportClick(object sender, EventArgs e)
        { 
            string configName; 
            bool firstWritten; 
            bool secondWritten; 
            string message, pathName; 
            string[] pathParts; 
            string copyPath; 
            SaveFileDialog dialog; 
            bool saved; 
            if (GetSolidWorksApp() == null) 
            { 
                return; 
            } 
            // Reuses the document cached in TagValue and only fetches the active one when none is
            // held yet.
            if (TagValue == null) 
            { 
                TagValue = (ModelDoc2)GetActiveDocument(ControlEnabler.SwApplication); 
            } 
            // Going over the limit of 240 only shows a message here; the export still goes on,
            // unlike the apply handler, which stops at 120.
            if (!SkipLimitCheck()) 
            { 
                if (RowCount > 240 || IsGreaterThan(GetNumericValue(ShortcutMap), new decimal(240))) 
                { 
                    ShowMessage(GetString(2194), GetString(2242)); 
                } 
            } 
            // An empty configuration name targets the document-level properties; a configuration
            // name is used only when UserName is checked.
            configName = ""; 
            if (IsChecked(UserName)) 
            { 
                configName = (string)GetConfigurationName(GetManagerActiveConfiguration(GetConfigurationManager(TagValue))); 
            } 
            // Both writes are attempted even if the first fails, and each result adds its own
            // success or failure text to the message.
            firstWritten = WriteCustomProperty(TagValue, configName, GetText(LogWriter), GetText(MenuStrip)); 
            secondWritten = WriteCustomProperty(TagValue, configName, GetText(TimeoutSeconds), GetText(ButtonBar)); 
            message = ""; 
            if (firstWritten) 
            { 
                message = (string)Concat2(message, GetString(2348)); 
            } 
            else 
            { 
                message = (string)Concat2(message, GetString(2292)); 
            } 
            if (secondWritten) 
            { 
                message = (string)Concat2(message, GetString(2370)); 
            } 
            else 
            { 
                message = (string)Concat2(message, GetString(2314)); 
            } 
            // When the built name, after normalizing, already matches the ContextMenu text, no
            // save or copy is done and only a note is added.
            if (TextEquals(NormalizeText(BuildFullPath()), NormalizeText(GetText(ContextMenu)))) 
            { 
                message = (string)Concat3(message, NewLine(), GetString(2392)); 
            } 
            else 
            { 
                pathName = (string)GetPathName(TagValue); 
                pathParts = (string[])SplitPath(pathName); 
                // Part 1 of the split path is not used; the BuildFullPath text takes its place
                // between part 0 and part 2.
                copyPath = (string)Concat4(pathParts[0], GetString(2422), BuildFullPath(), pathParts[2]); 
                message = (string)Concat3(message, NewLine(), NewLine()); 
                if (IsChecked(UndoStack)) 
                { 
                    dialog = new SaveFileDialog(); 
                    // The dialog starts in the document's folder, and its proposed name is the
                    // built name followed by split part 2.
                    SetInitialDirectory(dialog, GetDirectoryName(pathName)); 
                    SetFileName(dialog, Concat2(BuildFullPath(), pathParts[2])); 
                    if (ShowSaveDialog(dialog) == DialogResult.OK) 
                    { 
                        saved = SaveDocumentAs(TagValue, GetFileName(dialog)); 
                        if (saved) 
                        { 
                            message = (string)Concat2(message, GetString(2428)); 
                        } 
                        else 
                        { 
                            message = (string)Concat2(message, GetString(2446)); 
                        } 
                    } 
                } 
                else 
                { 
                    // The document is saved first, so the copy takes the file as it now stands on
                    // disk.
                    SaveDocument(TagValue, true); 
                    try
                    { 
                        CopyFile(pathName, copyPath); 
                        message = (string)Concat2(message, GetString(2464)); 
                    } 
                    catch (Exception) 
                    { 
                        // A failed copy does not stop the handler; it only adds a failure line
                        // before the confirmation prompt.
                        message = (string)Concat2(message, GetString(2482)); 
                    } 
                } 
            } 
            // Only OK closes the form; Cancel leaves it open with the properties already written.
            if (AskConfirmation(message, GetString(2512), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) 
            { 
                CloseForm(this); 
            } 
        } 
         
        /// <summary>
        /// The three status handlers are identical: each shows a fixed prefix followed by the
        /// current BuildFullPath result.
        /// </summary>
        private void RefreshStatusFirst(object sender, EventArgs e) =>  SetText(PendingChanges, Concat2(GetString(2524),  BuildFullPath())); 
         
        private void RefreshStatusSecond(object sender, EventArgs e) =>  SetText(PendingChanges, Concat2(GetString(2524),  BuildFullPath())); 
         
        private void RefreshStatusThird(object sender, EventArgs e) =>  SetText(PendingChanges, Concat2(GetString(2524),  BuildFullPath())); 
         
        /// <summary>
        /// Fills the LanguageCode template in two passes, LogWriter text to MenuStrip text and then
        /// TimeoutSeconds text to ButtonBar text; the second pass runs on the first pass's output,
        /// so their order matters when the texts overlap.
        /// </summary>
        private string BuildFullPath() { string result; result = (string)ReplaceText(GetText(LanguageCode), GetText(LogWriter), GetText(MenuStrip)); result = (string)ReplaceText(result, GetText(TimeoutSeconds), GetText(ButtonBar)); return result; } 
         
        /// <summary>
        /// Picks ColumnWidths only when an alternate is asked for and AuthorName is checked,
        /// otherwise ResultCache, and removes two fixed strings from that text.
        /// </summary>
        private string BuildFileName(bool useAlternate)
        { 
            if (useAlternate && IsOptionChecked(AuthorName)) 
            { 
                return (string)ReplaceText(ReplaceText(GetText(ColumnWidths), GetString(2538), ""), GetString(2544), ""); 
            } 
            return (string)ReplaceText(ReplaceText(GetText(ResultCache), GetString(2538), ""), GetString(2544), ""); 
        } 
         
        /// <summary>
        /// Uses the same condition as BuildFileName, so the number is appended to the same box that
        /// BuildFileName just read.
        /// </summary>
        private void AppendComponentNames(bool useAlternate)
        { 
            if (useAlternate && IsOptionChecked(AuthorName)) 
            { 
                SetText(ColumnWidths, AppendValue(GetText(ColumnWidths), FormatValue(GetNumericValue(HistoryEntries)))); 
            } 
            else 
            { 
                SetText(ResultCache, AppendValue(GetText(ResultCache), FormatValue(GetNumericValue(CurrentUser)))); 
            } 
        } 
         
        private void OnApplyClick(object sender, EventArgs e)
        { 
            ModelDoc2 doc; 
            string[] skipped; 
            Configuration config; 
            Component2 root; 
            string configName; 
            CustomPropertyManager propertyManager; 
            bool added; 
            object[] components; 
            AssemblyDoc assembly; 
            string message; 
            if (GetSolidWorksApp() == null) 
            { 
                return; 
            } 
            if (GetActiveDocument(GetSolidWorksApp()) == null) 
            { 
                return; 
            } 
            if (!CanProceed()) 
            { 
                return; 
            } 
            if (!CheckReady(true)) 
            { 
                return; 
            } 
            // When the check is not skipped, TitleBar is disabled and the message shown in every
            // case; the handler stops only when either count is over 120.
            if (!SkipLimitCheck()) 
            { 
                SetEnabled(TitleBar, false); 
                ShowMessage(GetString(2550), GetMessageCaption()); 
                if (RowCount > 120 || IsGreaterThan(GetNumericValue(ShortcutMap), new decimal(120))) 
                { 
                    return; 
                } 
            } 
            doc = (ModelDoc2)GetActiveDocument(GetSolidWorksApp()); 
            if (GetDocumentType(doc) != (int)swDocumentTypes_e.swDocASSEMBLY) 
            { 
                ShowMessage(GetString(2602), GetMessageCaption()); 
                return; 
            } 
            // Stops when ResultCache is empty or equals a reserved string, since every later name
            // is built from it.
            if (GetTextLength(GetText(ResultCache)) == 0 || CompareText(GetText(ResultCache), GetString(2660)) == 0) 
            { 
                ShowMessage(GetString(2684), GetString(2718)); 
                return; 
            } 
            // An empty ColumnWidths falls back to the ResultCache text, so the alternate branch
            // always has a base text.
            if (GetTextLength(GetText(ColumnWidths)) == 0) 
            { 
                SetText(ColumnWidths, GetText(ResultCache)); 
            } 
            // Resets the shared state for a new run; the helpers called below and the summary use
            // these counters and lists.
            ExtraData = new DocumentHelper(); 
            ProcessedCount = 0; 
            PageSize = 0; 
            MaxRetries = 0; 
            ErrorLog = new List<string>(); 
            SkippedLines = new List<string>(); 
            // Splits on both the ASCII comma and the full-width comma, so "a,b，c" gives three
            // entries.
            skipped = (string[])SplitText(GetText(GridView), new char[] { ',', '，' }); 
            SkippedLines.AddRange(skipped); 
            config = (Configuration)GetActiveConfiguration(doc); 
            root = (Component2)GetRootComponent(config); 
            if (IsOptionChecked(SelectionRange)) 
            { 
                configName = ""; 
                if (IsChecked(UserName)) 
                { 
                    configName = (string)GetConfigurationName(GetManagerActiveConfiguration(GetConfigurationManager(doc))); 
                } 
                propertyManager = (CustomPropertyManager)GetCustomPropertyManager(GetExtension(doc), configName); 
                // BuildFileName runs before AppendComponentNames, so the property gets the text as
                // it was before the number is appended.
                added = AddCustomProperty(propertyManager, GetText(LogWriter), BuildFileName(true)); 
                if (added) 
                { 
                    // On the top document a success raises ProcessedCount and a failure raises
                    // PageSize; the summary reports both.
                    ProcessedCount++; 
                } 
                else 
                { 
                    PageSize++; 
                } 
                AppendComponentNames(true); 
            } 
            if (IsOptionChecked(DialogOwner)) 
            { 
                RecentSearches = new List<string>(); 
                WalkComponents(doc); 
            } 
            else 
            { 
                // With Tooltip checked, components come from the assembly call; otherwise only the
                // root component's children are used.
                if (IsChecked(Tooltip)) 
                { 
                    assembly = (AssemblyDoc)doc; 
                    components = (object[])GetAssemblyComponents(assembly, false); 
                } 
                else 
                { 
                    components = (object[])GetChildComponents(root); 
                } 
                // A null or empty component list skips the loop, and the summary then shows the
                // counts as they stand.
                if (components != null && components.Length > 0) 
                { 
                    foreach (object component in components) 
                    { 
                        CollectComponentProperties((Component2)component); 
                    } 
                } 
            } 
            message = (string)Concat3(GetString(2726), ProcessedCount.ToString(), GetString(2740)); 
            message = (string)Concat4(message, GetString(2750), MaxRetries.ToString(), GetString(2762)); 
            // The PageSize part is added only when it is above zero, while ProcessedCount and
            // MaxRetries are always shown.
            if (PageSize > 0) 
            { 
                message = (string)Concat4(message, GetString(2772), PageSize.ToString(), GetString(2784)); 
            } 
            message = (string)Concat3(message, NewLine(), NewLine()); 
            message = (string)Concat2(message, GetString(2790)); 
            ShowMessage(message, GetString(2838)); 
        } 
    } 
} 
