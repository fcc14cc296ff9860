/*
 * A Windows Forms window that turns the numbers typed or picked in its input controls into two
 * section geometries, wraps them in a FrameSnapshot, and draws gauges whenever it paints.
 * BuildSnapshot parses every field and caches its result on the first call, so later calls reuse
 * that snapshot. Painting goes through DrawGauges from both the Paint handler and the OnPaint
 * override.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Measurements;

namespace App.Resources
{
    internal partial class CanvasForm : Form
    {
        private bool logErrors;

        /// <summary>
        /// Set on the first BuildSnapshot call and returned as-is afterwards, so edits to the input
        /// controls are not reflected while this stays non-null.
        /// </summary>
        private FrameSnapshot cachedSnapshot;

        /// <summary>
        /// Drawing tools are created once with the form and reused on every paint rather than
        /// allocated per draw.
        /// </summary>
        private Pen borderPen = new Pen(Color.Black);

        private Pen ballPen = new Pen(Color.Red);

        private Pen accentPen = new Pen(Color.FromArgb(0, 0, 240));

        private Pen accentPen2 = new Pen(Color.FromArgb(0, 240, 120));

        private SolidBrush fillBrush = new SolidBrush(Color.Black);

        private SolidBrush textBrush = new SolidBrush(Color.FromArgb(0, 0, 240));

        private object disposableHandle;

        internal ComboBox SpeedSource;

        internal ComboBox StatusText;

        internal ComboBox DateText;

        internal ComboBox DualToleranceText;

        internal Label spareSlotB;

        internal Label spareSlotC;

        internal Label spareSlotD;

        internal Label spareSlotE;

        internal ComboBox CustomerName;

        internal ComboBox AltitudeSource;

        internal Label spareSlotF;

        internal Label spareSlotG;

        internal TextBox AddressLine;

        internal TextBox PhoneNumber;

        internal Label spareSlotH;

        internal TextBox EmailAddress;

        internal TextBox CompanyName;

        internal Label spareSlotI;

        private Button spareSlotJ;

        internal ComboBox ProductCode;

        internal RadioButton spareSlotK;

        internal RadioButton ModeSource;

        private Button spareSlotL;

        internal ComboBox SecondCountSource;

        private Panel drawPanel;

        internal Label spareSlotN;

        private SplitContainer spareSlotO;

        internal Panel spareSlotP;

        private MenuStrip spareSlotQ;

        private ToolStripMenuItem spareSlotR;

        private ToolStripMenuItem panelControl;

        private ToolStripMenuItem spareSlotS;

        internal RadioButton GateSource;

        internal CanvasForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When the form loads, logErrors ends up false, the drawing panel is shown and the
        /// panelControl menu item is hidden.
        /// </summary>
        internal void HandleLoad(object sender, EventArgs e)
        {
            logErrors = true;
            logErrors = false;
            drawPanel.Visible = true;
            panelControl.Visible = false;
        }

        /// <summary>
        /// Reads every input control into numbers and builds both sections from them, sharing
        /// speed, date, tolerance, altitude and customer values between the two.
        /// </summary>
        private FrameSnapshot BuildSnapshot()
        {
            if (cachedSnapshot != null)
            {
                return cachedSnapshot;
            }

            // Val takes the leading numeric part of the text with a period as the decimal point
            // and gives 0 when there is none, so "12.5mm" becomes 12.5 and an empty field becomes
            // 0 without throwing.
            double firstCode = Microsoft.VisualBasic.Conversion.Val(ProductCode.Text);
            double firstWidth = Microsoft.VisualBasic.Conversion.Val(PhoneNumber.Text);
            double secondCode = Microsoft.VisualBasic.Conversion.Val(SecondCountSource.Text);
            double secondWidth = Microsoft.VisualBasic.Conversion.Val(AddressLine.Text);
            double firstLength = Microsoft.VisualBasic.Conversion.Val(CompanyName.Text);
            double secondLength = Microsoft.VisualBasic.Conversion.Val(EmailAddress.Text);
            // Lengths are scaled down by 1000 before use, so an entry of 2500 reaches
            // SectionGeometry as 2.5.
            firstLength /= 1000d;
            secondLength /= 1000d;
            double speed = Microsoft.VisualBasic.Conversion.Val(SpeedSource.Text);
            double dateValue = Microsoft.VisualBasic.Conversion.Val(DateText.Text);
            // The comparison is exact and case-sensitive; the first section gets this flag and the
            // second its negation, so exactly one of them receives true.
            bool statusMatches = StatusText.Text == "<unreadable>";
            double dualTolerance = Microsoft.VisualBasic.Conversion.Val(DualToleranceText.Text);
            double altitude = Microsoft.VisualBasic.Conversion.Val(AltitudeSource.Text);
            double customerValue = Microsoft.VisualBasic.Conversion.Val(CustomerName.Text);
            bool mode = ModeSource.Checked;

            // The first section always passes true where the second passes the ModeSource check
            // state.
            SectionGeometry firstSection = new SectionGeometry(firstCode, speed, firstWidth, true, dateValue, statusMatches, dualTolerance, altitude, customerValue, firstLength);
            SectionGeometry secondSection = new SectionGeometry(secondCode, speed, secondWidth, mode, dateValue, !statusMatches, dualTolerance, altitude, customerValue, secondLength);
            cachedSnapshot = new FrameSnapshot(firstSection, secondSection, mode);
            return cachedSnapshot;
        }

        private void HandlePaint(object sender, PaintEventArgs e)
        {
            DrawGauges();
        }

        /// <summary>
        /// Calling the base first raises the form's Paint event, so its subscribers run before
        /// DrawGauges.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawGauges();
        }
    }
}
