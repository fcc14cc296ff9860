/*
 * Runs the toolbar window. RefreshButtons reads enabled entries from a UTF-8 text file beside the
 * executable, orders them by a saved comma-separated selection, filters them by filterMode and
 * fills buttonPanel with one styled button per entry, each tagged with its ConfigEntry. Favorites
 * and hidden entries are kept as delimiter-wrapped id lists in ConfigEntry.PrimaryPath and
 * SecondaryPath; context-menu handlers edit those lists for the button last entered by the pointer
 * and save them through SettingsManager under keys built from settingsPrefix. Button clicks and
 * tagged menu items write an id to locationWatcher.Value, and OpenFormRequested hands positive ids
 * to OpenForm, which passes openedFromMenu to AppMonitor.FindOrCreateForm. Most remaining members
 * are static one-line wrappers that cast object arguments and forward a single call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using AppStorage;
using App.Dialogs;
using Bootstrap2;
using ColorPalette;
using ComboHistory;
using ContentTools;
using DiagnosticsLogging;
using MaterialModels;
using ProcessAutomation;
using ProcessMonitor.Utilities;
using SettingsPersistence;
using SolidWorksAutomation2;
using TextFileTools;
using Toolbar.Loader;
using Toolbar.Support;
using ToolbarSettings;
using Tracking;

namespace SolidWorksToolbar2
{
    internal partial class ToolbarForm : Form
    {
        /// <summary>
        /// Releases the designer component container before the base Form cleanup, and only on an
        /// explicit Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Key is settingsPrefix, resource string 74318 and "True" or "False" from
        /// AppMonitor.IsDebugMode, so debug and normal runs keep separate window state.
        /// </summary>
        private string WindowStateKey()
        {
            return (string)ConcatThree(settingsPrefix, GetResourceString(74318), AppMonitor.IsDebugMode.ToString());
        }

        /// <summary>
        /// The path, selection and filter keys all share settingsPrefix and differ only in their
        /// resource suffix.
        /// </summary>
        private string PrimaryPathKey()
        {
            return (string)ConcatTwo(settingsPrefix, GetResourceString(74326));
        }

        private string SecondaryPathKey()
        {
            return (string)ConcatTwo(settingsPrefix, GetResourceString(74334));
        }

        private string SelectionKey()
        {
            return (string)ConcatTwo(settingsPrefix, GetResourceString(74342));
        }

        private string FilterModeKey()
        {
            return (string)ConcatTwo(settingsPrefix, GetResourceString(74350));
        }

        /// <summary>
        /// Saves the window state under WindowStateKey and the filter number as text, for example
        /// "8", under FilterModeKey.
        /// </summary>
        private void ToolbarForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SetRegistryValue(GetParentForm(this), WindowStateKey(), true);
            SetRegistryString(FilterModeKey(), filterMode.ToString(), true);
        }

        /// <summary>
        /// Copies the bounds into the static Saved fields, so every ToolbarForm instance shares the
        /// last values reported; the static constructor's -1 means none recorded yet.
        /// </summary>
        private void ToolbarForm_SizeChanged(object sender, EventArgs e)
        {
            SavedLeft = Left;
            SavedTop = Top;
            SavedWidth = Width;
            SavedHeight = Height;
        }

        private void ToolbarForm_LocationChanged(object sender, EventArgs e)
        {
            // Passes nulls because the size handler ignores its arguments.
            ToolbarForm_SizeChanged(null, null);
        }

        private void FilterMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Convert.ToInt16 turns a null Tag into 0 and "8" into 8; a non-numeric string throws
            // FormatException before the filter changes.
            filterMode = Convert.ToInt16(item.Tag);
            SetItemText(filterDropDown, item.Text);
            SetItemImage(filterDropDown, item.Image);
            // The button panel is rebuilt at once with the new filter.
            RefreshButtons();
        }

        /// <summary>
        /// Rebuilds buttonPanel from the entries file, applying the saved order and the current
        /// filter, and appends counts to the filter menu items.
        /// </summary>
        private void RefreshButtons()
        {
            char[] separators = new char[] { ',' };
            // The favorite and hidden lists are reloaded from settings on each rebuild.
            ConfigEntry.PrimaryPath = (string)GetSettingValue(PrimaryPathKey());
            ConfigEntry.SecondaryPath = (string)GetSettingValue(SecondaryPathKey());
            // Only the horizontal DPI is read; it chooses between compact and square buttons
            // below.
            Graphics graphics = CreateGraphics();
            float dpiX = graphics.DpiX;
            Font smallFont = new Font(Font.FontFamily, 8f);
            string selection = (string)GetSettingValue(SelectionKey());
            // The saved order is a comma-separated id list with trailing commas trimmed first, so
            // "7,3," becomes ["7","3"]; an empty setting still yields one empty string.
            string[] selected = selection.TrimEnd(separators).Split(separators);
            string entriesFile = (string)ConcatTwo(GetExecutableFolder(), GetResourceString(74470));
            string imageFolder = (string)ConcatTwo(GetExecutableFolder(), GetResourceString(74508));
            // Each line of the file is parsed as a ConfigEntry, and disabled lines are dropped
            // from every later step.
            List<string> lines = TextHelpers2.ReadAllLines(entriesFile, Encoding.UTF8, false);
            List<string> unselected = new List<string>();
            entries = new List<string>();

            foreach (string line in lines)
            {
                ConfigEntry entry = new ConfigEntry(line);
                if (!entry.IsEnabled)
                {
                    continue;
                }
                // The enabled raw lines are kept for ApplySearch.
                entries.Add(line);
                bool found = false;
                // An enabled line replaces the first selection slot holding its id, so that slot
                // now carries the full line; a duplicated id fills only its first slot, and lines
                // with no slot go to unselected in file order.
                for (int i = 0; i < selected.Length; i++)
                {
                    if (StringsEqual(selected[i], entry.Value))
                    {
                        selected[i] = line;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    unselected.Add(line);
                }
            }

            List<string> ordered = new List<string>();
            ordered.AddRange(selected);
            ordered.AddRange(unselected);

            // Counts cover every enabled entry before filtering, so the menu shows totals whatever
            // filter is active.
            int allCount = 0;
            int visibleCount = 0;
            int favoriteCount = 0;
            int category2Count = 0;
            int category1Count = 0;
            Control.ControlCollection panelControls = (Control.ControlCollection)GetControls(buttonPanel);
            // Old buttons are removed before new ones are added.
            panelControls.Clear();
            int index = 0;

            foreach (string line in ordered)
            {
                ConfigEntry entry = new ConfigEntry(line);
                if (!entry.IsEnabled)
                {
                    continue;
                }
                allCount++;
                if (!entry.SecondaryContainsValue())
                {
                    visibleCount++;
                }
                if (entry.PrimaryContainsValue())
                {
                    favoriteCount++;
                }
                if (StringsEqual(entry.Key, GetResourceString(528)))
                {
                    category2Count++;
                }
                if (StringsEqual(entry.Key, GetResourceString(508)))
                {
                    category1Count++;
                }

                // Mode 1 drops hidden entries, mode 2 keeps only entries whose Key equals string
                // 508, mode 3 only those equal to string 528, and mode 8 only favorites; any other
                // value, 0 included, shows every entry.
                if (filterMode == 1)
                {
                    if (entry.SecondaryContainsValue())
                    {
                        continue;
                    }
                }
                else if (filterMode == 2)
                {
                    if (StringsDiffer(entry.Key, GetResourceString(508)))
                    {
                        continue;
                    }
                }
                else if (filterMode == 3)
                {
                    if (StringsDiffer(entry.Key, GetResourceString(528)))
                    {
                        continue;
                    }
                }
                else if (filterMode == 8)
                {
                    if (!entry.PrimaryContainsValue())
                    {
                        continue;
                    }
                }

                // The image is the folder, the entry value and resource suffix 26856; when it is
                // missing, the fallback image named by string 74540 is used.
                string imagePath = (string)ConcatThree(imageFolder, entry.Value, GetResourceString(26856));
                if (!File.Exists(imagePath))
                {
                    imagePath = (string)ConcatTwo(imageFolder, GetResourceString(74540));
                }

                Button button = new Button();
                SetControlText(button, entry.Section);
                // Checked again because the fallback image may be missing too; the button then
                // shows text only.
                if (File.Exists(imagePath))
                {
                    button.Image = Image.FromFile(imagePath);
                }
                button.Tag = entry;
                button.Cursor = Cursors.Hand;
                button.BackColor = ThemePalette.IceWhite;
                button.FlatAppearance.BorderColor = borderColor;
                button.FlatAppearance.MouseOverBackColor = hoverBackColor;
                button.FlatAppearance.BorderSize = 1;
                button.FlatStyle = FlatStyle.Flat;
                button.ForeColor = defaultForeColor;
                button.ImageAlign = ContentAlignment.TopCenter;
                // Only RetryCount 1 gives a one-pixel top-left margin; every other count gives no
                // margin.
                if (AppMonitor.RetryCount == 1)
                {
                    button.Margin = new Padding(1, 1, 0, 0);
                }
                else
                {
                    button.Margin = new Padding(0, 0, 0, 0);
                }
                button.Padding = new Padding(0, 10, 0, 15);
                // The compact layout, 122×77 with an 8 pt font, is used only when horizontal DPI
                // is above 100 and debug mode is on; otherwise buttons are 95×95.
                if (dpiX > 100f && AppMonitor.IsDebugMode)
                {
                    button.Padding = new Padding(0, 4, 0, 4);
                    button.Size = new Size(122, 77);
                    button.Font = smallFont;
                }
                else
                {
                    button.Padding = new Padding(0, 10, 0, 15);
                    button.Size = new Size(95, 95);
                }
                button.TextAlign = ContentAlignment.BottomCenter;
                button.UseVisualStyleBackColor = false;
                // The hidden colour is applied after the favorite colour, so an entry in both
                // lists shows as hidden.
                if (entry.PrimaryContainsValue())
                {
                    button.ForeColor = primaryForeColor;
                }
                if (entry.SecondaryContainsValue())
                {
                    button.ForeColor = secondaryForeColor;
                }
                // Every button shares one context menu; Button_MouseEnter records which button and
                // entry the menu handlers act on.
                button.ContextMenuStrip = (ContextMenuStrip)buttonContextMenu;
                button.MouseEnter += Button_MouseEnter;
                button.MouseClick += Button_MouseClick;
                panelControls.Add(button);
                // The index follows the order of addition, so the panel keeps the sequence of the
                // ordered list.
                panelControls.SetChildIndex(button, index);
                index++;
            }

            string countSeparator = (string)GetResourceString(9662);
            string countSuffix = (string)GetResourceString(9668);
            // A count is appended only while the item text does not already end with the suffix,
            // so after the first rebuild later rebuilds keep the first count. "All" becomes "All"
            // + separator + "12" + suffix.
            if (!StringEndsWith(GetItemText(filterAllItem), countSuffix))
            {
                SetItemText(filterAllItem, ConcatFour(GetItemText(filterAllItem), countSeparator, allCount.ToString(), countSuffix));
            }
            if (!StringEndsWith(GetItemText(filterVisibleItem), countSuffix))
            {
                SetItemText(filterVisibleItem, ConcatFour(GetItemText(filterVisibleItem), countSeparator, visibleCount.ToString(), countSuffix));
            }
            if (!StringEndsWith(GetItemText(filterFavoritesItem), countSuffix))
            {
                SetItemText(filterFavoritesItem, ConcatFour(GetItemText(filterFavoritesItem), countSeparator, favoriteCount.ToString(), countSuffix));
            }
            if (!StringEndsWith(GetItemText(filterCategory1Item), countSuffix))
            {
                SetItemText(filterCategory1Item, ConcatFour(GetItemText(filterCategory1Item), countSeparator, category1Count.ToString(), countSuffix));
            }
            if (!StringEndsWith(GetItemText(filterCategory2Item), countSuffix))
            {
                SetItemText(filterCategory2Item, ConcatFour(GetItemText(filterCategory2Item), countSeparator, category2Count.ToString(), countSuffix));
            }
        }

        /// <summary>
        /// Only the left button arms a drag; any button release disarms it.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
            }
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }

        /// <summary>
        /// A drag starts on the first move with the left button held after a press, and the flag is
        /// cleared so each press starts at most one drag.
        /// </summary>
        private void Button_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (!isMouseDown)
            {
                return;
            }
            isMouseDown = false;
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }
            // The button itself is the drag data and Move the only allowed effect; DoDragDrop does
            // not return until the drop ends.
            StartDragDrop(buttonPanel, button, DragDropEffects.Move);
        }

        private void ButtonPanel_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag entering the panel is accepted as a move, with no check of the data type.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Records the hovered button and its entry as the targets of the context-menu handlers,
        /// and gives the button focus.
        /// </summary>
        private void Button_MouseEnter(object sender, EventArgs e)
        {
            currentButton = (Button)sender;
            currentEntry = (ConfigEntry)GetControlTag(currentButton);
            FocusControl(currentButton);
        }

        /// <summary>
        /// openedFromMenu is the flag OpenForm later passes to FindOrCreateForm. The id is parsed
        /// as Int16, so values above 32767 throw OverflowException, while Button_MouseClick accepts
        /// the full Int32 range.
        /// </summary>
        private void OpenCurrentEntryMenuItem_Click(object sender, EventArgs e)
        {
            openedFromMenu = true;
            if (currentEntry == null)
            {
                return;
            }
            SetWatcherValue(locationWatcher, ParseInt16(((ConfigEntry)currentEntry).Value));
        }

        private void Button_MouseClick(object sender, MouseEventArgs e)
        {
            // A direct click clears the menu flag before sending the id.
            openedFromMenu = false;
            Button button = (Button)sender;
            ConfigEntry entry = (ConfigEntry)GetControlTag(button);
            int entryId = ParseInt32(entry.Value);
            SetWatcherValue(locationWatcher, entryId);
        }

        /// <summary>
        /// Ids are stored with delimiter string 9686 on both sides, so searching for
        /// delimiter+id+delimiter matches whole ids only: with D as delimiter, "D12D" is not found
        /// when searching for "D1D".
        /// </summary>
        private void HideMenuItem_Click(object sender, EventArgs e)
        {
            ConfigEntry entry = (ConfigEntry)currentEntry;
            string token = (string)ConcatThree(GetResourceString(9686), entry.Value, GetResourceString(9686));
            if (IndexOfString(ConfigEntry.SecondaryPath, token) == -1)
            {
                // Only value+delimiter is appended, because the list already ends with the leading
                // delimiter; an empty list starts with that delimiter.
                ConfigEntry.SecondaryPath = (string)ConcatThree(ConfigEntry.SecondaryPath.Length == 0 ? GetResourceString(9686) : ConfigEntry.SecondaryPath, entry.Value, GetResourceString(9686));
                // The list is saved only when it changed; the colour and position below are
                // updated either way.
                SetRegistryString(SecondaryPathKey(), ConfigEntry.SecondaryPath, true);
            }
            // A hidden button gets the hidden colour and is asked to move to index Count, past the
            // last button.
            SetForeColor(currentButton, secondaryForeColor);
            Control.ControlCollection panelControls = (Control.ControlCollection)GetControls(buttonPanel);
            panelControls.SetChildIndex((Control)currentButton, panelControls.Count);
        }

        /// <summary>
        /// Replacing the whole token with one delimiter removes the id and keeps the list wrapped:
        /// "D3D5D7D" without 5 becomes "D3D7D". Replace removes every occurrence.
        /// </summary>
        private void UnhideMenuItem_Click(object sender, EventArgs e)
        {
            ConfigEntry entry = (ConfigEntry)currentEntry;
            string token = (string)ConcatThree(GetResourceString(9686), entry.Value, GetResourceString(9686));
            if (IndexOfString(ConfigEntry.SecondaryPath, token) != -1)
            {
                ConfigEntry.SecondaryPath = (string)ReplaceString(ConfigEntry.SecondaryPath, token, GetResourceString(9686));
                SetRegistryString(SecondaryPathKey(), ConfigEntry.SecondaryPath, true);
            }
            SetForeColor(currentButton, defaultForeColor);
        }

        /// <summary>
        /// Same whole-id token scheme as hiding, applied to the favorites list in PrimaryPath.
        /// </summary>
        private void AddFavoriteMenuItem_Click(object sender, EventArgs e)
        {
            ConfigEntry entry = (ConfigEntry)currentEntry;
            string token = (string)ConcatThree(GetResourceString(9686), entry.Value, GetResourceString(9686));
            if (IndexOfString(ConfigEntry.PrimaryPath, token) == -1)
            {
                ConfigEntry.PrimaryPath = (string)ConcatThree(ConfigEntry.PrimaryPath.Length == 0 ? GetResourceString(9686) : ConfigEntry.PrimaryPath, entry.Value, GetResourceString(9686));
                SetRegistryString(PrimaryPathKey(), ConfigEntry.PrimaryPath, true);
            }
            SetForeColor(currentButton, primaryForeColor);
        }

        /// <summary>
        /// Removes the token as unhiding does and restores the default colour even when the id was
        /// not listed.
        /// </summary>
        private void RemoveFavoriteMenuItem_Click(object sender, EventArgs e)
        {
            ConfigEntry entry = (ConfigEntry)currentEntry;
            string token = (string)ConcatThree(GetResourceString(9686), entry.Value, GetResourceString(9686));
            if (IndexOfString(ConfigEntry.PrimaryPath, token) != -1)
            {
                ConfigEntry.PrimaryPath = (string)ReplaceString(ConfigEntry.PrimaryPath, token, GetResourceString(9686));
                SetRegistryString(PrimaryPathKey(), ConfigEntry.PrimaryPath, true);
            }
            SetForeColor(currentButton, defaultForeColor);
        }

        /// <summary>
        /// Clears the hidden list in memory and the stored selection order and hidden list;
        /// favorites in PrimaryPath stay. PerformClick then raises the all-entries item's Click
        /// event.
        /// </summary>
        private void ResetMenuItem_Click(object sender, EventArgs e)
        {
            ConfigEntry.SecondaryPath = "";
            SetRegistryString(SelectionKey(), "", false);
            SetRegistryString(SecondaryPathKey(), "", false);
            ResetSettings();
            PerformItemClick(filterAllItem);
        }

        /// <summary>
        /// Only the Return key runs the search; other keys leave the highlights as they are.
        /// </summary>
        private void SearchTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ApplySearch();
            }
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            ApplySearch();
        }

        private void ApplySearch()
        {
            // The query is upper-cased but searched with a case-sensitive IndexOf, so only
            // upper-case text in a line can match.
            string query = ((string)GetControlText(searchTextBox)).ToUpper();
            // An empty or whitespace-only query returns at once and leaves the current highlights
            // in place.
            if (query.Trim().Length == 0)
            {
                return;
            }
            List<string> matches = new List<string>();
            foreach (string line in entries)
            {
                // Matches anywhere in the raw line, in any field, not only the displayed text.
                if (line.IndexOf(query) == -1)
                {
                    continue;
                }
                ConfigEntry entry = new ConfigEntry(line);
                if (!entry.IsEnabled)
                {
                    continue;
                }
                matches.Add(entry.Value);
            }
            // Every panel child is recoloured, matches with matchBackColor and all others back to
            // IceWhite; each child's Tag must be a ConfigEntry, as RefreshButtons sets it.
            foreach (Control control in (Control.ControlCollection)GetControls(buttonPanel))
            {
                ConfigEntry entry = (ConfigEntry)control.Tag;
                if (matches.Contains(entry.Value))
                {
                    control.BackColor = matchBackColor;
                }
                else
                {
                    control.BackColor = ThemePalette.IceWhite;
                }
            }
        }

        private void ToolbarForm_Activated(object sender, EventArgs e)
        {
            // Runs on every activation of the window.
            CheckEnvironment();
        }

        /// <summary>
        /// checkState moves from -1 to 0 when ToolbarController.ResolveCode returns 2044 or the
        /// file named by string 74402 exists in the executable folder. While it is 0, each
        /// activation runs WindowAutomator with string 11056 and calls Application.Exit.
        /// </summary>
        private void CheckEnvironment()
        {
            if (checkState == -1)
            {
                if (ToolbarController.ResolveCode() == 2044 || File.Exists((string)ConcatTwo(GetExecutableFolder(), GetResourceString(74402))))
                {
                    checkState = 0;
                }
            }
            if (checkState == 0)
            {
                RunAutomation(GetResourceString(11056));
                ExitApplication();
            }
        }

        private void IdleTimer_Tick(object sender, EventArgs e)
        {
            // Each timer tick runs the idle check.
            CheckIdle();
        }

        private void CheckIdle()
        {
            DateTime now = DateTime.Now;
            // Seconds within the current hour, 0 to 3599: 12:05:30 gives 5*60+30 = 330. Crossing
            // the hour turns 3599 into 0, a difference of 3599.
            int seconds = now.Minute * 60 + DateTime.Now.Second;
            // Nothing happens until the time has moved more than idleThreshold seconds from the
            // last recorded tick, in either direction.
            if (Math.Abs(lastTickSeconds - seconds) <= idleThreshold)
            {
                return;
            }
            lastTickSeconds = seconds;
            ToolbarLocationManager manager = new ToolbarLocationManager();
            // A passing ValidateToolbarState lowers the threshold by one and a failing one raises
            // it, with no bound; once it is negative, every tick passes the check above.
            if (manager.ValidateToolbarState())
            {
                idleThreshold--;
            }
            else
            {
                idleThreshold++;
            }
        }

        private void TaggedMenuItem_Click(object sender, EventArgs e)
        {
            openedFromMenu = false;
            object tag = GetItemTag(sender as ToolStripMenuItem);
            // A null Tag gives id 0.
            int formId = Convert.ToInt32(tag);
            ElapsedTimer timer = new ElapsedTimer();
            string label = (string)GetTimerLabel(timer);
            // When the timer label equals string 74554, the loader form is shown and the id is
            // dropped.
            if (StringsEqual(label, GetResourceString(74554)))
            {
                ShowControl(new Toolbar.Loader.MainForm(""));
                return;
            }
            SetWatcherValue(locationWatcher, formId);
        }

        private void ClearCacheMenuItem_Click(object sender, EventArgs e)
        {
            openedFromMenu = false;
            string cacheFolder = (string)ConcatTwo(GetExecutableFolder(), GetResourceString(74566));
            // Deletes the files of the cache folder, then its subfolders recursively; the folder
            // itself stays. The first failure, such as a missing folder or a locked file, silently
            // ends the deletion and leaves the remaining items.
            try
            {
                DirectoryInfo directory = new DirectoryInfo(cacheFolder);
                FileInfo[] files = directory.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    File.Delete(files[i].FullName);
                }
                DirectoryInfo[] subdirectories = directory.GetDirectories();
                for (int i = 0; i < subdirectories.Length; i++)
                {
                    Directory.Delete(subdirectories[i].FullName, true);
                }
            }
            catch
            {
            }

            // The timer checks run whether or not the deletion succeeded.
            ElapsedTimer timer = new ElapsedTimer();
            string label = (string)GetTimerLabel(timer);
            if (StringsEqual(label, GetResourceString(74554)))
            {
                ShowControl(new Toolbar.Loader.MainForm(""));
                return;
            }
            if (timer.IsTimeoutExpired())
            {
                ShowControl(new Toolbar.Loader.MainForm(""));
                return;
            }
            // Sends id 104; with RetryCount 0 it also asks AppMonitor for form 115 and discards
            // the result.
            SetWatcherValue(locationWatcher, 104);
            if (AppMonitor.RetryCount == 0)
            {
                GetFormById(115);
            }
        }

        private void StartMenuItem_Click(object sender, EventArgs e)
        {
            string tempFolder = GetTempFolder();
            // Stops at once when GetTempFolder returns string 74358.
            if (StringsEqual(tempFolder, GetResourceString(74358)))
            {
                return;
            }
            string keyPath = (string)GetResourceString(74584);
            ElapsedTimer timer = new ElapsedTimer();
            // Writes string 18348 under a subkey of HKEY_LOCAL_MACHINE, creating the key if
            // needed, and only when the current value is missing, empty or different. Writing
            // there normally needs administrator rights; a failure is logged through
            // DiagnosticLogger and the handler continues.
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath, true);
                if (key == null)
                {
                    key = Registry.LocalMachine.CreateSubKey(keyPath);
                }
                if (key != null)
                {
                    string valueName = (string)GetResourceString(74702);
                    object current = key.GetValue(valueName);
                    if (current == null || current.ToString().Length == 0 || StringsDiffer(current.ToString(), GetResourceString(18348)))
                    {
                        key.SetValue(valueName, GetResourceString(18348), RegistryValueKind.String);
                    }
                }
            }
            catch (Exception ex)
            {
                DiagnosticLogger.ReportError(ex.Message);
            }

            string label = (string)GetTimerLabel(timer);
            if (StringsEqual(label, GetResourceString(74554)))
            {
                ShowControl(new Toolbar.Loader.MainForm(""));
                return;
            }
            // An exception from the install check is swallowed and the handler continues as if
            // SolidWorks were installed.
            try
            {
                if (!IsSolidWorksInstalled())
                {
                    RunAutomation(GetResourceString(25924));
                    return;
                }
            }
            catch
            {
            }

            // 100 is the fallback when reading the setting throws; a value below 10 opens the
            // loader form with the executable folder and ends the handler.
            int location = 100;
            try
            {
                location = global::swtoolbar.Properties.Settings.Default.location;
            }
            catch
            {
            }
            if (location < 10)
            {
                ShowControl(new Toolbar.Loader.MainForm((string)GetExecutableFolder()));
                return;
            }
            if (timer.IsTimeoutExpired())
            {
                ShowControl(new Toolbar.Loader.MainForm(""));
                return;
            }

            // Sends id 103 first; the marker scan below runs only while the marker file does not
            // exist.
            SetWatcherValue(locationWatcher, 103);
            string markerFile = (string)ConcatTwo(GetDataFilePath(), GetResourceString(74720));
            if (File.Exists(markerFile))
            {
                return;
            }
            string prefixes = (string)GetResourceString(74740);
            try
            {
                // Keys shorter than 10 characters are skipped, and a key not starting with a digit
                // loses its first two characters. At least 8 characters then remain, so taking the
                // first 4 cannot fail: "AB1234XYZW" becomes "1234XYZW" with prefix "1234".
                Hashtable table = (Hashtable)SettingsManager.LoadTable(ConcatTwo(GetDataFilePath(), GetResourceString(74866)));
                foreach (object tableKey in table.Keys)
                {
                    string name = tableKey.ToString();
                    if (name.Length < 10)
                    {
                        continue;
                    }
                    if (!char.IsNumber(name[0]))
                    {
                        name = name.Substring(2);
                    }
                    string prefix = name.Substring(0, 4);
                    if (prefixes.IndexOf(prefix) == -1)
                    {
                        continue;
                    }
                    // The first key whose prefix occurs anywhere in string 74740 is written
                    // untrimmed to the marker file and the scan stops; any exception ends the scan
                    // silently.
                    TextHelpers2.WriteText(markerFile, tableKey.ToString());
                    break;
                }
            }
            catch
            {
            }
        }

        private void OpenFormRequested(object sender, EventArgs e)
        {
            // sender carries the id itself, not a control; Convert.ToInt32 throws if it is not
            // numeric, and ids of 0 or below are ignored.
            int formId = Convert.ToInt32(sender);
            if (formId > 0)
            {
                OpenForm(formId);
            }
        }

        private void OpenForm(int formId)
        {
            ElapsedTimer timer = new ElapsedTimer();
            // A label equal to string 74554 shows the loader form instead of the requested one.
            string label = (string)GetTimerLabel(timer);
            if (StringsEqual(label, GetResourceString(74554)))
            {
                ShowControl(new Toolbar.Loader.MainForm(""));
                return;
            }
            // When FormHost.IsActive is true, runs WindowAutomator with the first 8 characters of
            // the type name ("SolidWorksToolbar2.ToolbarForm" gives "SolidWor"), then closes all
            // SolidWorks documents and exits SolidWorks and the application; errors there are
            // ignored and no form opens.
            if (FormHost.IsActive())
            {
                RunAutomation(GetType().ToString().Substring(0, 8));
                try
                {
                    if (SolidWorksLauncher.SolidWorksApp != null)
                    {
                        ((ISldWorks)SolidWorksLauncher.SolidWorksApp).CloseAllDocuments(true);
                        ExitSolidWorks(SolidWorksLauncher.SolidWorksApp);
                    }
                    ExitApplication();
                }
                catch
                {
                }
                return;
            }
            // On timeout an OptionsForm is constructed and the requested id is not used.
            if (timer.IsTimeoutExpired())
            {
                new OptionsForm();
                return;
            }
            // Uses openedFromMenu as left by the handler that ran last; the returned form is
            // discarded.
            FindOrCreateForm(formId, openedFromMenu);
        }

        private void InfoMenuItem_Click(object sender, EventArgs e)
        {
            InfoDialogs.InfoForm infoForm = new InfoDialogs.InfoForm();
            // Shown modally, so the toolbar waits until it closes.
            infoForm.ShowDialog();
        }

        /// <summary>
        /// Gives every face of every solid body in a part a random colour in the active
        /// configuration; the model must be a PartDoc or the cast throws and is logged.
        /// </summary>
        private double ApplyRandomFaceColors(ModelDoc2 model)
        {
            double result = 0d;
            try
            {
                PartDoc part = (PartDoc)model;
                string[] configurationNames = new string[1];
                configurationNames[0] = model.ConfigurationManager.ActiveConfiguration.Name;
                object[] bodies = (object[])part.GetBodies2((int)swBodyType_e.swSolidBody, true);
                for (int i = 0; i < bodies.Length; i++)
                {
                    Body2 body = (Body2)bodies[i];
                    if (body == null)
                    {
                        continue;
                    }
                    Face2 face = (Face2)body.GetFirstFace();
                    while (face != null)
                    {
                        // Takes the face's own material values when it has them, otherwise the
                        // model's; only entries 0 to 2, used as red, green and blue fractions, are
                        // overwritten, and the rest are written back unchanged.
                        object values = face.MaterialPropertyValues;
                        if (values == null)
                        {
                            values = model.MaterialPropertyValues;
                        }
                        double[] colors = (double[])values;
                        // Random.Next(0, 255) excludes 255, so each channel is 0 to 254 and the
                        // largest fraction is 254/255 ≈ 0.996. The two sleeps add at least 46 ms
                        // per face on the calling thread.
                        Random random = new Random();
                        int red = random.Next(0, 255);
                        Thread.Sleep(29);
                        int green = random.Next(0, 255);
                        Thread.Sleep(17);
                        int blue = random.Next(0, 255);
                        colors[0] = red / 255d;
                        colors[1] = green / 255d;
                        colors[2] = blue / 255d;
                        // Applies only to the configuration named in configurationNames, the one
                        // active at the start.
                        face.SetMaterialPropertyValues2(colors, (int)swInConfigurationOpts_e.swThisConfiguration, configurationNames);
                        face = face.GetNextFace() as Face2;
                    }
                }
            }
            catch (Exception ex)
            {
                DiagnosticLogger.ReportError(ex.Message);
            }
            // Returns 0 in every case, including after a logged exception; faces coloured before a
            // failure keep their new colours.
            return result;
        }

        /// <summary>
        /// The change handler is raised only when the new string differs and before it is stored,
        /// so a handler reading Temp still sees the old value.
        /// </summary>
        internal string Temp
        {
            get
            {
                return (string)tempValue;
            }
            set
            {
                if (StringsDiffer(tempValue, value))
                {
                    if (tempChangedHandler != null)
                    {
                        InvokeTempChanged(tempChangedHandler, this, new EventArgs());
                    }
                }
                tempValue = value;
            }
        }

        /// <summary>
        /// Always the fixed string 74890; StartMenuItem compares it with string 74358.
        /// </summary>
        internal string GetTempFolder()
        {
            return (string)GetResourceString(74890);
        }

        /// <summary>
        /// -1 in all four Saved fields means no size or location event has been recorded yet.
        /// </summary>
        static ToolbarForm()
        {
            SavedLeft = -1;
            SavedTop = -1;
            SavedWidth = -1;
            SavedHeight = -1;
        }

        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Each suspend must be balanced by a ResumeLayout on the same control, because suspensions
        /// nest.
        /// </summary>
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        internal static void SuspendChildLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        internal static object GetToolStripItems(object target)
        {
            return ((ToolStrip)target).Items;
        }

        internal static void AddToolStripItems(object target, object value)
        {
            ((ToolStripItemCollection)target).AddRange((ToolStripItem[])value);
        }

        internal static void SetToolStripLayoutStyle(object target, ToolStripLayoutStyle value)
        {
            ((ToolStrip)target).LayoutStyle = value;
        }

        internal static void SetControlLocation(object target, Point value)
        {
            ((Control)target).Location = value;
        }

        /// <summary>
        /// Looks up a string by id in StringResources.StringTable; callers cast the object result
        /// to string.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        internal static void SetControlPadding(object target, Padding value)
        {
            ((Control)target).Padding = value;
        }

        internal static void SetControlSize(object target, Size value)
        {
            ((Control)target).Size = value;
        }

        internal static void SetControlTabIndex(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }

        internal static void SetControlText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        internal static object GetDropDownItems(object target)
        {
            return ((ToolStripDropDownItem)target).DropDownItems;
        }

        /// <summary>
        /// Each GetImageNN forwards to its matching method on swtoolbar.Properties.Resources.
        /// </summary>
        internal static object GetImage01()
        {
            return global::swtoolbar.Properties.Resources.Image01();
        }

        /// <summary>
        /// The cast to Image throws InvalidCastException for any other object; null clears the
        /// item's image.
        /// </summary>
        internal static void SetItemImage(object target, object value)
        {
            ((ToolStripItem)target).Image = (Image)value;
        }

        internal static void SetItemName(object target, object value)
        {
            ((ToolStripItem)target).Name = (string)value;
        }

        internal static void SetItemPadding(object target, Padding value)
        {
            ((ToolStripItem)target).Padding = value;
        }

        internal static void SetItemSize(object target, Size value)
        {
            ((ToolStripItem)target).Size = value;
        }

        internal static void SetItemText(object target, object value)
        {
            ((ToolStripItem)target).Text = (string)value;
        }

        internal static void SetItemTag(object target, object value)
        {
            ((ToolStripItem)target).Tag = value;
        }

        internal static void AddItemClick(object target, object value)
        {
            ((ToolStripItem)target).Click += (EventHandler)value;
        }

        internal static object GetImage02()
        {
            return global::swtoolbar.Properties.Resources.Image02();
        }

        internal static object GetImage03()
        {
            return global::swtoolbar.Properties.Resources.Image03();
        }

        internal static object GetImage04()
        {
            return global::swtoolbar.Properties.Resources.Image04();
        }

        internal static object GetImage05()
        {
            return global::swtoolbar.Properties.Resources.Image05();
        }

        internal static object GetImage06()
        {
            return global::swtoolbar.Properties.Resources.Image06();
        }

        internal static object GetImage07()
        {
            return global::swtoolbar.Properties.Resources.Image07();
        }

        internal static object GetImage08()
        {
            return global::swtoolbar.Properties.Resources.Image08();
        }

        internal static object GetImage09()
        {
            return global::swtoolbar.Properties.Resources.Image09();
        }

        internal static object GetImage10()
        {
            return global::swtoolbar.Properties.Resources.Image10();
        }

        internal static void SetItemAlignment(object target, ToolStripItemAlignment value)
        {
            ((ToolStripItem)target).Alignment = value;
        }

        internal static object GetImage11()
        {
            return global::swtoolbar.Properties.Resources.Image11();
        }

        internal static void SetItemRightToLeft(object target, RightToLeft value)
        {
            ((ToolStripItem)target).RightToLeft = value;
        }

        internal static object GetDrawingImage()
        {
            return global::swtoolbar.Properties.Resources.slddrw;
        }

        internal static object GetImage12()
        {
            return global::swtoolbar.Properties.Resources.Image12();
        }

        internal static object GetImage13()
        {
            return global::swtoolbar.Properties.Resources.Image13();
        }

        internal static object GetImage14()
        {
            return global::swtoolbar.Properties.Resources.Image14();
        }

        internal static void SetItemVisible(object target, bool value)
        {
            ((ToolStripItem)target).Visible = value;
        }

        internal static void SetAllowDrop(object target, bool value)
        {
            ((Control)target).AllowDrop = value;
        }

        internal static void SetBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        internal static void SetDock(object target, DockStyle value)
        {
            ((Control)target).Dock = value;
        }

        internal static void SetMargin(object target, Padding value)
        {
            ((Control)target).Margin = value;
        }

        internal static void AddDragDrop(object target, object value)
        {
            ((Control)target).DragDrop += (DragEventHandler)value;
        }

        internal static void AddDragEnter(object target, object value)
        {
            ((Control)target).DragEnter += (DragEventHandler)value;
        }

        internal static void SetFont(object target, object value)
        {
            ((Control)target).Font = (Font)value;
        }

        internal static void SetFormattingEnabled(object target, bool value)
        {
            ((ListControl)target).FormattingEnabled = value;
        }

        internal static void SetControlTag(object target, object value)
        {
            ((Control)target).Tag = value;
        }

        internal static void AddTextChanged(object target, object value)
        {
            ((Control)target).TextChanged += (EventHandler)value;
        }

        internal static void AddKeyUp(object target, object value)
        {
            ((Control)target).KeyUp += (KeyEventHandler)value;
        }

        internal static void SetAutoScaleDimensions(object target, SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }

        internal static void SetClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        internal static object GetChildControls(object target)
        {
            return ((Control)target).Controls;
        }

        internal static void AddControl(object target, object value)
        {
            ((Control.ControlCollection)target).Add((Control)value);
        }

        internal static void SetFormLocation(object target, Point value)
        {
            ((Form)target).Location = value;
        }

        internal static void SetFormName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        internal static void SetStartPosition(object target, FormStartPosition value)
        {
            ((Form)target).StartPosition = value;
        }

        internal static void AddActivated(object target, object value)
        {
            ((Form)target).Activated += (EventHandler)value;
        }

        internal static void AddFormClosing(object target, object value)
        {
            ((Form)target).FormClosing += (FormClosingEventHandler)value;
        }

        internal static void AddLoad(object target, object value)
        {
            ((Form)target).Load += (EventHandler)value;
        }

        internal static void AddLocationChanged(object target, object value)
        {
            ((Control)target).LocationChanged += (EventHandler)value;
        }

        internal static void AddSizeChanged(object target, object value)
        {
            ((Control)target).SizeChanged += (EventHandler)value;
        }

        internal static void AddFormTextChanged(object target, object value)
        {
            ((Control)target).TextChanged += (EventHandler)value;
        }

        internal static void ResumeControlLayout(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }

        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }

        internal static void ResumeFormLayout(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }

        internal static void PerformFormLayout(object target)
        {
            ((Control)target).PerformLayout();
        }

        internal static void ShutdownSolidWorksLink()
        {
            Loader2.DoNothing();
        }

        /// <summary>
        /// The Read and Get members here forward to UserDataStore and read it on each call.
        /// </summary>
        internal static bool ReadFlag4()
        {
            return UserDataStore.GetFlag4();
        }

        internal static bool ReadFlag5()
        {
            return UserDataStore.GetFlag5();
        }

        internal static bool IsAfterUpdate()
        {
            return UserDataStore.bAfterUpdate;
        }

        internal static object GetSecret()
        {
            return UserDataStore.ResolveSecret();
        }

        internal static bool ReadBoolValue()
        {
            return UserDataStore.ReadBoolValue();
        }

        internal static object GetAutoAddAuthorName()
        {
            return UserDataStore.bAutoAddAuthorPPTName;
        }

        internal static object GetAutoAddAuthorValue()
        {
            return UserDataStore.bAutoAddAuthorPPTValue;
        }

        internal static bool ReadFlag0()
        {
            return UserDataStore.GetFlag0();
        }

        internal static bool ReadFlag1()
        {
            return UserDataStore.GetFlag1();
        }

        internal static bool ReadStrictMode()
        {
            return UserDataStore.IsStrictModeEnabled();
        }

        internal static bool ReadPreviewEnabled()
        {
            return UserDataStore.IsPreviewEnabled();
        }

        internal static bool ReadFlag2()
        {
            return UserDataStore.GetFlag2();
        }

        internal static bool ReadFlag8()
        {
            return UserDataStore.GetFlag8();
        }

        internal static bool ReadFlag3()
        {
            return UserDataStore.GetFlag3();
        }

        /// <summary>
        /// global:: points to SwToolbarApp.ToolbarForm, a different class with the same name, so
        /// this is not a call to itself.
        /// </summary>
        internal static int GetStartupValue()
        {
            return global::SwToolbarApp.ToolbarForm.GetStartupValue();
        }

        /// <summary>
        /// Each component must be between 0 and 255, or Color.FromArgb throws ArgumentException.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        internal static object GetFormIconResource()
        {
            return global::swtoolbar.Properties.Resources.FormIcon();
        }

        internal static void SetFormIcon(object target, object value)
        {
            ((Form)target).Icon = (Icon)value;
        }

        internal static object GetComboItems(object target)
        {
            return ((ComboBox)target).Items;
        }

        /// <summary>
        /// Empty pieces between adjacent separators are kept as empty strings.
        /// </summary>
        internal static object SplitString(object target, object value)
        {
            return ((string)target).Split((char[])value);
        }

        internal static void AddComboItems(object target, object value)
        {
            ((ComboBox.ObjectCollection)target).AddRange((object[])value);
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        internal static bool FocusControl(object target)
        {
            return ((Control)target).Focus();
        }

        internal static bool BindComboHistory(object target, object value)
        {
            return ((HistoryComboBox)target).BindHistory((ComboBox)value);
        }

        internal static object ConcatThree(object value, object value2, object value3)
        {
            return string.Concat((string)value, (string)value2, (string)value3);
        }

        internal static object ConcatTwo(object value, object value2)
        {
            return string.Concat((string)value, (string)value2);
        }

        /// <summary>
        /// Ordinal comparison; two nulls are equal, while null and "" are not.
        /// </summary>
        internal static bool StringsEqual(object value, object value2)
        {
            return (string)value == (string)value2;
        }

        /// <summary>
        /// Forwards the code and value unchanged to Authoring.ShellHelper.LogIntegerPrimary.
        /// </summary>
        internal static void LogInteger(int code, object value)
        {
            Authoring.ShellHelper.LogIntegerPrimary(code, value);
        }

        internal static object GetParentForm(object target)
        {
            return ((Control)target).FindForm();
        }

        /// <summary>
        /// Forwards the form and key to SettingsManager.ApplyWindowBounds.
        /// </summary>
        internal static void ApplyWindowBounds(object form, object key)
        {
            SettingsManager.ApplyWindowBounds(form, key);
        }

        internal static object GetControlText(object target)
        {
            return ((Control)target).Text;
        }

        internal static object ConcatFour(object value, object value2, object value3, object value4)
        {
            return string.Concat((string)value, (string)value2, (string)value3, (string)value4);
        }

        internal static object ReadPrimaryValue()
        {
            return UserDataStore.ReadPrimaryValue();
        }

        internal static int GetStringLength(object target)
        {
            return ((string)target).Length;
        }

        internal static object GetExecutableFolder()
        {
            return UserDataStore.GetExecutableFolder();
        }

        internal static void WritePrimaryValue(object value)
        {
            UserDataStore.WritePrimaryValue(value);
        }

        internal static object ReadSecondaryValue()
        {
            return UserDataStore.ReadSecondaryValue();
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static void LogError(object message)
        {
            DiagnosticLogger.ReportError(message);
        }

        internal static void WriteSecondaryValue(object value)
        {
            UserDataStore.WriteSecondaryValue(value);
        }

        internal static int ResolveToolbarCode()
        {
            return ToolbarController.ResolveCode();
        }

        internal static void ReportMessage(object message, object details)
        {
            DiagnosticLogger.ReportMessage(message, details);
        }

        internal static void ExitApplication()
        {
            Application.Exit();
        }

        /// <summary>
        /// Returns the stored value as object; callers cast it to string.
        /// </summary>
        internal static object GetSettingValue(object key)
        {
            return SettingsManager.GetSettingValue(key);
        }

        /// <summary>
        /// ControlCollection derives from ArrangedElementCollection, so panel controls can be
        /// enumerated through this cast.
        /// </summary>
        internal static object GetControlsEnumerator(object target)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)target).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object target)
        {
            return ((IEnumerator)target).Current;
        }

        internal static object GetItemTag(object target)
        {
            return ((ToolStripItem)target).Tag;
        }

        /// <summary>
        /// Raises the item's Click event as if the user had clicked it.
        /// </summary>
        internal static void PerformItemClick(object target)
        {
            ((ToolStripItem)target).PerformClick();
        }

        internal static bool MoveNextEnumerator(object target)
        {
            return ((IEnumerator)target).MoveNext();
        }

        internal static void AttachCloseHandler(object watcher, object handler)
        {
            ((LocationWatcher)watcher).AddCloseHandler((LocationWatcher.CloseHandler)handler);
        }

        /// <summary>
        /// Forwards the form, key and flag to SettingsManager.BuildWindowStateString.
        /// </summary>
        internal static void SetRegistryValue(object form, object key, bool value)
        {
            SettingsManager.BuildWindowStateString(form, key, value);
        }

        /// <summary>
        /// Returns SettingsManager.TrySaveSetting's result; the handlers above ignore it.
        /// </summary>
        internal static bool SetRegistryString(object key, object value, bool flag)
        {
            return SettingsManager.TrySaveSetting(key, value, flag);
        }

        internal static int GetControlLeft(object target)
        {
            return ((Control)target).Left;
        }

        internal static int GetControlTop(object target)
        {
            return ((Control)target).Top;
        }

        internal static int GetControlWidth(object target)
        {
            return ((Control)target).Width;
        }

        internal static int GetControlHeight(object target)
        {
            return ((Control)target).Height;
        }

        /// <summary>
        /// Convert.ToInt16 returns 0 for null and throws OverflowException outside -32768 to 32767.
        /// </summary>
        internal static short ConvertToInt16(object value)
        {
            return Convert.ToInt16(value);
        }

        internal static object GetItemText(object target)
        {
            return ((ToolStripItem)target).Text;
        }

        internal static object GetItemImage(object target)
        {
            return ((ToolStripItem)target).Image;
        }

        internal static object CreateControlGraphics(object target)
        {
            return ((Control)target).CreateGraphics();
        }

        internal static float GetDpiX(object target)
        {
            return ((Graphics)target).DpiX;
        }

        internal static float GetDpiY(object target)
        {
            return ((Graphics)target).DpiY;
        }

        internal static object GetControlFont(object target)
        {
            return ((Control)target).Font;
        }

        internal static object GetFontFamily(object target)
        {
            return ((Font)target).FontFamily;
        }

        /// <summary>
        /// Removes every trailing character found in the array, not one occurrence.
        /// </summary>
        internal static object TrimEndChars(object target, object value)
        {
            return ((string)target).TrimEnd((char[])value);
        }

        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }

        internal static void ClearControls(object target)
        {
            ((Control.ControlCollection)target).Clear();
        }

        internal static bool SecondaryContains(object entry)
        {
            return ((ConfigEntry)entry).SecondaryContainsValue();
        }

        internal static bool PrimaryContains(object entry)
        {
            return ((ConfigEntry)entry).PrimaryContainsValue();
        }

        /// <summary>
        /// Ordinal inequality, the exact negation of StringsEqual.
        /// </summary>
        internal static bool StringsDiffer(object value, object value2)
        {
            return (string)value != (string)value2;
        }

        /// <summary>
        /// Image.FromFile keeps the file locked until the image is disposed.
        /// </summary>
        internal static object LoadImage(object path)
        {
            return Image.FromFile((string)path);
        }

        internal static void SetButtonImage(object target, object value)
        {
            ((ButtonBase)target).Image = (Image)value;
        }

        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SetCursor(object target, object value)
        {
            ((Control)target).Cursor = (Cursor)value;
        }

        internal static object GetFlatAppearance(object target)
        {
            return ((ButtonBase)target).FlatAppearance;
        }

        internal static void SetFlatBorderColor(object target, Color value)
        {
            ((FlatButtonAppearance)target).BorderColor = value;
        }

        internal static void SetFlatMouseOverBackColor(object target, Color value)
        {
            ((FlatButtonAppearance)target).MouseOverBackColor = value;
        }

        internal static void SetFlatBorderSize(object target, int value)
        {
            ((FlatButtonAppearance)target).BorderSize = value;
        }

        internal static void SetFlatStyle(object target, FlatStyle value)
        {
            ((ButtonBase)target).FlatStyle = value;
        }

        internal static void SetForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }

        internal static void SetImageAlign(object target, ContentAlignment value)
        {
            ((ButtonBase)target).ImageAlign = value;
        }

        internal static void SetTextAlign(object target, ContentAlignment value)
        {
            ((ButtonBase)target).TextAlign = value;
        }

        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        internal static void SetContextMenuStrip(object target, object value)
        {
            ((Control)target).ContextMenuStrip = (ContextMenuStrip)value;
        }

        internal static void AddMouseEnter(object target, object value)
        {
            ((Control)target).MouseEnter += (EventHandler)value;
        }

        internal static void AddMouseClick(object target, object value)
        {
            ((Control)target).MouseClick += (MouseEventHandler)value;
        }

        internal static void SetChildIndex(object target, object child, int index)
        {
            ((Control.ControlCollection)target).SetChildIndex((Control)child, index);
        }

        /// <summary>
        /// EndsWith(string) compares using the current culture.
        /// </summary>
        internal static bool StringEndsWith(object value, object value2)
        {
            return ((string)value).EndsWith((string)value2);
        }

        internal static MouseButtons GetMouseButton(object target)
        {
            return ((MouseEventArgs)target).Button;
        }

        /// <summary>
        /// DoDragDrop blocks until the drop ends and returns the effect that was applied.
        /// </summary>
        internal static DragDropEffects StartDragDrop(object target, object data, DragDropEffects effects)
        {
            return ((Control)target).DoDragDrop(data, effects);
        }

        internal static void SetDragEffect(object target, DragDropEffects value)
        {
            ((DragEventArgs)target).Effect = value;
        }

        internal static void ReportNoStack(object message)
        {
            DiagnosticLogger.ReportNoStack(message);
        }

        internal static object GetDragData(object target)
        {
            return ((DragEventArgs)target).Data;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static object GetDataOfType(object target, Type type)
        {
            return ((IDataObject)target).GetData(type);
        }

        /// <summary>
        /// DragEventArgs.X and Y are screen coordinates; PointToClient converts them before
        /// GetChildAtPoint can use them.
        /// </summary>
        internal static int GetDragX(object target)
        {
            return ((DragEventArgs)target).X;
        }

        internal static int GetDragY(object target)
        {
            return ((DragEventArgs)target).Y;
        }

        internal static Point PointToClient(object target, Point value)
        {
            return ((Control)target).PointToClient(value);
        }

        /// <summary>
        /// Returns null when no child lies at the point.
        /// </summary>
        internal static object GetChildAtPoint(object target, Point value)
        {
            return ((Control)target).GetChildAtPoint(value);
        }

        /// <summary>
        /// With throwException false, a control that is not in the collection gives -1 instead of
        /// an exception.
        /// </summary>
        internal static int GetChildIndex(object target, object child, bool throwException)
        {
            return ((Control.ControlCollection)target).GetChildIndex((Control)child, throwException);
        }

        internal static object GetControlTag(object target)
        {
            return ((Control)target).Tag;
        }

        /// <summary>
        /// The cast requires a string; null gives 0, and text outside -32768 to 32767 throws
        /// OverflowException.
        /// </summary>
        internal static short ParseInt16(object value)
        {
            return Convert.ToInt16((string)value);
        }

        /// <summary>
        /// The only route by which button clicks and menu items here pass an id on.
        /// </summary>
        internal static void SetWatcherValue(object watcher, int value)
        {
            ((LocationWatcher)watcher).Value = value;
        }

        /// <summary>
        /// The cast requires a string; null gives 0, and non-numeric text throws FormatException.
        /// </summary>
        internal static int ParseInt32(object value)
        {
            return Convert.ToInt32((string)value);
        }

        /// <summary>
        /// Culture-sensitive search; returns -1 when the text is not found.
        /// </summary>
        internal static int IndexOfString(object value, object value2)
        {
            return ((string)value).IndexOf((string)value2);
        }

        internal static int GetControlCount(object target)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)target).Count;
        }

        /// <summary>
        /// Replaces every occurrence, comparing ordinally.
        /// </summary>
        internal static object ReplaceString(object value, object oldValue, object newValue)
        {
            return ((string)value).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Removing a handler that was never added does nothing, so removing before adding leaves
        /// exactly one subscription.
        /// </summary>
        internal static void RemoveMouseDown(object target, object value)
        {
            ((Control)target).MouseDown -= (MouseEventHandler)value;
        }

        internal static void RemoveMouseMove(object target, object value)
        {
            ((Control)target).MouseMove -= (MouseEventHandler)value;
        }

        internal static void RemoveMouseUp(object target, object value)
        {
            ((Control)target).MouseUp -= (MouseEventHandler)value;
        }

        internal static void AddMouseDown(object target, object value)
        {
            ((Control)target).MouseDown += (MouseEventHandler)value;
        }

        internal static void AddMouseMove(object target, object value)
        {
            ((Control)target).MouseMove += (MouseEventHandler)value;
        }

        internal static void AddMouseUp(object target, object value)
        {
            ((Control)target).MouseUp += (MouseEventHandler)value;
        }

        internal static void Report(object message)
        {
            DiagnosticLogger.Report(message);
        }

        internal static bool ResetSettings()
        {
            return SettingsManager.ResetSettings();
        }

        internal static Keys GetKeyCode(object target)
        {
            return ((KeyEventArgs)target).KeyCode;
        }

        /// <summary>
        /// ToUpper uses the current culture.
        /// </summary>
        internal static object ToUpperString(object value)
        {
            return ((string)value).ToUpper();
        }

        internal static object TrimString(object value)
        {
            return ((string)value).Trim();
        }

        internal static void RunAutomation(object value)
        {
            WindowAutomator.Run(value);
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Math.Abs(int.MinValue) throws OverflowException.
        /// </summary>
        internal static int AbsoluteValue(int value)
        {
            return Math.Abs(value);
        }

        internal static bool ValidateToolbarState(object manager)
        {
            return ((ToolbarLocationManager)manager).ValidateToolbarState();
        }

        internal static int ConvertToInt32(object value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// The label is compared with string 74554 by several handlers.
        /// </summary>
        internal static object GetTimerLabel(object timer)
        {
            return ((ElapsedTimer)timer).Label();
        }

        internal static void ShowControl(object target)
        {
            ((Control)target).Show();
        }

        internal static object GetDirectoryFiles(object directory)
        {
            return ((DirectoryInfo)directory).GetFiles();
        }

        internal static object GetFullName(object info)
        {
            return ((FileSystemInfo)info).FullName;
        }

        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        internal static object GetSubdirectories(object directory)
        {
            return ((DirectoryInfo)directory).GetDirectories();
        }

        /// <summary>
        /// With recursive true, the folder and everything inside it are deleted.
        /// </summary>
        internal static void DeleteDirectory(object path, bool recursive)
        {
            Directory.Delete((string)path, recursive);
        }

        internal static bool IsTimeoutExpired(object timer)
        {
            return ((ElapsedTimer)timer).IsTimeoutExpired();
        }

        internal static object GetFormById(int id)
        {
            return AppMonitor.GetFormById(id);
        }

        /// <summary>
        /// Opens the subkey read-only; returns null when it does not exist.
        /// </summary>
        internal static object OpenRegistrySubKey(object key, object name)
        {
            return ((RegistryKey)key).OpenSubKey((string)name);
        }

        /// <summary>
        /// CreateSubKey opens the key if it already exists and opens it for writing.
        /// </summary>
        internal static object CreateRegistrySubKey(object key, object name)
        {
            return ((RegistryKey)key).CreateSubKey((string)name);
        }

        internal static object GetRegistryValue(object key, object name)
        {
            return ((RegistryKey)key).GetValue((string)name);
        }

        /// <summary>
        /// Writes the value with the given registry kind; writing under HKEY_LOCAL_MACHINE normally
        /// needs administrator rights.
        /// </summary>
        internal static void SetRegistryKeyValue(object key, object name, object value, RegistryValueKind kind)
        {
            ((RegistryKey)key).SetValue((string)name, value, kind);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static bool IsSolidWorksInstalled()
        {
            return SolidWorksLauncher.IsSolidWorksInstalled();
        }

        internal static object GetDefaultSettings()
        {
            return global::swtoolbar.Properties.Settings.Default;
        }

        internal static int GetLocationSetting(object settings)
        {
            return ((global::swtoolbar.Properties.Settings)settings).location;
        }

        internal static object GetDataFilePath()
        {
            return UserDataStore.GetDataFilePath();
        }

        internal static object LoadSettingsTable(object path)
        {
            return SettingsManager.LoadTable(path);
        }

        internal static object GetHashtableKeys(object table)
        {
            return ((Hashtable)table).Keys;
        }

        internal static object GetEnumerator(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        internal static char GetCharAt(object value, int index)
        {
            return ((string)value)[index];
        }

        internal static bool IsNumber(char value)
        {
            return char.IsNumber(value);
        }

        internal static object SubstringFrom(object value, int startIndex)
        {
            return ((string)value).Substring(startIndex);
        }

        internal static object SubstringRange(object value, int startIndex, int length)
        {
            return ((string)value).Substring(startIndex, length);
        }

        internal static bool WriteTextFile(object path, object text)
        {
            return TextHelpers2.WriteText(path, text);
        }

        internal static bool CheckFormHost()
        {
            return FormHost.IsActive();
        }

        internal static Type GetObjectType(object value)
        {
            return value.GetType();
        }

        /// <summary>
        /// Shuts down the SolidWorks application the object refers to.
        /// </summary>
        internal static void ExitSolidWorks(object application)
        {
            ((ISldWorks)application).ExitApp();
        }

        /// <summary>
        /// Forwards the id and the menu flag to AppMonitor.FindOrCreateForm and returns its result.
        /// </summary>
        internal static object FindOrCreateForm(int id, bool openedFromMenu)
        {
            return AppMonitor.FindOrCreateForm(id, openedFromMenu);
        }

        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Creates a dynamic-binding conversion binder for the given target type and context.
        /// </summary>
        internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, Type type, Type context)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }

        internal static int GetFaceCount(object body)
        {
            return ((IBody2)body).GetFaceCount();
        }

        /// <summary>
        /// maxValue is exclusive, so Next(0, 255) never returns 255.
        /// </summary>
        internal static int NextRandom(object random, int minValue, int maxValue)
        {
            return ((Random)random).Next(minValue, maxValue);
        }

        internal static void SleepMilliseconds(int millisecondsTimeout)
        {
            Thread.Sleep(millisecondsTimeout);
        }

        internal static double ToDouble(double value)
        {
            return Convert.ToDouble(value);
        }

        /// <summary>
        /// Delegate.Combine returns the other delegate when one is null; Remove returns null once
        /// the last handler is gone, which is how tempChangedHandler empties.
        /// </summary>
        internal static object CombineDelegates(object first, object second)
        {
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        internal static object RemoveDelegate(object source, object value)
        {
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }

        /// <summary>
        /// handler must be a ToolbarForm.TempChangedHandler and args an EventArgs, or the casts
        /// throw.
        /// </summary>
        internal static void InvokeTempChanged(object handler, object sender, object args)
        {
            ((ToolbarForm.TempChangedHandler)handler).Invoke(sender, (EventArgs)args);
        }

        private object control01;
        private object control02;
        private object control03;
        private object control04;
        private object control05;
        private object control06;
        private object control07;
        private object control08;
        private object control09;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private object components;
        private object control27;
        private object control28;
        private object control29;
        private object control30;
        private object control31;
        private object control32;
        private object control33;
        /// <summary>
        /// Shared by every entry button and read by the hide, unhide and favorite handlers through
        /// currentButton.
        /// </summary>
        private object buttonContextMenu;
        private object control34;
        private object control35;
        private object control36;
        private object control37;
        private object control38;
        private object control39;
        private object control40;
        private object control41;
        private object control42;
        /// <summary>
        /// Holds one button per shown entry; its child order is the display order.
        /// </summary>
        private object buttonPanel;
        private object control43;
        private object control44;
        /// <summary>
        /// Read by ApplySearch, which upper-cases its text.
        /// </summary>
        private object searchTextBox;
        /// <summary>
        /// Shows the text and image of the filter item chosen last.
        /// </summary>
        private object filterDropDown;
        /// <summary>
        /// Filter items whose text gets a count appended once by RefreshButtons.
        /// </summary>
        private object filterVisibleItem;
        private object filterCategory1Item;
        private object filterCategory2Item;
        private object control45;
        private object control46;
        private object filterFavoritesItem;
        private object control47;
        private object control48;
        private object control49;
        private object filterAllItem;
        private object control50;
        private object control51;
        private object control52;
        private object control53;
        private object control54;
        private object control55;
        private object control56;
        private object control57;
        private object control58;
        private object control59;
        private object control60;
        private object control61;
        private object control62;
        private object control63;
        private object control64;
        private object control65;
        private object control66;
        private object control67;
        private object control68;
        private object control69;
        private object control70;
        private object control71;
        private object control72;
        private object control73;
        private object control74;
        private object control75;
        private object control76;
        private object control77;
        private object control78;
        private object control79;
        private object control80;
        private object control81;
        private object control82;
        private bool option01;
        private bool option02;
        private bool option03;
        private bool option04;
        private bool option05;
        private bool option06;
        private bool option07;
        private bool option08;
        private bool option09;
        private bool option10;
        private bool option11;
        private object state01;
        private object state02;
        private object state03;
        private object state04;
        private int value01;
        private int value02;
        private int value03;
        private int value04;
        private int value05;
        private int value06;
        private int value07;
        private int value08;
        private int value09;
        private int value10;
        private int value11;
        /// <summary>
        /// Shared prefix of every settings key built by the key methods.
        /// </summary>
        private object settingsPrefix;
        private bool option12;
        /// <summary>
        /// Static, so every ToolbarForm instance shares the last reported bounds; -1 until a size
        /// or location event runs.
        /// </summary>
        internal static int SavedLeft;
        internal static int SavedTop;
        internal static int SavedWidth;
        internal static int SavedHeight;
        /// <summary>
        /// 0, 1, 2, 3 or 8 by the RefreshButtons filter; it is saved as text on closing.
        /// </summary>
        private int filterMode;
        private Color matchBackColor;
        private Color borderColor;
        private Color hoverBackColor;
        private Color defaultForeColor;
        private Color primaryForeColor;
        private Color secondaryForeColor;
        /// <summary>
        /// Enabled raw lines from the last rebuild; null until RefreshButtons first runs.
        /// </summary>
        private List<string> entries;
        /// <summary>
        /// Armed by a left press and cleared by release or by the drag start.
        /// </summary>
        private bool isMouseDown;
        /// <summary>
        /// Set by Button_MouseEnter; the menu handlers act on this button and on currentEntry.
        /// </summary>
        private object currentButton;
        private object currentEntry;
        /// <summary>
        /// -1 means not yet triggered, and 0 exits the application on each activation.
        /// </summary>
        private int checkState;
        /// <summary>
        /// Seconds within the hour at the last accepted tick, 0 to 3599.
        /// </summary>
        private int lastTickSeconds;
        /// <summary>
        /// Moved up or down by one on each accepted tick, with no bound.
        /// </summary>
        private int idleThreshold;
        private object locationWatcher;
        /// <summary>
        /// Set by the context-menu open and cleared by direct clicks and other menu items, then
        /// read by OpenForm.
        /// </summary>
        private bool openedFromMenu;
        /// <summary>
        /// Combined delegate raised by the Temp setter; null when no handler is attached.
        /// </summary>
        private object tempChangedHandler;
        /// <summary>
        /// Backing store of Temp, assigned after the change handler runs.
        /// </summary>
        internal object tempValue;
    }
}
