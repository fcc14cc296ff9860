// R5-2: classes that BatchDrawingForm's flat-pattern and layout pieces use and no file holds (namespaces named by the calls),
// written from their callers: the flat-pattern options dialog, the view-label writer and the sheet/view bounds.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace JmW0HISYTZi6hDmEEK1
{
    /// <summary>Options of the flat-pattern drawing run (GenerateDrawings): one drawing per thickness or one for all,
    /// grid arrangement, start offset, template, view labels and their format, annotations, display preference.</summary>
    internal class ExportOptions : Form
    {
        internal bool SeparateDrawings, ArrangeInGrid = true, AddLabels, InsertAnnotations, UseDisplayPreference, ApplyViewSetting, AnnotateViews;
        internal double StartOffset = 0.025;
        internal object TemplatePath = "", LabelFormat = "";
        private readonly CheckBox separateBox = new CheckBox(), gridBox = new CheckBox(), labelsBox = new CheckBox(), annotateBox = new CheckBox(), displayBox = new CheckBox();
        private readonly TextBox templateBox = new TextBox(), formatBox = new TextBox();
        private readonly NumericUpDown offsetBox = new NumericUpDown { DecimalPlaces = 3, Increment = 0.001m, Maximum = 1m, Value = 0.025m };

        internal ExportOptions()
        {
            Text = StringResources.StringTable.GetString(53650);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(360, 260);
            int y = 10;
            foreach (Control control in new Control[] { separateBox, gridBox, labelsBox, formatBox, annotateBox, displayBox, templateBox, offsetBox })
            {
                control.Location = new System.Drawing.Point(10, y); control.Width = 330; y += 26; Controls.Add(control);
            }
            gridBox.Checked = ArrangeInGrid;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(180, y + 4) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(265, y + 4) };
            ok.Click += delegate { Apply(); };
            Controls.Add(ok); Controls.Add(cancel);
            AcceptButton = ok; CancelButton = cancel;
        }

        /// <summary>Copies the dialog's controls into the option fields the run reads.</summary>
        internal void Apply()
        {
            SeparateDrawings = separateBox.Checked; ArrangeInGrid = gridBox.Checked; AddLabels = labelsBox.Checked;
            InsertAnnotations = AnnotateViews = annotateBox.Checked; UseDisplayPreference = ApplyViewSetting = displayBox.Checked;
            TemplatePath = templateBox.Text; LabelFormat = formatBox.Text; StartOffset = (double)offsetBox.Value;
        }
    }
}

namespace Xp2CrHSbLLFof0iXug2
{
    /// <summary>Writes a text label (a note) onto a drawing at a sheet position.</summary>
    internal class LabelWriter
    {
        private readonly bool bold;
        internal LabelWriter(bool bold) { this.bold = bold; }

        internal object Write(object drawing, string text, double x, double y)
        {
            ModelDoc2 model = (ModelDoc2)drawing;
            Note note = (Note)model.InsertNote(text);
            if (note != null) ((Annotation)note.GetAnnotation()).SetPosition(x, y, 0);
            return note;
        }
    }
}

namespace SheetUtilities
{
    /// <summary>The size and scale of the current sheet and the layout margins (static: set by the batch run and by a
    /// bounds made with no view), and the bounds of one drawing view on the sheet (its outline) with the points and
    /// dimension places the auto-dimension routine uses.</summary>
    internal class ViewBounds
    {
        internal static double SheetWidth = 1d, SheetHeight = 1d, TableHeight, ScaleNumerator = 1d, ScaleDenominator = 1d;
        /// <summary>Gap left between neighbouring views (inferred value).</summary>
        internal static double Spacing = 0.01;
        /// <summary>Left margin, edge margin and bottom reserve (title block) read from the batch form.</summary>
        internal static double MAumZElDsI = 0.025, Br8monennA = 0.005, EP7mLu5RYL = 0.056;
        internal static double sUkmSEkQ7C => SheetWidth;
        internal static double K71mapasXJ => SheetHeight;
        internal static double rAfmAL2Gma => TableHeight;
        internal static double SrIm4Y1DmL => ScaleNumerator;
        internal static double Y0kmv16crv => ScaleDenominator;

        internal double Left, Bottom, Right, Top;
        internal double Width => Right - Left;
        internal double Height => Top - Bottom;
        internal double mD4m6oRS0G => Width;
        internal double YDqm7QTkdg => Height;
        internal double HalfWidth => Width / 2;
        internal double HalfHeight => Height / 2;
        /// <summary>How far inside an edge a selection point lies, and the second try (inferred values).</summary>
        internal double VerticalMargin = 0.0002, HorizontalMargin = 0.0002, FallbackMargin = 0.001;
        /// <summary>Distance of a dimension's text from the view (inferred value).</summary>
        internal double DimensionOffset = 0.01;
        internal double VerticalDimensionX => Left - DimensionOffset;
        internal double VerticalDimensionY => (Top + Bottom) / 2;
        internal double HorizontalDimensionX => (Left + Right) / 2;
        internal double HorizontalDimensionY => Top + DimensionOffset;

        internal ViewBounds(DrawingDoc drawing, SolidWorks.Interop.sldworks.View view, bool withAnnotations)
        {
            if (view == null)
            {
                Sheet sheet = drawing == null ? null : (Sheet)drawing.GetCurrentSheet();
                if (sheet == null) return;
                double[] properties = (double[])sheet.GetProperties();
                ScaleNumerator = properties[2]; ScaleDenominator = properties[3];
                if (properties[5] > 0 && properties[6] > 0) { SheetWidth = properties[5]; SheetHeight = properties[6]; }
                return;
            }
            double[] outline = (double[])view.GetOutline();
            if (outline == null || outline.Length < 4) return;
            Left = outline[0]; Bottom = outline[1]; Right = outline[2]; Top = outline[3];
        }

        /// <summary>The area the views cover.</summary>
        internal static double TotalArea(List<SolidWorks.Interop.sldworks.View> views)
        {
            double area = 0;
            foreach (SolidWorks.Interop.sldworks.View view in views) { ViewBounds b = new ViewBounds(null, view, false); area += b.Width * b.Height; }
            return area;
        }
        internal static double llDbGQrZfk(List<SolidWorks.Interop.sldworks.View> views) { return TotalArea(views); }

        // A point just inside one edge of the view, at the middle of that edge (the flags say which co-ordinate is kept
        // at the middle).
        internal double[] GetTopPoint(bool middleX, bool middleY, double margin) { return new[] { (Left + Right) / 2, Top - margin }; }
        internal double[] GetBottomPoint(bool middleX, bool middleY, double margin) { return new[] { (Left + Right) / 2, Bottom + margin }; }
        internal double[] GetLeftPoint(bool middleX, bool middleY, double margin) { return new[] { Left + margin, (Top + Bottom) / 2 }; }
        internal double[] GetRightPoint(bool middleX, bool middleY, double margin) { return new[] { Right - margin, (Top + Bottom) / 2 }; }
    }
}

namespace vqpkECh4b5o2d0O78a
{
    /// <summary>The batch form's report window (its report menu): the text it is given, read-only.</summary>
    internal class ErrorReport : Form
    {
        internal ErrorReport(object text)
        {
            Text = StringResources.StringTable.GetString(3584);
            ClientSize = new System.Drawing.Size(480, 320);
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text == null ? "" : text.ToString() });
        }
    }
}
