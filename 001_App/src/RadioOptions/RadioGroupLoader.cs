/*
 * Builds a column of radio buttons inside a group box from key/value pairs loaded from a settings
 * file in the executable's folder, and reports the key of whichever button becomes checked through
 * a stored SelectionHandler. PopulateRadioButtons stores the handler in Callback, empties the
 * group box and wires each new button to OnRadioButtonCheckedChanged, which reads the key back
 * from the button's Tag. ReadValueFromFile and SplitCommaList read single values by key from the
 * same file path. Most of the static members cast their object arguments and forward to one
 * Windows Forms, string, file or settings call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace RadioOptions
{
    internal partial class RadioGroupLoader
    {
        private object resourceText1;
        private object resourceText2;
        private object resourceText3;
        /// <summary>
        /// Holds the SelectionHandler from the latest PopulateRadioButtons call;
        /// OnRadioButtonCheckedChanged casts and invokes it, so it must be set before any button
        /// can be checked.
        /// </summary>
        internal object Callback;
        /// <summary>
        /// ConcatStrings joins the folder and the resource string with no separator in between, so
        /// any separator the path needs must come from one of those two strings.
        /// </summary>
        private string GetSettingsFilePath()
        {
            return (string)ConcatStrings(GetDataFolder(), GetResourceString(199792));
        }
        internal void PopulateRadioButtons(GroupBox c, SelectionHandler d)
        {
            ConfigFileTools.SettingsFile e;
            Dictionary<string, string> o;
            int f, g;
            string h;
            RadioButton i;
            // Stored before any button exists, so the handlers added in the loop below can already
            // reach it.
            Callback = d;
            // Clearing first means a repeated call replaces the earlier buttons instead of adding
            // new ones below them.
            ClearControls(GetControls(c));
            e = new ConfigFileTools.SettingsFile();
            o = e.LoadDictionary(GetSettingsFilePath());
            // f is a fixed left margin and g the top of the first row; g grows by 30 per entry, so
            // the third key lands at (20, 90).
            f = 20;
            g = 30;
            foreach (string j in o.Keys)
            {
                h = o[j];
                i = new RadioButton();
                SetAutoSize(i, true);
                SetForeColor(i, GetBlueColor());
                SetLocation(i, new Point(f, g));
                SetTabStop(i, true);
                // The caption is key, resource text, value and resource text, while the Tag below
                // keeps only the key, which is what the callback receives.
                SetText(i, ConcatFour(j, GetResourceString(194702),
                    h, GetResourceString(199854)));
                SetTag(i, j);
                SetUseVisualStyleBackColor(i, true);
                AddCheckedChangedHandler(i, new EventHandler(OnRadioButtonCheckedChanged));
                AddControl(GetControls(c), i);
                g += 30;
            }
        }
        private void OnRadioButtonCheckedChanged(object c, EventArgs d)
        {
            RadioButton e;
            string o;
            e = c as RadioButton;
            // CheckedChanged fires on the button that loses the check as well as the one that
            // gains it, so this test passes only the newly checked button's key on.
            if (IsChecked(e))
            {
                o = GetTag(e).ToString();
                InvokeCallback(Callback, o);
            }
        }
        /// <summary>
        /// The value is split on commas with no trimming, so "a, b" yields "a" and " b".
        /// </summary>
        internal string[] SplitCommaList(string c)
        {
            string d = ReadValueFromFile(c);
            return (string[])SplitString(d, new char[] { ',' });
        }
        /// <summary>
        /// A new SettingsFile is made on each call and reads key c from the path
        /// GetSettingsFilePath builds.
        /// </summary>
        internal string ReadValueFromFile(string c)
        {
            string d;
            ConfigFileTools.SettingsFile e = new ConfigFileTools.SettingsFile();
            d = (string)ReadValue(e, c, GetSettingsFilePath());
            return d;
        }
        public RadioGroupLoader()
        {
            InitializeSettings();
            resourceText1 = GetResourceString(199860);
            resourceText2 = GetResourceString(27864);
            resourceText3 = GetResourceString(23452);
        }
        /// <summary>
        /// Runs InitializeStatics once, before the first instance is created or any static member
        /// is used.
        /// </summary>
        static RadioGroupLoader()
        {
            InitializeStatics();
        }
        internal static object GetDataFolder()
        {
            return AppStorage.UserDataStore.GetExecutableFolder();
        }
        internal static object GetResourceString(int c)
        {
            return StringResources.StringTable.GetString(c);
        }
        internal static object ConcatStrings(object c, object d)
        {
            // Both arguments are cast to string, so passing any other type throws
            // InvalidCastException; a null string concatenates as empty.
            return (string)c + (string)d;
        }
        internal static bool ReturnTrue()
        {
            return true;
        }
        internal static bool ReturnFalse()
        {
            return false;
        }
        internal static object GetControls(object c)
        {
            return ((Control)c).Controls;
        }
        internal static void ClearControls(object c)
        {
            ((Control.ControlCollection)c).Clear();
        }
        internal static void SetAutoSize(object c, bool d)
        {
            ((Control)c).AutoSize = d;
        }
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }
        internal static void SetForeColor(object c, Color d)
        {
            ((Control)c).ForeColor = d;
        }
        internal static void SetLocation(object c, Point d)
        {
            ((Control)c).Location = d;
        }
        internal static void SetTabStop(object c, bool d)
        {
            ((RadioButton)c).TabStop = d;
        }
        internal static object ConcatFour(object c, object d, object e, object o)
        {
            return (string)c + (string)d + (string)e + (string)o;
        }
        internal static void SetText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }
        internal static void SetTag(object c, object d)
        {
            ((Control)c).Tag = d;
        }
        internal static void SetUseVisualStyleBackColor(object c, bool d)
        {
            ((ButtonBase)c).UseVisualStyleBackColor = d;
        }
        internal static void AddCheckedChangedHandler(object c, object d)
        {
            ((RadioButton)c).CheckedChanged += (EventHandler)d;
        }
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }
        internal static bool IsChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }
        internal static object GetTag(object c)
        {
            return ((Control)c).Tag;
        }
        internal static void InvokeCallback(object c, object d)
        {
            ((RadioGroupLoader.SelectionHandler)c).Invoke((String)d);
        }
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }
        /// <summary>
        /// Despite its name, this forwards three strings to SettingsFile.WriteValue and returns
        /// that call's result.
        /// </summary>
        internal static bool CheckEntry(object c, object d, object e, object o)
        {
            return ((ConfigFileTools.SettingsFile)c).WriteValue(
                    (string)d,
                    (string)e,
                    (string)o);
        }
        internal static void ReleaseResource(object c)
        {
            Authoring.ShellHelper.Release(c);
        }
        internal static object GetLines(object c)
        {
            return ((TextBoxBase)c).Lines;
        }
        internal static object TrimString(object c)
        {
            return ((string)c).Trim();
        }
        internal static int GetLength(object c)
        {
            return ((string)c).Length;
        }
        internal static object ConcatThree(object c, object d, object e)
        {
            return (string)c + (string)d + (string)e;
        }
        internal static object TrimEndChars(object c, object d)
        {
            return ((string)c).TrimEnd((char[])d);
        }
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }
        /// <summary>
        /// The argument is passed to DiagnosticLogger.ReportNoStack; nothing is disposed here.
        /// </summary>
        internal static void DisposeItem(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
        }
        internal static object SplitString(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }
        /// <summary>
        /// Arguments go to SettingsFile.ReadValue as key first and file path second, matching how
        /// ReadValueFromFile calls it.
        /// </summary>
        internal static object ReadValue(object c, object d, object e)
        {
            return ((ConfigFileTools.SettingsFile)c).ReadValue((string)d, (string)e);
        }
        internal static void InitializeSettings()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
