/*
 * A Windows Forms options window: InitializeComponent creates every control, sets its position,
 * anchoring and defaults, and wires button clicks and numeric value changes to the form's
 * handlers. Some control names, captions and the button font family come from ResolveText, which
 * maps an integer id through a resource lookup. Dispose releases the components container when one
 * exists, then the base form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OptionsPanel
{
    internal partial class OptionsForm : Form
    {
        private IContainer components;
        private ListBox lsbSettings;
        private CheckBox chkOption;
        /// <summary>
        /// Holds the filter radio buttons, so they form their own exclusive group, apart from
        /// optIndividual and optRelativeIndex, which sit on the form itself.
        /// </summary>
        private Panel pnlFilters;
        private Label labFilters;
        private CheckBox chkAllFilters;
        private RadioButton optFilter5;
        private RadioButton optFilter4;
        private RadioButton optFilter2;
        private RadioButton optFilter1;
        private CheckBox chkAll;
        private CheckBox chkVisible;
        /// <summary>
        /// Allows 0 to 0.055 in 0.001 steps and starts at 0.005; numOrder shares this range and
        /// starts at 0.025.
        /// </summary>
        private NumericUpDown numCoeffSize;
        private NumericUpDown numOrder;
        private NumericUpDown numPrint;
        private Label labSat;
        private LinkLabel linSatCopy;
        private RadioButton optRelativeIndex;
        private RadioButton optIndividual;
        private CheckBox chkDifferent;
        private Button btnSat;
        private CheckBox chkRename;
        private TextBox txtPath;
        private Button btnLoad;
        private TextBox txtStmng;
        private TextBox txtNaming;
        private TextBox txtFileType;
        private Button btnSend;
        private Button btnSave;
        private Button btnSeek;
        private CheckBox chkDate;
        private CheckBox chkUseLast;
        private Label labSuffix;
        private Label labPower;
        private Label labSize;
        private CheckBox chkCoeff;
        private CheckBox chkNaming;

        /// <summary>
        /// Every control field stays null until InitializeComponent runs here.
        /// </summary>
        internal OptionsForm()
        {
            this.InitializeComponent();
        }

        private void btnSeek_Click(object sender, EventArgs e)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
        }

        private void btnSat_Click(object sender, EventArgs e)
        {
        }

        private void numOrder_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numCoeffSize_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numPrint_ValueChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static string ResolveText(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        /// <summary>
        /// Layout and numeric initialization are suspended before any property is set and resumed
        /// at the end, so layout runs once and numeric values are validated only after their limits
        /// are in place.
        /// </summary>
        private void InitializeComponent()
        {
            this.lsbSettings = new ListBox();
            this.chkOption = new CheckBox();
            this.numCoeffSize = new NumericUpDown();
            this.pnlFilters = new Panel();
            this.labFilters = new Label();
            this.chkAllFilters = new CheckBox();
            this.optFilter5 = new RadioButton();
            this.optFilter4 = new RadioButton();
            this.optFilter2 = new RadioButton();
            this.optFilter1 = new RadioButton();
            this.chkAll = new CheckBox();
            this.chkVisible = new CheckBox();
            this.numOrder = new NumericUpDown();
            this.numPrint = new NumericUpDown();
            this.labSat = new Label();
            this.linSatCopy = new LinkLabel();
            this.optRelativeIndex = new RadioButton();
            this.optIndividual = new RadioButton();
            this.chkDifferent = new CheckBox();
            this.btnSat = new Button();
            this.chkRename = new CheckBox();
            this.txtPath = new TextBox();
            this.btnLoad = new Button();
            this.txtStmng = new TextBox();
            this.txtNaming = new TextBox();
            this.txtFileType = new TextBox();
            this.btnSend = new Button();
            this.btnSave = new Button();
            this.btnSeek = new Button();
            this.chkDate = new CheckBox();
            this.chkUseLast = new CheckBox();
            this.labSuffix = new Label();
            this.labPower = new Label();
            this.labSize = new Label();
            this.chkCoeff = new CheckBox();
            this.chkNaming = new CheckBox();
            this.pnlFilters.SuspendLayout();
            this.numCoeffSize.BeginInit();
            this.numOrder.BeginInit();
            this.numPrint.BeginInit();
            base.SuspendLayout();
            this.lsbSettings.AllowDrop = true;
            this.lsbSettings.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lsbSettings.FormattingEnabled = true;
            this.lsbSettings.ItemHeight = 12;
            this.lsbSettings.Location = new Point(12, 12);
            this.lsbSettings.Name = "lsb_SETTINGS";
            this.lsbSettings.SelectionMode = SelectionMode.MultiSimple;
            this.lsbSettings.Size = new Size(619, 196);
            this.lsbSettings.TabIndex = 2;
            this.chkOption.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkOption.AutoSize = true;
            this.chkOption.Location = new Point(97, 388);
            this.chkOption.Name = ResolveText(149618);
            this.chkOption.Size = new Size(60, 16);
            this.chkOption.TabIndex = 97;
            this.chkOption.Text = ResolveText(319540);
            this.chkOption.UseVisualStyleBackColor = true;
            this.numCoeffSize.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.numCoeffSize.DecimalPlaces = 3;
            this.numCoeffSize.Increment = 0.001m;
            this.numCoeffSize.Location = new Point(256, 257);
            this.numCoeffSize.Maximum = 0.055m;
            this.numCoeffSize.Name = "num_COEFFSIZE";
            this.numCoeffSize.Size = new Size(58, 21);
            this.numCoeffSize.TabIndex = 93;
            this.numCoeffSize.Value = 0.005m;
            this.numCoeffSize.ValueChanged += new EventHandler(this.numCoeffSize_ValueChanged);
            this.pnlFilters.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.pnlFilters.BackColor = Color.FromArgb(220, 239, 255);
            this.pnlFilters.Controls.Add(this.labFilters);
            this.pnlFilters.Controls.Add(this.chkAllFilters);
            this.pnlFilters.Controls.Add(this.optFilter5);
            this.pnlFilters.Controls.Add(this.optFilter4);
            this.pnlFilters.Controls.Add(this.optFilter2);
            this.pnlFilters.Controls.Add(this.optFilter1);
            this.pnlFilters.Location = new Point(163, 412);
            this.pnlFilters.Name = "pnl_FILTERS";
            this.pnlFilters.Size = new Size(373, 31);
            this.pnlFilters.TabIndex = 96;
            this.labFilters.AutoSize = true;
            this.labFilters.Location = new Point(440, 10);
            this.labFilters.Name = "lab_FILTERS";
            this.labFilters.Size = new Size(137, 12);
            this.labFilters.TabIndex = 60;
            this.labFilters.Text = "Filters";
            this.chkAllFilters.AutoSize = true;
            this.chkAllFilters.Location = new Point(374, 9);
            this.chkAllFilters.Name = "chk_ALLFILTERS";
            this.chkAllFilters.Size = new Size(72, 16);
            this.chkAllFilters.TabIndex = 32;
            this.chkAllFilters.Text = "A&ll";
            this.chkAllFilters.UseVisualStyleBackColor = true;
            this.optFilter5.AutoSize = true;
            this.optFilter5.Location = new Point(278, 7);
            this.optFilter5.Name = "opt_FILTER5";
            this.optFilter5.Size = new Size(47, 16);
            this.optFilter5.TabIndex = 59;
            this.optFilter5.Text = "Filter 5";
            this.optFilter5.UseVisualStyleBackColor = true;
            this.optFilter4.AutoSize = true;
            this.optFilter4.Location = new Point(210, 7);
            this.optFilter4.Name = "opt_FILTER4";
            this.optFilter4.Size = new Size(47, 16);
            this.optFilter4.TabIndex = 57;
            this.optFilter4.Text = "Filter 4";
            this.optFilter4.UseVisualStyleBackColor = true;
            this.optFilter2.AutoSize = true;
            this.optFilter2.Location = new Point(109, 7);
            this.optFilter2.Name = "opt_FILTER2";
            this.optFilter2.Size = new Size(83, 16);
            this.optFilter2.TabIndex = 58;
            this.optFilter2.Text = "Filter 2";
            this.optFilter2.UseVisualStyleBackColor = true;
            this.optFilter1.AutoSize = true;
            this.optFilter1.Checked = true;
            this.optFilter1.Location = new Point(15, 7);
            this.optFilter1.Name = "opt_FILTER1";
            this.optFilter1.Size = new Size(83, 16);
            this.optFilter1.TabIndex = 56;
            this.optFilter1.TabStop = true;
            this.optFilter1.Text = "Filter 1";
            this.optFilter1.UseVisualStyleBackColor = true;
            this.chkAll.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new Point(505, 231);
            this.chkAll.Name = "chk_ALL";
            this.chkAll.Size = new Size(15, 14);
            this.chkAll.TabIndex = 95;
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkVisible.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkVisible.AutoSize = true;
            this.chkVisible.Image = swtoolbar.Properties.Resources.zGbLcCT3KHB();
            this.chkVisible.ImageAlign = ContentAlignment.TopLeft;
            this.chkVisible.Location = new Point(528, 230);
            this.chkVisible.Name = "chk_VISIBLE";
            this.chkVisible.Size = new Size(88, 16);
            this.chkVisible.TabIndex = 94;
            this.chkVisible.Text = "Visible";
            this.chkVisible.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.chkVisible.UseVisualStyleBackColor = true;
            this.numOrder.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.numOrder.DecimalPlaces = 3;
            this.numOrder.Increment = 0.001m;
            this.numOrder.Location = new Point(256, 227);
            this.numOrder.Maximum = 0.055m;
            this.numOrder.Name = "num_ORDER";
            this.numOrder.Size = new Size(58, 21);
            this.numOrder.TabIndex = 92;
            this.numOrder.Value = 0.025m;
            this.numOrder.ValueChanged += new EventHandler(this.numOrder_ValueChanged);
            this.numPrint.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.numPrint.DecimalPlaces = 3;
            this.numPrint.Increment = 0.001m;
            this.numPrint.Location = new Point(437, 227);
            this.numPrint.Maximum = 0.099m;
            this.numPrint.Name = "num_PRINT";
            this.numPrint.Size = new Size(58, 21);
            this.numPrint.TabIndex = 91;
            this.numPrint.Value = 0.056m;
            this.numPrint.ValueChanged += new EventHandler(this.numPrint_ValueChanged);
            this.labSat.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.labSat.AutoSize = true;
            this.labSat.ForeColor = Color.Blue;
            this.labSat.Location = new Point(562, 406);
            this.labSat.Name = "lab_SAT";
            this.labSat.Size = new Size(41, 12);
            this.labSat.TabIndex = 90;
            this.labSat.Text = "20/12/20";
            this.labSat.Visible = false;
            this.linSatCopy.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.linSatCopy.AutoSize = true;
            this.linSatCopy.Font = new Font(ResolveText(21134), 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.linSatCopy.Location = new Point(334, 260);
            this.linSatCopy.Name = "lin_SATCOPY";
            this.linSatCopy.Size = new Size(133, 14);
            this.linSatCopy.TabIndex = 88;
            this.linSatCopy.TabStop = true;
            this.linSatCopy.Text = "http://author-site.example";
            this.optRelativeIndex.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.optRelativeIndex.AutoSize = true;
            this.optRelativeIndex.Location = new Point(26, 259);
            this.optRelativeIndex.Name = "opt_RLIND";
            this.optRelativeIndex.Size = new Size(95, 16);
            this.optRelativeIndex.TabIndex = 87;
            this.optRelativeIndex.Text = "Relative index";
            this.optRelativeIndex.UseVisualStyleBackColor = true;
            this.optIndividual.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.optIndividual.AutoSize = true;
            this.optIndividual.Checked = true;
            this.optIndividual.Location = new Point(26, 229);
            this.optIndividual.Name = "opt_INDIVIDUAL";
            this.optIndividual.Size = new Size(95, 16);
            this.optIndividual.TabIndex = 86;
            this.optIndividual.TabStop = true;
            this.optIndividual.Text = "Individual on-off";
            this.optIndividual.UseVisualStyleBackColor = true;
            this.chkDifferent.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkDifferent.AutoSize = true;
            this.chkDifferent.Checked = true;
            this.chkDifferent.CheckState = CheckState.Checked;
            this.chkDifferent.Location = new Point(27, 294);
            this.chkDifferent.Name = "chk_DIFFERENT";
            this.chkDifferent.Size = new Size(84, 16);
            this.chkDifferent.TabIndex = 82;
            this.chkDifferent.Text = "Different for each file";
            this.chkDifferent.UseVisualStyleBackColor = true;
            this.btnSat.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnSat.BackColor = Color.FromArgb(180, 240, 90);
            this.btnSat.FlatStyle = FlatStyle.Flat;
            this.btnSat.Font = new Font(ResolveText(21134), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnSat.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSat.Location = new Point(542, 418);
            this.btnSat.Name = "btn_SAT";
            this.btnSat.Size = new Size(89, 24);
            this.btnSat.TabIndex = 71;
            this.btnSat.Text = ResolveText(319720);
            this.btnSat.UseVisualStyleBackColor = false;
            this.btnSat.Click += new EventHandler(this.btnSat_Click);
            this.chkRename.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkRename.AutoSize = true;
            this.chkRename.Checked = true;
            this.chkRename.CheckState = CheckState.Checked;
            this.chkRename.Location = new Point(27, 421);
            this.chkRename.Name = "chk_RENAME";
            this.chkRename.Size = new Size(132, 16);
            this.chkRename.TabIndex = 81;
            this.chkRename.Text = "Rename file modified";
            this.chkRename.UseVisualStyleBackColor = true;
            this.txtPath.AllowDrop = true;
            this.txtPath.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.txtPath.BorderStyle = BorderStyle.FixedSingle;
            this.txtPath.Location = new Point(163, 385);
            this.txtPath.Name = "txt_PATH";
            this.txtPath.Size = new Size(373, 21);
            this.txtPath.TabIndex = 79;
            this.btnLoad.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnLoad.BackColor = Color.FromArgb(180, 240, 90);
            this.btnLoad.FlatStyle = FlatStyle.Flat;
            this.btnLoad.Font = new Font(ResolveText(21134), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnLoad.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnLoad.Location = new Point(542, 383);
            this.btnLoad.Name = "btn_LOAD";
            this.btnLoad.Size = new Size(89, 23);
            this.btnLoad.TabIndex = 78;
            this.btnLoad.Tag = "(*.ext1)|*.ext1|(*.ext2)|*.ext2";
            this.btnLoad.Text = ResolveText(319798);
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            this.txtStmng.AllowDrop = true;
            this.txtStmng.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.txtStmng.BorderStyle = BorderStyle.FixedSingle;
            this.txtStmng.Location = new Point(163, 292);
            this.txtStmng.Name = "txt_STMNG";
            this.txtStmng.Size = new Size(373, 21);
            this.txtStmng.TabIndex = 75;
            this.txtNaming.AllowDrop = true;
            this.txtNaming.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.txtNaming.BorderStyle = BorderStyle.FixedSingle;
            this.txtNaming.Location = new Point(163, 355);
            this.txtNaming.Name = "txt_NAMING";
            this.txtNaming.Size = new Size(373, 21);
            this.txtNaming.TabIndex = 74;
            this.txtFileType.AllowDrop = true;
            this.txtFileType.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.txtFileType.BorderStyle = BorderStyle.FixedSingle;
            this.txtFileType.Location = new Point(163, 324);
            this.txtFileType.Name = "txt_FILETYPE";
            this.txtFileType.Size = new Size(373, 21);
            this.txtFileType.TabIndex = 73;
            this.btnSend.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnSend.BackColor = Color.FromArgb(180, 240, 90);
            this.btnSend.FlatStyle = FlatStyle.Flat;
            this.btnSend.Font = new Font(ResolveText(21134), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnSend.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSend.Location = new Point(542, 353);
            this.btnSend.Name = "btn_SEND";
            this.btnSend.Size = new Size(89, 23);
            this.btnSend.TabIndex = 72;
            this.btnSend.Tag = "(*.ext1)|*.ext1|(*.ext2)|*.ext2";
            this.btnSend.Text = ResolveText(319868);
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.btnSave.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnSave.BackColor = Color.FromArgb(180, 240, 90);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font(ResolveText(21134), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(542, 322);
            this.btnSave.Name = "btn_SAVE";
            this.btnSave.Size = new Size(89, 23);
            this.btnSave.TabIndex = 70;
            this.btnSave.Tag = "(*.ext1)|*.ext1|(*.ext2)|*.ext2";
            this.btnSave.Text = ResolveText(319908);
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSeek.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnSeek.BackColor = Color.FromArgb(180, 240, 90);
            this.btnSeek.FlatStyle = FlatStyle.Flat;
            this.btnSeek.Font = new Font(ResolveText(21134), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnSeek.ForeColor = Color.Black;
            this.btnSeek.Location = new Point(542, 290);
            this.btnSeek.Name = "btn_SEEK";
            this.btnSeek.Size = new Size(89, 23);
            this.btnSeek.TabIndex = 69;
            this.btnSeek.Tag = ResolveText(2684);
            this.btnSeek.Text = "Seek ...";
            this.btnSeek.UseVisualStyleBackColor = false;
            this.btnSeek.Click += new EventHandler(this.btnSeek_Click);
            this.chkDate.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkDate.AutoSize = true;
            this.chkDate.Checked = true;
            this.chkDate.CheckState = CheckState.Checked;
            this.chkDate.Location = new Point(27, 325);
            this.chkDate.Name = "chk_DATE";
            this.chkDate.Size = new Size(84, 16);
            this.chkDate.TabIndex = 80;
            this.chkDate.Text = "Review date";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkUseLast.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkUseLast.AutoSize = true;
            this.chkUseLast.Checked = true;
            this.chkUseLast.CheckState = CheckState.Checked;
            this.chkUseLast.Location = new Point(27, 388);
            this.chkUseLast.Name = "chk_USELAST";
            this.chkUseLast.Size = new Size(60, 16);
            this.chkUseLast.TabIndex = 77;
            this.chkUseLast.Text = "Use last";
            this.chkUseLast.UseVisualStyleBackColor = true;
            this.labSuffix.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.labSuffix.AutoSize = true;
            this.labSuffix.Location = new Point(335, 231);
            this.labSuffix.Name = "lab_SUFFIX";
            this.labSuffix.Size = new Size(89, 12);
            this.labSuffix.TabIndex = 85;
            this.labSuffix.Text = "_xxx.wav";
            this.labPower.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.labPower.AutoSize = true;
            this.labPower.Location = new Point(161, 261);
            this.labPower.Name = "lab_POWER";
            this.labPower.Size = new Size(89, 12);
            this.labPower.TabIndex = 84;
            this.labPower.Text = "Scale factor: ";
            this.labSize.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.labSize.AutoSize = true;
            this.labSize.Location = new Point(161, 231);
            this.labSize.Name = "lab_SIZE";
            this.labSize.Size = new Size(89, 12);
            this.labSize.TabIndex = 83;
            this.labSize.Text = "Window size: ";
            this.chkCoeff.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkCoeff.AutoSize = true;
            this.chkCoeff.Checked = true;
            this.chkCoeff.CheckState = CheckState.Checked;
            this.chkCoeff.Location = new Point(113, 354);
            this.chkCoeff.Name = "chk_COEFF";
            this.chkCoeff.Size = new Size(48, 16);
            this.chkCoeff.TabIndex = 89;
            this.chkCoeff.Text = "Coefficients";
            this.chkCoeff.UseVisualStyleBackColor = true;
            this.chkNaming.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkNaming.AutoSize = true;
            this.chkNaming.Checked = true;
            this.chkNaming.CheckState = CheckState.Checked;
            this.chkNaming.Location = new Point(27, 356);
            this.chkNaming.Name = "chk_NAMING";
            this.chkNaming.Size = new Size(84, 16);
            this.chkNaming.TabIndex = 76;
            this.chkNaming.Text = "Naming";
            this.chkNaming.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(643, 462);
            base.Controls.Add(this.chkOption);
            base.Controls.Add(this.pnlFilters);
            base.Controls.Add(this.chkAll);
            base.Controls.Add(this.chkVisible);
            base.Controls.Add(this.numCoeffSize);
            base.Controls.Add(this.numOrder);
            base.Controls.Add(this.numPrint);
            base.Controls.Add(this.labSat);
            base.Controls.Add(this.linSatCopy);
            base.Controls.Add(this.optRelativeIndex);
            base.Controls.Add(this.optIndividual);
            base.Controls.Add(this.chkDifferent);
            base.Controls.Add(this.btnSat);
            base.Controls.Add(this.chkRename);
            base.Controls.Add(this.txtPath);
            base.Controls.Add(this.btnLoad);
            base.Controls.Add(this.txtStmng);
            base.Controls.Add(this.txtNaming);
            base.Controls.Add(this.txtFileType);
            base.Controls.Add(this.btnSend);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.btnSeek);
            base.Controls.Add(this.chkDate);
            base.Controls.Add(this.chkUseLast);
            base.Controls.Add(this.labSuffix);
            base.Controls.Add(this.labPower);
            base.Controls.Add(this.labSize);
            base.Controls.Add(this.chkCoeff);
            base.Controls.Add(this.chkNaming);
            base.Controls.Add(this.lsbSettings);
            this.Name = "BatchSamples";
            this.Text = "BatchSamples";
            this.pnlFilters.ResumeLayout(false);
            this.pnlFilters.PerformLayout();
            this.numCoeffSize.EndInit();
            this.numOrder.EndInit();
            this.numPrint.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
