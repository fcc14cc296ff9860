using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Text;

namespace SettingsStore
{
    internal partial class SettingsManager
    {
        private static object resourceText1;
        private static object resourceText2;
        private static object resourceText3;
        private static object resourceText4;
        private static object resourceText5;
        internal static bool IsLoaded;
        private static object settingsTable;
        private static object settingsDocument;
        internal static bool ErrorFormShown;

        /// <summary>
        /// InitializeLogging and InitializeSettings run before any string resource is read. Only
        /// then are the flags and the document set to their starting values.
        /// </summary>
        static SettingsManager()
        {
            InitializeLogging();
            InitializeSettings();
            resourceText1 = GetStringResource(329040);
            resourceText2 = GetStringResource(329236);
            resourceText3 = GetStringResource(329304);
            resourceText4 = GetStringResource(329436);
            resourceText5 = GetStringResource(329488);
            IsLoaded = false;
            settingsTable = null;
            settingsDocument = null;
            ErrorFormShown = false;
        }

        public SettingsManager()
        {
            InitializeSettings();
            AttachInstance(this);
        }

        /// <summary>
        /// The count is discarded. The call only makes GetSettingsTable run again with
        /// settingsTable null.
        /// </summary>
        internal static void ResetSettings()
        {
            settingsTable = null;
            GetTableCount(GetSettingsTable());
        }

        /// <summary>
        /// Stores d under key c in the in-memory table. Unless IsLoaded is set or e is false, it
        /// also writes the value as an element under the section node of settingsDocument and saves
        /// the file. Always returns true, even when writing fails.
        /// </summary>
        internal static bool SaveSetting(object c, object d, bool e)
        {
            // XML element names cannot begin with a digit, so such keys get a fixed prefix.
            // ReadStringSetting applies the same prefix, so reads find what was written.
            // char.IsNumber also counts non-ASCII numerals, so those keys get the prefix too.
            if (IsDigitAt(c, 0))
            {
                c = ConcatStrings(GetStringResource(328912), c);
            }
            // Hashtable.Add throws on a duplicate key, so an existing key is overwritten through
            // the indexer instead.
            if (TableHasKey(GetSettingsTable(), c))
            {
                SetTableValue(GetSettingsTable(), c, d);
            }
            else
            {
                AddToTable(GetSettingsTable(), c, d);
            }
            // While IsLoaded is true only the table changes; nothing reaches the file.
            if (IsLoaded)
            {
                return true;
            }
            if (!e)
            {
                return true;
            }
            try
            {
                XmlElement root = (XmlElement)GetDocumentElement(settingsDocument);
                XmlNode section = (XmlNode)SelectSingleNode2(root, GetStringResource(328894));
                // The key is used as an XPath name for the lookup and as the new element's name,
                // so it must be a valid element name.
                XmlNode node = (XmlNode)SelectSingleNode2(section, c);
                if (node == null)
                {
                    XmlElement element = (XmlElement)CreateElement2(settingsDocument, c);
                    SetInnerText(element, GetTableValue(settingsTable, c).ToString());
                    AppendChild2(section, element);
                }
                else
                {
                    SetInnerText(node, GetTableValue(settingsTable, c).ToString());
                }
                SaveDocument(settingsDocument, GetSettingsPath());
            }
            catch (Exception ex)
            {
                // Clearing the read-only flag does not retry this save; it only lets a later call
                // succeed.
                if (FileExists(GetSettingsPath()))
                {
                    FileInfo file = new FileInfo((string)GetSettingsPath());
                    if (GetFileIsReadOnly(file))
                    {
                        try
                        {
                            SetFileReadOnly(file, false);
                        }
                        catch (Exception inner)
                        {
                            LogErrorQuietly(GetExceptionMessage(inner));
                        }
                    }
                }
                string message = (string)GetExceptionMessage(ex);
                if (IndexOfText(message, GetStringResource(328904)) != -1 || IndexOfText(message, GetStringResource(122620)) != -1)
                {
                    // The dialog appears at most once per process. After that, matching errors are
                    // neither shown nor logged.
                    if (!ErrorFormShown)
                    {
                        Launcher.SplashForm form = new Launcher.SplashForm(message);
                        ShowErrorForm(form);
                        ErrorFormShown = true;
                    }
                }
                else
                {
                    // Any other write failure is logged and otherwise ignored.
                    LogError(GetExceptionMessage(ex));
                }
            }
            return true;
        }

        internal static string ReadStringSetting(object c)
        {
            // Checked first because IsDigitAt on an empty string would throw.
            if (GetStringLength(c) == 0)
            {
                return "";
            }
            if (IsDigitAt(c, 0))
            {
                c = ConcatStrings(GetStringResource(328912), c);
            }
            // A missing key and an empty value both read back as "".
            if (!TableHasKey(GetSettingsTable(), c))
            {
                return "";
            }
            return GetTableValue(settingsTable, c).ToString();
        }

