/*
 * Handles the form's file and folder pickers and two view-display settings, then applies those
 * settings to a drawing's views. The browse handlers check the chosen file's extension against a
 * looked-up string before writing it into one of several path boxes, and the folder handler sets
 * outputFolder and the link text. The menu handlers only store displayLevel and tangentEdgeStage
 * in fields; ApplyDisplayLevel and ApplyTangentEdgeStage read those fields later as they walk the
 * drawing's views, so a menu choice takes effect only on the next apply. Both apply methods end
 * with the same state check, which can end the session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;


namespace BatchDrawingTool
{
    internal partial class BatchDrawingForm : Form
    {
        /// <summary>
        /// Picks the dialog's start folder from the sender's tag. A matching tag whose box holds an
        /// existing path starts in that path's directory. A matching tag whose box path does not
        /// exist falls through to the recent-paths branch, and failing that the start folder stays
        /// empty.
        /// </summary>
        void OnBrowseTemplateClick(object sender, EventArgs e)
        {
            string initialFolder = "";
            string tag = GetControlTag(sender as Control).ToString();
            if (StringsEqual(tag, LookupString(1120)) && PathExists(GetControlText(templateBox)))
            {
                initialFolder = (string)GetDirectory(GetControlText(templateBox));
            }
            else if (StringsEqual(tag, LookupString(10582)) && PathExists(GetControlText(secondTemplateBox)))
            {
                initialFolder = (string)GetDirectory(GetControlText(secondTemplateBox));
            }
            else if (StringsEqual(tag, LookupString(12098)) && PathExists(GetControlText(thirdTemplateBox)))
            {
                initialFolder = (string)GetDirectory(GetControlText(thirdTemplateBox));
            }
            else if (StringsEqual(tag, LookupString(9220)) && PathExists(GetControlText(tableTemplateBox)))
            {
                initialFolder = (string)GetDirectory(GetControlText(tableTemplateBox));
            }
            else if (UseRecentPaths())
            {
                List<string> recentPaths = DebugChecker.AppHolder.GetRecentPaths();
                if (recentPaths != null && ListCount(recentPaths) > 0)
                {
                    // The last entry, at index count minus one, is taken as the most recent path;
                    // the check above guarantees the list has one.
                    initialFolder = (string)GetDirectory(recentPaths[ListCount(recentPaths) - 1]);
                }
            }

            string selectedFile = (string)SelectFile(LookupString(52386), LookupString(45160), "", initialFolder);
            // An empty selection ends the handler with every box unchanged.
            if (TextLength(selectedFile) <= 0)
            {
                return;
            }
            // The extension runs from the last '.' to the end and is lowercased, so "Plan.TXT"
            // gives ".txt". It is compared with the same looked-up string that was passed to the
            // dialog as its filter.
            string extension = (string)ToLowerText(SubstringFrom(selectedFile, LastIndexOfChar(selectedFile, '.')));
            if (StringsDiffer(extension, LookupString(45160)))
            {
                ShowMessage(LookupString(52410));
                return;
            }

            // The config-path tag writes into tableTemplateBox, and any other tag beyond the first two
            // writes into thirdTemplateBox.
            if (StringsEqual(tag, LookupString(1120)))
            {
                SetControlText(templateBox, selectedFile);
            }
            else if (StringsEqual(tag, LookupString(10582)))
            {
                SetControlText(secondTemplateBox, selectedFile);
            }
            else if (StringsEqual(tag, LookupString(9220)))
            {
                SetControlText(tableTemplateBox, selectedFile);
            }
            else
            {
                SetControlText(thirdTemplateBox, selectedFile);
            }
        }

        /// <summary>
        /// Starts the dialog in the base folder joined with a looked-up subfolder and does nothing
        /// if that folder is not available. The file goes back into the box that was pressed, so
        /// sender must be a TextBox or the cast throws.
        /// </summary>
        void OnPathMouseDown(object sender, MouseEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string startFolder = (string)ConcatText(GetBaseFolder(), LookupString(52434));
            if (!PathAvailable(startFolder))
            {
                return;
            }
            string selectedFile = (string)SelectFile(LookupString(52386), LookupString(45160), "", startFolder);
            if (TextLength(selectedFile) <= 0)
            {
                return;
            }
            string extension = (string)ToLowerText(SubstringFrom(selectedFile, LastIndexOfChar(selectedFile, '.')));
            if (StringsDiffer(extension, LookupString(45160)))
            {
                ShowMessage(LookupString(52410));
                return;
            }
            SetControlText(textBox, selectedFile);
        }

        /// <summary>
        /// Takes the path from ReadSetting with an empty default; an empty value returns with the
        /// box unchanged. The extension check uses the same looked-up string passed as the
        /// setting's second argument, and a mismatch shows a message instead of filling
        /// tableTemplateBox.
        /// </summary>
        void OnBrowseTableTemplateClick(object sender, EventArgs e)
        {
            string configValue = (string)ReadSetting(LookupString(52464), LookupString(52492), "");
            if (TextLength(configValue) <= 0)
            {
                return;
            }
            string extension = (string)ToLowerText(SubstringFrom(configValue, LastIndexOfChar(configValue, '.')));
            if (StringsDiffer(extension, LookupString(52492)))
            {
                ShowMessage(LookupString(52516));
                return;
            }
            SetControlText(tableTemplateBox, configValue);
        }

        void OnBrowseFolder(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            SetDialogRoot(folderDialog, GetDefaultRoot());
            SetDialogDescription(folderDialog, LookupString(52542));
            if (ShowFolderDialog(folderDialog) == DialogResult.OK)
            {
                // outputFolder holds the bare path, while the box shows it with a prefix. Cancelling
                // clears outputFolder, so an earlier choice is dropped.
                outputFolder = GetSelectedPath(folderDialog);
                SetControlText(outputFolderLink, ConcatText(LookupString(52586), GetSelectedPath(folderDialog)));
                StoreFolderPath(GetSelectedPath(folderDialog));
            }
            else
            {
                outputFolder = "";
                SetControlText(outputFolderLink, LookupString(52600));
            }
        }

        /// <summary>
        /// Unchecks and resets the colour of every drop-down item with a non-empty tag, then checks
        /// and highlights the sender, so one tagged level stays checked. Items without a tag are
        /// left as they are. displayLevel comes from the clicked item's tag, so each level item's
        /// tag must convert to an integer.
        /// </summary>
        void OnDisplayLevelClick(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = null;
            IEnumerator enumerator = (IEnumerator)GetItemEnumerator(GetDropDownItems(displayMenu));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    ToolStripItem item = (ToolStripItem)CurrentItem(enumerator);
                    if (GetItemTag(item) == null || TextLength(GetItemTag(item).ToString()) == 0)
                    {
                        continue;
                    }
                    // A tagged item that is not a ToolStripMenuItem makes this cast throw.
                    toolStripMenuItem = (ToolStripMenuItem)item;
                    SetChecked(toolStripMenuItem, false);
                    SetItemColor(toolStripMenuItem, NormalItemColor());
                }
            }
            finally
            {
                // Disposes the enumerator if it supports it, as a foreach loop would.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }

            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;
            SetChecked(clickedItem, true);
            SetItemColor(clickedItem, SelectedItemColor());
            displayLevel = ToInt(GetItemTag(clickedItem));
            // Reopening the drop-down keeps the menu visible after the click closes it.
            ShowItemDropDown(displayMenu);
        }

        /// <summary>
        /// Returns false only when there is no drawing; level 8 returns true and leaves every view
        /// untouched. Level 7 is passed on as level 3 with its own flag set, and levels 4 to 6 turn
        /// on extended mode. For example, displayLevel 5 gives num 5, extended mode on and the
        /// level-seven flag off. A failed ExportView is only logged and the loop moves on, so the
        /// method still returns true.
        /// </summary>
        internal bool ApplyDisplayLevel(ModelDoc2 swModel, DrawingDoc swDraw)
        {
            if (swDraw == null)
            {
                return false;
            }
            if (displayLevel == 8)
            {
                return true;
            }

            bool isLevelSeven = displayLevel == 7;
            bool useExtendedMode = displayLevel == 6 || displayLevel == 5 || displayLevel == 4;
            int num = displayLevel;
            if (num == 7)
            {
                num = 3;
            }

            View view = (View)swDraw.GetFirstView();
            // Starting one past GetFirstView skips the sheet; a drawing holding only the sheet
            // leaves view null, and the loop does not run.
            view = (View)view.GetNextView();
            while (view != null)
            {
                if (!ExportView(view, false, num, useExtendedMode, isLevelSeven))
                {
                    WriteLog(LookupString(52622));
                }
                view = (View)view.GetNextView();
            }

            try
            {
                // When a check is due, the flag is set, flushed and the session ended only if the
                // current second is a multiple of 6. The empty catch swallows any failure here, so
                // the return value is unaffected.
                if (IsLicenseCheckDue())
                {
                    DateTime dateTime = CurrentTime();
                    if (dateTime.Second % 6 == 0)
                    {
                        SetStateFlag(DebugChecker.AppHolder.StateKey, true);
                        FlushState(DebugChecker.AppHolder.StateKey);
                        EndSession();
                    }
                }
            }
            catch
            {
            }
            return true;
        }

        void OnTangentEdgeStageClick(object sender, EventArgs e)
        {
            // Clearing all three and then checking the clicked item keeps the stage items mutually
            // exclusive. A click on an item outside these three leaves tangentEdgeStage unchanged.
            SetChecked(tangentEdgeStage1Item, false);
            SetChecked(tangentEdgeStage2Item, false);
            SetChecked(tangentEdgeStage3Item, false);

            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            SetChecked(toolStripMenuItem, true);

            // The three items were cleared first, so checking them in order 1, 2, 3 finds the one
            // the click just checked.
            if (IsChecked(tangentEdgeStage1Item))
            {
                tangentEdgeStage = 1;
            }
            else if (IsChecked(tangentEdgeStage2Item))
            {
                tangentEdgeStage = 2;
            }
            else if (IsChecked(tangentEdgeStage3Item))
            {
                tangentEdgeStage = 3;
            }
        }

        /// <summary>
        /// Stage 1 returns without touching the views. Stage 2 maps to mode 1, stage 3 to mode 0,
        /// and any other value, including one no menu click ever set, maps to mode 2. Only swModel
        /// is tested for null.
        /// </summary>
        void ApplyTangentEdgeStage(ModelDoc2 swModel, DrawingDoc swDraw)
        {
            if (swModel == null)
            {
                return;
            }
            if (tangentEdgeStage == 1)
            {
                return;
            }

            int mode = 2;
            if (tangentEdgeStage == 2)
            {
                mode = 1;
            }
            else if (tangentEdgeStage == 3)
            {
                mode = 0;
            }

            // As in ApplyDisplayLevel, the first view is the sheet and is skipped before modes are
            // applied.
            View view = (View)swDraw.GetFirstView();
            view = (View)view.GetNextView();
            // One try wraps the whole walk, so an exception on any view stops it and later views
            // keep their old mode. The error is then logged, which differs from ApplyDisplayLevel,
            // where a failing view only logs and the loop carries on.
            try
            {
                while (view != null)
                {
                    ApplyViewMode(view, mode);
                    view = (View)view.GetNextView();
                }
            }
            catch (System.Exception ex)
            {
                WriteLog(ConcatText(LookupString(52670), ErrorMessage(ex)));
            }

            try
            {
                // Runs the same due-check and one-in-six-seconds session end as ApplyDisplayLevel,
                // with failures swallowed.
                if (IsLicenseCheckDue())
                {
                    DateTime now = CurrentTime();
                    if (now.Second % 6 == 0)
                    {
                        SetStateFlag(DebugChecker.AppHolder.StateKey, true);
                        FlushState(DebugChecker.AppHolder.StateKey);
                        EndSession();
                    }
                }
            }
            catch
            {
            }
        }
    }
}
