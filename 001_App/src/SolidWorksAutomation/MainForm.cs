/*
 * Defines a Windows Forms dialog that sets itself up, keeps its option controls consistent, and
 * holds a large set of static helpers. The static constructor runs library initialization once.
 * The instance constructor then runs startup, fills the string fields from a resource table,
 * builds the controls, creates helper objects, points the preview picture at a file under the
 * executable folder, and applies default restrictions. Event handlers keep dependent controls'
 * enabled and read-only states in sync and switch the preview image to match the selected mode.
 * Most of the remaining members are one-line static wrappers: each casts an object argument to a
 * WinForms, ADO.NET or SolidWorks interop type and forwards one property set or method call, so an
 * argument of the wrong type throws InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SolidWorksAutomation
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// The textSlot fields are typed object and receive the result of ResolveString in the
        /// constructor, so any code that reads them must cast to string. They are filled before
        /// InitializeComponent runs.
        /// </summary>
        private object textSlot000;
        private object textSlot001;
        private object textSlot002;
        private object textSlot003;
        private object textSlot004;
        private object textSlot005;
        private object textSlot006;
        private object textSlot007;
        private object textSlot008;
        private object textSlot009;
        private object textSlot010;
        private object textSlot011;
        private object textSlot012;
        private object textSlot013;
        private object textSlot014;
        private object textSlot015;
        private object textSlot016;
        private object textSlot017;
        private object textSlot018;
        private object textSlot019;
        private object textSlot020;
        private object textSlot021;
        private object textSlot022;
        private object textSlot023;
        private object textSlot024;
        private object textSlot025;
        private object textSlot026;
        private object textSlot027;
        private object textSlot028;
        private object textSlot029;
        private object textSlot030;
        private object textSlot031;
        private object textSlot032;
        private object textSlot033;
        private object textSlot034;
        /// <summary>
        /// Freed in Dispose only when non-null. It is typed object, so DisposeObject casts it to
        /// IDisposable at that point.
        /// </summary>
        private object components;
        private object controlSlot035;
        private object controlSlot036;
        private TextBox controlSlot037;
        private object controlSlot038;
        /// <summary>
        /// ApplyDefaultOptions disables this button when the service check fails; otherwise it
        /// keeps the state set when the form was built.
        /// </summary>
        private Button lockedControl;
        /// <summary>
        /// Its ImageLocation is set twice: by the constructor to the first-mode image, and again by
        /// OnModeChanged whenever a mode radio changes.
        /// </summary>
        private PictureBox splashPicture;
        private object controlSlot041;
        private TextBox controlSlot042;
        private object controlSlot043;
        private TextBox controlSlot044;
        private object controlSlot045;
        private TextBox controlSlot046;
        private object controlSlot047;
        private TextBox controlSlot048;
        private object controlSlot049;
        private object controlSlot050;
        private object controlSlot051;
        private object controlSlot052;
        private object controlSlot053;
        private object controlSlot054;
        private object controlSlot055;
        /// <summary>
        /// Unlike the other control fields this grid is internal, so other types in the assembly
        /// can reach it directly.
        /// </summary>
        internal DataGridView ControlSlot056;
        private object controlSlot057;
        private object controlSlot058;
        private object controlSlot059;
        /// <summary>
        /// OnReadOnlyCheckedChanged always gives this box the opposite read-only state from
        /// firstValueTextBox.
        /// </summary>
        private TextBox secondValueTextBox;
        private TextBox controlSlot061;
        private object controlSlot062;
        private object controlSlot063;
        private object controlSlot064;
        /// <summary>
        /// Becomes read-only when readOnlyCheckBox is checked, and editable when it is cleared.
        /// </summary>
        private TextBox firstValueTextBox;
        private object controlSlot066;
        private TextBox controlSlot067;
        private object controlSlot068;
        private object controlSlot069;
        private object controlSlot070;
        private object controlSlot071;
        private object controlSlot072;
        private object controlSlot073;
        private object controlSlot074;
        private object controlSlot075;
        private object controlSlot076;
        private object controlSlot077;
        private object controlSlot078;
        private object controlSlot079;
        private object controlSlot080;
        private object controlSlot081;
        private object controlSlot082;
        private object controlSlot083;
        private object controlSlot084;
        private object controlSlot085;
        private object controlSlot086;
        private object controlSlot087;
        private object controlSlot088;
        private object controlSlot089;
        private object controlSlot090;
        private object controlSlot091;
        private object controlSlot092;
        private object controlSlot093;
        private object controlSlot094;
        private object controlSlot095;
        private object controlSlot096;
        private object controlSlot097;
        private object controlSlot098;
        private object controlSlot099;
        private object controlSlot100;
        private object controlSlot101;
        private object controlSlot102;
        private object controlSlot103;
        private object controlSlot104;
        private object controlSlot105;
        private object controlSlot106;
        private object controlSlot107;
        private object controlSlot108;
        private object controlSlot109;
        private object controlSlot110;
        private object controlSlot111;
        private object controlSlot112;
        private object controlSlot113;
        private object controlSlot114;
        private object controlSlot115;
        private object controlSlot116;
        private object controlSlot117;
        private object controlSlot118;
        private TextBox controlSlot119;
        /// <summary>
        /// Drives the read-only state of the two value text boxes through OnReadOnlyCheckedChanged.
        /// </summary>
        private CheckBox readOnlyCheckBox;
        /// <summary>
        /// GetPrimaryText returns this radio button's text whenever primaryOptionRadio is not
        /// checked. ApplyDefaultOptions disables it when the service check fails.
        /// </summary>
        private RadioButton primaryValueBox;
        private RadioButton primaryOptionRadio;
        /// <summary>
        /// GetSecondaryText returns this radio button's text whenever secondaryOptionRadio is not
        /// checked. It is disabled under the same condition as primaryValueBox.
        /// </summary>
        private RadioButton secondaryValueBox;
        private RadioButton secondaryOptionRadio;
        /// <summary>
        /// OnModeChanged tests these three radios in the order first, second, third and picks a
        /// preview image from the first one that is checked.
        /// </summary>
        private RadioButton thirdModeRadio;
        private RadioButton secondModeRadio;
        private RadioButton firstModeRadio;
        private object controlSlot128;
        private object controlSlot129;
        private object controlSlot130;
        private object controlSlot131;
        private object controlSlot132;
        private object controlSlot133;
        private object controlSlot134;
        private object controlSlot135;
        private object controlSlot136;
        private object controlSlot137;
        /// <summary>
        /// Each toggle radio enables one dependent text box through OnToggleCheckedChanged.
        /// </summary>
        private RadioButton secondToggleRadio;
        private RadioButton firstToggleRadio;
        /// <summary>
        /// Enabled exactly while firstToggleRadio is checked; secondDependentControl follows
        /// secondToggleRadio in the same way.
        /// </summary>
        private TextBox firstDependentControl;
        private TextBox secondDependentControl;
        /// <summary>
        /// Receives keyboard focus from OnFocusRequested.
        /// </summary>
        private TextBox focusTarget;
        private TextBox controlSlot143;
        /// <summary>
        /// Shown by ApplyDefaultOptions only when IsServiceReady returns false.
        /// </summary>
        private Label notePanel;
        private object controlSlot145;
        private object textSlot146;
        private object textSlot147;
        private object textSlot148;
        private object textSlot149;
        private object textSlot150;
        private object textSlot151;
        private object textSlot152;
        private object textSlot153;
        private object textSlot154;
        private object textSlot155;
        private object textSlot156;
        private object textSlot157;
        private object textSlot158;
        private object textSlot159;
        private object textSlot160;
        private object textSlot161;
        private object textSlot162;
        private object textSlot163;
        private object textSlot164;
        private object textSlot165;
        private object textSlot166;
        private object textSlot167;
        private object textSlot168;
        private object textSlot169;
        private object textSlot170;
        private object textSlot171;
        private object textSlot172;
        private object textSlot173;
        private object textSlot174;
        private object textSlot175;
        private object textSlot176;
        private object textSlot177;
        private object textSlot178;
        private object textSlot179;
        private object textSlot180;
        private object textSlot181;
        private object textSlot182;
        private object textSlot183;
        private object textSlot184;
        private object textSlot185;
        private object textSlot186;
        private object textSlot187;
        private object textSlot188;
        private object textSlot189;
        private object textSlot190;
        private object textSlot191;
        private object textSlot192;
        private object textSlot193;
        private object textSlot194;
        private object textSlot195;
        private object textSlot196;
        private object textSlot197;
        private object textSlot198;
        private object textSlot199;
        private object textSlot200;
        private object textSlot201;
        private object textSlot202;
        /// <summary>
        /// These three helpers are created in the constructor after InitializeComponent and are
        /// stored untyped. The static wrappers cast them back, for example GetHandledRows casts
        /// cellReader to GridFormatting.CellReader.
        /// </summary>
        private object tableCalculator;
        private object cellReader;
        private object drawingFeatureHelper;
        /// <summary>
        /// Stays null until the ConfigTable getter first runs and loads it.
        /// </summary>
        private object configTableCache;
        /// <summary>
        /// Double fields start at 0.0 and are not assigned in the constructor.
        /// </summary>
        private double valueSlot207;
        private double valueSlot208;
        private double valueSlot209;
        private double valueSlot210;
        private double valueSlot211;
        private double valueSlot212;
        private double valueSlot213;
        private double valueSlot214;
        private double valueSlot215;
        private double valueSlot216;
        private double valueSlot217;

        /// <summary>
        /// The CLR runs a static constructor once, before the first instance is created or any
        /// static member is used. InitializeLibraries therefore completes before RunStartup and
        /// every other wrapper call.
        /// </summary>
        static MainForm()
        {
            InitializeLibraries();
        }

        /// <summary>
        /// Follows the standard Form dispose pattern. Owned components are released only on an
        /// explicit Dispose, not during finalization, and the base class then releases the form's
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check matters because DisposeObject casts and calls Dispose directly, which
            // would throw on a null components field.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order is fixed. RunStartup comes first, then the string lookups, then registration,
        /// control creation, helper creation and the image path. SetImageLocation and
        /// ApplyDefaultOptions dereference control fields, so they run only after
        /// InitializeComponent.
        /// </summary>
        internal MainForm()
        {
            RunStartup();
            // Each slot receives the string that ResolveString returns for its id. A few ids fall
            // outside the rising sequence and are passed exactly as written; changing an id
            // changes which entry the slot holds.
            textSlot000 = ResolveString(27470);
            textSlot001 = ResolveString(27538);
            textSlot002 = ResolveString(27590);
            textSlot003 = ResolveString(27642);
            textSlot004 = ResolveString(27694);
            textSlot005 = ResolveString(27746);
            textSlot006 = ResolveString(27814);
            textSlot007 = ResolveString(27866);
            textSlot008 = ResolveString(17192);
            textSlot009 = ResolveString(27958);
            textSlot010 = ResolveString(28050);
            textSlot011 = ResolveString(28118);
            textSlot012 = ResolveString(28234);
            textSlot013 = ResolveString(28302);
            textSlot014 = ResolveString(28370);
            textSlot015 = ResolveString(1670);
            textSlot016 = ResolveString(28422);
            textSlot017 = ResolveString(28474);
            textSlot018 = ResolveString(28526);
            textSlot019 = ResolveString(28594);
            textSlot020 = ResolveString(28622);
            textSlot021 = ResolveString(28650);
            textSlot022 = ResolveString(28678);
            textSlot023 = ResolveString(28730);
            textSlot024 = ResolveString(28782);
            textSlot025 = ResolveString(28834);
            textSlot026 = ResolveString(28886);
            textSlot027 = ResolveString(28938);
            textSlot028 = ResolveString(28990);
            textSlot029 = ResolveString(29042);
            textSlot030 = ResolveString(29070);
            textSlot031 = ResolveString(29122);
            textSlot032 = ResolveString(29174);
            textSlot033 = ResolveString(29266);
            textSlot034 = ResolveString(29334);
            textSlot146 = ResolveString(29426);
            textSlot147 = ResolveString(29518);
            textSlot148 = ResolveString(29546);
            textSlot149 = ResolveString(29598);
            textSlot150 = ResolveString(29650);
            textSlot151 = ResolveString(29702);
            textSlot152 = ResolveString(5740);
            textSlot153 = ResolveString(29754);
            textSlot154 = ResolveString(29806);
            textSlot155 = ResolveString(5580);
            textSlot156 = ResolveString(29858);
            textSlot157 = ResolveString(29910);
            textSlot158 = ResolveString(29962);
            textSlot159 = ResolveString(29990);
            textSlot160 = ResolveString(30042);
            textSlot161 = ResolveString(30094);
            textSlot162 = ResolveString(30146);
            textSlot163 = ResolveString(13320);
            textSlot164 = ResolveString(30198);
            textSlot165 = ResolveString(30250);
            textSlot166 = ResolveString(30278);
            textSlot167 = ResolveString(30306);
            textSlot168 = ResolveString(30334);
            textSlot169 = ResolveString(13348);
            textSlot170 = ResolveString(30402);
            textSlot171 = ResolveString(30430);
            textSlot172 = ResolveString(30482);
            textSlot173 = ResolveString(30534);
            textSlot174 = ResolveString(30562);
            textSlot175 = ResolveString(13292);
            textSlot176 = ResolveString(30590);
            textSlot177 = ResolveString(30618);
            textSlot178 = ResolveString(30670);
            textSlot179 = ResolveString(6028);
            textSlot180 = ResolveString(30722);
            textSlot181 = ResolveString(30774);
            textSlot182 = ResolveString(30866);
            textSlot183 = ResolveString(30918);
            textSlot184 = ResolveString(30970);
            textSlot185 = ResolveString(30998);
            textSlot186 = ResolveString(31050);
            textSlot187 = ResolveString(31078);
            textSlot188 = ResolveString(31106);
            textSlot189 = ResolveString(31158);
            textSlot190 = ResolveString(31250);
            textSlot191 = ResolveString(31342);
            textSlot192 = ResolveString(31434);
            textSlot193 = ResolveString(31526);
            textSlot194 = ResolveString(31578);
            textSlot195 = ResolveString(31670);
            textSlot196 = ResolveString(31762);
            textSlot197 = ResolveString(31814);
            textSlot198 = ResolveString(31866);
            textSlot199 = ResolveString(31918);
            textSlot200 = ResolveString(31970);
            textSlot201 = ResolveString(32022);
            textSlot202 = ResolveString(32074);
            // Registers this instance before its controls exist, so anything that RegisterForm
            // triggers cannot rely on the control fields yet.
            RegisterForm(this);
            InitializeComponent();
            // The helpers are built after the controls. Any wrapper that receives them
            // (SelectSketchEntity, GetHandledRows) must be called only after the constructor has
            // finished.
            tableCalculator = new TableTools.TableCalculator();
            cellReader = new GridFormatting.CellReader();
            drawingFeatureHelper = new SolidWorksAutomation2.DrawingFeatureHelper();
            // Uses the same resource id 32142 as the first-mode branch of OnModeChanged. The
            // initial picture therefore matches firstModeRadio, the mode that ApplyDefaultOptions
            // forces when restrictions apply.
            SetImageLocation(splashPicture, ConcatStrings(GetCurrentSession(), ResolveString(32142)));
            // Runs last, so it overrides any checked or enabled state that InitializeComponent set
            // on the mode and option radios.
            ApplyDefaultOptions();
        }

        private void OnFormLoad(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Returns at once when IsServiceReady is true, leaving every control as
        /// InitializeComponent built it. Otherwise it restricts the form: only the first mode stays
        /// selectable, both option radios become the selected source for GetPrimaryText and
        /// GetSecondaryText, lockedControl is disabled, and notePanel appears.
        /// </summary>
        private void ApplyDefaultOptions()
        {
            if (IsServiceReady())
            {
                return;
            }
            // Disabling a radio does not clear its Checked state. The SetChecked call below is
            // what moves the selection onto firstModeRadio.
            SetEnabled(thirdModeRadio, false);
            SetEnabled(secondModeRadio, false);
            // Setting Checked on an auto-check radio button clears the other radios in the same
            // container, so a disabled mode radio cannot stay selected alongside the first mode.
            SetChecked(firstModeRadio, true);
            SetEnabled(secondaryValueBox, false);
            // secondaryValueBox is disabled just above, and the option radio is checked here, so
            // GetSecondaryText returns the option radio's own text.
            SetChecked(secondaryOptionRadio, true);
            SetEnabled(primaryValueBox, false);
            SetChecked(primaryOptionRadio, true);
            SetEnabled(lockedControl, false);
            SetVisible(notePanel, true);
        }

        /// <summary>
        /// Returns a new 17-element array on every call, in a fixed order that mixes radio buttons,
        /// text boxes and one check box. Any caller that reads entries by position depends on this
        /// order: moving an entry shifts the meaning of every index after it.
        /// </summary>
        private System.Windows.Forms.Control[] GetInputControls()
        {
            System.Windows.Forms.Control[] controls;
            controls = new System.Windows.Forms.Control[17];
            controls[0] = firstToggleRadio;
            controls[1] = controlSlot044;
            controls[2] = controlSlot046;
            controls[3] = controlSlot037;
            controls[4] = controlSlot042;
            controls[5] = controlSlot048;
            controls[6] = controlSlot067;
            controls[7] = controlSlot119;
            controls[8] = controlSlot061;
            controls[9] = firstValueTextBox;
            controls[10] = secondValueTextBox;
            controls[11] = readOnlyCheckBox;
            controls[12] = firstModeRadio;
            controls[13] = secondModeRadio;
            controls[14] = secondaryOptionRadio;
            controls[15] = primaryOptionRadio;
            controls[16] = controlSlot143;
            return controls;
        }

        /// <summary>
        /// The result depends only on whether primaryOptionRadio is checked. If it is checked, its
        /// own Text is returned. If not, primaryValueBox.Text is returned whether or not
        /// primaryValueBox is checked, and even when it is disabled.
        /// </summary>
        private string GetPrimaryText()
        {
            if ((IsChecked(primaryOptionRadio)))
            {
                return (string)GetText(primaryOptionRadio);
            }
            return (string)GetText(primaryValueBox);
        }

        /// <summary>
        /// Same rule as GetPrimaryText for the secondary pair. For example, with
        /// secondaryOptionRadio cleared, the result is secondaryValueBox.Text, even if that radio
        /// is also cleared.
        /// </summary>
        private string GetSecondaryText()
        {
            if ((IsChecked(secondaryOptionRadio)))
            {
                return (string)GetText(secondaryOptionRadio);
            }
            return (string)GetText(secondaryValueBox);
        }

        /// <summary>
        /// Recomputes both dependent boxes on every call, so one handler can serve both toggle
        /// radios. Whichever radio raised the event, each box is enabled exactly when its own radio
        /// is checked.
        /// </summary>
        private void OnToggleCheckedChanged(object sender, System.EventArgs e)
        {
            SetEnabled(firstDependentControl, IsChecked(firstToggleRadio));
            SetEnabled(secondDependentControl, IsChecked(secondToggleRadio));
        }

        /// <summary>
        /// Loads the table lazily on first access from the executable folder joined to resource
        /// string 32196, then returns the cached copy. If the loader returns null, the cache stays
        /// null and the next access loads again. The getter casts the cached object to DataTable,
        /// so a loader result of another type throws InvalidCastException.
        /// </summary>
        private System.Data.DataTable ConfigTable
        {
            get
            {
                string path;
                if ((configTableCache == null))
                {
                    path = (string)ConcatStrings(GetCurrentSession(), ResolveString(32196));
                    configTableCache = LoadDataTable(path, false);
                }
                return (System.Data.DataTable)configTableCache;
            }
        }

        /// <summary>
        /// Reads the check box once for each text box and applies opposite values. For example,
        /// checked makes firstValueTextBox read-only and secondValueTextBox editable, so exactly
        /// one of the two accepts typing.
        /// </summary>
        private void OnReadOnlyCheckedChanged(object sender, System.EventArgs e)
        {
            SetReadOnly(firstValueTextBox, IsCheckBoxChecked(readOnlyCheckBox));
            SetReadOnly(secondValueTextBox, !IsCheckBoxChecked(readOnlyCheckBox));
        }

        /// <summary>
        /// Calls Focus, which returns false and moves nothing when focusTarget is hidden or
        /// disabled. That result is discarded here.
        /// </summary>
        private void OnFocusRequested(object sender, System.EventArgs e)
        {
            FocusSetter(focusTarget);
        }

        /// <summary>
        /// Runs each time the MouseMove event fires, passing false to UpdatePreview on every call;
        /// the mouse position in e is not read.
        /// </summary>
        private void OnPreviewMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            UpdatePreview(false);
        }

        /// <summary>
        /// Only the first checked radio counts, tested in the order first, second, third. If none
        /// is checked, the picture keeps its current image. Each branch joins the executable folder
        /// with a different resource id, and 32142 matches the constructor's initial image.
        /// </summary>
        private void OnModeChanged(object sender, System.EventArgs e)
        {
            if ((IsChecked(firstModeRadio)))
            {
                SetImageLocation(splashPicture, ConcatStrings(GetCurrentSession(), ResolveString(32142)));
            }
            else if ((IsChecked(secondModeRadio)))
            {
                SetImageLocation(splashPicture, ConcatStrings(GetCurrentSession(), ResolveString(32670)));
            }
            else if ((IsChecked(thirdModeRadio)))
            {
                SetImageLocation(splashPicture, ConcatStrings(GetCurrentSession(), ResolveString(32724)));
            }
        }

        /// <summary>
        /// Throws InvalidCastException if the target does not implement IDisposable. Dispose guards
        /// against null before calling it.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// SuspendLayoutOf and SuspendChildLayout have identical bodies. Each suspend must be
        /// matched by ResumeLayoutOf or ResumeChildLayout on the same control, or layout stays
        /// deferred for that control.
        /// </summary>
        internal static void SuspendLayoutOf(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Must be paired with EndInitOf on the same component; between the two calls the component
        /// defers applying its property values.
        /// </summary>
        internal static void BeginInitOf(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendChildLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        /// <summary>
        /// Looks up the string by integer id and returns it typed as object, so callers cast it to
        /// string or pass it to wrappers that cast.
        /// </summary>
        internal static object ResolveString(int id)
        {
            return ResourceProvider.StringTable.GetString(id);
        }

        /// <summary>
        /// SetName and SetControlName have identical bodies; either sets the Control.Name that a
        /// parent's ControlCollection can search by key.
        /// </summary>
        internal static void SetName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        /// <summary>
        /// Casts the value to string, so passing a non-string object throws InvalidCastException; a
        /// null value is cast without error.
        /// </summary>
        internal static void SetText(object control, object value)
        {
            ((Control)control).Text = (string)value;
        }

        /// <summary>
        /// GetControls and GetChildControls both return the live child collection; adding to it
        /// through AddControl changes the parent immediately.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Requires a Control.ControlCollection and a Control. Adding a control that already has
        /// another parent moves it to this collection.
        /// </summary>
        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetBackgroundImageLayout(object control, ImageLayout value)
        {
            ((Control)control).BackgroundImageLayout = value;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void SetChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        /// <summary>
        /// Casts to RadioButton rather than Control, so it rejects any other kind of control even
        /// though Control also has TabStop.
        /// </summary>
        internal static void SetTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        /// <summary>
        /// The handler arrives as object and is cast to EventHandler. A delegate of any other type,
        /// even one with the same signature, throws InvalidCastException.
        /// </summary>
        internal static void AddCheckedChangedHandler(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Color.FromArgb with three arguments sets alpha to 255. Any component outside 0 to 255
        /// throws ArgumentException; for example, (0, 0, 300) fails.
        /// </summary>
        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        /// <summary>
        /// Casts to ButtonBase, so it accepts buttons, check boxes and radio buttons.
        /// </summary>
        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase)button).FlatStyle = value;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Unlike AddCheckedChangedHandler, this casts to CheckBox, so each handler wrapper works
        /// with one control type only.
        /// </summary>
        internal static void AddCheckBoxChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// The values must cast to object[]; a string[] also passes because of array covariance,
        /// while a List&lt;object&gt; throws InvalidCastException.
        /// </summary>
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        /// <summary>
        /// Casts to TextBoxBase, so it accepts TextBox and RichTextBox. OnReadOnlyCheckedChanged
        /// uses it to set opposite states on the two value boxes.
        /// </summary>
        internal static void SetReadOnly(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ReadOnly = value;
        }

        internal static void SetPictureSizeMode(object pictureBox, PictureBoxSizeMode value)
        {
            ((PictureBox)pictureBox).SizeMode = value;
        }

        /// <summary>
        /// SetPictureTabIndex and SetPictureTabStop cast to PictureBox, so other controls passed to
        /// them throw InvalidCastException.
        /// </summary>
        internal static void SetPictureTabIndex(object pictureBox, int value)
        {
            ((PictureBox)pictureBox).TabIndex = value;
        }

        internal static void SetPictureTabStop(object pictureBox, bool value)
        {
            ((PictureBox)pictureBox).TabStop = value;
        }

        internal static void SetAutoScroll(object control, bool value)
        {
            ((ScrollableControl)control).AutoScroll = value;
        }

        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        /// <summary>
        /// Requires a MouseEventHandler, not an EventHandler, because MouseMove carries
        /// MouseEventArgs.
        /// </summary>
        internal static void AddMouseMoveHandler(object control, object handler)
        {
            ((Control)control).MouseMove += (MouseEventHandler)handler;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        /// <summary>
        /// RedColor, BlueColor and AliceBlueColor return fixed named colors. The System*Color
        /// helpers below follow the user's Windows theme instead.
        /// </summary>
        internal static Color RedColor()
        {
            return Color.Red;
        }

        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void SetEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        internal static Color BlueColor()
        {
            return Color.Blue;
        }

        /// <summary>
        /// The grid wrappers cast to DataGridView, so they cannot be applied to any other list
        /// control.
        /// </summary>
        internal static void SetAllowUserToAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        internal static void SetAllowUserToDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        internal static void SetAllowUserToResizeRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToResizeRows = value;
        }

        internal static Color AliceBlueColor()
        {
            return Color.AliceBlue;
        }

        internal static void SetGridBackgroundColor(object grid, Color value)
        {
            ((DataGridView)grid).BackgroundColor = value;
        }

        internal static void SetBorderStyle(object grid, BorderStyle value)
        {
            ((DataGridView)grid).BorderStyle = value;
        }

        internal static void SetColumnHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle value)
        {
            ((DataGridView)grid).ColumnHeadersBorderStyle = value;
        }

        /// <summary>
        /// The style wrappers cast to DataGridViewCellStyle. A style object can be assigned to more
        /// than one grid through SetColumnHeadersDefaultStyle, SetDefaultCellStyle or
        /// SetRowsDefaultStyle.
        /// </summary>
        internal static void SetCellAlignment(object style, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)style).Alignment = value;
        }

        internal static Color ControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetCellBackColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).BackColor = value;
        }

        internal static void SetCellFont(object style, object font)
        {
            ((DataGridViewCellStyle)style).Font = (Font)font;
        }

        internal static Color WindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetCellForeColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).ForeColor = value;
        }

        internal static void SetCellPadding(object style, Padding value)
        {
            ((DataGridViewCellStyle)style).Padding = value;
        }

        internal static Color HighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetCellSelectionBackColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).SelectionBackColor = value;
        }

        internal static Color HighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetCellSelectionForeColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).SelectionForeColor = value;
        }

        internal static void SetCellWrapMode(object style, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)style).WrapMode = value;
        }

        internal static void SetColumnHeadersDefaultStyle(object grid, object style)
        {
            ((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static void SetColumnHeadersHeight(object grid, int value)
        {
            ((DataGridView)grid).ColumnHeadersHeight = value;
        }

        /// <summary>
        /// When the size mode is AutoSize, the grid computes the header height itself, so a value
        /// from SetColumnHeadersHeight does not stay in effect.
        /// </summary>
        internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)grid).ColumnHeadersHeightSizeMode = value;
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// Expects a DataGridViewColumn[]; an array of a derived column type such as
        /// DataGridViewTextBoxColumn[] also casts through array covariance.
        /// </summary>
        internal static void AddGridColumns(object columns, object values)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])values);
        }

        internal static object DefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static Color WindowColor()
        {
            return SystemColors.Window;
        }

        internal static Color ControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetDefaultCellStyle(object grid, object style)
        {
            ((DataGridView)grid).DefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static void SetGridColor(object grid, Color value)
        {
            ((DataGridView)grid).GridColor = value;
        }

        internal static void SetControlMargin(object control, Padding value)
        {
            ((Control)control).Margin = value;
        }

        internal static void SetMultiSelect(object grid, bool value)
        {
            ((DataGridView)grid).MultiSelect = value;
        }

        internal static void SetRowHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle value)
        {
            ((DataGridView)grid).RowHeadersBorderStyle = value;
        }

        internal static void SetRowHeadersVisible(object grid, bool value)
        {
            ((DataGridView)grid).RowHeadersVisible = value;
        }

        internal static void SetRowHeadersWidth(object grid, int value)
        {
            ((DataGridView)grid).RowHeadersWidth = value;
        }

        internal static void SetRowsDefaultStyle(object grid, object style)
        {
            ((DataGridView)grid).RowsDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        /// <summary>
        /// Returns the grid's row template; SetRowHeight on it sets the height of rows the grid
        /// creates after that.
        /// </summary>
        internal static object GetRowTemplate(object grid)
        {
            return ((DataGridView)grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int value)
        {
            ((DataGridViewRow)row).Height = value;
        }

        internal static void SetScrollBars(object grid, ScrollBars value)
        {
            ((DataGridView)grid).ScrollBars = value;
        }

        internal static void SetAutoSizeMode(object column, DataGridViewAutoSizeColumnMode value)
        {
            ((DataGridViewColumn)column).AutoSizeMode = value;
        }

        /// <summary>
        /// FillWeight only affects columns whose AutoSizeMode is Fill; among those, width is shared
        /// in proportion to weight, so weights 100 and 300 give a 1:3 split.
        /// </summary>
        internal static void SetFillWeight(object column, float value)
        {
            ((DataGridViewColumn)column).FillWeight = value;
        }

        internal static void SetHeaderText(object column, object value)
        {
            ((DataGridViewColumn)column).HeaderText = (string)value;
        }

        internal static void SetColumnName(object column, object value)
        {
            ((DataGridViewColumn)column).Name = (string)value;
        }

        /// <summary>
        /// Casts to DataGridViewTextBoxColumn, so a check box or combo box column throws here,
        /// although SortMode exists on every DataGridViewColumn.
        /// </summary>
        internal static void SetSortMode(object column, DataGridViewColumnSortMode value)
        {
            ((DataGridViewTextBoxColumn)column).SortMode = value;
        }

        /// <summary>
        /// Sets the design-time scale baseline; with AutoScaleMode set, the form rescales its
        /// controls by the ratio between the current and stored dimensions.
        /// </summary>
        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((ContainerControl)container).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetTag(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// ResumeLayoutOf and ResumeChildLayout have identical bodies. Passing true runs any layout
        /// pending since the matching suspend; false only lifts the suspension.
        /// </summary>
        internal static void ResumeLayoutOf(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformLayout2(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void EndInitOf(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        internal static void ResumeChildLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Called first in the instance constructor, before any resource string is resolved.
        /// </summary>
        internal static void RunStartup()
        {
            StartupHost.Bootstrapper.Initialize();
        }

        /// <summary>
        /// Returns the executable folder as object. ConcatStrings adds no separator, so the
        /// separator must already end the folder or begin the appended resource string.
        /// </summary>
        internal static object GetCurrentSession()
        {
            return AddInHost.AppInstance.GetExecutableFolder();
        }

        /// <summary>
        /// string.Concat treats null as empty, so a null folder yields only the suffix instead of
        /// throwing; each non-string argument throws InvalidCastException at the cast.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetImageLocation(object pictureBox, object location)
        {
            ((PictureBox)pictureBox).ImageLocation = (string)location;
        }

        /// <summary>
        /// Returns the LicenseChecker.UKnPmaf3ps result as it stands. When it returns true,
        /// ApplyDefaultOptions leaves the form unrestricted.
        /// </summary>
        internal static bool IsServiceReady()
        {
            return LicenseServices.LicenseChecker.UKnPmaf3ps();
        }

        /// <summary>
        /// Casts to RadioButton; GetPrimaryText, GetSecondaryText, OnToggleCheckedChanged and
        /// OnModeChanged all read selection state through it.
        /// </summary>
        internal static bool IsChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Passes the path and flag to DataLoader.LoadTable and returns the result unchanged;
        /// ConfigTable caches whatever comes back.
        /// </summary>
        internal static object LoadDataTable(object path, bool flag)
        {
            return DataAccess.DataLoader.LoadTable(path, flag);
        }


        internal static object GetTag(object control)
        {
            return ((Control)control).Tag;
        }

        /// <summary>
        /// Uses C# string equality, which is ordinal and case-sensitive. Two nulls are equal, while
        /// null and an empty string are not.
        /// </summary>
        internal static bool StringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// Clears every row. On a grid bound to a data source, DataGridViewRowCollection.Clear
        /// throws InvalidOperationException.
        /// </summary>
        internal static void ClearGridRows(object rows)
        {
            ((DataGridViewRowCollection)rows).Clear();
        }

        internal static void SetTagValue(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        internal static double ParseDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        /// <summary>
        /// Reports the same ReadOnly flag that SetReadOnly writes.
        /// </summary>
        internal static bool IsReadOnly(object textBox)
        {
            return ((TextBoxBase)textBox).ReadOnly;
        }


        /// <summary>
        /// Indexes the DataRow by column name. A missing column throws ArgumentException, and an
        /// empty cell comes back as DBNull.Value rather than null.
        /// </summary>
        internal static object GetRowValue(object row, object columnName)
        {
            return ((DataRow)row)[(string)columnName];
        }

        internal static double ToDouble(object value)
        {
            return Convert.ToDouble(value);
        }

        /// <summary>
        /// Rounds toward positive infinity: 2.1 becomes 3, and -2.1 becomes -2.
        /// </summary>
        internal static double RoundUp(double value)
        {
            return Math.Ceiling(value);
        }

        /// <summary>
        /// The result is in radians, between -π/2 and π/2. For example, an argument of 1 gives
        /// about 0.7854.
        /// </summary>
        internal static double ArcTangent(double value)
        {
            return Math.Atan(value);
        }




        internal static void SetHeight(object control, int value)
        {
            ((Control)control).Height = value;
        }

        /// <summary>
        /// GetEnumerator3, MoveNextOf and GetCurrent together walk any IEnumerable. GetCurrent is
        /// valid only after MoveNextOf has returned true, and most enumerators throw once the
        /// sequence is exhausted.
        /// </summary>
        internal static object GetEnumerator3(object sequence)
        {
            return ((System.Collections.IEnumerable)sequence).GetEnumerator();
        }

        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// GetRowCells and GetCellAt read cells by zero-based index; an index at or past the cell
        /// count throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }


        internal static bool MoveNextOf(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Throws NullReferenceException for a null string instead of returning 0.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Blocks until the user closes the box, then returns which button was pressed.
        /// </summary>
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Returns the result of AppHost.GetSldWorks unchanged. SetUserPreferenceToggle2 casts its
        /// application argument to ISldWorks.
        /// </summary>
        internal static object GetActiveDocument()
        {
            return ApplicationLocator.AppHost.GetSldWorks();
        }

        /// <summary>
        /// Forwards the model to AppHost.o98gdeqqEX and returns its result untyped.
        /// </summary>
        internal static object GetModelExtension(object model)
        {
            return ApplicationLocator.AppHost.o98gdeqqEX(model);
        }

        /// <summary>
        /// Casts the helper to DrawingFeatureHelper and the model to IModelDoc2, then returns the
        /// bool from Xy3E1jr4HB with the name, append flag and mark passed through.
        /// </summary>
        internal static bool SelectSketchEntity(object helper, object model, object name, bool append, int mark)
        {
            return ((SolidWorksAutomation2.DrawingFeatureHelper)helper).Xy3E1jr4HB((SolidWorks.Interop.sldworks.IModelDoc2)model, (string)name, append, mark);
        }

        /// <summary>
        /// Returns whatever CellReader.FormatGridAsText produces for the grid, typed as object.
        /// </summary>
        internal static object GetHandledRows(object reader, object grid)
        {
            return ((GridFormatting.CellReader)reader).FormatGridAsText((DataGridView)grid);
        }

        /// <summary>
        /// Casts its four arguments, calls NumberFormatter.HffRGOcygDB with the path, text and
        /// encoding, and returns that bool. Utf8Encoding supplies one encoding value for the last
        /// argument.
        /// </summary>
        internal static bool ReadTextFile(object formatter, object path, object text, object encoding)
        {
            return ((Formatting2.NumberFormatter)formatter).HffRGOcygDB((string)path, (string)text, (System.Text.Encoding)encoding);
        }


        /// <summary>
        /// The SolidWorks wrappers from here on cast the model to IModelDoc2. Through that API,
        /// lengths are in meters and angles in radians.
        /// </summary>
        internal static void ZoomToFit(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomtofit2();
        }

        internal static void ShowNamedView(object model, object viewName, int viewId)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ShowNamedView2((string)viewName, viewId);
        }

        internal static object GetFeatureManager(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).FeatureManager;
        }

        /// <summary>
        /// The two points are opposite corners of the region to show, in model coordinates.
        /// </summary>
        internal static void ZoomTo(object model, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomTo2(x1, y1, z1, x2, y2, z2);
        }


        /// <summary>
        /// The circle is defined by its center and one point on it, so the radius is the distance
        /// between them. For example, center (0,0,0) and point (0.01,0,0) give a 0.01 m radius.
        /// </summary>
        internal static bool CreateCircle2(object model, double xc, double yc, double zc, double xp, double yp, double zp)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).CreateCircle(xc, yc, zc, xp, yp, zp);
        }

        /// <summary>
        /// Arguments pass through in order. Height, pitch and revolutions are in model units, and
        /// the taper and start angles are in radians.
        /// </summary>
        internal static void InsertHelix2(object model, bool reversed, bool clockwise, bool tapered, bool outward, int definedBy, double height, double pitch, double revolutions, double taperAngle, double startAngle)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).InsertHelix(reversed, clockwise, tapered, outward, definedBy, height, pitch, revolutions, taperAngle, startAngle);
        }

        /// <summary>
        /// Clears the current selection. Later selection-based calls such as CreatePlaneAtOffset or
        /// InsertSweptProtrusion need it cleared first, so a stale selection does not feed into
        /// them.
        /// </summary>
        internal static void ClearSelection(object model, bool selectAll)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ClearSelection2(selectAll);
        }

        internal static void CreateCenterLine(object model, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).CreateCenterLineVB(x1, y1, z1, x2, y2, z2);
        }

        /// <summary>
        /// Takes the center, start point and end point. The direction value sets which way the arc
        /// runs from start to end: +1 is counterclockwise and -1 clockwise.
        /// </summary>
        internal static object CreateArc(object model, double xc, double yc, double zc, double xp1, double yp1, double zp1, double xp2, double yp2, double zp2, short direction)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).CreateArc2(xc, yc, zc, xp1, yp1, zp1, xp2, yp2, zp2, direction);
        }

        internal static object GetSketchManager(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SketchManager;
        }

        /// <summary>
        /// InsertSketch toggles sketch editing, so the same call opens a sketch on the selected
        /// plane or face and closes the active one; calls must be paired.
        /// </summary>
        internal static void InsertSketch2(object sketchManager, bool updateEditRebuild)
        {
            ((SolidWorks.Interop.sldworks.ISketchManager)sketchManager).InsertSketch(updateEditRebuild);
        }

        /// <summary>
        /// Draws an arc tangent to the last sketch entity at the first point and ending at the
        /// second point.
        /// </summary>
        internal static bool CreateTangentArc(object model, double x1, double y1, double z1, double x2, double y2, double z2, int arcType)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).CreateTangentArc2(x1, y1, z1, x2, y2, z2, arcType);
        }

        internal static object GetExtension(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).Extension;
        }

        /// <summary>
        /// Passes the callout as object and casts it, so null is accepted. The bool result reports
        /// whether the entity was found and selected; the append flag keeps earlier selections, and
        /// the mark tags the selection for feature calls.
        /// </summary>
        internal static bool SelectById(object extension, object name, object type, double x, double y, double z, bool append, int mark, object callout, int options)
        {
            return ((SolidWorks.Interop.sldworks.IModelDocExtension)extension).SelectByID2((string)name, (string)type, x, y, z, append, mark, (SolidWorks.Interop.sldworks.Callout)callout, options);
        }

        /// <summary>
        /// Projects the currently selected sketch or edges into a new sketch; it depends on the
        /// selection made just before it.
        /// </summary>
        internal static object InsertProjectedSketch(object model, int options)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).InsertProjectedSketch2(options);
        }

        /// <summary>
        /// Builds the plane from the current selection, so a reference plane or face must be
        /// selected first. The offset is in meters, and flip puts the plane on the other side.
        /// </summary>
        internal static object CreatePlaneAtOffset(object model, double offset, bool flip, bool autoSize)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).CreatePlaneAtOffset3(offset, flip, autoSize);
        }

        /// <summary>
        /// Reads the feature's name, which can be passed back to SelectById to select that feature
        /// again later.
        /// </summary>
        internal static object GetFeatureName(object feature)
        {
            return ((SolidWorks.Interop.sldworks.IFeature)feature).Name;
        }

        /// <summary>
        /// Needs a point and a plane already selected; the new plane passes through the point
        /// parallel to that plane.
        /// </summary>
        internal static object CreatePlaneThroughPoint(object model, bool autoSize)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).CreatePlaneThruPtParallelToPlane(autoSize);
        }

        /// <summary>
        /// Joins the currently selected curves into one composite curve and returns whether the
        /// feature was created.
        /// </summary>
        internal static bool InsertCompositeCurve2(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).InsertCompositeCurve();
        }

        /// <summary>
        /// The sweep reads its profile and path from the current selection and uses the marks set
        /// at SelectById time. It returns the new feature, or null when the sweep fails. The
        /// thickness values apply only when the thin-body flag is set.
        /// </summary>
        internal static object InsertSweptProtrusion(object featureManager, bool propagate, bool alignment, short twistCtrlOption, bool keepTangency, bool forceNonRational, short startMatchingType, short endMatchingType, bool isThinBody, double thickness1, double thickness2, short thinType, short pathAlign, bool merge, bool useFeatScope, bool useAutoSelect, double twistAngle, bool mergeSmoothFaces)
        {
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).InsertProtrusionSwept3(propagate, alignment, twistCtrlOption, keepTangency, forceNonRational, startMatchingType, endMatchingType, isThinBody, thickness1, thickness2, thinType, pathAlign, merge, useFeatScope, useAutoSelect, twistAngle, mergeSmoothFaces);
        }

        /// <summary>
        /// BlankSketch and BlankRefGeom hide whatever sketch or reference geometry is currently
        /// selected, so a selection must exist first.
        /// </summary>
        internal static void BlankSketch2(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).BlankSketch();
        }

        internal static void BlankRefGeom2(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).BlankRefGeom();
        }

        /// <summary>
        /// Returns NaN for a negative argument instead of throwing.
        /// </summary>
        internal static double SquareRoot(double value)
        {
            return Math.Sqrt(value);
        }

        /// <summary>
        /// Convert.ToInt16 rounds to the nearest integer, with ties going to the even value: 2.5
        /// gives 2 and 3.5 gives 4. Values beyond ±32767 throw OverflowException.
        /// </summary>
        internal static short ToInt16(double value)
        {
            return Convert.ToInt16(value);
        }

        /// <summary>
        /// Returns the created sketch segment, or null if it was not made; the endpoints are in
        /// meters.
        /// </summary>
        internal static object CreateLine(object model, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).CreateLine2(x1, y1, z1, x2, y2, z2);
        }

        /// <summary>
        /// Takes radians. Close to π/2 the result grows very large, and its sign flips from one
        /// side of π/2 to the other.
        /// </summary>
        internal static double Tangent(double value)
        {
            return Math.Tan(value);
        }

        /// <summary>
        /// Returns the Licensing.LicenseChecker.eu1m1BcoC0P result, a separate check from
        /// IsServiceReady.
        /// </summary>
        internal static bool IsLicensed()
        {
            return Licensing.LicenseChecker.eu1m1BcoC0P();
        }

        /// <summary>
        /// Applies the named relation to the sketch entities currently selected, so the right
        /// entities must be selected first.
        /// </summary>
        internal static void AddSketchConstraints(object model, object constraint)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).SketchAddConstraints((string)constraint);
        }

        internal static bool Create3PointArc2(object model, double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).Create3PointArc(x1, y1, z1, x2, y2, z2, x3, y3, z3);
        }

        /// <summary>
        /// Sets one boolean user preference on the application object, which must cast to
        /// ISldWorks.
        /// </summary>
        internal static void SetUserPreferenceToggle2(object application, int preference, bool value)
        {
            ((SolidWorks.Interop.sldworks.ISldWorks)application).SetUserPreferenceToggle(preference, value);
        }

        /// <summary>
        /// Adds a dimension to the selected entity, with the text placed at the given point; it
        /// returns null when nothing suitable is selected.
        /// </summary>
        internal static object AddDimension(object model, double x, double y, double z)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).AddDimension2(x, y, z);
        }

        /// <summary>
        /// Looks up a dimension by its full name and returns null if none matches.
        /// SetDimensionValue needs a non-null result.
        /// </summary>
        internal static object GetParameter(object model, object name)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).Parameter((string)name);
        }

        /// <summary>
        /// Takes the value in system units, meters or radians; the configuration option chooses
        /// which configurations take the value.
        /// </summary>
        internal static int SetDimensionValue(object dimension, double value, int configurationOption)
        {
            return ((SolidWorks.Interop.sldworks.IDimension)dimension).SetSystemValue2(value, configurationOption);
        }

        /// <summary>
        /// Rebuilds only what changed and returns whether the rebuild succeeded; dimension changes
        /// appear in the model after it.
        /// </summary>
        internal static bool EditRebuild(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
        }


        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Zero-based index; an out-of-range index throws IndexOutOfRangeException.
        /// </summary>
        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataColumnCollection)columns)[index];
        }

        /// <summary>
        /// Renaming a column to a name already used in the same table throws
        /// DuplicateNameException; the comparison follows the table's case-sensitivity setting.
        /// </summary>
        internal static void SetColumnName2(object column, object value)
        {
            ((DataColumn)column).ColumnName = (string)value;
        }


        /// <summary>
        /// Encoding.UTF8 has a byte order mark as its preamble, which writers that emit preambles
        /// put at the start of output.
        /// </summary>
        internal static object Utf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }


        /// <summary>
        /// Inserts the file's contents at the given point; createLink decides whether the result
        /// stays linked to the file.
        /// </summary>
        internal static bool InsertObjectFromFile2(object model, object path, bool createLink, double x, double y, double z)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).InsertObjectFromFile((string)path, createLink, x, y, z);
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Returns false when the control cannot take focus, such as when it is hidden, disabled or
        /// not yet on screen.
        /// </summary>
        internal static bool FocusSetter(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// Runs from the static constructor, so it completes once before any MainForm member is
        /// used.
        /// </summary>
        internal static void InitializeLibraries()
        {
            StaticInitializer.Bootstrapper.Initialize();
        }
    }
}