        internal static string GetSplitPart(object c, int d)
        {
            string text = (string)AsString(c);
            if (GetStringLength(text) <= 0)
            {
                return "";
            }
            // An index past the last part yields "".
            string[] parts = (string[])SplitString(text, new char[] { '∴' });
            if (parts.Length > d)
            {
                return parts[d];
            }
            return "";
        }

        internal static int TryParseInt(object c)
        {
            string d = (string)AsString(c);
            try
            {
                return ParseInt(d);
            }
            catch
            {
                // Any parse failure, including an empty or missing setting, gives -1, which cannot
                // be told apart from a stored -1.
                return -1;
            }
        }

        /// <summary>
        /// Resolves the key for d and e, then applies the stored parts to the controls in c and
        /// returns how many were applied. The ref array itself is never replaced.
        /// </summary>
        internal static int IndexOfSettingByRef(ref object[] c, object d, object e)
        {
            string f = (string)ResolveSetting(d, e);
            return IndexOfSettingItem(c, f);
        }

        /// <summary>
        /// Edits the list stored under c plus a fixed suffix. e == 0 replaces the whole value with
        /// a fixed marker string, e == 1 adds d when absent, and any other e removes d.
        /// </summary>
        internal static bool UpdateListSetting(object c, object d, int e)
        {
            string key = (string)ConcatStrings(c, GetStringResource(328920));
            string current = (string)AsString(key);
            string updated = "";
            if (e == 0)
            {
                updated = (string)GetStringResource(71168);
            }
            else
            {
                List<string> items = App.Text.StringListUtil.SplitToList(current, GetStringResource(4176), false);
                if (e == 1)
                {
                    if (!items.Contains((string)d))
                    {
                        items.Add((string)d);
                    }
                }
                else if (items.Contains((string)d))
                {
                    items.Remove((string)d);
                }
                updated = (string)JoinStrings(ListToArray(items), GetStringResource(4176), true, true);
            }
            // Only a changed value is saved, so repeating the same request does not rewrite the
            // file.
            if (NotEqualsText(current, updated))
            {
                return SaveSettingValue(key, updated, true);
            }
            return true;
        }

