/*
 * Runs a Windows Forms dialog that drives SolidWorks drawing automation. The constructor loads
 * resource strings and a fresh DrawingViewConfig, then the designer builds the controls. On load
 * and on close, the same list of setting controls is passed to SettingsManager along with a
 * settings key. The run handler copies the checked view boxes into ViewTable and parses the size
 * and margin fields into SettingsModel; it then either processes the active SolidWorks document or
 * records the output path. Helpers test a rendered image for wide blank margins, rearrange the
 * first two or three drawing views on the sheet, and mark model dimensions for the drawing by
 * name.
 */
namespace SolidWorksDrawingTools
{
    using DimensionExtraction;
    using FileTools;
    using ImageUtilities;
    using SettingsPersistence;
    using SolidWorks.Interop.sldworks;
    using SolidWorksAutomation2;
    using SolidWorksViewSetup;
    using StringResources;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using View = SolidWorks.Interop.sldworks.View;
    using Dimension = SolidWorks.Interop.sldworks.Dimension;

    internal partial class DrawingAutomationForm : Form
    {
        /// <summary>
        /// Resource strings looked up by number from StringTable in the constructor, held as object
        /// like the other fields of this form.
        /// </summary>
        private object resourceText1, resourceText2, resourceText3, resourceText4, resourceText5, resourceText6, resourceText7;
        internal object InputPath;
        /// <summary>
        /// Key passed to SettingsManager together with the setting controls, both on load and on
        /// close, so both calls refer to the same stored entry.
        /// </summary>
        private object settingsKey;
        private object imageHelper;
        internal object OutputPath;
        /// <summary>
        /// Rebuilt on every run as a new Hashtable, mapping the first character of each checked
        /// view box's text to the rest of that text.
        /// </summary>
        internal object ViewTable;
        /// <summary>
        /// Holds the parsed run settings. It is created once in the constructor and overwritten
        /// field by field on each run rather than replaced.
        /// </summary>
        internal object SettingsModel;
        /// <summary>
        /// Set to true only when the run was started from startButton; nothing in this form sets it
        /// back to false.
        /// </summary>
        internal bool IsLoaded;
        private bool stateFlag;
        private object resourceText8, resourceText9, resourceText10, resourceText11, resourceText12, resourceText13;
        private object resourceText14, resourceText15, resourceText16, resourceText17, resourceText18, resourceText19;
        private object resourceText20, resourceText21, resourceText22, resourceText23;
        private object resourceText24, resourceText25, resourceText26, resourceText27, resourceText28;
        private object resourceText29, resourceText30, resourceText31, resourceText32;
        private object resourceText33, resourceText34, resourceText35, resourceText36, resourceText37;
        private object resourceText38, resourceText39, resourceText40;
        private object resourceText41, resourceText42, resourceText43;
        private object resourceText44, resourceText45, resourceText46, resourceText47;
        private object resourceText48, resourceText49, resourceText50, resourceText51;
        private object resourceText52, resourceText53, resourceText54, resourceText55;
        private object resourceText56, resourceText57, resourceText58, resourceText59;
        private object resourceText60;
        private object components;
        private object formControl1, formControl2, formControl3, formControl4;
        private object formControl5, formControl6, formControl7, formControl8, formControl9;
        private object zoomStepsBox, marginTopBox, outputPathBox, viewScaleBox, sheetSizeBox;
        private object settingControl1, marginLeftBox, formControl10, settingControl14, settingControl15;
        private object settingControl16, settingControl8, settingControl9, settingControl11, settingControl10;
        private object settingControl12, settingControl13, viewOptionsPanel, outputEnabledCheckBox, folderPathBox;
        private object formControl11, formControl12, settingControl19, settingControl20;
        private object startButton, settingControl21;
        internal object OutputBox;
        private object activeModelButton;

