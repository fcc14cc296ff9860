/*
 * Windows Forms dialog that builds its controls, creates its helper objects and fills one button's
 * caption from a database scalar during construction, then sets default enabled and checked
 * states. Two radio-button and text-box pairs each yield one string: the radio's own caption when
 * it is checked, otherwise the paired text box's text. A third string is chosen by which of two
 * radio buttons is checked. Two checkboxes each switch a panel on or off, and a query-backed table
 * is loaded on first access and kept for the form's lifetime.
 */
namespace App.Forms
{
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ThoughtWorks.QRCode.Codec;

    internal partial class BendModelForm : Form
    {
        /// <summary>
        /// Helper objects created in the constructor right after the controls exist; none of the
        /// shown methods read them again.
        /// </summary>
        private SettingsStore dataSource;
        private ConnectionManager connectionManager;
        private DocumentUtilities.ConfigurationPathResolver cachedSelection;
        /// <summary>
        /// Holds the table behind CachedTable; it stays null until that property is first read.
        /// </summary>
        private DataTable cachedTable;
        private double LeftMargin;
        private double TopMargin;
        private double RightMargin;
        private double BottomMargin;
        private double RowSpacing;
        private double ColumnSpacing;
        private double LabelWidth;
        private double InputWidth;
        private double ButtonWidth;
        private double ButtonHeight;
        private double GroupPadding;
        private IContainer components;
        private Label titleTextBox;
        private Button authorTextBox;
        private TextBox betaBox;
        private ComboBox sourceTextBox;
        private RadioButton saveButton;
        private Button commandObject;
        private Button resultLabel;
        private TextBox gammaBox;
        private Button previousButton;
        private TextBox filterTextBox;
        private TextBox searchButton;
        private TextBox exportButton;
        private TextBox printButton;
        private TextBox angleBox;
        private TextBox pageSizeBox;
        private RadioButton sortBox;
        private Label gridPanel;
        private TextBox refreshButton;
        private TextBox closeButton;
        private TextBox helpButton;
        private Label toolbarPanel;
        internal TabPage SharedState;
        private Label startDateBox;
        private Label endDateBox;
        private TextBox accountBox;
        private TextBox inactivePanel;
        private TextBox footerLabel;
        private Label emailBox;
        private TextBox phoneBox;
        private PictureBox logoPictureBox;
        private TextBox activePanel;
        private Label firstNameBox;
        private TextBox cityBox;
        private Label infoLabel;
        private BackgroundWorker zipBox;
        private TabPage stateBox;
        private Button countryBox;
        private TabPage phoneTypeBox;
        private Button ageBox;
        private TabPage genderBox;
        private Panel departmentBox;
        private Button jobTitleBox;
        private Label companyBox;
        private TextBox websiteBox;
        private TextBox faxBox;
        private Label mobileBox;
        private Label pagerBox;
        private ComboBox extensionBox;
        private ListView idBox;
        private ColumnHeader codeBox;
        private ColumnHeader typeBox;
        private ColumnHeader categoryBox;
        private ColumnHeader priorityBox;
        private Button severityBox;
        private Button levelBox;
        private Label unitLabel;
        private TextBox scoreBox;
        private Label weightBox;
        private TextBox heightBox;
        private TextBox widthBox;
        private Label depthBox;
        private Label quantityBox;
        private PictureBox unitPriceBox;
        private PictureBox totalBox;
        private PictureBox discountBox;
        private ListView taxBox;
        private ColumnHeader shippingBox;
        private ColumnHeader currencyBox;
        private TabPage exchangeRateBox;
        private TabPage noteBox;
        private Button tagBox;
        private DataGridViewImageColumn linkBox;
        private DataGridViewImageColumn referenceBox;
        private DataGridViewCheckBoxColumn commentBox;
        private DataGridViewTextBoxColumn versionBox;
        private DataGridViewTextBoxColumn revisionBox;
        private DataGridViewTextBoxColumn ownerBox;
        private DataGridViewCheckBoxColumn reviewerBox;
        private DataGridViewTextBoxColumn approverBox;
        private DataGridViewCheckBoxColumn creatorBox;
        private DataGridViewCheckBoxColumn editorBox;
        private DataGridViewTextBoxColumn createdDateBox;
        private DataGridViewComboBoxColumn modifiedDateBox;
        private DataGridViewTextBoxColumn expiryDateBox;
        private TextBox activeCheckBox;
        private CheckBox printerBox;
        private TextBox defaultTextBox;
        private RadioButton activeSketch;
        private TextBox fallbackTextBox;
        private RadioButton secondaryTextBox;
        private RadioButton altTextBox;
        private RadioButton cutterBody;
        private RadioButton cancelButton;
        private TextBox okButton;
        private Label applyButton;
        private DataGridView reportCell;
        private ComboBox browseButton;
        private Label deleteButton;
        private TabPage addButton;
        private Button editButton;
        private Label copyButton;
        private TextBox pasteButton;
        private TabPage undoButton;
        private RadioButton exponentBox;
        private RadioButton showGridCheckBox;
        private Panel detailsPanel;
        private Panel gridOptionsPanel;
        private Button actionButton;
        private TextBox statusTextBox;
        private TextBox readOnlyFlag;
        private RadioButton lockedFlag;

