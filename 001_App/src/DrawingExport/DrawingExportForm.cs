/*
 * Holds the state and logic for a drawing-export dialog that works on SolidWorks models and
 * drawings. On load it reads saved control values from a settings file, keyed by a resource prefix
 * plus each control's name, and SaveControlValue writes values back under the same key. Other
 * helpers test whether an exported image has wide blank margins, reposition the first few views on
 * the current drawing sheet, and mark a model's display dimensions for drawing according to names
 * listed in a DataTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ResourceProvider;
using SolidWorks.Interop.sldworks;
using SwView = SolidWorks.Interop.sldworks.View;
using Dimension = SolidWorks.Interop.sldworks.Dimension;

namespace DrawingExport
{
    internal partial class DrawingExportForm : Form
    {
        /// <summary>
        /// Localized texts are looked up once by numeric resource id, when the form is constructed.
        /// </summary>
        private string message01 = ResourceLoader.GetString(281392);
        private string message02 = ResourceLoader.GetString(281548);
        private string message03 = ResourceLoader.GetString(281600);
        private string message04 = ResourceLoader.GetString(281756);
        private string message05 = ResourceLoader.GetString(234508);
        private string message06 = ResourceLoader.GetString(281848);
        private string message07 = ResourceLoader.GetString(281964);
        private string message08 = ResourceLoader.GetString(282032);
        private string message09 = ResourceLoader.GetString(282124);
        /// <summary>
        /// Set by the constructor from its argument.
        /// </summary>
        internal string sourcePath = "";
        private ImageRenderer imageRenderer = new ImageRenderer();
        /// <summary>
        /// Backing store for RestoreControlValue and SaveControlValue; both read and write it with
        /// the same key scheme.
        /// </summary>
        private SettingsStore.SettingsFile settingsStore = new SettingsStore.SettingsFile();
        internal string targetPath = "";
        internal object currentItem;
        internal int startNumber = 1;
        internal int numberValue1;
        internal int numberValue2;
        internal int numberValue3;
        internal int numberValue4;
        internal int limitValue = 66;
        internal bool isRunning;
        private bool isClosing;
        private string message10 = ResourceLoader.GetString(282280);
        private string message11 = ResourceLoader.GetString(282348);
        private string message12 = ResourceLoader.GetString(282400);
        private string message13 = ResourceLoader.GetString(282468);
        private string message14 = ResourceLoader.GetString(282584);
        private string message15 = ResourceLoader.GetString(282636);
        private string message16 = ResourceLoader.GetString(282688);
        private string message17 = ResourceLoader.GetString(69446);
        private string message18 = ResourceLoader.GetString(282820);
        private string message19 = ResourceLoader.GetString(282872);
        private string message20 = ResourceLoader.GetString(282924);
        private string message21 = ResourceLoader.GetString(282976);
        private string message22 = ResourceLoader.GetString(283028);
        private string message23 = ResourceLoader.GetString(283080);
        private string message24 = ResourceLoader.GetString(283132);
        private string message25 = ResourceLoader.GetString(283200);
        private string message26 = ResourceLoader.GetString(283268);
        private string message27 = ResourceLoader.GetString(67994);
        private string message28 = ResourceLoader.GetString(283320);
        private string message29 = ResourceLoader.GetString(283388);
        private string message30 = ResourceLoader.GetString(283456);
        private string message31 = ResourceLoader.GetString(283524);
        private string message32 = ResourceLoader.GetString(283592);
        private string message33 = ResourceLoader.GetString(283644);
        private string message34 = ResourceLoader.GetString(67942);
        private string message35 = ResourceLoader.GetString(283696);
        private string message36 = ResourceLoader.GetString(283748);
        private string message37 = ResourceLoader.GetString(283800);
        private string message38 = ResourceLoader.GetString(69882);
        private string message39 = ResourceLoader.GetString(69934);
        private string message40 = ResourceLoader.GetString(70002);
        private string message41 = ResourceLoader.GetString(70070);
        private string message42 = ResourceLoader.GetString(70122);
        private string message43 = ResourceLoader.GetString(17366);
        private string message44 = ResourceLoader.GetString(283852);
        private string message45 = ResourceLoader.GetString(283904);
        private string message46 = ResourceLoader.GetString(50436);
        private string message47 = ResourceLoader.GetString(283972);
        private string message48 = ResourceLoader.GetString(284088);
        private string message49 = ResourceLoader.GetString(284116);
        private string message50 = ResourceLoader.GetString(284144);
        private string message51 = ResourceLoader.GetString(284172);
        private string message52 = ResourceLoader.GetString(284200);
        private string message53 = ResourceLoader.GetString(284228);
        private string message54 = ResourceLoader.GetString(284256);
        private string message55 = ResourceLoader.GetString(284324);
        private string message56 = ResourceLoader.GetString(284376);
        private string message57 = ResourceLoader.GetString(284428);
        private string message58 = ResourceLoader.GetString(284480);
        private string message59 = ResourceLoader.GetString(284532);
        private string message60 = ResourceLoader.GetString(284584);
        private string message61 = ResourceLoader.GetString(284636);
        private IContainer components;
        private Control control01;
        private Control control02;
        private Control control03;
        private Control control04;
        private Control control05;
        private Control control06;
        private Control control07;
        private Control control08;
        private Control control09;
        private Control control10;
        private Control control11;
        private Control control12;
        private Control control13;
        private Control control14;
        private Control control15;
        private Control control16;
        private Control control17;
        private Control control18;
        private Control control19;
        private Control control20;
        private Control control21;
        private Control control22;
        private Control control23;
        private Control control24;
        private Control control25;
        private Control control26;
        private Control control27;
        private Control control28;
        private Control control29;
        private Control control30;
        private Control control31;
        private Control control32;
        private Control control33;
        private Control control34;
        private Control control35;
        internal Control control36;

        /// <summary>
        /// InitializeComponent runs first, so every designer control exists before any later code
        /// uses it.
        /// </summary>
        internal DrawingExportForm(string path)
        {
            InitializeComponent();
            sourcePath = path;
        }

        /// <summary>
        /// Restores saved values into controls; the order only matters in that a failure stops the
        /// sequence.
        /// </summary>
        private void DrawingExportForm_Load(object sender, EventArgs e)
        {
            // Any exception from a restore ends the list, leaving the remaining controls at their
            // designer values, and the form still opens because the catch swallows it.
            try
            {
                RestoreControlValue(control12);
                RestoreControlValue(control15);
                RestoreControlValue(control36);
                RestoreControlValue(control13);
                RestoreControlValue(control11);
                RestoreControlValue(control14);
                RestoreControlValue(control16);
                RestoreControlValue(control10);
                RestoreControlValue(control21);
                RestoreControlValue(control22);
                RestoreControlValue(control24);
                RestoreControlValue(control23);
                RestoreControlValue(control25);
                RestoreControlValue(control26);
                RestoreControlValue(control18);
                RestoreControlValue(control19);
                RestoreControlValue(control20);
                RestoreControlValue(control28);
                RestoreControlValue(control29);
                RestoreControlValue(control12);
                RestoreControlValue(control32);
                RestoreControlValue(control33);
                RestoreControlValue(control35);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies one stored value into a control; a missing key reads as an empty string and keeps
        /// the control's current state.
        /// </summary>
        private void RestoreControlValue(Control control)
        {
            // The key is the resource prefix plus control.Name, so renaming a control in the
            // designer orphans its saved value.
            string key = ResourceLoader.GetString(284688) + control.Name;
            string value = settingsStore.ReadKeyFromFile(key, "");

            // Type checks compare exact types, so a subclass of ComboBox, TextBox, CheckBox or
            // RadioButton matches none of them and is left untouched.
            if (control.GetType() == typeof(ComboBox) || control.GetType() == typeof(TextBox))
            {
                // Text is replaced only when the stored value is non-empty and, lowercased,
                // differs from one resource string; otherwise the designer text stays.
                if (value.Length > 0 && value.ToLower() != ResourceLoader.GetString(284714))
                {
                    control.Text = value;
                }
            }

            if (control.GetType() == typeof(CheckBox))
            {
                CheckBox checkBox = control as CheckBox;
                // A checked box stays checked unless the stored value equals one resource string,
                // and an unchecked box becomes checked only on an exact match with another, so an
                // empty or unknown value never changes the state.
                if (checkBox.Checked)
                {
                    checkBox.Checked = value != ResourceLoader.GetString(139508);
                }
                else
                {
                    checkBox.Checked = value == ResourceLoader.GetString(16554);
                }
                return;
            }

            // Radio buttons follow the same two-way rule as check boxes.
            if (control.GetType() == typeof(RadioButton))
            {
                RadioButton radioButton = control as RadioButton;
                if (radioButton.Checked)
                {
                    radioButton.Checked = value != ResourceLoader.GetString(139508);
                }
                else
                {
                    radioButton.Checked = value == ResourceLoader.GetString(16554);
                }
                return;
            }

            // For a TextBox this runs after the check above and assigns the stored value under
            // the same condition.
            if (control.GetType() == typeof(TextBox) && value.Length > 0 && value.ToLower() != ResourceLoader.GetString(284714))
            {
                (control as TextBox).Text = value;
            }
        }

        /// <summary>
        /// Writes one control's value under the same key that RestoreControlValue reads.
        /// </summary>
        private void SaveControlValue(Control control)
        {
            string key = ResourceLoader.GetString(284688) + control.Name;
            string value = "";

            // ComboBox and TextBox store their Text; a control of any other type stores an empty
            // string.
            if (control.GetType() == typeof(ComboBox) || control.GetType() == typeof(TextBox))
            {
                value = control.Text;
            }

            // Booleans are stored as lowercased Checked.ToString() text.
            if (control.GetType() == typeof(CheckBox))
            {
                value = (control as CheckBox).Checked.ToString().ToLower();
            }
            else if (control.GetType() == typeof(RadioButton))
            {
                value = (control as RadioButton).Checked.ToString().ToLower();
            }
            else if (control.GetType() == typeof(TextBox))
            {
                value = (control as TextBox).Text;
            }

            settingsStore.WriteValueToFile(key, value, "");
        }

        /// <summary>
        /// Returns true only when the image's left, top and bottom blank bands each exceed 13% of
        /// its size; the right edge is not measured.
        /// </summary>
        private bool HasWideMargins(string imagePath)
        {
            // The bitmap holds the image file open until Dispose at the end.
            Bitmap bitmap = new Bitmap(imagePath);
            int width = bitmap.Width;
            int height = bitmap.Height;
            int left = 0;
            int top = 0;
            int bottom = 0;

            // Top band: the first row, going downward, that holds a pixel with any channel below
            // 245 gives the top margin in pixels.
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color color = bitmap.GetPixel(x, y);
                    if (color.R < 245 || color.G < 245 || color.B < 245)
                    {
                        top = y;
                        break;
                    }
                }
                if (top > 0)
                {
                    break;
                }
            }

            // Bottom band uses a darker test: a pixel counts only when R+G+B is below 290.
            for (int y = bitmap.Height - 1; y >= 0; y--)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color color = bitmap.GetPixel(x, y);
                    if (color.R + color.G + color.B < 290)
                    {
                        bottom = y;
                        break;
                    }
                }
                if (bottom > 0)
                {
                    // Converts the row index to a distance from the bottom edge; for a
                    // 1000-pixel-high image with the last dark row at 900, bottom becomes 100.
                    bottom = bitmap.Height - bottom;
                    break;
                }
            }

            // Left band: columns are scanned left to right, each top to bottom, with the same
            // per-channel test as the top scan.
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Color color = bitmap.GetPixel(x, y);
                    if (color.R < 245 || color.G < 245 || color.B < 245)
                    {
                        left = x;
                        break;
                    }
                }
                if (left > 0)
                {
                    break;
                }
            }

            bitmap.Dispose();

            // For a 1000×800 image this needs left > 130, top > 104 and bottom > 104; a blank
            // image leaves all three at 0 and returns false.
            return left > width * 0.13 && top > height * 0.13 && bottom > height * 0.13;
        }

        /// <summary>
        /// Adjusts the first two views when exactly two or three are given; one view or more than
        /// three only has its outline read.
        /// </summary>
        internal void AlignDrawingViews(ModelDoc2 model, DrawingDoc drawing, List<SwView> views)
        {
            if (views.Count == 0)
            {
                return;
            }

            Sheet sheet = (Sheet)drawing.GetCurrentSheet();
            double sheetWidth = 0d;
            double sheetHeight = 0d;
            sheet.GetSize(ref sheetWidth, ref sheetHeight);

            // GetOutline gives [xmin, ymin, xmax, ymax] in sheet units, so width and height come
            // from the differences of opposite corners.
            double[] firstOutline = (double[])views[0].GetOutline();
            double[] firstPosition = (double[])views[0].Position;
            double firstWidth = firstOutline[2] - firstOutline[0];
            double firstHeight = firstOutline[3] - firstOutline[1];

            // Only views[0] and views[1] are moved; a third view affects which branch runs but is
            // never positioned.
            if (views.Count >= 2)
            {
                double[] secondOutline = (double[])views[1].GetOutline();
                double[] secondPosition = (double[])views[1].Position;
                double secondWidth = secondOutline[2] - secondOutline[0];
                double secondHeight = secondOutline[3] - secondOutline[1];

                if (views.Count == 2)
                {
                    // Applies only when neither view is more than twice as wide as it is tall.
                    if (firstHeight > firstWidth * 0.5 && secondHeight > secondWidth * 0.5)
                    {
                        views[1].RemoveAlignment();
                        views[1].AlignWithView(2, views[0]);
                        // Puts the second view to the right of the first at the same height; with
                        // the first at x=0.2, width 0.1 and the second 0.08 wide, the new x is 0.2
                        // + 0.18·1.5 = 0.47.
                        secondPosition[0] = firstPosition[0] + (firstWidth + secondWidth) * 1.5;
                        secondPosition[1] = firstPosition[1];
                        views[1].Position = secondPosition;
                    }
                }
                else if (views.Count == 3 && secondHeight > secondWidth * 1.1)
                {
                    // Three views with a second view taller than 1.1 times its width: it is
                    // selected by name and rotated a quarter turn, because DrawingViewRotate acts
                    // on the current selection.
                    model.ClearSelection2(true);
                    model.Extension.SelectByID2(views[1].Name, ResourceLoader.GetString(7302), 0d, 0d, 0d, false, 0, null, 0);
                    drawing.DrawingViewRotate(Math.PI / 2);
                    // secondHeight was measured before the rotation, so it is now the view's
                    // width.
                    if (secondHeight > firstWidth)
                    {
                        views[1].RemoveAlignment();
                        // Shifts the view right by half the size gap; with secondHeight 0.12 and
                        // firstWidth 0.08 it moves by 0.02. The position array was read before
                        // rotating.
                        secondPosition[0] = secondPosition[0] + (secondHeight - firstWidth) * 0.5;
                        views[1].Position = secondPosition;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the non-empty first-column names from the table, and as a side effect sets
        /// MarkedForDrawing on every display dimension of every feature to whether its name is in
        /// that list.
        /// </summary>
        internal ArrayList CollectDimensionNames(ModelDoc2 model, DataTable table)
        {
            DimensionExtraction.DimensionScanner collector = new DimensionExtraction.DimensionScanner();
            collector.GetDimensionNames(model);

            ArrayList names = new ArrayList();
            foreach (DataRow row in table.Rows)
            {
                string name = row[0].ToString();
                if (name.Length > 0)
                {
                    names.Add(name);
                }
            }

            // Turns user-preference toggle 32 on when it is off; the model keeps this setting
            // after the method returns.
            if (!model.GetUserPreferenceToggle(32))
            {
                model.SetUserPreferenceToggle(32, true);
            }

            // Walks the whole feature tree from FirstFeature until GetNextFeature returns null.
            Feature feature = (Feature)model.FirstFeature();
            while (feature != null)
            {
                EnumDisplayDimensions displayDimensions = (EnumDisplayDimensions)feature.EnumDisplayDimensions();
                if (displayDimensions != null)
                {
                    DisplayDimension displayDimension = null;
                    int fetched = 0;
                    // Fetches display dimensions one at a time; the inner loop ends when Next
                    // hands back null.
                    displayDimensions.Next(1, out displayDimension, ref fetched);
                    while (displayDimension != null)
                    {
                        Dimension dimension = (Dimension)displayDimension.GetDimension();
                        // The lookup name joins the text before the first '@' and the text after
                        // it with a resource separator, so later '@' segments are dropped;
                        // FullName needs at least one '@', or indexing parts[1] throws.
                        string[] parts = dimension.FullName.Split('@');
                        string dimensionName = parts[0] + ResourceLoader.GetString(8328) + parts[1];

                        // Membership is an exact, case-sensitive string match against the table
                        // names.
                        if (names.Contains(dimensionName))
                        {
                            displayDimension.MarkedForDrawing = true;
                        }
                        else
                        {
                            displayDimension.MarkedForDrawing = false;
                        }

                        displayDimensions.Next(1, out displayDimension, ref fetched);
                    }
                }
                feature = (Feature)feature.GetNextFeature();
            }

            return names;
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, not from a finalizer, then
        /// defers to Form.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