        internal DrawingAutomationForm(string inputPath)
        {
            // The resource strings are all fetched before InitializeComponent, so any designer
            // code that reads them already has their values.
            resourceText1 = StringTable.GetString(167554);
            resourceText2 = StringTable.GetString(167622);
            resourceText3 = StringTable.GetString(167246);
            resourceText4 = StringTable.GetString(167674);
            resourceText5 = StringTable.GetString(167766);
            resourceText6 = StringTable.GetString(167818);
            resourceText7 = StringTable.GetString(167934);
            InputPath = "";
            settingsKey = StringTable.GetString(168002);
            imageHelper = new ImageHelper();
            OutputPath = "";
            SettingsModel = new DrawingViewConfig();
            resourceText8 = StringTable.GetString(168012);
            resourceText9 = StringTable.GetString(168080);
            resourceText10 = StringTable.GetString(168132);
            resourceText11 = StringTable.GetString(168184);
            resourceText12 = StringTable.GetString(168252);
            resourceText13 = StringTable.GetString(168368);
            resourceText14 = StringTable.GetString(168420);
            resourceText15 = StringTable.GetString(168472);
            resourceText16 = StringTable.GetString(168604);
            resourceText17 = StringTable.GetString(21548);
            resourceText18 = StringTable.GetString(21600);
            resourceText19 = StringTable.GetString(21704);
            resourceText20 = StringTable.GetString(21652);
            resourceText21 = StringTable.GetString(21756);
            resourceText22 = StringTable.GetString(21808);
            resourceText23 = StringTable.GetString(21360);
            resourceText24 = StringTable.GetString(21428);
            resourceText25 = StringTable.GetString(21496);
            resourceText26 = StringTable.GetString(62250);
            resourceText27 = StringTable.GetString(168656);
            resourceText28 = StringTable.GetString(168724);
            resourceText29 = StringTable.GetString(168792);
            resourceText30 = StringTable.GetString(168860);
            resourceText31 = StringTable.GetString(168928);
            resourceText32 = StringTable.GetString(168980);
            resourceText33 = StringTable.GetString(169032);
            resourceText34 = StringTable.GetString(169084);
            resourceText35 = StringTable.GetString(169136);
            resourceText36 = StringTable.GetString(169188);
            resourceText37 = StringTable.GetString(169240);
            resourceText38 = StringTable.GetString(169292);
            resourceText39 = StringTable.GetString(169360);
            resourceText40 = StringTable.GetString(169428);
            resourceText41 = StringTable.GetString(169480);
            resourceText42 = StringTable.GetString(14138);
            resourceText43 = StringTable.GetString(169548);
            resourceText44 = StringTable.GetString(169600);
            resourceText45 = StringTable.GetString(15918);
            resourceText46 = StringTable.GetString(169668);
            resourceText47 = StringTable.GetString(169784);
            resourceText48 = StringTable.GetString(169812);
            resourceText49 = StringTable.GetString(169840);
            resourceText50 = StringTable.GetString(169868);
            resourceText51 = StringTable.GetString(169896);
            resourceText52 = StringTable.GetString(169924);
            resourceText53 = StringTable.GetString(169952);
            resourceText54 = StringTable.GetString(170020);
            resourceText55 = StringTable.GetString(170072);
            resourceText56 = StringTable.GetString(170124);
            resourceText57 = StringTable.GetString(170176);
            resourceText58 = StringTable.GetString(170228);
            resourceText59 = StringTable.GetString(170280);
            resourceText60 = StringTable.GetString(170332);
            // InputPath is set after InitializeComponent, so the
            // designer code sees it as empty.
            InitializeComponent();
            InputPath = inputPath;
        }

        private void DrawingAutomationForm_Load(object sender, EventArgs e)
        {
            // The same control array and settingsKey are used here and in FormClosing, so the two
            // calls see matching controls in matching positions.
            SettingsManager.IndexOfKey(this.GetSettingControls(), this.settingsKey);
        }

        private void DrawingAutomationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsManager.MatchesControlText(this.GetSettingControls(), this.settingsKey);
        }

