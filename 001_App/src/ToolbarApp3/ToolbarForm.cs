/*
 * Builds a fixed window holding a grid of flat buttons in seven rows and four columns, plus a
 * caption label and a link label. The static constructor runs InitializeStatics once, before any
 * instance exists. Each instance then calls InitializeEnvironment and InitializeComponent in that
 * order. InitializeComponent sets every control property through one-line static helpers. Each
 * helper takes an object, casts it to a WinForms type and assigns one property. Control names and
 * texts come from a numeric string table through LookupResource, and images come from the resource
 * class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ToolbarApp3
{
    internal partial class ToolbarForm : Form
    {
        private IContainer components;
        /// <summary>
        /// Names match the layout: columns sit at x = 4, 137, 270 and 403, and rows at y = 36, 90,
        /// 141, 190, 281, 333 and 383. For example, buttonRow4Col2 is placed at (137, 190).
        /// </summary>
        private Button buttonRow4Col2;
        private Button buttonRow4Col1;
        private Button buttonRow3Col4;
        private Button buttonRow3Col3;
        private LinkLabel linkLabel;
        private Button buttonRow3Col1;
        private Button buttonRow1Col1;
        private Label captionLabel;
        private Button buttonRow5Col3;
        private Button buttonRow2Col4;
        private Button buttonRow5Col1;
        private Button buttonRow2Col2;
        private Button buttonRow7Col3;
        private Button buttonRow2Col3;
        private Button buttonRow2Col1;
        private Button buttonRow7Col1;
        private Button buttonRow1Col4;
        private Button buttonRow6Col4;
        private Button buttonRow1Col3;
        private Button buttonRow6Col3;
        private Button buttonRow7Col2;
        private Button buttonRow5Col2;
        private Button buttonRow1Col2;
        private Button buttonRow6Col1;
        private Button buttonRow3Col2;
        private Button buttonRow6Col2;
        private Button buttonRow5Col4;

        /// <summary>
        /// Releases the components container only when called with disposing true. base.Dispose
        /// always runs, and the Form disposes the child controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeComponent(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control first, then suspends layout. It then sets properties, adds the
        /// controls, and resumes layout. Without the suspension, each Location or Size change could
        /// trigger its own layout pass. Buttons are 134 wide at a 133 step, so neighbouring columns
        /// overlap by one pixel: column 1 covers x 4 to 137 and column 2 starts at 137. The cyan
        /// buttons in rows 1 to 4 get Click handlers, and the green ones in rows 5 to 7 get none.
        /// </summary>
        private void InitializeComponent()
        {
            new ComponentResourceManager(typeof(ToolbarForm));
            buttonRow4Col2 = new Button();
            buttonRow4Col1 = new Button();
            buttonRow3Col4 = new Button();
            buttonRow3Col3 = new Button();
            linkLabel = new LinkLabel();
            buttonRow3Col1 = new Button();
            buttonRow1Col1 = new Button();
            captionLabel = new Label();
            buttonRow5Col3 = new Button();
            buttonRow2Col4 = new Button();
            buttonRow5Col1 = new Button();
            buttonRow2Col2 = new Button();
            buttonRow7Col3 = new Button();
            buttonRow2Col3 = new Button();
            buttonRow2Col1 = new Button();
            buttonRow7Col1 = new Button();
            buttonRow1Col4 = new Button();
            buttonRow6Col4 = new Button();
            buttonRow1Col3 = new Button();
            buttonRow6Col3 = new Button();
            buttonRow7Col2 = new Button();
            buttonRow5Col2 = new Button();
            buttonRow1Col2 = new Button();
            buttonRow6Col1 = new Button();
            buttonRow3Col2 = new Button();
            buttonRow6Col2 = new Button();
            buttonRow5Col4 = new Button();
            SuspendControlLayout(this);

            SetBackColor(buttonRow4Col2, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow4Col2, FlatStyle.Flat);
            SetImageAlign(buttonRow4Col2, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow4Col2, new Point(137, 190));
            SetControlName(buttonRow4Col2, LookupResource(63844));
            SetSize(buttonRow4Col2, new Size(134, 30));
            SetTabIndex(buttonRow4Col2, 129);
            SetText(buttonRow4Col2, LookupResource(66562));
            SetUseVisualStyleBackColor(buttonRow4Col2, false);
            AddClickHandler(buttonRow4Col2, new EventHandler(buttonRow4Col2_Click));

            SetBackColor(buttonRow4Col1, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow4Col1, FlatStyle.Flat);
            SetImageAlign(buttonRow4Col1, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow4Col1, new Point(4, 190));
            SetControlName(buttonRow4Col1, LookupResource(64086));
            SetSize(buttonRow4Col1, new Size(134, 30));
            SetTabIndex(buttonRow4Col1, 128);
            SetText(buttonRow4Col1, LookupResource(66578));
            SetUseVisualStyleBackColor(buttonRow4Col1, false);
            AddClickHandler(buttonRow4Col1, new EventHandler(buttonRow4Col1_Click));

            SetBackColor(buttonRow3Col4, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow3Col4, FlatStyle.Flat);
            SetFont(buttonRow3Col4, new Font((string)LookupResource(11588), 9f));
            SetImageAlign(buttonRow3Col4, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow3Col4, new Point(403, 141));
            SetControlName(buttonRow3Col4, LookupResource(66594));
            SetSize(buttonRow3Col4, new Size(134, 30));
            SetTabIndex(buttonRow3Col4, 127);
            SetText(buttonRow3Col4, LookupResource(66606));
            SetUseVisualStyleBackColor(buttonRow3Col4, false);
            AddClickHandler(buttonRow3Col4, new EventHandler(buttonRow3Col4_Click));

            SetBackColor(buttonRow3Col3, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow3Col3, FlatStyle.Flat);
            SetImage(buttonRow3Col3, GetQrCodeImage());
            SetImageAlign(buttonRow3Col3, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow3Col3, new Point(270, 141));
            SetControlName(buttonRow3Col3, LookupResource(66622));
            SetSize(buttonRow3Col3, new Size(134, 30));
            SetTabIndex(buttonRow3Col3, 126);
            SetText(buttonRow3Col3, LookupResource(66634));
            SetTextAlign(buttonRow3Col3, ContentAlignment.MiddleRight);
            SetUseVisualStyleBackColor(buttonRow3Col3, false);
            AddClickHandler(buttonRow3Col3, new EventHandler(buttonRow3Col3_Click));

            SetAutoSize(linkLabel, true);
            SetLocation(linkLabel, new Point(451, 392));
            SetControlName(linkLabel, LookupResource(42528));
            SetSize(linkLabel, new Size(53, 12));
            SetTabIndex(linkLabel, 125);
            SetTabStop(linkLabel, true);
            SetText(linkLabel, LookupResource(66654));

            SetBackColor(buttonRow3Col1, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow3Col1, FlatStyle.Flat);
            SetImage(buttonRow3Col1, GetResourceIconOne());
            SetImageAlign(buttonRow3Col1, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow3Col1, new Point(4, 141));
            SetControlName(buttonRow3Col1, LookupResource(66666));
            SetSize(buttonRow3Col1, new Size(134, 30));
            SetTabIndex(buttonRow3Col1, 124);
            SetText(buttonRow3Col1, LookupResource(66678));
            SetUseVisualStyleBackColor(buttonRow3Col1, false);
            AddClickHandler(buttonRow3Col1, new EventHandler(buttonRow3Col1_Click));

            SetBackColor(buttonRow1Col1, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow1Col1, FlatStyle.Flat);
            SetFont(buttonRow1Col1, new Font((string)LookupResource(11588), 9f));
            SetImage(buttonRow1Col1, GetResourceIconTwo());
            SetImageAlign(buttonRow1Col1, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow1Col1, new Point(4, 36));
            SetControlName(buttonRow1Col1, LookupResource(66692));
            SetSize(buttonRow1Col1, new Size(134, 30));
            SetTabIndex(buttonRow1Col1, 110);
            SetText(buttonRow1Col1, LookupResource(66702));
            SetTextAlign(buttonRow1Col1, ContentAlignment.MiddleRight);
            SetUseVisualStyleBackColor(buttonRow1Col1, false);
            AddClickHandler(buttonRow1Col1, new EventHandler(buttonRow1Col1_Click));

            SetAutoSize(captionLabel, true);
            SetLocation(captionLabel, new Point(0, 240));
            SetControlName(captionLabel, LookupResource(6796));
            SetSize(captionLabel, new Size(330, 21));
            SetTabIndex(captionLabel, 123);
            SetText(captionLabel, LookupResource(66722));

            SetBackColor(buttonRow5Col3, MakeColor(190, 250, 190));
            SetFlatStyle(buttonRow5Col3, FlatStyle.Flat);
            SetLocation(buttonRow5Col3, new Point(270, 281));
            SetControlName(buttonRow5Col3, LookupResource(28562));
            SetSize(buttonRow5Col3, new Size(134, 30));
            SetTabIndex(buttonRow5Col3, 103);
            SetText(buttonRow5Col3, LookupResource(66766));
            SetUseVisualStyleBackColor(buttonRow5Col3, false);

            SetBackColor(buttonRow2Col4, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow2Col4, FlatStyle.Flat);
            SetImage(buttonRow2Col4, GetResourceIconThree());
            SetImageAlign(buttonRow2Col4, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow2Col4, new Point(403, 90));
            SetControlName(buttonRow2Col4, LookupResource(66782));
            SetSize(buttonRow2Col4, new Size(134, 30));
            SetTabIndex(buttonRow2Col4, 122);
            SetText(buttonRow2Col4, LookupResource(66794));
            SetTextAlign(buttonRow2Col4, ContentAlignment.MiddleRight);
            SetUseVisualStyleBackColor(buttonRow2Col4, false);
            AddClickHandler(buttonRow2Col4, new EventHandler(buttonRow2Col4_Click));

            SetBackColor(buttonRow5Col1, MakeColor(190, 250, 190));
            SetFlatStyle(buttonRow5Col1, FlatStyle.Flat);
            SetLocation(buttonRow5Col1, new Point(4, 281));
            SetControlName(buttonRow5Col1, LookupResource(10406));
            SetSize(buttonRow5Col1, new Size(134, 30));
            SetTabIndex(buttonRow5Col1, 104);
            SetText(buttonRow5Col1, LookupResource(66814));
            SetUseVisualStyleBackColor(buttonRow5Col1, false);

            SetBackColor(buttonRow2Col2, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow2Col2, FlatStyle.Flat);
            SetImage(buttonRow2Col2, GetSlddrwIcon());
            SetImageAlign(buttonRow2Col2, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow2Col2, new Point(137, 90));
            SetControlName(buttonRow2Col2, LookupResource(66828));
            SetSize(buttonRow2Col2, new Size(134, 30));
            SetTabIndex(buttonRow2Col2, 121);
            SetText(buttonRow2Col2, LookupResource(66840));
            SetTextAlign(buttonRow2Col2, ContentAlignment.MiddleRight);
            SetUseVisualStyleBackColor(buttonRow2Col2, false);
            AddClickHandler(buttonRow2Col2, new EventHandler(buttonRow2Col2_Click));

            SetBackColor(buttonRow7Col3, MakeColor(190, 250, 190));
            SetFlatStyle(buttonRow7Col3, FlatStyle.Flat);
            SetLocation(buttonRow7Col3, new Point(270, 383));
            SetControlName(buttonRow7Col3, LookupResource(18156));
            SetSize(buttonRow7Col3, new Size(134, 30));
            SetTabIndex(buttonRow7Col3, 105);
            SetText(buttonRow7Col3, LookupResource(66860));
            SetUseVisualStyleBackColor(buttonRow7Col3, false);

            SetBackColor(buttonRow2Col3, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow2Col3, FlatStyle.Flat);
            SetImage(buttonRow2Col3, GetSlddrwIcon());
            SetImageAlign(buttonRow2Col3, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow2Col3, new Point(270, 90));
            SetControlName(buttonRow2Col3, LookupResource(66876));
            SetSize(buttonRow2Col3, new Size(134, 30));
            SetTabIndex(buttonRow2Col3, 120);
            SetText(buttonRow2Col3, LookupResource(66888));
            SetTextAlign(buttonRow2Col3, ContentAlignment.MiddleRight);
            SetUseVisualStyleBackColor(buttonRow2Col3, false);
            AddClickHandler(buttonRow2Col3, new EventHandler(buttonRow2Col3_Click));

            SetBackColor(buttonRow2Col1, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow2Col1, FlatStyle.Flat);
            SetImage(buttonRow2Col1, GetResourceIconFour());
            SetImageAlign(buttonRow2Col1, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow2Col1, new Point(4, 90));
            SetControlName(buttonRow2Col1, LookupResource(66908));
            SetSize(buttonRow2Col1, new Size(134, 30));
            SetTabIndex(buttonRow2Col1, 119);
            SetText(buttonRow2Col1, LookupResource(66920));
            SetTextAlign(buttonRow2Col1, ContentAlignment.MiddleRight);
            SetUseVisualStyleBackColor(buttonRow2Col1, false);
            AddClickHandler(buttonRow2Col1, new EventHandler(buttonRow2Col1_Click));

            SetBackColor(buttonRow7Col1, MakeColor(190, 250, 190));
            SetFlatStyle(buttonRow7Col1, FlatStyle.Flat);
            SetLocation(buttonRow7Col1, new Point(4, 383));
            SetControlName(buttonRow7Col1, LookupResource(63834));
            SetSize(buttonRow7Col1, new Size(134, 30));
            SetTabIndex(buttonRow7Col1, 106);
            SetText(buttonRow7Col1, LookupResource(66940));
            SetUseVisualStyleBackColor(buttonRow7Col1, false);

            SetBackColor(buttonRow1Col4, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow1Col4, FlatStyle.Flat);
            SetImage(buttonRow1Col4, GetSlddrwIcon());
            SetImageAlign(buttonRow1Col4, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow1Col4, new Point(403, 36));
            SetControlName(buttonRow1Col4, LookupResource(66956));
            SetSize(buttonRow1Col4, new Size(134, 30));
            SetTabIndex(buttonRow1Col4, 118);
            SetText(buttonRow1Col4, LookupResource(66968));
            SetTextAlign(buttonRow1Col4, ContentAlignment.MiddleRight);
            SetUseVisualStyleBackColor(buttonRow1Col4, false);
            AddClickHandler(buttonRow1Col4, new EventHandler(buttonRow1Col4_Click));

            SetBackColor(buttonRow6Col4, MakeColor(190, 250, 190));
            SetFlatStyle(buttonRow6Col4, FlatStyle.Flat);
            SetLocation(buttonRow6Col4, new Point(403, 333));
            SetControlName(buttonRow6Col4, LookupResource(63900));
            SetSize(buttonRow6Col4, new Size(134, 30));
            SetTabIndex(buttonRow6Col4, 107);
            SetText(buttonRow6Col4, LookupResource(66988));
            SetUseVisualStyleBackColor(buttonRow6Col4, false);

            SetBackColor(buttonRow1Col3, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow1Col3, FlatStyle.Flat);
            SetLocation(buttonRow1Col3, new Point(270, 36));
            SetControlName(buttonRow1Col3, LookupResource(67002));
            SetSize(buttonRow1Col3, new Size(134, 30));
            SetTabIndex(buttonRow1Col3, 117);
            SetText(buttonRow1Col3, LookupResource(67014));
            SetUseVisualStyleBackColor(buttonRow1Col3, false);
            AddClickHandler(buttonRow1Col3, new EventHandler(buttonRow1Col3_Click));

            SetBackColor(buttonRow6Col3, MakeColor(190, 250, 190));
            SetFlatStyle(buttonRow6Col3, FlatStyle.Flat);
            SetLocation(buttonRow6Col3, new Point(270, 333));
            SetControlName(buttonRow6Col3, LookupResource(63952));
            SetSize(buttonRow6Col3, new Size(134, 30));
            SetTabIndex(buttonRow6Col3, 108);
            SetText(buttonRow6Col3, LookupResource(67034));
            SetUseVisualStyleBackColor(buttonRow6Col3, false);

            SetBackColor(buttonRow7Col2, MakeColor(190, 250, 190));
            SetFlatStyle(buttonRow7Col2, FlatStyle.Flat);
            SetLocation(buttonRow7Col2, new Point(137, 383));
            SetControlName(buttonRow7Col2, LookupResource(67044));
            SetSize(buttonRow7Col2, new Size(134, 30));
            SetTabIndex(buttonRow7Col2, 116);
            SetText(buttonRow7Col2, LookupResource(67056));
            SetUseVisualStyleBackColor(buttonRow7Col2, false);

            SetBackColor(buttonRow5Col2, MakeColor(190, 250, 190));
            SetFlatStyle(buttonRow5Col2, FlatStyle.Flat);
            SetLocation(buttonRow5Col2, new Point(137, 281));
            SetControlName(buttonRow5Col2, LookupResource(67074));
            SetSize(buttonRow5Col2, new Size(134, 30));
            SetTabIndex(buttonRow5Col2, 115);
            SetText(buttonRow5Col2, LookupResource(67086));
            SetUseVisualStyleBackColor(buttonRow5Col2, false);

            SetBackColor(buttonRow1Col2, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow1Col2, FlatStyle.Flat);
            SetImage(buttonRow1Col2, GetResourceIconFive());
            SetImageAlign(buttonRow1Col2, ContentAlignment.MiddleLeft);
            SetLocation(buttonRow1Col2, new Point(137, 36));
            SetControlName(buttonRow1Col2, LookupResource(64118));
            SetSize(buttonRow1Col2, new Size(134, 30));
            SetTabIndex(buttonRow1Col2, 109);
            SetText(buttonRow1Col2, LookupResource(67096));
            SetTextAlign(buttonRow1Col2, ContentAlignment.MiddleRight);
            SetUseVisualStyleBackColor(buttonRow1Col2, false);
            AddClickHandler(buttonRow1Col2, new EventHandler(buttonRow1Col2_Click));

            SetBackColor(buttonRow6Col1, MakeColor(190, 250, 190));
            SetFlatStyle(buttonRow6Col1, FlatStyle.Flat);
            SetLocation(buttonRow6Col1, new Point(4, 333));
            SetControlName(buttonRow6Col1, LookupResource(67116));
            SetSize(buttonRow6Col1, new Size(134, 30));
            SetTabIndex(buttonRow6Col1, 114);
            SetText(buttonRow6Col1, LookupResource(67128));
            SetUseVisualStyleBackColor(buttonRow6Col1, false);

            SetBackColor(buttonRow3Col2, MakeColor(40, 222, 222));
            SetFlatStyle(buttonRow3Col2, FlatStyle.Flat);
            SetLocation(buttonRow3Col2, new Point(137, 141));
            SetControlName(buttonRow3Col2, LookupResource(67140));
            SetSize(buttonRow3Col2, new Size(134, 30));
            SetTabIndex(buttonRow3Col2, 111);
            SetText(buttonRow3Col2, LookupResource(67152));
            SetUseVisualStyleBackColor(buttonRow3Col2, false);
            AddClickHandler(buttonRow3Col2, new EventHandler(buttonRow3Col2_Click));

            SetBackColor(buttonRow6Col2, MakeColor(190, 250, 190));
            SetFlatStyle(buttonRow6Col2, FlatStyle.Flat);
            SetLocation(buttonRow6Col2, new Point(137, 333));
            SetControlName(buttonRow6Col2, LookupResource(67168));
            SetSize(buttonRow6Col2, new Size(134, 30));
            SetTabIndex(buttonRow6Col2, 113);
            SetText(buttonRow6Col2, LookupResource(67180));
            SetUseVisualStyleBackColor(buttonRow6Col2, false);

            SetBackColor(buttonRow5Col4, MakeColor(190, 250, 190));
            SetFlatStyle(buttonRow5Col4, FlatStyle.Flat);
            SetLocation(buttonRow5Col4, new Point(403, 281));
            SetControlName(buttonRow5Col4, LookupResource(67190));
            SetSize(buttonRow5Col4, new Size(134, 30));
            SetTabIndex(buttonRow5Col4, 112);
            SetText(buttonRow5Col4, LookupResource(67202));
            SetUseVisualStyleBackColor(buttonRow5Col4, false);

            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(592, 449));
            AddControl(GetControls(this), buttonRow4Col2);
            AddControl(GetControls(this), buttonRow4Col1);
            AddControl(GetControls(this), buttonRow3Col4);
            AddControl(GetControls(this), buttonRow3Col3);
            AddControl(GetControls(this), linkLabel);
            AddControl(GetControls(this), buttonRow3Col1);
            AddControl(GetControls(this), buttonRow1Col1);
            AddControl(GetControls(this), captionLabel);
            AddControl(GetControls(this), buttonRow5Col3);
            AddControl(GetControls(this), buttonRow2Col4);
            AddControl(GetControls(this), buttonRow5Col1);
            AddControl(GetControls(this), buttonRow2Col2);
            AddControl(GetControls(this), buttonRow7Col3);
            AddControl(GetControls(this), buttonRow2Col3);
            AddControl(GetControls(this), buttonRow2Col1);
            AddControl(GetControls(this), buttonRow7Col1);
            AddControl(GetControls(this), buttonRow1Col4);
            AddControl(GetControls(this), buttonRow6Col4);
            AddControl(GetControls(this), buttonRow1Col3);
            AddControl(GetControls(this), buttonRow6Col3);
            AddControl(GetControls(this), buttonRow7Col2);
            AddControl(GetControls(this), buttonRow5Col2);
            AddControl(GetControls(this), buttonRow1Col2);
            AddControl(GetControls(this), buttonRow6Col1);
            AddControl(GetControls(this), buttonRow3Col2);
            AddControl(GetControls(this), buttonRow6Col2);
            AddControl(GetControls(this), buttonRow5Col4);
            SetFormName(this, LookupResource(67216));
            SetText(this, LookupResource(67216));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        /// <summary>
        /// The order matters: InitializeEnvironment must run before InitializeComponent creates any
        /// control.
        /// </summary>
        internal ToolbarForm()
        {
            InitializeEnvironment();
            InitializeComponent();
        }

        private void buttonRow1Col1_Click(object sender, EventArgs e) {
        }
        private void buttonRow1Col2_Click(object sender, EventArgs e) {
        }
        private void buttonRow1Col3_Click(object sender, EventArgs e) {
        }
        private void buttonRow1Col4_Click(object sender, EventArgs e) {
        }
        private void buttonRow2Col1_Click(object sender, EventArgs e) {
        }
        private void buttonRow2Col2_Click(object sender, EventArgs e) {
        }
        private void buttonRow2Col3_Click(object sender, EventArgs e) {
        }
        private void buttonRow2Col4_Click(object sender, EventArgs e) {
        }
        private void buttonRow3Col1_Click(object sender, EventArgs e) {
        }
        private void buttonRow3Col2_Click(object sender, EventArgs e) {
        }
        private void buttonRow3Col3_Click(object sender, EventArgs e) {
        }
        private void buttonRow3Col4_Click(object sender, EventArgs e) {
        }
        private void buttonRow4Col1_Click(object sender, EventArgs e) {
        }
        private void buttonRow4Col2_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// The runtime runs this once per type, before the first instance constructor or static
        /// member use.
        /// </summary>
        static ToolbarForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// Throws InvalidCastException if the argument does not implement IDisposable.
        /// </summary>
        internal static void DisposeComponent(object component) {
            ((IDisposable)component).Dispose();
        }
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) {
            return Type.GetTypeFromHandle(handle);
        }
        /// <summary>
        /// Like the setters below, this helper casts its argument to the needed control type, so a
        /// wrong type throws InvalidCastException instead of being ignored.
        /// </summary>
        internal static void SuspendControlLayout(object control) {
            ((Control)control).SuspendLayout();
        }
        /// <summary>
        /// Color.FromArgb with three values gives an opaque colour, alpha 255. Each value must be
        /// in 0 to 255 or it throws ArgumentException.
        /// </summary>
        internal static Color MakeColor(int red, int green, int blue) {
            return Color.FromArgb(red, green, blue);
        }
        internal static void SetBackColor(object control, Color value) {
            ((Control)control).BackColor = value;
        }
        internal static void SetFlatStyle(object control, FlatStyle value) {
            ((ButtonBase)control).FlatStyle = value;
        }
        internal static void SetImageAlign(object control, ContentAlignment value) {
            ((ButtonBase)control).ImageAlign = value;
        }
        internal static void SetLocation(object control, Point value) {
            ((Control)control).Location = value;
        }
        /// <summary>
        /// Returns object, so callers such as SetText and SetControlName cast the result to string.
        /// A null result casts to null without error.
        /// </summary>
        internal static object LookupResource(int id) {
            return StringResources.StringTable.GetString(id);
        }
        internal static void SetControlName(object control, object value) {
            ((Control)control).Name = (string)value;
        }
        internal static void SetSize(object control, Size value) {
            ((Control)control).Size = value;
        }
        internal static void SetTabIndex(object control, int value) {
            ((Control)control).TabIndex = value;
        }
        internal static void SetText(object control, object value) {
            ((Control)control).Text = (string)value;
        }
        internal static void SetUseVisualStyleBackColor(object control, bool value) {
            ((ButtonBase)control).UseVisualStyleBackColor = value;
        }
        /// <summary>
        /// Uses +=, so attaching the same handler twice makes it run twice per click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler) {
            ((Control)control).Click += (EventHandler)handler;
        }
        internal static void SetFont(object control, object value) {
            ((Control)control).Font = (Font)value;
        }
        /// <summary>
        /// The image helpers return object; SetImage casts it back to Image, which throws if the
        /// resource is some other type.
        /// </summary>
        internal static object GetQrCodeImage() {
            return swtoolbar.Properties.Resources.QRCode;
        }
        internal static void SetImage(object control, object value) {
            ((ButtonBase)control).Image = (Image)value;
        }
        internal static void SetTextAlign(object control, ContentAlignment value) {
            ((ButtonBase)control).TextAlign = value;
        }
        internal static void SetAutoSize(object control, bool value) {
            ((Control)control).AutoSize = value;
        }
        /// <summary>
        /// The cast limits this helper to LinkLabel, although TabStop itself is defined on Control.
        /// </summary>
        internal static void SetTabStop(object control, bool value) {
            ((LinkLabel)control).TabStop = value;
        }
        internal static object GetResourceIconOne() {
            return swtoolbar.Properties.Resources.GetIconOne();
        }
        internal static object GetResourceIconTwo() {
            return swtoolbar.Properties.Resources.GetIconTwo();
        }
        internal static object GetResourceIconThree() {
            return swtoolbar.Properties.Resources.GetIconThree();
        }
        internal static object GetSlddrwIcon() {
            return swtoolbar.Properties.Resources.slddrw;
        }
        internal static object GetResourceIconFour() {
            return swtoolbar.Properties.Resources.GetIconFour();
        }
        internal static object GetResourceIconFive() {
            return swtoolbar.Properties.Resources.GetIconFive();
        }
        /// <summary>
        /// With AutoScaleMode.Font, the window is laid out for a 6 by 12 font unit. At runtime it
        /// scales by the ratio of the actual font size: a font measuring 7 by 14 scales x by 7/6
        /// and y by 14/12.
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, SizeF value) {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }
        internal static void SetAutoScaleMode(object control, AutoScaleMode value) {
            ((ContainerControl)control).AutoScaleMode = value;
        }
        internal static void SetClientSize(object form, Size value) {
            ((Form)form).ClientSize = value;
        }
        internal static object GetControls(object control) {
            return ((Control)control).Controls;
        }
        /// <summary>
        /// Add appends to the collection. A control at a lower index is drawn above later ones, so
        /// where columns overlap, the earlier-added button is on top.
        /// </summary>
        internal static void AddControl(object controls, object control) {
            ((Control.ControlCollection)controls).Add((Control)control);
        }
        internal static void SetFormName(object control, object value) {
            ((Control)control).Name = (string)value;
        }
        /// <summary>
        /// Passing false defers the pending layout; the caller then requests it with
        /// PerformControlLayout.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout) {
            ((Control)control).ResumeLayout(performLayout);
        }
        internal static void PerformControlLayout(object control) {
            ((Control)control).PerformLayout();
        }
        internal static void InitializeEnvironment() {
            Bootstrap2.Loader2.DoNothing();
        }
        /// <summary>
        /// Runs from the static constructor, so it finishes before any instance calls
        /// InitializeEnvironment.
        /// </summary>
        internal static void InitializeStatics() {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
