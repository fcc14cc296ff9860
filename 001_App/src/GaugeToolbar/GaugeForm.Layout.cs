// The pieces of GaugeForm that the first commit lacks, written from what the form's own code uses:
// its layout (InitializeComponent), the gear pair, the load handler and the two details windows.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using HelicalGearing;

namespace GaugeToolbar
{
    internal partial class GaugeForm
    {
        // The texts the text boxes start with; the gears start with the same values.
        private readonly HelicalGear firstGear = new HelicalGear(20, 2, 0, true, 15, true, 20, 1, 0.25, 0.03) { FaceWidth = 0.02 };
        private readonly HelicalGear secondGear = new HelicalGear(40, 2, 0, true, 15, true, 20, 1, 0.25, 0.03) { FaceWidth = 0.02 };
        internal Form detailsForm;

        /// <summary>
        /// The pair being drawn. The mode box picks an external pair (index 0) or a pinion inside a
        /// ring gear (index 1), which sets the second gear's IsExternal; UseAverage follows it.
        /// </summary>
        internal Averaging.MidpointCalculator GetGearPair()
        {
            return new Averaging.MidpointCalculator(firstGear, secondGear, secondGear.IsExternal);
        }

        private void comboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            secondGear.IsExternal = ((ComboBox)comboMode).SelectedIndex != 1;
            DrawGears();
        }

        private void radioSimple_CheckedChanged(object sender, EventArgs e)
        {
            DrawGears();
        }

        /// <summary>
        /// Restores the control texts stored on closing (their TextChanged handlers set the gears),
        /// then lets input errors be shown.
        /// </summary>
        private void GaugeForm_Load(object sender, EventArgs e)
        {
            CompareValues(SettingControls, settingsKey);
            showErrors = true;
            SetEnabledState(GetParentForm(this), true);
        }

        /// <summary>The gear's sizes in the units of the inputs (lengths × 1000) and its flank points.</summary>
        private void ShowGearDetails(HelicalGear gear)
        {
            DataTable table = NewDetailsTable();
            AddDetail(table, text22, gear.ToothCount);
            AddDetail(table, text23, gear.NormalModule * 1000d);
            AddDetail(table, text24, gear.TransverseModule() * 1000d);
            AddDetail(table, text25, gear.PitchDiameter * 1000d);
            AddDetail(table, text26, gear.TipDiameter * 1000d);
            AddDetail(table, text27, gear.RootDiameter * 1000d);
            AddDetail(table, text28, gear.BaseDiameter * 1000d);
            AddDetail(table, text29, gear.AddendumHeight() * 1000d);
            AddDetail(table, text30, gear.DedendumHeight() * 1000d);
            AddDetail(table, text31, gear.CircularPitch * 1000d);
            AddDetail(table, text32, GetSettingYg(gear) * 1000d);
            AddDetail(table, text33, gear.TransverseAngle() * 180d / Math.PI);
            AddDetail(table, text34, gear.EquivalentToothCount());
            AddDetail(table, text35, gear.TransverseContactLength() * 1000d);

            // Flank points of one tooth side, as the 110 x 2 table gives them: rows up to the index
            // stored in row 100, column 0.
            double[,] flank = (double[,])GetOptionSetting(new Ephemeris.OrbitCalculator(), gear);
            DataTable points = new DataTable();
            AddColumn(GetTableColumns(points), "X", typeof(double));
            AddColumn(GetTableColumns(points), "Y", typeof(double));
            for (int i = 0; i <= (int)flank[100, 0]; i++)
            {
                object row = NewTableRow(points);
                SetRowValue(row, 0, RoundTo(flank[i, 0] * 1000d, 4));
                SetRowValue(row, 1, RoundTo(flank[i, 1] * 1000d, 4));
                AddRow(GetTableRows(points), row);
            }
            ShowDetails(table, points);
        }

        /// <summary>Both gears of the rack view and their centre distance.</summary>
        private void ShowPairDetails()
        {
            DataTable table = NewDetailsTable();
            AddDetail(table, text36, firstGear.PitchDiameter * 1000d);
            AddDetail(table, text37, firstGear.TipDiameter * 1000d);
            AddDetail(table, text38, firstGear.RootDiameter * 1000d);
            AddDetail(table, text39, GetSettingP(secondGear) * secondGear.ToothCount * 1000d);
            AddDetail(table, text40, GetDimensionValue(GetGearPair()) * 1000d);
            ShowDetails(table, null);
        }