        private Control[] GetSettingControls()
        {
            // The order of these 22 entries is the only link between a slot and its control. Load
            // and close both get the list from this method, so moving an entry changes which
            // control each slot refers to in both calls at once.
            Control[] controls = new Control[22];
            controls[0] = (Control) this.outputPathBox;
            controls[1] = (Control) this.settingControl1;
            controls[2] = (Control) this.OutputBox;
            controls[3] = (Control) this.viewScaleBox;
            controls[4] = (Control) this.marginTopBox;
            controls[5] = (Control) this.sheetSizeBox;
            controls[6] = (Control) this.marginLeftBox;
            controls[7] = (Control) this.zoomStepsBox;
            controls[8] = (Control) this.settingControl8;
            controls[9] = (Control) this.settingControl9;
            controls[10] = (Control) this.settingControl10;
            controls[11] = (Control) this.settingControl11;
            controls[12] = (Control) this.settingControl12;
            controls[13] = (Control) this.settingControl13;
            controls[14] = (Control) this.settingControl14;
            controls[15] = (Control) this.settingControl15;
            controls[16] = (Control) this.settingControl16;
            controls[17] = (Control) this.outputEnabledCheckBox;
            controls[18] = (Control) this.folderPathBox;
            controls[19] = (Control) this.settingControl19;
            controls[20] = (Control) this.settingControl20;
            controls[21] = (Control) this.settingControl21;
            return controls;
        }

        private void OutputBrowseButton_Click(object sender, EventArgs e)
        {
            ((Control) this.outputPathBox).Text = (string) FileHelper.BrowseForFolder("", ((Control) this.outputPathBox).Text, true);
        }

        private void RunButton_Click(object sender, EventArgs e)
        {
            // Both run buttons share this handler, and only startButton sets IsLoaded. The
            // active-model path is told apart later by comparing sender with activeModelButton.
            if (sender as Button == this.startButton)
            {
                IsLoaded = true;
            }

            this.ViewTable = new Hashtable();
            foreach (Control control in ((Control) this.viewOptionsPanel).Controls)
            {
                // The exact-type test counts only controls whose runtime type is CheckBox itself,
                // so subclasses of CheckBox are skipped. Only direct children of the panel are
                // visited.
                if (control.GetType() == typeof(CheckBox))
                {
                    CheckBox checkBox = (CheckBox) control;
                    if (checkBox.Checked)
                    {
                        ((Hashtable) this.ViewTable).Add(checkBox.Text.Substring(0, 1), checkBox.Text.Substring(1));
                    }
                }
            }

            DrawingViewConfig config = (DrawingViewConfig) this.SettingsModel;
            // These three fields take only the first character of the box text as a number, so "2
            // something" gives 2. A text that does not begin with a digit makes Convert.ToInt32
            // throw.
            config.ViewScale = Convert.ToInt32(((Control) this.viewScaleBox).Text.Substring(0, 1));
            config.ZoomSteps = Convert.ToInt32(((Control) this.zoomStepsBox).Text.Substring(0, 1));
            config.MarginTop = Convert.ToInt32(((Control) this.marginTopBox).Text.Substring(0, 1));
            config.ParseSheetSize(((Control) this.sheetSizeBox).Text);
            // MarginLeft is the exception: it parses the whole text, so a value such as "12" is
            // kept as 12.
            config.MarginLeft = Convert.ToInt32(((Control) this.marginLeftBox).Text);

            // The active-model branch returns before the output path is handled, so OutputPath and
            // the output check box are left unchanged on that path.
            if (sender == this.activeModelButton)
            {
                ModelDoc2 model = (ModelDoc2) ((ISldWorks) SolidWorksLauncher.GetApplication()).ActiveDoc;
                // With no document open in SolidWorks, the run stops quietly here after the
                // settings above have already been written to SettingsModel.
                if (model == null)
                {
                    return;
                }

                ProcessModel(model.GetPathName());
                return;
            }

            // OutputPath is replaced only when the box has text. An empty box keeps the value from
            // an earlier run, which starts as "".
            if (((Control) this.outputPathBox).Text.Length > 0)
            {
                this.OutputPath = ((Control) this.outputPathBox).Text;
                FileHelper.IsLongerThanTwoChars(this.OutputPath);
            }

            // With no output path at all, the output option is switched off so that a later step
            // does not act on an empty folder.
            if (((string) this.OutputPath).Length == 0)
            {
                ((CheckBox) this.outputEnabledCheckBox).Checked = false;
            }
        }