        /// <summary>
        /// InitializeComponent must run first, because every later step touches controls it
        /// creates. ApplyInitialState runs last so its enabled and checked settings are not
        /// overwritten by earlier steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BendModelForm()
        {
            this.InitializeComponent();
            this.dataSource = new SettingsStore();
            this.connectionManager = new ConnectionManager();
            this.cachedSelection = new DocumentUtilities.ConfigurationPathResolver();
            // The command button's caption comes from a scalar query run when the form is built,
            // so a failing database call stops construction.
            SetText(this.commandObject, ExecuteScalar(GetDatabase(), GetString(39242)));
            this.ApplyInitialState();
        }

        /// <summary>
        /// All start-up work happens in the constructor, so the Load event adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFormLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each checked radio is matched with a disabled text box: activeSketch with defaultTextBox
        /// and secondaryTextBox with fallbackTextBox. In this state FirstTextValue and
        /// SecondTextValue both return radio captions until the user changes the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyInitialState()
        {
            SetEnabled(this.altTextBox, false);
            SetEnabled(this.cutterBody, false);
            SetChecked(this.cancelButton, true);
            SetEnabled(this.fallbackTextBox, false);
            SetChecked(this.secondaryTextBox, true);
            SetEnabled(this.defaultTextBox, false);
            SetChecked(this.activeSketch, true);
            SetEnabled(this.saveButton, false);
            // SetFlag is applied to a text box with true; its effect depends on that helper.
            SetFlag(this.readOnlyFlag, true);
        }

        /// <summary>
        /// Builds a new array on every call, holding 17 controls in a fixed order. A caller that
        /// relies on positions must be updated if this list changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Control[] AllControls() => 
            new Control[] { 
                this.showGridCheckBox, this.filterTextBox, this.exportButton, this.betaBox, this.gammaBox, this.angleBox, this.cityBox, this.activeCheckBox, this.footerLabel, this.activePanel, 
                this.inactivePanel, this.printerBox, this.cancelButton, this.cutterBody, this.secondaryTextBox, this.activeSketch, this.statusTextBox
             };

        /// <summary>
        /// For example, with activeSketch checked the result is activeSketch's caption, and
        /// whatever is typed in defaultTextBox is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FirstTextValue()
        {
            if (IsChecked(this.activeSketch))
            {
                return Conversions.ToString(GetText(this.activeSketch));
            }
            return Conversions.ToString(GetText(this.defaultTextBox));
        }

        /// <summary>
        /// cutterBody is tested before altTextBox, so if both were checked the first string would
        /// win. The third string is returned when neither is checked, which includes the start-up
        /// state where both are disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string StatusText()
        {
            if (IsChecked(this.cutterBody))
            {
                return GetString(39296);
            }
            if (IsChecked(this.altTextBox))
            {
                return GetString(39312);
            }
            return GetString(39326);
        }

        /// <summary>
        /// Same pattern as FirstTextValue: if secondaryTextBox is checked its caption is returned,
        /// otherwise fallbackTextBox's text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string SecondTextValue()
        {
            if (IsChecked(this.secondaryTextBox))
            {
                return Conversions.ToString(GetText(this.secondaryTextBox));
            }
            return Conversions.ToString(GetText(this.fallbackTextBox));
        }

        /// <summary>
        /// One handler serves both checkboxes and recomputes both panels each time, so it does not
        /// need to know which control raised the event. For example, with showGridCheckBox checked
        /// and exponentBox unchecked, detailsPanel is enabled and gridOptionsPanel is disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleCheckChanged(object sender, EventArgs e)
        {
            SetEnabled(this.detailsPanel, IsChecked(this.showGridCheckBox));
            SetEnabled(this.gridOptionsPanel, IsChecked(this.exponentBox));
        }

        /// <summary>
        /// Lazily loaded: the first read runs two database steps, and later reads return the same
        /// DataTable object.
        /// </summary>
        private DataTable CachedTable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only a null field triggers loading, so if LoadTable ever returned null the
                // queries would run again on the next read.
                if (this.cachedTable == null)
                {
                    // The scalar result is cast directly to string, so a non-string value throws
                    // InvalidCastException. The returned text is then passed to LoadTable as the
                    // query that fills the table.
                    string query = (string) ExecuteScalar(GetDatabase(), GetString(39336));
                    this.cachedTable = (DataTable) LoadTable(query, false);
                }
                return this.cachedTable;
            }
        }
    }
}