        private static DataTable NewDetailsTable()
        {
            DataTable table = new DataTable();
            AddColumn(GetTableColumns(table), "Name", typeof(string));
            AddColumn(GetTableColumns(table), "Value", typeof(double));
            return table;
        }

        private static void AddDetail(DataTable table, object name, double value)
        {
            object row = NewTableRow(table);
            SetRowValue(row, 0, name);
            SetRowValue(row, 1, RoundTo(value, 4));
            AddRow(GetTableRows(table), row);
        }

        /// <summary>A non-modal window with the details grid (and the point grid when there is one).</summary>
        private void ShowDetails(DataTable table, DataTable points)
        {
            if (detailsForm != null && !detailsForm.IsDisposed)
            {
                detailsForm.Close();
            }
            detailsForm = new Form();
            detailsForm.Text = (string)text41;
            detailsForm.ClientSize = new Size(points == null ? 260 : 520, 360);
            detailsForm.StartPosition = FormStartPosition.CenterParent;
            DataGridView grid = new DataGridView { Name = "gridDetails", DataSource = table, ReadOnly = true, Dock = DockStyle.Left, Width = 260, AllowUserToAddRows = false };
            detailsForm.Controls.Add(grid);
            if (points != null)
            {
                DataGridView pointGrid = new DataGridView { Name = "gridPoints", DataSource = points, ReadOnly = true, Dock = DockStyle.Fill, AllowUserToAddRows = false };
                detailsForm.Controls.Add(pointGrid);
                pointGrid.BringToFront();
            }
            detailsForm.Show(this);
        }

