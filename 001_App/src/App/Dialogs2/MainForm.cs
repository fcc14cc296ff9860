/*
 * Builds a dialog around a source text, a title and five option controls, and hands these seven
 * controls as one array to SettingsManager twice: once when constructed and once when closing,
 * both times with the same settingsKey. Each constructor follows the same order: set initialized,
 * build the controls with InitializeComponent, then pass the controls to CountMatchingItems. The
 * two grid overloads then keep the grid reference and fill the text controls. The string fields
 * are field initializers, so their ResourceLookup calls run before any constructor body.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BinderServices;
using PptAuthorAddin;
using Resources;
using SettingsStore;
using Toolbar.Installer;
using Toolkit.Reporting;
using ValueComparison;

namespace App.Dialogs2
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Each lookup result is cast to string, so a resource object of another type throws
        /// InvalidCastException while the form is being created.
        /// </summary>
        private string resourceText01 = (string)ResourceLookup.GetResourceObject(334830);
        private string resourceText02 = (string)ResourceLookup.GetResourceObject(334922);
        private string resourceText03 = (string)ResourceLookup.GetResourceObject(310264);
        private string resourceText04 = (string)ResourceLookup.GetResourceObject(334990);
        private string resourceText05 = (string)ResourceLookup.GetResourceObject(335082);
        private string resourceText06 = (string)ResourceLookup.GetResourceObject(335214);
        private string resourceText07 = (string)ResourceLookup.GetResourceObject(137322);
        private string resourceText08 = (string)ResourceLookup.GetResourceObject(335458);
        private string resourceText09 = (string)ResourceLookup.GetResourceObject(335614);
        private string resourceText10 = (string)ResourceLookup.GetResourceObject(335666);
        private string resourceText11 = (string)ResourceLookup.GetResourceObject(335734);
        private string resourceText12 = (string)ResourceLookup.GetResourceObject(335786);
        private string resourceText13 = (string)ResourceLookup.GetResourceObject(335854);
        private string resourceText14 = (string)ResourceLookup.GetResourceObject(335906);
        private string resourceText15 = (string)ResourceLookup.GetResourceObject(336086);
        private string resourceText16 = (string)ResourceLookup.GetResourceObject(48128);
        private string resourceText17 = (string)ResourceLookup.GetResourceObject(336202);
        private string resourceText18 = (string)ResourceLookup.GetResourceObject(28402);
        private string resourceText19 = (string)ResourceLookup.GetResourceObject(336422);
        private string resourceText20 = (string)ResourceLookup.GetResourceObject(336514);
        private string resourceText21 = (string)ResourceLookup.GetResourceObject(336606);
        private IContainer components;
        private Control control1;
        private Control titleTextControl;
        private Control control2;
        private Control control3;
        private Control sourceTextControl;
        private Control optionControl2;
        private Control optionControl3;
        private Control control4;
        private Control control5;
        private Control control6;
        private Control control7;
        private Control control8;
        private Control control9;
        private Control optionControl5;
        private Control optionControl4;
        private Control optionControl1;
        private string resourceText22 = (string)ResourceLookup.GetResourceObject(243904);
        private string resourceText23 = (string)ResourceLookup.GetResourceObject(336658);
        private string resourceText24 = (string)ResourceLookup.GetResourceObject(336814);
        private string resourceText25 = (string)ResourceLookup.GetResourceObject(336866);
        private string resourceText26 = (string)ResourceLookup.GetResourceObject(337086);
        private string resourceText27 = (string)ResourceLookup.GetResourceObject(337218);
        private string resourceText28 = (string)ResourceLookup.GetResourceObject(337398);
        private string resourceText29 = (string)ResourceLookup.GetResourceObject(126084);
        private bool initialized;
        private DataGridView grid;
        private string captionText = "";
        private string settingsKey = (string)ResourceLookup.GetResourceObject(337514);
        /// <summary>
        /// ToString on this float uses the current culture, so the logged text can use a comma
        /// rather than a point as its separator.
        /// </summary>
        private float version = 10.11f;
        private string currentText = "";

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call, not when called
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal MainForm()
        {
            initialized = true;
            InitializeComponent();
            // The same controls array and key are passed again in MainForm_FormClosing, so each
            // form instance makes this call once at creation and the matching call once at close.
            SettingsManager.CountMatchingItems(SettingsControls, settingsKey);
        }

        internal MainForm(ref DataGridView grid, string text)
        {
            initialized = true;
            InitializeComponent();
            this.grid = grid;
            SettingsManager.CountMatchingItems(SettingsControls, settingsKey);
            // Empty text returns at once, leaving both text controls with whatever
            // InitializeComponent and the settings call left in them. A null text throws here,
            // because Length is read before any check.
            if (text.Length <= 0)
            {
                return;
            }
            // Set after the settings call, so the passed text is what this control holds
            // afterward.
            sourceTextControl.Text = TextFileHelper.StripEnclosing(text, ResourceLookup.GetResourceObject(141966));
            captionText = text;
            string prefix = (string)ResourceLookup.GetResourceObject(17002);
            // The prefix and suffix are added only when the text does not already start with the
            // prefix. For example, "X" becomes prefix + "X" + suffix. A text that already starts
            // with the prefix is used unchanged, even if it lacks the suffix.
            if (!captionText.StartsWith(prefix))
            {
                captionText = prefix + captionText + (string)ResourceLookup.GetResourceObject(17008);
            }
            titleTextControl.Text = captionText;
        }

        internal MainForm(ref DataGridView grid, string text, string title)
        {
            initialized = true;
            InitializeComponent();
            this.grid = grid;
            SettingsManager.CountMatchingItems(SettingsControls, settingsKey);
            // Unlike the two-argument overload, this one has no empty-text return and no prefix
            // wrapping, and the caller's title is shown as given.
            sourceTextControl.Text = TextFileHelper.StripEnclosing(text, ResourceLookup.GetResourceObject(141966));
            titleTextControl.Text = title;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, with the same array order and key as the constructor call.
            SettingsManager.MatchesControlValue(SettingsControls, settingsKey);
        }

        private Control[] SettingsControls
        {
            get
            {
                // A new array is built on each read. Both SettingsManager calls depend on this
                // fixed order, so reordering it changes which control sits at each index.
                Control[] controls = new Control[7];
                controls[0] = optionControl1;
                controls[1] = optionControl2;
                controls[2] = optionControl3;
                controls[3] = optionControl4;
                controls[4] = optionControl5;
                controls[5] = sourceTextControl;
                controls[6] = titleTextControl;
                return controls;
            }
        }

        private bool IsSupportedVersion()
        {
            // A false session flag ends the check before the settings version is read.
            if (!SolidWorksSessionManager.CheckFlag(true))
            {
                return false;
            }
            if (PptAddinSettings.settingsVersion >= 2012)
            {
                return true;
            }
            // Reached only when the flag passed and settingsVersion is below 2012. For example,
            // 2011 triggers HasPendingChange and still returns false.
            SetupHelper.HasPendingChange();
            return false;
        }

        private void versionLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Logs the version field, 10.11, as text.
            Workspace2.LogEntry(version.ToString());
        }
    }
}