        /// <summary>
        /// Returns 0 when the list holds the marker, 1 when d is listed and 2 otherwise.
        /// </summary>
        internal static int CompareSetting(object c, object d)
        {
            string key = (string)ConcatStrings(c, GetStringResource(328920));
            string value = (string)AsString(key);
            if (EqualsText(value, GetStringResource(71168)))
            {
                return 0;
            }
            // An item matches only with a separator on both sides of it. Items at either end are
            // found only if the stored text has separators before the first item and after the
            // last.
            if (IndexOfText(value, ConcatThreeStrings(GetStringResource(4176), d, GetStringResource(4176))) != -1)
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// Chooses the key a value is stored under. It is c alone when the list under c holds the
        /// marker, or when the list contains a comma and lists d; otherwise it is c followed by d.
        /// </summary>
        internal static string ResolveSettingValue(object c, object d)
        {
            string listText = (string)AsString(ConcatStrings(c, GetStringResource(328920)));
            string result = (string)ConcatStrings(c, d);
            if (EqualsText(listText, GetStringResource(71168)))
            {
                result = (string)c;
            }
            else if (IndexOfChar(listText, ',') != -1)
            {
                List<string> items = App.Text.StringListUtil.SplitToList(listText, GetStringResource(4176), false);
                if (items.Contains((string)d))
                {
                    result = (string)c;
                }
            }
            return result;
        }

        /// <summary>
        /// Serializes controls c and saves the text under the key resolved from d and e. Returns
        /// SaveSetting's result, which is always true.
        /// </summary>
        internal static bool MatchesSetting(object c, object d, object e)
        {
            string f = (string)SerializeControl(c);
            string h = (string)ResolveSetting(d, e);
            return SaveSettingValue(h, f, true);
        }

        internal static int IndexOfSetting(object c, object d, object e)
        {
            string f = (string)ResolveSetting(d, e);
            return IndexOfSettingItem(c, f);
        }

        /// <summary>
        /// Serializes controls c and saves the text under key d.
        /// </summary>
        internal static bool MatchesControlValue(object c, object d)
        {
            string e = (string)SerializeControl(c);
            return SaveSettingValue(d, e, true);
        }

        /// <summary>
        /// Writes one entry per element of c, with a separator between entries and none after the
        /// last; three elements give "x&lt;sep&gt;y&lt;sep&gt;z". Elements whose lowercased
        /// ToString starts with a fixed prefix are read by control type; all others contribute
        /// their ToString.
        /// </summary>
        internal static string SerializeControls(object c)
        {
            string d = "";
            int e = 0;
            while (e < ((Array)c).Length)
            {
                object o = ((object[])c)[e];
                if (o is ToolStripItem || StartsWithText(ToLowerText(o.ToString()), GetStringResource(328932)))
                {
                    // Types are compared exactly, so a subclass of a listed control adds an empty
                    // entry. Its separator is still written, which keeps later positions in step
                    // with the controls they are read back into.
                    Type type = o.GetType();
                    if (IsSameType(type, typeof(CheckBox)))
                    {
                        // The checked and unchecked tokens are the ones ApplyValueToControl and
                        // ReadBoolElement compare against.
                        d = (string)ConcatStrings(d, IsCheckBoxChecked(o as CheckBox) ? GetStringResource(2684) : GetStringResource(8932));
                    }
                    else if (IsSameType(type, typeof(RadioButton)))
                    {
                        d = (string)ConcatStrings(d, IsRadioChecked(o as RadioButton) ? GetStringResource(2684) : GetStringResource(8932));
                    }
                    else if (IsSameType(type, typeof(NumericUpDown)))
                    {
                        d = (string)ConcatStrings(d, GetNumericValue(o as NumericUpDown).ToString());
                    }
                    else if (IsSameType(type, typeof(TabControl)))
                    {
                        d = (string)ConcatStrings(d, GetSelectedTabIndex(o as TabControl).ToString());
                    }
                    else if (IsSameType(type, typeof(Button)))
                    {
                        d = (string)ConcatStrings(d, GetControlText(o as Button));
                    }
                    else if (IsSameType(type, typeof(Label)))
                    {
                        d = (string)ConcatStrings(d, GetControlText(o as Label));
                    }
                    else if (IsSameType(type, typeof(TextBox)))
                    {
                        d = (string)ConcatStrings(d, GetControlText(o as TextBox));
                    }
                    else if (IsSameType(type, typeof(ComboBox)))
                    {
                        d = (string)ConcatStrings(d, GetControlText(o as ComboBox));
                    }
                    else if (IsSameType(type, typeof(ToolStripComboBox)))
                    {
                        d = (string)ConcatStrings(d, GetToolItemText(o as ToolStripComboBox));
                    }
                    else if (IsSameType(type, typeof(ToolStripTextBox)))
                    {
                        d = (string)ConcatStrings(d, GetToolItemText(o as ToolStripTextBox));
                    }
                    else if (IsSameType(type, typeof(ToolStripMenuItem)))
                    {
                        // Menu items are written as "True" or "False", which ApplyValueToControl
                        // reads back with Convert.ToBoolean.
                        d = (string)ConcatStrings(d, IsMenuItemChecked(o as ToolStripMenuItem).ToString());
                    }
                    else if (IsSameType(type, typeof(LinkLabel)))
                    {
                        d = (string)ConcatStrings(d, GetControlText(o as LinkLabel));
                    }
                }
                else
                {
                    d = (string)ConcatStrings(d, o.ToString());
                }
                if (e < ((Array)c).Length - 1)
                {
                    d = (string)ConcatStrings(d, GetStringResource(59318));
                }
                e++;
            }
            return d;
        }

        /// <summary>
        /// Applies part i of the stored value to element i of c and counts the parts applied
        /// without error. Parts beyond the array are ignored, and elements beyond the parts keep
        /// their state.
        /// </summary>
        internal static int CountMatchingItems(object c, object d)
        {
            int count = 0;
            string value = (string)AsString(d);
            // An empty value is applied only when c holds exactly one element. With more elements
            // nothing changes and 0 is returned.
            if (GetStringLength(value) == 0)
            {
                if (((Array)c).Length == 1 && MatchesControl(((object[])c)[0], value))
                {
                    count++;
                }
                return count;
            }
            string[] parts = (string[])SplitString(value, new char[] { '∴' });
            for (int i = 0; i < parts.Length; i++)
            {
                if (i < ((Array)c).Length && MatchesControl(((object[])c)[i], parts[i]))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// An empty setting still yields one element, "", so callers can read index 0 without a
        /// length check.
        /// </summary>
        internal static string[] SplitSettingList(object c)
        {
            string d = (string)AsString(c);
            if (GetStringLength(d) != 0)
            {
                return (string[])SplitString(d, new char[] { '∴' });
            }
            string[] f = new string[1];
            f[0] = "";
            return f;
        }

        /// <summary>
        /// A null array or an index past the end leaves c unchanged, so the caller's initial value
        /// acts as the default.
        /// </summary>
        internal static void ReadStringElement(ref string c, object d, int e)
        {
            if (d == null)
            {
                return;
            }
            if (e < ((Array)d).Length)
            {
                c = (string)((object[])d)[e];
            }
        }

        /// <summary>
        /// An unparsable or out-of-range element is also ignored, leaving c unchanged.
        /// </summary>
        internal static void ReadShortElement(ref short c, object d, int e)
        {
            if (d == null)
            {
                return;
            }
            if (e < ((Array)d).Length)
            {
                try
                {
                    c = ParseShort(((object[])d)[e]);
                }
                catch
                {
                }
            }
        }

        internal static void ReadIntElement(ref int c, object d, int e)
        {
            if (d == null)
            {
                return;
            }
            if (e < ((Array)d).Length)
            {
                try
                {
                    c = ParseInt(((object[])d)[e]);
                }
                catch
                {
                }
            }
        }

        internal static void ReadBoolElement(ref bool c, object d, int e)
        {
            if (d == null)
            {
                return;
            }
            if (e >= ((Array)d).Length)
            {
                return;
            }
            object item = ((object[])d)[e];
            // Two spellings are accepted for each state, the second compared after lowercasing.
            // Any other text leaves c unchanged.
            if (EqualsText(item, GetStringResource(2684)) || EqualsText(ToLowerText(item), GetStringResource(121796)))
            {
                c = true;
            }
            if (EqualsText(item, GetStringResource(8932)) || EqualsText(ToLowerText(item), GetStringResource(132002)))
            {
                c = false;
            }
        }

        /// <summary>
        /// Sets control c from text d. It logs and returns false when conversion or assignment
        /// throws. Examples are Convert.ToBoolean on text other than "true" or "false", or a number
        /// outside a NumericUpDown's Minimum..Maximum.
        /// </summary>
        internal static bool ApplyValueToControl(object c, object d)
        {
            try
            {
                Type e = c.GetType();
                if (IsSameType(e, typeof(TextBox)))
                {
                    SetControlText(c as TextBox, d);
                }
                else if (IsSameType(e, typeof(CheckBox)))
                {
                    // A one-character value is compared with the checked token that
                    // SerializeControls writes. Longer values are parsed as "True" or "False",
                    // ignoring case.
                    if (GetStringLength(d) == 1)
                    {
                        SetCheckBoxChecked(c as CheckBox, EqualsText(d, GetStringResource(2684)));
                    }
                    else
                    {
                        SetCheckBoxChecked(c as CheckBox, ParseBool(d));
                    }
                }
                else if (IsSameType(e, typeof(RadioButton)))
                {
                    if (GetStringLength(d) == 1)
                    {
                        SetRadioChecked(c as RadioButton, EqualsText(d, GetStringResource(2684)));
                    }
                    else
                    {
                        SetRadioChecked(c as RadioButton, ParseBool(d));
                    }
                }
                else if (IsSameType(e, typeof(Button)))
                {
                    SetControlText(c as Button, d);
                }
                else if (IsSameType(e, typeof(Label)))
                {
                    SetControlText(c as Label, d);
                }
                else if (IsSameType(e, typeof(ComboBox)))
                {
                    ComboBox comboBox = (ComboBox)c;
                    // The value is added to the items first because in DropDownList style, setting
                    // Text selects only an existing item.
                    if (!ComboContainsItem(GetComboItems(comboBox), d))
                    {
                        AddComboItem(GetComboItems(comboBox), d);
                    }
                    SetControlText(comboBox, d);
                    if (GetComboDropDownStyle(comboBox) == ComboBoxStyle.DropDownList)
                    {
                        SetComboSelectedText(comboBox, d);
                    }
                }
                else if (IsSameType(e, typeof(ToolStripComboBox)))
                {
                    SetToolItemText(c as ToolStripComboBox, d);
                }
                else if (IsSameType(e, typeof(ToolStripTextBox)))
                {
                    SetToolItemText(c as ToolStripTextBox, d);
                }
                else if (IsSameType(e, typeof(ToolStripMenuItem)))
                {
                    SetMenuItemChecked(c as ToolStripMenuItem, ParseBool(d));
                }
                else if (IsSameType(e, typeof(NumericUpDown)))
                {
                    SetNumericValue(c as NumericUpDown, ParseDecimal(d));
                }
                else if (IsSameType(e, typeof(TabControl)))
                {
                    // The index is capped at the last tab; with text "7" and 3 tabs, tab 2 is
                    // selected. Text beyond the short range throws and is logged.
                    SetSelectedTabIndex(c as TabControl, MinInt(ParseShort(d), GetTabCount(c as TabControl) - 1));
                }
                else if (IsSameType(e, typeof(LinkLabel)))
                {
                    SetControlText(c as LinkLabel, d);
                }
                else
                {
                    c = ChangeValueType(d, e);
                }
            }
            catch (Exception ex)
            {
                LogError(ConcatStrings(GetStringResource(328950), GetExceptionMessage(ex)));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves all combo items as one value under key d, with a separator between items and none
        /// after the last. An empty combo saves "".
        /// </summary>
        internal static bool BuildComboItems(object c, object d)
        {
            string e = "";
            for (int o = 0; o < GetComboCount(GetComboItems(c)); o++)
            {
                e = (string)ConcatStrings(e, GetComboItemAt(GetComboItems(c), o).ToString());
                if (o != GetComboCount(GetComboItems(c)) - 1)
                {
                    e = (string)ConcatStrings(e, GetStringResource(59318));
                }
            }
            return SaveSettingValue(d, e, true);
        }

        /// <summary>
        /// Clears the items first only when e is true. An empty stored value adds nothing. Always
        /// returns 0.
        /// </summary>
        internal static int SetComboItems(object c, object d, bool e)
        {
            if (e)
            {
                ClearComboItems(GetComboItems(c));
            }
            string value = (string)AsString(d);
            if (GetStringLength(value) > 0)
            {
                string[] items = (string[])SplitString(value, new char[] { '∴' });
                AddComboItems(GetComboItems(c), items);
            }
            return 0;
        }

        internal static bool BuildListBoxText(object c, object d)
        {
            string e = "";
            for (int o = 0; o < GetListCount(GetListItems(c)); o++)
            {
                e = (string)ConcatStrings(e, GetListItemAt(GetListItems(c), o).ToString());
                if (o != GetListCount(GetListItems(c)) - 1)
                {
                    e = (string)ConcatStrings(e, GetStringResource(59318));
                }
            }
            return SaveSettingValue(d, e, true);
        }

        internal static int SetListBoxItems(object c, object d, bool e)
        {
            if (e)
            {
                ClearListItems(GetListItems(c));
            }
            string value = (string)AsString(d);
            if (GetStringLength(value) > 0)
            {
                string[] items = (string[])SplitString(value, new char[] { '∴' });
                AddListItems(GetListItems(c), items);
            }
            return 0;
        }

        /// <summary>
        /// Reads left, top and optionally width and height from the setting under a fixed prefix
        /// plus d. Parts are separated by ',' or the full-width '，'. Fewer than two parts leaves
        /// the form unchanged.
        /// </summary>
        internal static void RestoreWindowBounds(object c, object d)
        {
            d = ConcatStrings(GetStringResource(329002), d);
            try
            {
                string text = (string)AsString(d);
                string[] parts = (string[])SplitString(text, new char[] { ',', '，' });
                if (parts.Length < 2)
                {
                    return;
                }
                int left = ParseInt(parts[0]);
                int top = ParseInt(parts[1]);
                Rectangle area = GetWorkingArea(GetPrimaryScreen());
                int screenWidth = area.Width;
                int screenHeight = area.Height;
                // Leaves at least 80 pixels across and 50 down between the corner and the far
                // edges of the primary working area. Upper bounds go first, so on an area narrower
                // than 80 the result is 0. With a 1920x1040 area, "2000,-5" becomes (1840, 0).
                if (left > screenWidth - 80)
                {
                    left = screenWidth - 80;
                }
                if (top > screenHeight - 50)
                {
                    top = screenHeight - 50;
                }
                if (left < 0)
                {
                    left = 0;
                }
                if (top < 0)
                {
                    top = 0;
                }
                // Location is set before size is read. A two-part value therefore restores
                // position only, and a bad width or height still leaves the new position in place.
                SetFormLocation(c, new Point(left, top));
                if (parts.Length < 4)
                {
                    return;
                }
                int width = ParseInt(parts[2]);
                int height = ParseInt(parts[3]);
                // A zero or negative width or height skips resizing. Otherwise width is held to
                // 40..area width and height to 20..area height; "0,0,10,5000" gives 40 by 1040 on
                // that area.
                if (width > 0 && height > 0)
                {
                    width = MaxInt(width, 40);
                    width = MinInt(width, screenWidth);
                    height = MaxInt(height, 20);
                    height = MinInt(height, screenHeight);
                    SetFormSize(c, new Size(width, height));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves left, top, width and height under the same prefixed key, joined by a separator
        /// string resource.
        /// </summary>
        internal static void SaveWindowBounds(object c, object d, bool e)
        {
            d = ConcatStrings(GetStringResource(329002), d);
            // Only a normal window is saved, because a minimized or maximized form's bounds are
            // not its restore bounds.
            if (GetWindowState(c) != FormWindowState.Normal)
            {
                return;
            }
            string[] parts = new string[7];
            parts[0] = GetControlLeft(c).ToString();
            parts[1] = (string)GetStringResource(4176);
            parts[2] = GetControlTop(c).ToString();
            parts[3] = (string)GetStringResource(4176);
            parts[4] = GetControlWidth(c).ToString();
            parts[5] = (string)GetStringResource(4176);
            parts[6] = GetControlHeight(c).ToString();
            string text = (string)ConcatArray(parts);
            SaveSettingValue(d, text, e);
        }

        internal static void RestoreWindowLocation(object c, object d)
        {
            d = ConcatStrings(GetStringResource(329002), d);
            try
            {
                string text = (string)AsString(d);
                string[] parts = (string[])SplitString(text, new char[] { ',', '，' });
                // With fewer than two parts the index throws and is swallowed, leaving the form
                // where it is.
                int left = ParseInt(parts[0]);
                int top = ParseInt(parts[1]);
                // Same corner clamping as RestoreWindowBounds, without the size.
                int maxLeft = GetWorkingArea(GetPrimaryScreen()).Width - 80;
                if (left > maxLeft)
                {
                    left = maxLeft;
                }
                int maxTop = GetWorkingArea(GetPrimaryScreen()).Height - 50;
                if (top > maxTop)
                {
                    top = maxTop;
                }
                if (left < 0)
                {
                    left = 0;
                }
                if (top < 0)
                {
                    top = 0;
                }
                SetFormLocation(c, new Point(left, top));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves only left and top under the prefixed key.
        /// </summary>
        internal static void SaveFormState(object c, object d, bool e)
        {
            d = ConcatStrings(GetStringResource(329002), d);
            if (GetWindowState(c) != FormWindowState.Normal)
            {
                return;
            }
            int left = GetControlLeft(c);
            string text = (string)ConcatThreeStrings(left.ToString(), GetStringResource(4176), GetControlTop(c).ToString());
            SaveSettingValue(d, text, e);
        }

        internal static void RestoreWindowSize(object c, object d)
        {
            d = ConcatStrings(GetStringResource(329002), d);
            string text = (string)AsString(d);
            // Text of three characters or fewer is skipped, which includes values such as "9,9".
            if (GetStringLength(text) <= 3)
            {
                return;
            }
            try
            {
                string[] parts = (string[])SplitString(text, new char[] { ',', '，' });
                int width = ParseInt(parts[0]);
                int height = ParseInt(parts[1]);
                // The minimum width here is 20, where RestoreWindowBounds uses 40.
                width = MaxInt(width, 20);
                width = MinInt(width, GetWorkingArea(GetPrimaryScreen()).Width);
                height = MaxInt(height, 20);
                height = MinInt(height, GetWorkingArea(GetPrimaryScreen()).Height);
                // The form is checked for null only after parsing. Bad text or a null form both
                // leave nothing changed.
                if (c != null)
                {
                    SetFormSize(c, new Size(width, height));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves only width and height under the prefixed key.
        /// </summary>
        internal static void SaveFormPosition(object c, object d, bool e)
        {
            d = ConcatStrings(GetStringResource(329002), d);
            if (GetWindowState(c) != FormWindowState.Normal)
            {
                return;
            }
            int width = GetControlWidth(c);
            string text = (string)ConcatThreeStrings(width.ToString(), GetStringResource(4176), GetControlHeight(c).ToString());
            SaveSettingValue(d, text, e);
        }

        /// <summary>
        /// If work is pending and the monitor status is nonzero, it tries a named start and resets
        /// status to 0 when that returns false. Status 1 then means no new thread; any other value
        /// starts SetupHelper on a new thread.
        /// </summary>
        internal void StartBackgroundWork()
        {
            if (IsWorkPending() && FileWatchTool.FolderMonitor.status != 0)
            {
                bool started = IsThreadStarted(GetStringResource(329014));
                if (!started)
                {
                    FileWatchTool.FolderMonitor.status = 0;
                }
            }
            if (FileWatchTool.FolderMonitor.status == 1)
            {
                return;
            }
            ThreadStart start = new ThreadStart(RunSetupHelper);
            Thread thread = new Thread(start);
            // A new Thread is a foreground thread by default, so the process stays alive until the
            // setup work returns.
            StartThread(thread);
        }

        private void RunSetupHelper()
        {
            // Exceptions are swallowed because an unhandled exception on a plain Thread ends the
            // whole process.
            try
            {
                Toolbar.Installer.SetupHelper helper = new Toolbar.Installer.SetupHelper();
                RunWorkItem(helper);
            }
            catch
            {
            }
        }

        internal static object GetSettingsTable()
        {
            return LoadSettingsTable();
        }

        internal static int GetTableCount(object c)
        {
            return ((Hashtable)c).Count;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static object GetSettingsPath()
        {
            return Factories.SettingsStore2.GetSettingsPath();
        }

        internal static void LoadDocument(object c, object d)
        {
            XmlDocument document = (XmlDocument)c;
            // With no resolver, Load does not fetch external DTDs or entities.
            document.XmlResolver = null;
            document.Load((string)d);
        }

        internal static object GetDocumentElement(object c)
        {
            return ((XmlDocument)c).DocumentElement;
        }

        internal static object GetStringResource(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }

        internal static object SelectSingleNode2(object c, object d)
        {
            return ((XmlNode)c).SelectSingleNode((string)d);
        }

        internal static object GetChildNodes(object c)
        {
            return ((XmlNode)c).ChildNodes;
        }

        internal static object GetNodeListEnumerator(object c)
        {
            return ((XmlNodeList)c).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object c)
        {
            return ((IEnumerator)c).Current;
        }

        internal static object GetNodeName(object c)
        {
            return ((XmlNode)c).Name;
        }

        /// <summary>
        /// Lookups use the key's own equality, so string keys are case-sensitive.
        /// </summary>
        internal static bool TableHasKey(object c, object d)
        {
            return ((Hashtable)c).ContainsKey(d);
        }

        internal static object GetInnerText(object c)
        {
            return ((XmlNode)c).InnerText;
        }

        internal static void AddToTable(object c, object d, object e)
        {
            ((Hashtable)c).Add(d, e);
        }

        internal static bool IsLoggingEnabled()
        {
            return Factories.SettingsStore2.IsLoggingEnabled();
        }

        internal static DialogResult ShowMessage(object c)
        {
            return MessageBox.Show((string)c);
        }

        internal static bool AdvanceEnumerator(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        internal static object GetTableKeys(object c)
        {
            return ((Hashtable)c).Keys;
        }

        internal static object GetItemEnumerator(object c)
        {
            return ((IEnumerable)c).GetEnumerator();
        }

        internal static object CreateElement2(object c, object d)
        {
            return ((XmlDocument)c).CreateElement((string)d);
        }

        internal static object GetTableValue(object c, object d)
        {
            return ((Hashtable)c)[d];
        }

        internal static void SetInnerText(object c, object d)
        {
            ((XmlNode)c).InnerText = (string)d;
        }

        internal static object AppendChild2(object c, object d)
        {
            return ((XmlNode)c).AppendChild((XmlNode)d);
        }

        internal static void SaveDocument(object c, object d)
        {
            ((XmlDocument)c).Save((string)d);
        }

        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }

        internal static bool GetFileIsReadOnly(object c)
        {
            return ((FileInfo)c).IsReadOnly;
        }

        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        internal static void LogError(object c)
        {
            ErrorReporting.ErrorLogger.Log(c);
        }

        internal static int IndexOfText(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }

        internal static DialogResult ShowErrorForm(object c)
        {
            return ((Form)c).ShowDialog();
        }

        /// <summary>
        /// Throws when d is past the end of the string, which is why ReadStringSetting checks the
        /// length first.
        /// </summary>
        internal static bool IsDigitAt(object c, int d)
        {
            return char.IsNumber((string)c, d);
        }

        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        internal static void SetTableValue(object c, object d, object e)
        {
            ((Hashtable)c)[d] = e;
        }

        internal static void SetFileReadOnly(object c, bool d)
        {
            ((FileInfo)c).IsReadOnly = d;
        }

        internal static void LogErrorQuietly(object c)
        {
            ErrorReporting.ErrorLogger.LogQuietly(c);
        }

        internal static object AsString(object c)
        {
            return ReadStringSetting(c);
        }

        internal static object SplitString(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }

        internal static int ParseInt(object c)
        {
            return Convert.ToInt32((string)c);
        }

        internal static object ResolveSetting(object c, object d)
        {
            return ResolveSettingValue(c, d);
        }

        internal static int IndexOfSettingItem(object c, object d)
        {
            return CountMatchingItems(c, d);
        }

        internal static object ListToArray(object c)
        {
            return ((List<string>)c).ToArray();
        }

        internal static object JoinStrings(object c, object d, bool e, bool f)
        {
            return ValueComparison.TextFileHelper.JoinStrings(c, d, e, f);
        }

        internal static bool NotEqualsText(object c, object d)
        {
            // Ordinal comparison, so a change in case counts as a change.
            return (string)c != (string)d;
        }

        internal static bool SaveSettingValue(object c, object d, bool e)
        {
            return SaveSetting(c, d, e);
        }

        internal static bool EqualsText(object c, object d)
        {
            return (string)c == (string)d;
        }

        internal static int IndexOfChar(object c, char d)
        {
            return ((string)c).IndexOf(d);
        }

        internal static object SerializeControl(object c)
        {
            return SerializeControls(c);
        }

        internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }

        internal static bool StartsWithText(object c, object d)
        {
            return ((string)c).StartsWith((string)d);
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        internal static bool IsSameType(Type c, Type d)
        {
            return c == d;
        }

        internal static bool IsCheckBoxChecked(object c)
        {
            return ((CheckBox)c).Checked;
        }

        internal static bool IsRadioChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }

        internal static decimal GetNumericValue(object c)
        {
            return ((NumericUpDown)c).Value;
        }

        internal static int GetSelectedTabIndex(object c)
        {
            return ((TabControl)c).SelectedIndex;
        }

        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }

        internal static object GetToolItemText(object c)
        {
            return ((ToolStripItem)c).Text;
        }

        internal static bool IsMenuItemChecked(object c)
        {
            return ((ToolStripMenuItem)c).Checked;
        }

        internal static bool MatchesControl(object c, object d)
        {
            return ApplyValueToControl(c, d);
        }

        internal static short ParseShort(object c)
        {
            return Convert.ToInt16((string)c);
        }

        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }

        internal static void SetCheckBoxChecked(object c, bool d)
        {
            ((CheckBox)c).Checked = d;
        }

        internal static bool ParseBool(object c)
        {
            return Convert.ToBoolean((string)c);
        }

        internal static void SetRadioChecked(object c, bool d)
        {
            ((RadioButton)c).Checked = d;
        }

        internal static object GetComboItems(object c)
        {
            return ((ComboBox)c).Items;
        }

        internal static bool ComboContainsItem(object c, object d)
        {
            return ((ComboBox.ObjectCollection)c).Contains(d);
        }

        internal static int AddComboItem(object c, object d)
        {
            return ((ComboBox.ObjectCollection)c).Add(d);
        }

        internal static ComboBoxStyle GetComboDropDownStyle(object c)
        {
            return ((ComboBox)c).DropDownStyle;
        }

        internal static void SetComboSelectedText(object c, object d)
        {
            ((ComboBox)c).SelectedText = (string)d;
        }

        internal static void SetToolItemText(object c, object d)
        {
            ((ToolStripItem)c).Text = (string)d;
        }

        internal static void SetMenuItemChecked(object c, bool d)
        {
            ((ToolStripMenuItem)c).Checked = d;
        }

        internal static decimal ParseDecimal(object c)
        {
            return Convert.ToDecimal((string)c);
        }

        internal static void SetNumericValue(object c, decimal d)
        {
            ((NumericUpDown)c).Value = d;
        }

        internal static int GetTabCount(object c)
        {
            return ((TabControl)c).TabCount;
        }

        internal static int MinInt(int c, int d)
        {
            return Math.Min(c, d);
        }

        internal static void SetSelectedTabIndex(object c, int d)
        {
            ((TabControl)c).SelectedIndex = d;
        }

        internal static object ChangeValueType(object c, Type d)
        {
            return Convert.ChangeType(c, d);
        }

        internal static object GetComboItemAt(object c, int d)
        {
            return ((ComboBox.ObjectCollection)c)[d];
        }

        internal static int GetComboCount(object c)
        {
            return ((ComboBox.ObjectCollection)c).Count;
        }

        internal static void ClearComboItems(object c)
        {
            ((ComboBox.ObjectCollection)c).Clear();
        }

        internal static void AddComboItems(object c, object d)
        {
            ((ComboBox.ObjectCollection)c).AddRange((object[])d);
        }

        internal static object GetListItems(object c)
        {
            return ((ListBox)c).Items;
        }

        internal static object GetListItemAt(object c, int d)
        {
            return ((ListBox.ObjectCollection)c)[d];
        }

        internal static int GetListCount(object c)
        {
            return ((ListBox.ObjectCollection)c).Count;
        }

        internal static void ClearListItems(object c)
        {
            ((ListBox.ObjectCollection)c).Clear();
        }

        internal static void AddListItems(object c, object d)
        {
            ((ListBox.ObjectCollection)c).AddRange((object[])d);
        }

        internal static object GetPrimaryScreen()
        {
            return Screen.PrimaryScreen;
        }

        internal static Rectangle GetWorkingArea(object c)
        {
            return ((Screen)c).WorkingArea;
        }

        internal static void SetFormLocation(object c, Point d)
        {
            ((Form)c).Location = d;
        }

        internal static int MaxInt(int c, int d)
        {
            return Math.Max(c, d);
        }

        internal static void SetFormSize(object c, Size d)
        {
            ((Form)c).Size = d;
        }

        internal static FormWindowState GetWindowState(object c)
        {
            return ((Form)c).WindowState;
        }

        internal static int GetControlLeft(object c)
        {
            return ((Control)c).Left;
        }

        internal static int GetControlTop(object c)
        {
            return ((Control)c).Top;
        }

        internal static int GetControlWidth(object c)
        {
            return ((Control)c).Width;
        }

        internal static int GetControlHeight(object c)
        {
            return ((Control)c).Height;
        }

        internal static object ConcatArray(object c)
        {
            return string.Concat((string[])c);
        }

        internal static bool IsWorkPending()
        {
            return Factories.SettingsStore2.IsWorkPending();
        }

        internal static bool IsThreadStarted(object c)
        {
            return FileWatchTool.FolderMonitor.TryStartProcess(c);
        }

        internal static void StartThread(object c)
        {
            ((Thread)c).Start();
        }

        internal static object RunWorkItem(object c)
        {
            return ((Toolbar.Installer.SetupHelper)c).Run();
        }

        internal static void InitializeSettings()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        internal static void InitializeLogging()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
