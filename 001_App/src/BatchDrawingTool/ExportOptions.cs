// The options dialog of the flat-pattern drawing run, written from its callers.
using System.Windows.Forms;

namespace BatchDrawingTool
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