        private void InitializeComponent()
        {
            TextBox[] inputs = new TextBox[14];
            Label[] labels = new Label[14];
            for (int i = 0; i < inputs.Length; i++)
            {
                inputs[i] = new TextBox();
                labels[i] = new Label();
            }
            textBoxRadius = inputs[0];
            textBoxWidth = inputs[1];
            textBoxMinAngle = inputs[2];
            textBoxSweepAngle = inputs[3];
            textBoxRotation = inputs[4];
            textBoxSweepRadians = inputs[5];
            textBoxSpanRadians = inputs[6];
            textBoxEndAngle = inputs[7];
            textBoxStartAngle = inputs[8];
            textBoxScale = inputs[9];
            textBoxZoom = inputs[10];
            textBoxMaxAngle = inputs[11];
            textBoxLength = inputs[12];
            textBoxHeight = inputs[13];
            comboMode = new ComboBox();
            radioSimple = new RadioButton();
            RadioButton radioPair = new RadioButton();
            buttonAuxiliary = new Button();
            buttonFocusTarget = new Button();
            Button buttonFirst = new Button();
            Button buttonSecond = new Button();
            previewBox = new PictureBox();
            BeginInitialize(previewBox);
            SuspendControlLayout(this);

            string[] names = { "textBoxRadius", "textBoxWidth", "textBoxMinAngle", "textBoxSweepAngle", "textBoxRotation", "textBoxSweepRadians", "textBoxSpanRadians", "textBoxEndAngle", "textBoxStartAngle", "textBoxScale", "textBoxZoom", "textBoxMaxAngle", "textBoxLength", "textBoxHeight" };
            string[] values = { "20", "40", "2", "20", "15", "20", "20", "0", "0", "1", "0.25", "", "", "" };
            object[] captions = { text01, text02, text03, text04, text05, text06, text07, text08, text09, text10, text11, text12, text13, text14 };
            EventHandler[] handlers = { textBoxRadius_TextChanged, textBoxWidth_TextChanged, textBoxMinAngle_TextChanged, textBoxSweepAngle_TextChanged, textBoxRotation_TextChanged, textBoxSweepRadians_TextChanged, textBoxSpanRadians_TextChanged, textBoxEndAngle_TextChanged, textBoxStartAngle_TextChanged, textBoxScale_TextChanged, textBoxZoom_TextChanged, IgnoreTextChanged, IgnoreTextChanged, IgnoreTextChanged };
            for (int i = 0; i < inputs.Length; i++)
            {
                SetControlLocation(labels[i], new Point(12, 15 + i * 27));
                SetControlSize(labels[i], new Size(120, 20));
                SetControlText(labels[i], captions[i]);
                SetControlName(inputs[i], names[i]);
                SetControlLocation(inputs[i], new Point(136, 12 + i * 27));
                SetControlSize(inputs[i], new Size(80, 21));
                SetControlTabIndex(inputs[i], i);
                SetControlText(inputs[i], values[i]);
                AddTextChangedHandler(inputs[i], handlers[i]);
                AddControlToCollection(GetControlCollection(this), labels[i]);
                AddControlToCollection(GetControlCollection(this), inputs[i]);
            }

            SetControlName(comboMode, "comboMode");
            SetControlLocation(comboMode, new Point(12, 395));
            SetControlSize(comboMode, new Size(204, 21));
            ((ComboBox)comboMode).DropDownStyle = ComboBoxStyle.DropDownList;
            AddComboItems(GetComboItems(comboMode), new object[] { text15, text16 });
            ((ComboBox)comboMode).SelectedIndex = 0;
            AddSelectedIndexChangedHandler(comboMode, new EventHandler(comboMode_SelectedIndexChanged));

            SetControlName(radioPair, "radioPair");
            SetControlLocation(radioPair, new Point(230, 12));
            SetControlSize(radioPair, new Size(110, 20));
            SetControlText(radioPair, text17);
            SetRadioChecked(radioPair, true);
            SetControlName(radioSimple, "radioSimple");
            SetControlLocation(radioSimple, new Point(345, 12));
            SetControlSize(radioSimple, new Size(110, 20));
            SetControlText(radioSimple, text18);
            AddCheckedChangedHandler(radioSimple, new EventHandler(radioSimple_CheckedChanged));

            Button[] buttons = { buttonFirst, buttonSecond, (Button)buttonAuxiliary };
            string[] buttonNames = { "buttonFirst", "buttonSecond", "buttonAuxiliary" };
            object[] buttonTexts = { text19, text20, text21 };
            object[] images = { GetPrimaryImageResource(), GetSecondaryImageResource(), GetTertiaryImageResource() };
            EventHandler[] clicks = { ShowFirstGear, ShowSecondGear, OpenAngleConverter };
            for (int i = 0; i < buttons.Length; i++)
            {
                SetControlName(buttons[i], buttonNames[i]);
                SetControlLocation(buttons[i], new Point(12 + i * 70, 425));
                SetControlSize(buttons[i], new Size(66, 30));
                SetControlText(buttons[i], buttonTexts[i]);
                SetButtonImage(buttons[i], images[i]);
                SetTextImageRelation(buttons[i], TextImageRelation.ImageBeforeText);
                SetButtonFlatStyle(buttons[i], FlatStyle.Flat);
                AddClickHandler(buttons[i], clicks[i]);
                AddClickHandler(buttons[i], new EventHandler(ResetFocus));
                AddControlToCollection(GetControlCollection(this), buttons[i]);
            }
            SetControlName(buttonFocusTarget, "buttonFocusTarget");
            SetControlLocation(buttonFocusTarget, new Point(-20, -20));
            SetControlSize(buttonFocusTarget, new Size(1, 1));

            SetControlName(previewBox, "previewBox");
            SetControlLocation(previewBox, new Point(230, 40));
            SetControlSize(previewBox, new Size(520, 415));
            SetControlAnchor(previewBox, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetControlBackColor(previewBox, WhiteColor());
            SetPictureTabStop(previewBox, false);
            AddPaintHandler(previewBox, new PaintEventHandler(previewBox_Paint));

            AddControlToCollection(GetControlCollection(this), comboMode);
            AddControlToCollection(GetControlCollection(this), radioPair);
            AddControlToCollection(GetControlCollection(this), radioSimple);
            AddControlToCollection(GetControlCollection(this), buttonFocusTarget);
            AddControlToCollection(GetControlCollection(this), previewBox);
            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetFormClientSize(this, new Size(762, 467));
            SetFormName(this, "GaugeForm");
            SetControlText(this, text63);
            SetFormStartPosition(this, FormStartPosition.CenterScreen);
            AddFormClosingHandler(this, new FormClosingEventHandler(GaugeForm_FormClosing));
            AddFormLoadHandler(this, new EventHandler(GaugeForm_Load));
            EndInitialize(previewBox);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
    }
}
