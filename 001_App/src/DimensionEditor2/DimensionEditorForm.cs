/*
 * Hosts six tool forms in one window and passes a selected SolidWorks dimension between them and
 * the model. ReadDimensionFit copies the dimension's value, scaled tolerances and fit strings into
 * fields and raises dimensionLoaded. The refresh timer picks up that flag, rounds the value and
 * pushes the fields into the active tool form, chosen by currentMode. Each Show*Panel method sets
 * currentMode, creates its form on first use and hosts that form's control through ShowPanel.
 * ApplyButton_Click reads edited fit and tolerance text back from the active form and writes it to
 * the dimension's tolerance before redrawing the model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Authoring;
using ColorPalette;
using Conversion;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using StringResources;
using Dimension = SolidWorks.Interop.sldworks.Dimension;

namespace DimensionEditor2
{
    using StringTable = StringResources.StringTable;

    internal partial class DimensionEditorForm : Form
    {
        private string resourceText1;
        private string resourceText2;
        private string resourceText3;
        private string resourceText4;
        private string resourceText5;
        private string resourceText6;
        private string resourceText7;
        private string resourceText8;
        private string resourceText9;
        private string resourceText10;
        private IContainer components;
        private object toolStrip;
        private ToolStripItem toleranceButton;
        private ToolStripItem textButton;
        private ToolStripItem entryButton;
        private ToolStripItem lookupButton;
        private Control contentPanel;
        private ToolStripItem reportButton;
        private ToolStripItem layoutButton;
        private Control fitControl;
        private object extraComponent;
        private object messageTarget;
        private global::SwToolbar2.MainForm optionsForm;
        private int widthPadding;
        private int heightPadding;
        private bool stateFlag;
        /// <summary>
        /// Set by ReadDimensionFit and cleared by RefreshTimer_Tick, so each dimension read is
        /// pushed into a form only once.
        /// </summary>
        private bool dimensionLoaded;
        private string valueText;
        private string maxToleranceText;
        private string minToleranceText;
        private string holeFitText;
        private string shaftFitText;
        /// <summary>
        /// Must be non-null before ReadDimensionFit runs, because its selection manager is read
        /// without a check.
        /// </summary>
        private ModelDoc2 model;
        private object documentReference;
        private Dimension dimension;
        private DisplayDimension displayDimension;
        /// <summary>
        /// Values 1 to 6 match the tolerance, text, entry, lookup, report and layout panels, in the
        /// order their Show methods set them.
        /// </summary>
        private int currentMode;
        private global::App.Forms.MainForm toleranceForm;
        private global::TextFormApp.MainForm textForm;
        private global::DataEntryApp.MainForm entryForm;
        private global::DataLookupApp.MainForm lookupForm;
        private global::ToolbarReports.MainForm reportForm;
        private global::SwToolbar2.MainForm layoutForm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal DimensionEditorForm()
        {
            resourceText1 = StringTable.GetString(402134);
            resourceText2 = StringTable.GetString(78434);
            resourceText3 = StringTable.GetString(15314);
            resourceText4 = StringTable.GetString(72296);
            resourceText5 = StringTable.GetString(402226);
            resourceText6 = StringTable.GetString(321624);
            resourceText7 = StringTable.GetString(402278);
            resourceText8 = StringTable.GetString(402330);
            resourceText9 = StringTable.GetString(402382);
            resourceText10 = StringTable.GetString(31784);
            // These start empty so the Length checks in the Show methods and the null-free reads
            // in the timer work before any dimension is read.
            valueText = "";
            maxToleranceText = "";
            minToleranceText = "";
            holeFitText = "";
            shaftFitText = "";
            currentMode = 1;
            InitializeComponent();
            // This instance supplies AutoStart, StateCode, ShowHints and IsReady, and ShowPanel
            // replaces it each time a panel is shown.
            optionsForm = new global::SwToolbar2.MainForm();
        }

        private void DimensionEditorForm_Load(object sender, EventArgs e)
        {
            // The padding is the window size minus the content area. For example, a 400x300 form
            // with a 380x250 panel gives 20x50. ShowPanel adds this to each hosted panel, so it
            // must be measured before the first panel is shown.
            widthPadding = Width - contentPanel.Width;
            heightPadding = Height - contentPanel.Height;

            // The value defaults to 1 and any failure to read the setting is swallowed, so the
            // tolerance panel is the fallback. A stored value outside 1 to 5 shows no panel, and
            // the layout panel is never restored here.
            int lastWindow = 1;
            try
            {
                lastWindow = swtoolbar.Properties.Settings.Default.GC_lastWindow;
            }
            catch
            {
            }

            switch (lastWindow)
            {
                case 1:
                    ShowTolerancePanel(null, null);
                    break;
                case 2:
                    ShowTextPanel(null, null);
                    break;
                case 3:
                    ShowEntryPanel(null, null);
                    break;
                case 4:
                    ShowLookupPanel(null, null);
                    break;
                case 5:
                    ShowReportPanel(null, null);
                    break;
            }

            TopMost = optionsForm.AutoStart;
            ApplyWindowState();
            ShellHelper.LogIntegerPrimary(12, messageTarget);
            AppMonitor.SetFormVisibility(FindForm(), true);
        }

        /// <summary>
        /// Maps a StateCode of 2 or 3 to the same style and any other code to 1. For example, 0 or
        /// 4 gives 1.
        /// </summary>
        private int GetFitDisplayStyle()
        {
            int stateCode = optionsForm.StateCode;
            if (stateCode == 2)
            {
                return 2;
            }
            if (stateCode == 3)
            {
                return 3;
            }
            return 1;
        }

        /// <summary>
        /// Needs a dimension selected in the model. The method always returns 0, whether or not
        /// anything was read.
        /// </summary>
        internal int ReadDimensionFit()
        {
            SelectionMgr selectionManager = (SelectionMgr)model.SelectionManager;
            // The first selected object's type is checked before it is cast. If the selection is
            // not a dimension, the method returns 0 without setting dimensionLoaded, and the
            // fields from any earlier read stay as they were.
            if (selectionManager.GetSelectedObjectType3(1, -1) != (int)swSelectType_e.swSelDIMENSIONS)
            {
                return 0;
            }
            displayDimension = (DisplayDimension)selectionManager.GetSelectedObject6(1, 0);

            dimension = (Dimension)displayDimension.GetDimension();
            DimensionTolerance tolerance = dimension.Tolerance;
            // The raw value is stored unrounded. RefreshTimer_Tick rounds it later, before showing
            // it.
            valueText = dimension.Value.ToString();

            double maxValue = tolerance.GetMaxValue();
            double minValue = tolerance.GetMinValue();
            // Both limits are multiplied by 1000 for display. For example, 0.00005 becomes 0.05.
            // ApplyButton_Click divides by 1000 to reverse this.
            maxValue *= 1000d;
            minValue *= 1000d;
            maxToleranceText = maxValue.ToString();
            minToleranceText = minValue.ToString();

            // Both fit strings are stored, but only shaftFitText is passed on to the forms by the
            // timer.
            holeFitText = tolerance.GetHoleFitValue();
            shaftFitText = tolerance.GetShaftFitValue();
            dimensionLoaded = true;
            return 0;
        }

        private void ShowTolerancePanel(object sender, EventArgs e)
        {
            currentMode = 1;
            // The form is built and initialised only once. Later calls reuse it, so text typed
            // into it survives switching panels.
            if (toleranceForm == null)
            {
                toleranceForm = new global::App.Forms.MainForm();
                toleranceForm.OnFormShown(null, null);
            }
            Control panel = (Control)toleranceForm.SharedControl;
            ShowPanel(panel);
            // The current value is copied in only when the field is blank, so an existing entry is
            // not overwritten.
            if (toleranceForm.GetSubtitleText().Length == 0 && valueText.Length > 0)
            {
                toleranceForm.SetSubtitleText(valueText);
            }
            // The highlight is set after ShowPanel, because ShowPanel resets every button to the
            // idle colour.
            toleranceButton.BackColor = Color.FromArgb(255, 192, 192);
        }

        private void ShowTextPanel(object sender, EventArgs e)
        {
            currentMode = 2;
            if (textForm == null)
            {
                textForm = new global::TextFormApp.MainForm();
                textForm.OnShown(null, null);
            }
            Control panel = (Control)textForm.SharedState;
            ShowPanel(panel);
            if (textForm.Subtitle.Length == 0 && valueText.Length > 0)
            {
                textForm.Subtitle = valueText;
            }
            textButton.BackColor = Color.FromArgb(255, 192, 192);
        }

        private void ShowEntryPanel(object sender, EventArgs e)
        {
            currentMode = 3;
            if (entryForm == null)
            {
                entryForm = new global::DataEntryApp.MainForm();
                entryForm.OnPlaceholderEvent(null, null);
            }
            Control panel = (Control)entryForm.SharedState;
            ShowPanel(panel);
            if (entryForm.ReadCodeText().Length == 0 && valueText.Length > 0)
            {
                entryForm.WriteCodeText(valueText);
            }
            entryButton.BackColor = Color.FromArgb(255, 192, 192);
        }

        private void ShowLookupPanel(object sender, EventArgs e)
        {
            currentMode = 4;
            if (lookupForm == null)
            {
                lookupForm = new global::DataLookupApp.MainForm();
                lookupForm.OnFormShown(null, null);
            }
            Control panel = (Control)lookupForm.SharedControl;
            ShowPanel(panel);
            if (lookupForm.GetNameText().Length == 0 && valueText.Length > 0)
            {
                lookupForm.SetNameText(valueText);
            }
            lookupButton.BackColor = Color.FromArgb(255, 192, 192);
        }

        private void ShowReportPanel(object sender, EventArgs e)
        {
            currentMode = 5;
            if (reportForm == null)
            {
                reportForm = new global::ToolbarReports.MainForm();
                reportForm.ShowSavedValue(null, null);
            }
            Control panel = (Control)reportForm.sharedState;
            ShowPanel(panel);
            if (reportForm.GetValueText().Length == 0 && valueText.Length > 0)
            {
                reportForm.SetValueText(valueText);
            }
            reportButton.BackColor = Color.FromArgb(255, 192, 192);
        }

        /// <summary>
        /// Unlike the other panels, this form gets no init call and no value seeding. The timer and
        /// Apply also have no case for mode 6.
        /// </summary>
        private void ShowLayoutPanel(object sender, EventArgs e)
        {
            currentMode = 6;
            if (layoutForm == null)
            {
                layoutForm = new global::SwToolbar2.MainForm();
            }
            Control panel = (Control)layoutForm.MainLayout;
            ShowPanel(panel);
            layoutButton.BackColor = Color.FromArgb(255, 192, 192);
        }

        private void ShowPanel(Control panel)
        {
            Color idleColor = ThemePalette.IceWhite;
            layoutButton.BackColor = idleColor;
            reportButton.BackColor = idleColor;
            lookupButton.BackColor = idleColor;
            entryButton.BackColor = idleColor;
            textButton.BackColor = idleColor;
            toleranceButton.BackColor = idleColor;

            // Clearing first means only one tool panel is ever hosted. The panel is placed at the
            // origin, and the window is resized to the panel plus the padding from Load. For
            // example, a 500x200 panel with 20x50 padding gives a 520x250 window.
            contentPanel.Controls.Clear();
            contentPanel.Controls.Add(panel);
            panel.Location = new Point(0, 0);
            Size = new Size(panel.Width + widthPadding, panel.Height + heightPadding);

            // A fresh options instance is made on each switch, and ApplyWindowState then runs with
            // it.
            optionsForm = new global::SwToolbar2.MainForm();
            ApplyWindowState();
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // The timer does nothing until ReadDimensionFit has loaded a new dimension.
            if (!dimensionLoaded)
            {
                return;
            }

            double value = Convert.ToDouble(valueText);
            value = Math.Round(value, 5);
            valueText = value.ToString();
            dimensionLoaded = false;

            // Each form maps the four values to its own fields. The report panel (mode 5) receives
            // only the value, and the layout panel (mode 6) receives nothing.
            switch (currentMode)
            {
                case 1:
                    toleranceForm.SetSubtitleText(valueText);
                    toleranceForm.SetDetailText(maxToleranceText);
                    toleranceForm.SetStatusText(minToleranceText);
                    toleranceForm.SetTitleText(shaftFitText);
                    break;
                case 2:
                    textForm.Subtitle = valueText;
                    textForm.ErrorText2 = maxToleranceText;
                    textForm.StatusText2 = minToleranceText;
                    textForm.Title = shaftFitText;
                    break;
                case 3:
                    entryForm.WriteCodeText(valueText);
                    entryForm.WriteTitleText(maxToleranceText);
                    entryForm.WritePathText(minToleranceText);
                    entryForm.WriteNameText(shaftFitText);
                    break;
                case 4:
                    lookupForm.SetNameText(valueText);
                    lookupForm.SetCodeText(maxToleranceText);
                    lookupForm.SetValueText(minToleranceText);
                    lookupForm.SetPathText(shaftFitText);
                    break;
                case 5:
                    reportForm.SetValueText(valueText);
                    break;
            }
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // Without a dimension loaded by ReadDimensionFit, there is nothing to write back to.
            if (dimension == null)
            {
                return;
            }

            DimensionTolerance tolerance = dimension.Tolerance;
            string fitText = "";
            string maxText = "";
            string minText = "";

            switch (currentMode)
            {
                case 1:
                    fitText = toleranceForm.GetTitleText();
                    maxText = toleranceForm.GetDetailText();
                    minText = toleranceForm.GetStatusText();
                    break;
                case 2:
                    fitText = textForm.Title;
                    maxText = textForm.ErrorText2;
                    minText = textForm.StatusText2;
                    break;
                case 3:
                    fitText = entryForm.ReadNameText();
                    maxText = entryForm.ReadTitleText();
                    minText = entryForm.ReadPathText();
                    break;
                case 4:
                    fitText = lookupForm.GetPathText();
                    maxText = lookupForm.GetCodeText();
                    minText = lookupForm.GetValueText();
                    break;
                // The report and layout panels have no fit or tolerance fields, so Apply does
                // nothing in those modes.
                default:
                    return;
            }

            // Writing stops when the fit is blank and both limits still equal that string-table
            // entry, so an untouched form leaves the tolerance as it is.
            if (fitText.Length == 0
                && maxText == StringTable.GetString(18348)
                && minText == StringTable.GetString(18348))
            {
                return;
            }

            if (global::SwToolbar2.MainForm.ReadShowGcdSetting())
            {
                // The form's fit text is set as the shaft fit with an empty hole fit. Display
                // style 3 is the default here.
                tolerance.SetFitValues("", fitText);
                tolerance.FitDisplayStyle = 3;

                if (currentMode == 3 || currentMode == 4)
                {
                    // For the entry and lookup panels, a string array in fitControl.Tag, if
                    // present, replaces both fits as [hole, shaft]. The display style then comes
                    // from GetFitDisplayStyle.
                    if (fitControl.Tag != null)
                    {
                        string[] fitValues = (string[])fitControl.Tag;
                        tolerance.SetFitValues(fitValues[0], fitValues[1]);
                    }
                    tolerance.FitDisplayStyle = GetFitDisplayStyle();
                }

                // Which tolerance type number is written depends on both the ShowGcd setting and
                // ShowHints. The pairs are 8 and 7 in this branch, and 2 and 0 in the other.
                if (optionsForm.ShowHints)
                {
                    tolerance.Type = 8;
                }
                else
                {
                    tolerance.Type = 7;
                }
            }
            else
            {
                if (optionsForm.ShowHints)
                {
                    tolerance.Type = 2;
                }
                else
                {
                    tolerance.Type = 0;
                }
            }

            if (optionsForm.ShowHints)
            {
                // This reverses the scaling done in ReadDimensionFit, so "0.05" becomes 0.00005.
                // Text that is not a number throws here. SetValues takes the minimum first.
                double maxValue = Convert.ToDouble(maxText);
                double minValue = Convert.ToDouble(minText);
                maxValue /= 1000d;
                minValue /= 1000d;
                tolerance.ShowParenthesis = optionsForm.IsReady;
                tolerance.SetValues(minValue, maxValue);

                int precision = -1;
                if (displayDimension != null)
                {
                    // Both precision arguments are -1, and the other two use
                    // UnitConverter.DefaultDigits.
                    displayDimension.SetPrecision2(precision, precision, UnitConverter.DefaultDigits, UnitConverter.DefaultDigits);
                }
            }

            model.GraphicsRedraw2();

            // A click runs the whole apply a second time with a null sender. That inner call does
            // not repeat, so the work happens exactly twice.
            if (sender != null)
            {
                ApplyButton_Click(null, null);
            }
        }
    }
}
