/*
 * Windows Forms dialog inside a SolidWorks add-in that combines lengths toward a target length and
 * starts a drawing data export. At construction it restores the combo value and a comma-separated
 * list of lengths from application settings, and it saves them again when closing. Typing a target
 * length runs BuildSequence, which parses the list into a cached field, sorts it largest first and
 * picks lengths greedily. The two buttons hand the active drawing to DrawingExporter, one with its
 * Excel flag set. The link labels run a host command or open a help file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using System.IO;
using System.Diagnostics;
using swtoolbar.Properties;

namespace SolidWorksToolbar
{
    using Settings = global::swtoolbar.Properties.Settings;
    internal class ProfileCutForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// -1.0 is a sentinel meaning the value has not been loaded yet. GetCachedSeconds fills it
        /// from BJ_ZWKC divided by 1000.
        /// </summary>
        internal static double cachedSeconds = -1.0;
        /// <summary>
        /// Parsed copy of txtStockLengths, sorted largest first. Null means it must be rebuilt.
        /// Editing the text box resets it to null, and BuildSequence rebuilds it lazily.
        /// </summary>
        private List<double> stockLengths;

        internal ProfileCutForm()
        {
            InitializeComponent();
            // If reading a setting throws, the values set by InitializeComponent stay in place.
            try
            {
                cmbProfile.Text = Settings.Default.BJ_ZWKC.ToString();
                txtStockLengths.Text = Settings.Default.BJ_ZWDao;
            }
            catch
            {
            }
            // An empty saved list falls back to the same default text the designer assigns.
            if (txtStockLengths.Text.Length == 0)
            {
                txtStockLengths.Text = LookupString(58672);
            }
        }

        /// <summary>
        /// Every user-visible string and several control names come from the string table by
        /// numeric id.
        /// </summary>
        internal static string LookupString(int id)
        {
            return Localization.StringTable.GetString(id);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides layout, this hooks up the TextChanged, Click, LinkClicked, Load and FormClosing
        /// handlers defined below.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkForum = new System.Windows.Forms.LinkLabel();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.labelVendorLink = new System.Windows.Forms.LinkLabel();
            this.btnCalc = new System.Windows.Forms.Button();
            this.cmbProfile = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelRefWeight = new System.Windows.Forms.Label();
            this.txtDen = new System.Windows.Forms.TextBox();
            this.lblDen = new System.Windows.Forms.Label();
            this.txtGianCat = new System.Windows.Forms.TextBox();
            this.lblGianCat = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtStockLengths = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkForum);
            this.panel1.Controls.Add(this.btnAddRow);
            this.panel1.Controls.Add(this.labelVendorLink);
            this.panel1.Controls.Add(this.btnCalc);
            this.panel1.Controls.Add(this.cmbProfile);
            this.panel1.Controls.Add(this.lblCategory);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 330);
            this.panel1.TabIndex = 0;
            // 
            // linkForum
            // 
            this.linkForum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkForum.AutoSize = true;
            this.linkForum.Font = new System.Drawing.Font(LookupString(490), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkForum.Location = new System.Drawing.Point(428, 280);
            this.linkForum.Name = "linkForum";
            this.linkForum.Size = new System.Drawing.Size(35, 14);
            this.linkForum.TabIndex = 80;
            this.linkForum.TabStop = true;
            this.linkForum.Text = "Phần mềm ";
            this.linkForum.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkForum_LinkClicked);
            // 
            // btnAddRow
            // 
            this.btnAddRow.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
            this.btnAddRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRow.Font = new System.Drawing.Font(LookupString(490), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddRow.ForeColor = System.Drawing.Color.Black;
            this.btnAddRow.Location = new System.Drawing.Point(210, 273);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(201, 28);
            this.btnAddRow.TabIndex = 79;
            this.btnAddRow.Tag = LookupString(1104);
            this.btnAddRow.Text = "Xuất file excel...";
            this.btnAddRow.UseVisualStyleBackColor = false;
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // labelVendorLink
            // 
            this.labelVendorLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVendorLink.AutoSize = true;
            this.labelVendorLink.Font = new System.Drawing.Font(LookupString(490), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelVendorLink.Location = new System.Drawing.Point(506, 280);
            this.labelVendorLink.Name = "labelVendorLink";
            this.labelVendorLink.Size = new System.Drawing.Size(63, 14);
            this.labelVendorLink.TabIndex = 78;
            this.labelVendorLink.TabStop = true;
            this.labelVendorLink.Text = "Nguồn dữ liệu";
            this.labelVendorLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelVendorLink_LinkClicked);
            // 
            // btnCalc
            // 
            this.btnCalc.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
            this.btnCalc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalc.Font = new System.Drawing.Font(LookupString(490), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCalc.ForeColor = System.Drawing.Color.Black;
            this.btnCalc.Location = new System.Drawing.Point(33, 273);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(157, 28);
            this.btnCalc.TabIndex = 77;
            this.btnCalc.Tag = LookupString(1104);
            this.btnCalc.Text = "Tính .khối lượng ";
            this.btnCalc.UseVisualStyleBackColor = false;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // cmbCategory
            // 
            this.cmbProfile.FormattingEnabled = true;
            this.cmbProfile.Items.AddRange(new object[] {
            LookupString(58358),
            LookupString(1104),
            LookupString(9158),
            LookupString(10674),
            LookupString(7796),
            LookupString(14598),
            LookupString(14640),
            LookupString(14306),
            LookupString(14350),
            LookupString(14402)});
            this.cmbProfile.Location = new System.Drawing.Point(183, 232);
            this.cmbProfile.Name = "cmbCategory";
            this.cmbProfile.Size = new System.Drawing.Size(61, 20);
            this.cmbProfile.TabIndex = 55;
            this.cmbProfile.Text = LookupString(15156);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(31, 235);
            this.lblCategory.Name = LookupString(316);
            this.lblCategory.Size = new System.Drawing.Size(149, 12);
            this.lblCategory.TabIndex = 54;
            this.lblCategory.Text = LookupString(58386);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelRefWeight);
            this.groupBox2.Controls.Add(this.txtDen);
            this.groupBox2.Controls.Add(this.lblDen);
            this.groupBox2.Controls.Add(this.txtGianCat);
            this.groupBox2.Controls.Add(this.lblGianCat);
            this.groupBox2.Location = new System.Drawing.Point(12, 96);
            this.groupBox2.Name = LookupString(58416);
            this.groupBox2.Size = new System.Drawing.Size(566, 99);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = LookupString(58432);
            // 
            // labelRefWeight
            // 
            this.labelRefWeight.AutoSize = true;
            this.labelRefWeight.Location = new System.Drawing.Point(453, 60);
            this.labelRefWeight.Name = "labelRefWeight";
            this.labelRefWeight.Size = new System.Drawing.Size(11, 12);
            this.labelRefWeight.TabIndex = 5;
            this.labelRefWeight.Text = "0";
            // 
            // txtDensity
            // 
            this.txtDen.Location = new System.Drawing.Point(154, 57);
            this.txtDen.Name = "txtDensity";
            this.txtDen.ReadOnly = true;
            this.txtDen.Size = new System.Drawing.Size(293, 21);
            this.txtDen.TabIndex = 4;
            // 
            // lblDensity
            // 
            this.lblDen.AutoSize = true;
            this.lblDen.Location = new System.Drawing.Point(154, 35);
            this.lblDen.Name = "lblDensity";
            this.lblDen.Size = new System.Drawing.Size(341, 12);
            this.lblDen.TabIndex = 3;
            this.lblDen.Text = "Descr:";
            // 
            // txtDescription
            // 
            this.txtGianCat.Location = new System.Drawing.Point(19, 57);
            this.txtGianCat.Name = "txtDescription";
            this.txtGianCat.Size = new System.Drawing.Size(129, 21);
            this.txtGianCat.TabIndex = 2;
            this.txtGianCat.TextChanged += new System.EventHandler(this.txtGianCat_TextChanged);
            // 
            // lblDescription
            // 
            this.lblGianCat.AutoSize = true;
            this.lblGianCat.Location = new System.Drawing.Point(19, 35);
            this.lblGianCat.Name = "lblDescription";
            this.lblGianCat.Size = new System.Drawing.Size(89, 12);
            this.lblGianCat.TabIndex = 0;
            this.lblGianCat.Text = "Profile";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtStockLengths);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(566, 65);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bản vẽ hiện tại";
            // 
            // txtStockLengths
            // 
            this.txtStockLengths.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStockLengths.Location = new System.Drawing.Point(7, 21);
            this.txtStockLengths.Multiline = true;
            this.txtStockLengths.Name = LookupString(58648);
            this.txtStockLengths.Size = new System.Drawing.Size(553, 38);
            this.txtStockLengths.TabIndex = 0;
            this.txtStockLengths.Text = LookupString(58672);
            this.txtStockLengths.TextChanged += new System.EventHandler(this.txtStockLengths_TextChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(590, 330);
            this.Controls.Add(this.panel1);
            this.Name = LookupString(58766);
            this.ShowIcon = false;
            this.Text = "ống thép  L C U I T hộp nhôm tính khối lượng ";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        private Panel panel1;
        private Button btnCalc;
        private Button btnAddRow;
        private LinkLabel labelVendorLink;
        private Label labelRefWeight;
        private LinkLabel linkForum;
        private ComboBox cmbProfile;
        private Label lblCategory;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TextBox txtStockLengths;
        private TextBox txtDen;
        private Label lblDen;
        private TextBox txtGianCat;
        private Label lblGianCat;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainForm_Load(object sender, EventArgs e) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the combo text does not convert to a double, the catch skips Save(), so neither
            // setting is written to disk.
            try
            {
                Settings.Default.BJ_ZWDao = txtStockLengths.Text;
                Settings.Default.BJ_ZWKC = Convert.ToDouble(cmbProfile.Text);
                Settings.Default.Save();
            }
            catch
            {
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetCachedSeconds()
        {
            // The settings value is read only once per process, and later changes are not seen. A
            // stored 500 becomes 0.5. If conversion fails, the sentinel remains and the next call
            // tries again.
            if (cachedSeconds == -1.0)
            {
                try
                {
                    cachedSeconds = Convert.ToDouble(Settings.Default.BJ_ZWKC);
                    cachedSeconds = cachedSeconds / 1000.0;
                }
                catch
                {
                }
            }
            return cachedSeconds;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtStockLengths_TextChanged(object sender, EventArgs e)
        {
            stockLengths = null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string BuildSequence(double target, ref double total)
        {
            if (stockLengths == null)
            {
                stockLengths = new List<double>();
                // Line breaks are removed, then the text is split on both the ASCII comma and the
                // fullwidth comma. Entries that fail to convert are skipped silently.
                string[] parts = txtStockLengths.Text.Replace(Environment.NewLine, "").Split(new char[] { ',', '，' });
                for (int i = 0; i < parts.Length; i++)
                {
                    try
                    {
                        stockLengths.Add(Convert.ToDouble(parts[i]));
                    }
                    catch { }
                }
                // Sorting ascending and then reversing gives descending order, so the last element
                // is the smallest length.
                stockLengths.Sort();
                if (stockLengths.Count > 0 && stockLengths[0] < stockLengths[stockLengths.Count - 1])
                {
                    stockLengths.Reverse();
                }
            }
            if (stockLengths.Count == 0)
            {
                return LookupString(58800);
            }
            // A target shorter than the smallest length cannot hold any piece, so the same
            // string-table message as for an empty list is returned.
            if (target < stockLengths[stockLengths.Count - 1])
            {
                return LookupString(58800);
            }
            List<double> used = new List<double>();
            // Greedy first-fit in descending order, with total accumulating from the caller's
            // starting value. For example, lengths 6000, 4000, 1000 and target 10500: 6000 brings
            // total to 6000, 4000 brings it to 10000, and 1000 would reach 11000, so it is
            // skipped. The result is 6000 and 4000, with total 10000.
            for (int index = 0; index < stockLengths.Count; index++)
            {
                if (stockLengths[index] > target)
                {
                    continue;
                }
                if (total + stockLengths[index] <= target)
                {
                    total = total + stockLengths[index];
                    used.Add(stockLengths[index]);
                }
            }
            string result = "";
            foreach (double length in used)
            {
                // Each length is followed by the separator from the string table. Any trailing '+'
                // characters are trimmed afterwards.
                result = result + length.ToString() + LookupString(2890);
            }
            result = result.TrimEnd(new char[] { '+' });
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtGianCat_TextChanged(object sender, EventArgs e)
        {
            // Unparseable input leaves the target at 0. With positive lengths, BuildSequence then
            // returns its message and total stays 0.
            double length = 0;
            try
            {
                length = Convert.ToDouble(txtGianCat.Text);
            }
            catch
            {
            }
            double total = 0;
            txtDen.Text = BuildSequence(length, ref total);
            // Shows the sum of the chosen lengths after a string-table prefix.
            labelRefWeight.Text = LookupString(814) + total.ToString();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCalc_Click(object sender, EventArgs e)
        {
            // The same export path as btnAddRow, but with exportToExcel false.
            RunOpenData(false);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnAddRow_Click(object sender, EventArgs e)
        {
            RunOpenData(true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RunOpenData(bool exportToExcel)
        {
            ModelDoc2 model;
            DrawingDoc drawing;

            DrawingExport.DrawingExporter exporter;
            string retMes;

            retMes = "";
            // With no active document the click does nothing and shows no message.
            if (Documents.DocumentState.HasActiveDocument() == false)
            {
                return;
            }
            else
            {
                model = (ModelDoc2)Hosting.HostExtensions.GetActiveDocument();
                if (model == null) {
                    MessageBox.Show(LookupString(58832), LookupString(2718));
                    return;
                }
                // Only drawings are accepted. A null document and any other document type both get
                // the same message.
                if ((model.GetType() != (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocDRAWING))
                {
                    MessageBox.Show(LookupString(58832), LookupString(2718));
                    return;
                }
                drawing = (DrawingDoc)model;
            }

            exporter = new DrawingExport.DrawingExporter();
            // The exporter reports its outcome as text, and an empty string means nothing needs to
            // be shown.
            retMes = exporter.DataRetrieval(drawing, null, null, exportToExcel);

            if (retMes.Length > 0)
            {
                MessageBox.Show(retMes);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void labelVendorLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Hosting.HostExtensions.RunCommand(51);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void linkForum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string helpFile;
            // The help folder path is concatenated with a file name from the string table.
            // Checking existence first shows a message instead of letting Process.Start fail on a
            // missing file.
            helpFile = AppSettings.Paths.GetHelpFolder() + LookupString(58938);
            if (File.Exists(helpFile))
            {
                Process.Start(helpFile);
            }
            else
            {
                MessageBox.Show(LookupString(58990));
            }
        }
    }
}