        /// <summary>
        /// Returns true only when the blank border on the left, top and bottom each exceeds 13% of
        /// the image's width or height. For example, in a 1000×800 image, left must be over 130
        /// pixels, and top and bottom each over 104. The right edge is not checked.
        /// </summary>
        private bool HasWideMargins(string imagePath)
        {
            Bitmap bitmap = new Bitmap(imagePath);
            int width = bitmap.Width;
            int height = bitmap.Height;
            int left = 0;
            int top = 0;
            int bottom = 0;
            bool topFound = false, leftFound = false;

            // Top scan: a pixel counts as ink when any channel is below 245. The first ink row,
            // row 0 included, ends the scan.
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    if (pixel.R < 245 || pixel.G < 245 || pixel.B < 245)
                    {
                        top = y;
                        topFound = true;
                        break;
                    }
                }

                if (topFound)
                {
                    break;
                }
            }

            // The bottom scan counts a pixel as ink when R+G+B is below 290, which is much darker
            // than the top and left test. The first such row, counted from the bottom edge, ends
            // the scan.
            for (int y = height - 1; y >= 0; y--)
            {
                for (int x = 0; x < width; x++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    if (pixel.R + pixel.G + pixel.B < 290)
                    {
                        bottom = y;
                        break;
                    }
                }

                // The position of the ink row is converted into a margin measured from the bottom
                // edge: with a height of 800 and ink at row 700, bottom becomes 100. Ink found
                // only in row 0 leaves bottom at 0, and the loop then simply runs out.
                if (bottom > 0)
                {
                    bottom = height - bottom;
                    break;
                }
            }

            // The left scan goes column by column, top to bottom within each column. The first
            // column holding a light-threshold ink pixel gives the left margin.
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    if (pixel.R < 245 || pixel.G < 245 || pixel.B < 245)
                    {
                        left = x;
                        leftFound = true;
                        break;
                    }
                }

                if (leftFound)
                {
                    break;
                }
            }

            bitmap.Dispose();
            // If no ink is found by a scan, its margin stays 0 and the result is false.
            return left > width * 0.13 && top > height * 0.13 && bottom > height * 0.13;
        }

        /// <summary>
        /// Adjusts layout only when there are exactly two or exactly three views, and only views[0]
        /// and views[1] are used. Outlines are read as [x1, y1, x2, y2], so width is index 2 minus
        /// index 0 and height is index 3 minus index 1.
        /// </summary>
        internal void AlignDrawingViews(ModelDoc2 model, DrawingDoc drawing, List<View> views)
        {
            if (views.Count == 0)
            {
                return;
            }

            Sheet sheet = (Sheet) drawing.GetCurrentSheet();
            double sheetWidth = 0d;
            double sheetHeight = 0d;
            sheet.GetSize(ref sheetWidth, ref sheetHeight);
            double[] firstOutline = (double[]) views[0].GetOutline();
            double[] firstPosition = (double[]) views[0].Position;
            double firstWidth = firstOutline[2] - firstOutline[0];
            double firstHeight = firstOutline[3] - firstOutline[1];
            if (views.Count >= 2)
            {
                double[] secondOutline = (double[]) views[1].GetOutline();
                double[] secondPosition = (double[]) views[1].Position;
                double secondWidth = secondOutline[2] - secondOutline[0];
                double secondHeight = secondOutline[3] - secondOutline[1];
                if (views.Count == 2)
                {
                    // Both views must be taller than half their width. views[1] is then re-aligned
                    // to views[0], moved to the same Y, and placed to the right at 1.5 times the
                    // two widths combined. For example, widths 0.10 and 0.08 give an X offset of
                    // 0.27.
                    if (firstHeight > firstWidth * 0.5 && secondHeight > secondWidth * 0.5)
                    {
                        views[1].RemoveAlignment();
                        views[1].AlignWithView(2, views[0]);
                        secondPosition[0] = firstPosition[0] + (firstWidth + secondWidth) * 1.5;
                        secondPosition[1] = firstPosition[1];
                        views[1].Position = secondPosition;
                    }
                }
                else if (views.Count == 3 && secondHeight > secondWidth * 1.1)
                {
                    // With three views and views[1] more than 1.1 times taller than wide, that
                    // view is selected alone by name (ClearSelection2 first), because
                    // DrawingViewRotate acts on the current selection. It is then turned by π/2
                    // radians, a quarter turn.
                    model.ClearSelection2(true);
                    model.Extension.SelectByID2(views[1].Name, StringTable.GetString(103976), 0d, 0d, 0d, false, 0, null, 0);
                    drawing.DrawingViewRotate(Math.PI / 2);
                    // secondHeight was measured before the rotation. When it exceeds firstWidth,
                    // the view is unaligned and shifted right by half the difference: a height of
                    // 0.20 against a width of 0.12 moves it by 0.04.
                    if (secondHeight > firstWidth)
                    {
                        views[1].RemoveAlignment();
                        secondPosition[0] = secondPosition[0] + (secondHeight - firstWidth) * 0.5;
                        views[1].Position = secondPosition;
                    }
                }
            }
        }

        private void FolderBrowseButton_Click(object sender, EventArgs e)
        {
            FileLocationBrowser.FileLocationBrowserForm dialog = new FileLocationBrowser.FileLocationBrowserForm();
            // The text box changes only when the dialog returns OK; cancelling leaves the previous
            // folder in place.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ((Control) this.folderPathBox).Text = (string) dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Returns the list of names taken from the table's first column, with empty cells skipped,
        /// and not any dimension values. As a side effect, every display dimension of every feature
        /// is marked for the drawing exactly when its name key is in that list.
        /// </summary>
        internal ArrayList GetDimensionValues(ModelDoc2 model, DataTable table)
        {
            DimensionScanner scanner = new DimensionScanner();
            scanner.GetEquationNames(model);
            ArrayList names = new ArrayList();
            foreach (DataRow row in table.Rows)
            {
                string name = row[0].ToString();
                if (name.Length > 0)
                {
                    names.Add(name);
                }
            }

            // This user preference toggle is switched on if it is off and is never restored
            // afterwards.
            if (!model.GetUserPreferenceToggle(32))
            {
                model.SetUserPreferenceToggle(32, true);
            }

            Feature feature = (Feature) model.FirstFeature();
            while (feature != null)
            {
                EnumDisplayDimensions displayDimensions = feature.EnumDisplayDimensions();
                if (displayDimensions != null)
                {
                    DisplayDimension displayDimension = null;
                    int fetched = 0;
                    // EnumDisplayDimensions is read one item at a time; the loop ends when Next
                    // returns no dimension.
                    displayDimensions.Next(1, out displayDimension, ref fetched);
                    while (displayDimension != null)
                    {
                        Dimension dimension = (Dimension) displayDimension.GetDimension();
                        string[] parts = dimension.FullName.Split('@');
                        // The key is built from the parts of FullName before and after the first
                        // '@', joined by a resource string. A table row must be written in that
                        // same joined form for its dimension to be marked.
                        string key = parts[0] + StringTable.GetString(59540) + parts[1];
                        // This assignment also clears MarkedForDrawing on dimensions whose key is
                        // not in the list, so the table fully decides the marking.
                        displayDimension.MarkedForDrawing = names.Contains(key);
                        displayDimensions.Next(1, out displayDimension, ref fetched);
                    }
                }

                feature = (Feature) feature.GetNextFeature();
            }

            return names;
        }

        /// <summary>
        /// Empty handlers; events wired to these two methods have no effect.
        /// </summary>
        private void OnIgnoredEvent(object sender, EventArgs e)
        {
        }

        private void OnIgnoredEvent2(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, when disposing is true, and
            // only if the designer created it.
            if (disposing && this.components != null)
            {
                ((IDisposable) this.components).Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
