/*
 * Provides a fixed-size WinForms dialog for working with the active SolidWorks document. Its
 * actions register or remove template folders in a semicolon-separated SolidWorks user preference,
 * save each weldment cut-list item to a chosen folder, insert a weldment cut-list table into a
 * drawing and fill a computed column, and pass drawings to SheetExporter. The constructor reads
 * IsSessionReady once into sessionReady and then lets UpdateButtonStates disable the template and
 * weldment buttons; Load refreshes the status label and calls it again. Every action reaches
 * SolidWorks through Hosting.HostExtensions and reports through the MessageBox wrappers at the
 * end, and most UI text comes from LookupText ids.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksToolbar2
{
	class DrawingConversionForm : Form
	{
		IContainer components;
		Panel mainPanel;
		Button templateButton1;
		Button cutListButton1;
		GroupBox templateGroupBox;
		GroupBox drawingGroupBox;
		GroupBox partGroupBox;
		Button weldmentExportButton;
		Button drawingOptionsButton;
		Label statusLabel;
		Button templateButton3;
		Button templateButton2;
		Button cutListButton3;
		Button cutListButton2;
		LinkLabel helpLinkLabel;
		LinkLabel settingsLinkLabel;
		Button exportButton;
		Button convertButton;
		/// <summary>
		/// Captured once in the constructor; WeldmentExportButton_Click refuses to run when it is
		/// false, while ConvertButton_Click calls IsSessionReady again at click time instead of
		/// reading this field.
		/// </summary>
		bool sessionReady;

		/// <summary>
		/// InitializeComponent never assigns components, so in practice only the base disposal runs
		/// here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The three cutList buttons share one Click handler and are told apart only by their Tag,
		/// which CutListButton_Click turns into a template file name, so changing a Tag changes
		/// which file is loaded; the template buttons use MouseDown so that left and right clicks
		/// can do different things.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingConversionForm));
			this.mainPanel = new System.Windows.Forms.Panel();
			this.partGroupBox = new System.Windows.Forms.GroupBox();
			this.settingsLinkLabel = new System.Windows.Forms.LinkLabel();
			this.drawingOptionsButton = new System.Windows.Forms.Button();
			this.weldmentExportButton = new System.Windows.Forms.Button();
			this.templateGroupBox = new System.Windows.Forms.GroupBox();
			this.templateButton3 = new System.Windows.Forms.Button();
			this.templateButton2 = new System.Windows.Forms.Button();
			this.templateButton1 = new System.Windows.Forms.Button();
			this.drawingGroupBox = new System.Windows.Forms.GroupBox();
			this.exportButton = new System.Windows.Forms.Button();
			this.convertButton = new System.Windows.Forms.Button();
			this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
			this.statusLabel = new System.Windows.Forms.Label();
			this.cutListButton3 = new System.Windows.Forms.Button();
			this.cutListButton2 = new System.Windows.Forms.Button();
			this.cutListButton1 = new System.Windows.Forms.Button();
			this.mainPanel.SuspendLayout();
			this.partGroupBox.SuspendLayout();
			this.templateGroupBox.SuspendLayout();
			this.drawingGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.partGroupBox);
			this.mainPanel.Controls.Add(this.templateGroupBox);
			this.mainPanel.Controls.Add(this.drawingGroupBox);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(466, 381);
			this.mainPanel.TabIndex = 0;
			// 
			// partGroupBox
			// 
			this.partGroupBox.Controls.Add(this.settingsLinkLabel);
			this.partGroupBox.Controls.Add(this.drawingOptionsButton);
			this.partGroupBox.Controls.Add(this.weldmentExportButton);
			this.partGroupBox.Location = new System.Drawing.Point(12, 287);
			this.partGroupBox.Name = "partGroupBox";
			this.partGroupBox.Size = new System.Drawing.Size(442, 88);
			this.partGroupBox.TabIndex = 73;
			this.partGroupBox.TabStop = false;
			this.partGroupBox.Text = LookupText(66146);
			// 
			// settingsLinkLabel
			// 
			this.settingsLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.settingsLinkLabel.AutoSize = true;
			this.settingsLinkLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.settingsLinkLabel.Location = new System.Drawing.Point(338, 42);
			this.settingsLinkLabel.Name = "settingsLinkLabel";
			this.settingsLinkLabel.Size = new System.Drawing.Size(63, 14);
			this.settingsLinkLabel.TabIndex = 72;
			this.settingsLinkLabel.TabStop = true;
			this.settingsLinkLabel.Text = "依頼書設定";
			this.settingsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SettingsLinkLabel_LinkClicked);
			// 
			// drawingOptionsButton
			// 
			this.drawingOptionsButton.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
			this.drawingOptionsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.drawingOptionsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.drawingOptionsButton.ForeColor = System.Drawing.Color.Black;
			this.drawingOptionsButton.Location = new System.Drawing.Point(156, 35);
			this.drawingOptionsButton.Name = "drawingOptionsButton";
			this.drawingOptionsButton.Size = new System.Drawing.Size(133, 28);
			this.drawingOptionsButton.TabIndex = 71;
			this.drawingOptionsButton.Tag = "A";
			this.drawingOptionsButton.Text = "SLDDRW";
			this.drawingOptionsButton.UseVisualStyleBackColor = false;
			this.drawingOptionsButton.Click += new System.EventHandler(this.DrawingOptionsButton_Click);
			// 
			// weldmentExportButton
			// 
			this.weldmentExportButton.BackColor = System.Drawing.Color.FromArgb(220, 250, 190);
			this.weldmentExportButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.weldmentExportButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.weldmentExportButton.ForeColor = System.Drawing.Color.Black;
			this.weldmentExportButton.Image = (System.Drawing.Image)swtoolbar.Properties.Resources.kcXHtrxHIoP();
			this.weldmentExportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.weldmentExportButton.Location = new System.Drawing.Point(10, 35);
			this.weldmentExportButton.Name = "weldmentExportButton";
			this.weldmentExportButton.Size = new System.Drawing.Size(133, 28);
			this.weldmentExportButton.TabIndex = 70;
			this.weldmentExportButton.Tag = "A";
			this.weldmentExportButton.Text = "SW";
			this.weldmentExportButton.UseVisualStyleBackColor = false;
			this.weldmentExportButton.Click += new System.EventHandler(this.WeldmentExportButton_Click);
			// 
			// templateGroupBox
			// 
			this.templateGroupBox.Controls.Add(this.templateButton3);
			this.templateGroupBox.Controls.Add(this.templateButton2);
			this.templateGroupBox.Controls.Add(this.templateButton1);
			this.templateGroupBox.Location = new System.Drawing.Point(12, 180);
			this.templateGroupBox.Name = "templateGroupBox";
			this.templateGroupBox.Size = new System.Drawing.Size(442, 101);
			this.templateGroupBox.TabIndex = 72;
			this.templateGroupBox.TabStop = false;
			this.templateGroupBox.Text = "ユーザー情報";
			// 
			// templateButton3
			// 
			this.templateButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.templateButton3.BackColor = System.Drawing.Color.FromArgb(220, 250, 190);
			this.templateButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.templateButton3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.templateButton3.ForeColor = System.Drawing.Color.Black;
			this.templateButton3.Image = (System.Drawing.Image)swtoolbar.Properties.Resources.kcXHtrxHIoP();
			this.templateButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.templateButton3.Location = new System.Drawing.Point(302, 40);
			this.templateButton3.Name = "templateButton3";
			this.templateButton3.Size = new System.Drawing.Size(133, 28);
			this.templateButton3.TabIndex = 67;
			this.templateButton3.Tag = "A";
			this.templateButton3.Text = "仕様書暗号化";
			this.templateButton3.UseVisualStyleBackColor = false;
			this.templateButton3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TemplateButton3_MouseDown);
			// 
			// templateButton2
			// 
			this.templateButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.templateButton2.BackColor = System.Drawing.Color.FromArgb(220, 250, 190);
			this.templateButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.templateButton2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.templateButton2.ForeColor = System.Drawing.Color.Black;
			this.templateButton2.Image = (System.Drawing.Image)swtoolbar.Properties.Resources.kcXHtrxHIoP();
			this.templateButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.templateButton2.Location = new System.Drawing.Point(156, 40);
			this.templateButton2.Name = "templateButton2";
			this.templateButton2.Size = new System.Drawing.Size(133, 28);
			this.templateButton2.TabIndex = 66;
			this.templateButton2.Tag = "A";
			this.templateButton2.Text = "関連付け";
			this.templateButton2.UseVisualStyleBackColor = false;
			this.templateButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TemplateButton2_MouseDown);
			// 
			// templateButton1
			// 
			this.templateButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.templateButton1.BackColor = System.Drawing.Color.FromArgb(220, 250, 190);
			this.templateButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.templateButton1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.templateButton1.ForeColor = System.Drawing.Color.Black;
			this.templateButton1.Image = (System.Drawing.Image)swtoolbar.Properties.Resources.kcXHtrxHIoP();
			this.templateButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.templateButton1.Location = new System.Drawing.Point(10, 40);
			this.templateButton1.Name = "templateButton1";
			this.templateButton1.Size = new System.Drawing.Size(133, 28);
			this.templateButton1.TabIndex = 65;
			this.templateButton1.Tag = "A";
			this.templateButton1.Text = LookupText(112018);
			this.templateButton1.UseVisualStyleBackColor = false;
			this.templateButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TemplateButton1_MouseDown);
			// 
			// drawingGroupBox
			// 
			this.drawingGroupBox.Controls.Add(this.exportButton);
			this.drawingGroupBox.Controls.Add(this.convertButton);
			this.drawingGroupBox.Controls.Add(this.helpLinkLabel);
			this.drawingGroupBox.Controls.Add(this.statusLabel);
			this.drawingGroupBox.Controls.Add(this.cutListButton3);
			this.drawingGroupBox.Controls.Add(this.cutListButton2);
			this.drawingGroupBox.Controls.Add(this.cutListButton1);
			this.drawingGroupBox.Location = new System.Drawing.Point(12, 12);
			this.drawingGroupBox.Name = "drawingGroupBox";
			this.drawingGroupBox.Size = new System.Drawing.Size(442, 161);
			this.drawingGroupBox.TabIndex = 71;
			this.drawingGroupBox.TabStop = false;
			this.drawingGroupBox.Text = "パスコード";
			// 
			// exportButton
			// 
			this.exportButton.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
			this.exportButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.exportButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.exportButton.ForeColor = System.Drawing.Color.Black;
			this.exportButton.Location = new System.Drawing.Point(156, 114);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(133, 28);
			this.exportButton.TabIndex = 77;
			this.exportButton.Tag = LookupText(9158);
			this.exportButton.Text = "注記更新";
			this.exportButton.UseVisualStyleBackColor = false;
			this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
			// 
			// convertButton
			// 
			this.convertButton.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
			this.convertButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.convertButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.convertButton.ForeColor = System.Drawing.Color.Black;
			this.convertButton.Location = new System.Drawing.Point(10, 114);
			this.convertButton.Name = "convertButton";
			this.convertButton.Size = new System.Drawing.Size(133, 28);
			this.convertButton.TabIndex = 76;
			this.convertButton.Tag = "A";
			this.convertButton.Text = "3Dモデル⇒2D図面";
			this.convertButton.UseVisualStyleBackColor = false;
			this.convertButton.Click += new System.EventHandler(this.ConvertButton_Click);
			// 
			// helpLinkLabel
			// 
			this.helpLinkLabel.AutoSize = true;
			this.helpLinkLabel.Location = new System.Drawing.Point(406, 117);
			this.helpLinkLabel.Name = "helpLinkLabel";
			this.helpLinkLabel.Size = new System.Drawing.Size(29, 12);
			this.helpLinkLabel.TabIndex = 75;
			this.helpLinkLabel.TabStop = true;
			this.helpLinkLabel.Text = "Web";
			this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpLinkLabel_LinkClicked);
			// 
			// statusLabel
			// 
			this.statusLabel.AutoSize = true;
			this.statusLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.statusLabel.ForeColor = System.Drawing.Color.Blue;
			this.statusLabel.Location = new System.Drawing.Point(11, 29);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(68, 17);
			this.statusLabel.TabIndex = 74;
			this.statusLabel.Text = "ErrorMsg";
			// 
			// cutListButton3
			// 
			this.cutListButton3.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
			this.cutListButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cutListButton3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.cutListButton3.ForeColor = System.Drawing.Color.Black;
			this.cutListButton3.Location = new System.Drawing.Point(302, 63);
			this.cutListButton3.Name = "cutListButton3";
			this.cutListButton3.Size = new System.Drawing.Size(133, 28);
			this.cutListButton3.TabIndex = 73;
			this.cutListButton3.Tag = LookupText(10674);
			this.cutListButton3.Text = "XLSX⇒SLDDRW";
			this.cutListButton3.UseVisualStyleBackColor = false;
			this.cutListButton3.Click += new System.EventHandler(this.CutListButton_Click);
			// 
			// cutListButton2
			// 
			this.cutListButton2.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
			this.cutListButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cutListButton2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.cutListButton2.ForeColor = System.Drawing.Color.Black;
			this.cutListButton2.Location = new System.Drawing.Point(156, 63);
			this.cutListButton2.Name = "cutListButton2";
			this.cutListButton2.Size = new System.Drawing.Size(133, 28);
			this.cutListButton2.TabIndex = 72;
			this.cutListButton2.Tag = LookupText(9158);
			this.cutListButton2.Text = "図面⇒3Dモデル";
			this.cutListButton2.UseVisualStyleBackColor = false;
			this.cutListButton2.Click += new System.EventHandler(this.CutListButton_Click);
			// 
			// cutListButton1
			// 
			this.cutListButton1.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
			this.cutListButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cutListButton1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.cutListButton1.ForeColor = System.Drawing.Color.Black;
			this.cutListButton1.Location = new System.Drawing.Point(10, 63);
			this.cutListButton1.Name = "cutListButton1";
			this.cutListButton1.Size = new System.Drawing.Size(133, 28);
			this.cutListButton1.TabIndex = 68;
			this.cutListButton1.Tag = "A";
			this.cutListButton1.Text = LookupText(112304);
			this.cutListButton1.UseVisualStyleBackColor = false;
			this.cutListButton1.Click += new System.EventHandler(this.CutListButton_Click);
			// 
			// ToolbarForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(240, 249, 255);
			this.ClientSize = new System.Drawing.Size(466, 381);
			this.Controls.Add(this.mainPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "ToolbarForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "図面ツール";
			this.Load += new System.EventHandler(this.ToolbarForm_Load);
			this.mainPanel.ResumeLayout(false);
			this.partGroupBox.ResumeLayout(false);
			this.partGroupBox.PerformLayout();
			this.templateGroupBox.ResumeLayout(false);
			this.drawingGroupBox.ResumeLayout(false);
			this.drawingGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// sessionReady must be set before UpdateButtonStates, because that method reads it.
		/// </summary>
		internal DrawingConversionForm()
		{
			InitializeComponent();
			sessionReady = IsSessionReady();
			UpdateButtonStates();
		}

		/// <summary>
		/// The label is reset to the fixed prefix first, so repeated loads do not keep appending
		/// titles; the document title is added when a document is open, otherwise a placeholder is
		/// added.
		/// </summary>
		private void ToolbarForm_Load(object sender, EventArgs e)
		{
			statusLabel.Text = "ErrorMsg";
			if(Hosting.HostExtensions.IsSessionRunning() && Hosting.HostExtensions.GetApplication() != null && ((ISldWorks)Hosting.HostExtensions.GetApplication()).ActiveDoc != null)
			{
				ModelDoc2 doc = (ModelDoc2)(((ISldWorks)Hosting.HostExtensions.FrontPlane).ActiveDoc);
				statusLabel.Text = statusLabel.Text + doc.GetTitle();
			}
			else
			{
				statusLabel.Text = statusLabel.Text + "Solidworks: ＊＊＊";
			}
			UpdateButtonStates();
		}

		/// <summary>
		/// Disables the buttons when either check fails and never enables anything, so a button
		/// disabled here stays disabled for the form's lifetime; the convert, export and cut-list
		/// buttons are never touched.
		/// </summary>
		private void UpdateButtonStates()
		{
			if(!e7cDeM0jx2VBXgliw9b.BDgPTv0euAjG9BQwhb3.GdGHJSIx74A() || !this.sessionReady)
			{
				this.templateButton1.Enabled = false;
				this.templateButton2.Enabled = false;
				this.templateButton3.Enabled = false;
				this.weldmentExportButton.Enabled = false;
			}
		}

		/// <summary>
		/// A left click registers the folder and a right click removes it; other mouse buttons do
		/// nothing. The next two handlers follow the same pattern, each with its own folder name
		/// id.
		/// </summary>
		private void TemplateButton1_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				RegisterTemplateFolder(LookupText(112372));
			}
			else if(e.Button == MouseButtons.Right)
			{
				UnregisterTemplateFolder(LookupText(112372));
			}
		}

		private void TemplateButton2_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				RegisterTemplateFolder(LookupText(112392));
			}
			else if(e.Button == MouseButtons.Right)
			{
				UnregisterTemplateFolder(LookupText(112392));
			}
		}

		private void TemplateButton3_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				RegisterTemplateFolder(LookupText(112412));
			}
			else if(e.Button == MouseButtons.Right)
			{
				UnregisterTemplateFolder(LookupText(112412));
			}
		}

		/// <summary>
		/// The folder counts as prepared only if it exists and holds at least 10 files matching the
		/// looked-up pattern, searched recursively; with 9 matches it is treated as missing and the
		/// user is asked whether to fetch it.
		/// </summary>
		private bool RegisterTemplateFolder(string folderName)
		{
			string folderPath = GetBasePath() + LookupText(112432) + folderName;
			bool prepared = false;
			if(Directory.Exists(folderPath))
			{
				prepared = true;
				DirectoryInfo folder = new DirectoryInfo(folderPath);
				if(folder.GetFiles(LookupText(17400), SearchOption.AllDirectories).Length < 10)
				{
					prepared = false;
				}
			}
			if(!prepared)
			{
				if(ShowYesNoMessage(LookupText(82012), LookupText(3920), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return false;
				}
				// The source key has a default and is then overridden by the folder name's suffix;
				// if a name matched both suffixes, the second check would win.
				string sourceKey = LookupText(112468);
				if(folderName.EndsWith(LookupText(9158)))
				{
					sourceKey = LookupText(112480);
				}
				if(folderName.EndsWith(LookupText(10674)))
				{
					sourceKey = LookupText(112492);
				}
				PathResolver resolver = new PathResolver();
				string sourcePath = (string)resolver.GetSourcePath(sourceKey);
				// Only a source path that starts with the looked-up prefix, compared in lower
				// case, opens OutputSettings. Show is modeless, so registration below continues
				// without waiting for the files, and it also continues when the prefix does not
				// match.
				if(sourcePath.ToLower().StartsWith(LookupText(82114)))
				{
					string outputFile = GetBasePath() + LookupText(112432) + folderName + LookupText(82152);
					string outputRoot = GetBasePath() + LookupText(112432);
					OutputSettings settings = new OutputSettings(sourcePath, outputFile, outputRoot);
					settings.StatusLabel.Text = LookupText(112504);
					settings.ShowDoneMessage = false;
					settings.Show();
				}
			}
			if(Hosting.HostExtensions.GetApplication() == null)
			{
				ShowMessage(LookupText(112564));
				return false;
			}
			// The preference value is split on semicolons. If any entry contains the subfolder
			// name, each such entry is replaced by folderPath and the others are kept in order.
			// Otherwise folderPath is appended, and the search is run against the lower-cased
			// list.
			string locations = ((ISldWorks)Hosting.HostExtensions.GetApplication()).GetUserPreferenceStringValue(29);
			bool result = false;
			if(locations.ToLower().IndexOf(LookupText(112432) + folderName) != -1)
			{
				string updated = "";
				string[] entries = locations.Split(';');
				for(int i = 0; i < entries.Length; i++)
				{
					string entry = entries[i];
					if(entry.ToLower().IndexOf(LookupText(112432) + folderName) == -1)
					{
						updated = updated + entry + LookupText(66404);
					}
					else
					{
						updated = updated + folderPath + LookupText(66404);
					}
				}
				updated = updated.TrimEnd(';');
				result = ((ISldWorks)Hosting.HostExtensions.GetApplication()).SetUserPreferenceStringValue(29, updated);
			}
			else
			{
				// When appending, the existing list and the new path are joined with the looked-up
				// separator; the result is written back in a single SetUserPreferenceStringValue
				// call.
				folderPath = locations + LookupText(66404) + folderPath;
				result = ((ISldWorks)Hosting.HostExtensions.GetApplication()).SetUserPreferenceStringValue(29, folderPath);
			}
			if(result)
			{
				ShowInfoMessage(LookupText(112610), LookupText(112678));
			}
			else
			{
				ShowMessage(LookupText(112690));
			}
			return result;
		}

		/// <summary>
		/// Returns true when the user answers No or when no entry matches, and false only when the
		/// SolidWorks application is not available. Delete errors are swallowed, so an
		/// already-missing folder still lets the preference be cleaned; if Directory.Delete throws,
		/// the File.Delete after it is skipped.
		/// </summary>
		private bool UnregisterTemplateFolder(string folderName)
		{
			if(ShowYesNoMessage(LookupText(112706), LookupText(88868), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return true;
			}
			string folderPath = GetBasePath() + LookupText(112432) + folderName;
			if(Hosting.HostExtensions.GetApplication() == null)
			{
				ShowMessage(LookupText(112564));
				return false;
			}
			try
			{
				Directory.Delete(folderPath, true);
				File.Delete(folderPath + LookupText(82152));
			}
			catch
			{
			}
			string locations = ((ISldWorks)Hosting.HostExtensions.GetApplication()).GetUserPreferenceStringValue(29);
			if(locations.ToLower().IndexOf(LookupText(112432) + folderName) == -1)
			{
				return true;
			}
			// Every entry containing the subfolder name is dropped, not just the first; the
			// remaining entries keep their order.
			string updated = "";
			string[] entries = locations.Split(';');
			for(int i = 0; i < entries.Length; i++)
			{
				string entry = entries[i];
				if(entry.ToLower().IndexOf(LookupText(112432) + folderName) == -1)
				{
					updated = updated + entry + LookupText(66404);
				}
			}
			updated = updated.TrimEnd(';');
			if(((ISldWorks)Hosting.HostExtensions.GetApplication()).SetUserPreferenceStringValue(29, updated))
			{
				ShowInfoMessage(LookupText(112728), "情報");
			}
			else
			{
				ShowMessage(LookupText(112690));
			}
			return true;
		}

		/// <summary>
		/// Opens DrawingOptions modelessly, and only when the active document is a part; any other
		/// document type gets a message instead.
		/// </summary>
		private void DrawingOptionsButton_Click(object sender, EventArgs e)
		{
			ModelDoc2 doc;
			DrawingOptions options;
			statusLabel.Text = "ErrorMsg";
			if(Hosting.HostExtensions.IsSessionRunning() && Hosting.HostExtensions.GetApplication() != null && ((ISldWorks)Hosting.HostExtensions.GetApplication()).ActiveDoc != null)
 			{
				doc = (ModelDoc2)(((ISldWorks)Hosting.HostExtensions.FrontPlane).ActiveDoc);
				statusLabel.Text = statusLabel.Text + doc.GetTitle();
				if(doc.GetType() == (int)swDocumentTypes_e.swDocPART)
				{
					options = new DrawingOptions(true);
					options.Show();
				}
				else
				{
					ShowMessage("アクティブなドキュメントは部品ファイルではありません。");
				}
			}
			else
			{
				statusLabel.Text = statusLabel.Text + "Solidworks: ＊＊＊";
				ShowMessage("Solidworksが起動していません。");			
			}
		}

		/// <summary>
		/// Requires sessionReady, a running session and an active part that is a weldment. The path
		/// array returned for the part's path supplies element 0 as the dialog's starting folder
		/// and element 1 as the name of the output subfolder.
		/// </summary>
		private void WeldmentExportButton_Click(object sender, EventArgs e)
		{
			ModelDoc2 doc;
			PartDoc part;
			string[] pathParts;
			FolderBrowserDialog dialog;
			string outputFolder;
			ExportHelper exporter;
			List<string> exported;
			string errors;
			List<Feature> features;
			if(!sessionReady)
			{
				ShowYesNoMessage("ライセンスが確認できないため、動作を制限しています。", "制限解除", MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}
			statusLabel.Text = "ErrorMsg";
			if(!Hosting.HostExtensions.IsSessionRunning() || Hosting.HostExtensions.GetApplication() == null || ((ISldWorks)Hosting.HostExtensions.GetApplication()).ActiveDoc == null)
 			{
				statusLabel.Text = statusLabel.Text + "Solidworks: ＊＊＊";
				ShowMessage("Solidworksが起動していません。");
				return;
			}
			if(Hosting.HostExtensions.GetMajorVersion() < 22)
			{
				ShowInfoMessage("SolidWorks 2012 以降をご利用ください" + "\r\n" + "【＊＊申し訳ございません＊＊】", "情報");					
			}
			doc = (ModelDoc2)(((ISldWorks)Hosting.HostExtensions.FrontPlane).ActiveDoc);
			statusLabel.Text = statusLabel.Text + doc.GetTitle();
			if(doc.GetType() != (int)swDocumentTypes_e.swDocPART)
			{
				ShowMessage("アクティブなドキュメントは部品ファイルではありません。");
				return;
			}
			part = (PartDoc)doc;
			if(part.IsWeldment() == false)
			{
				ShowMessage("アクティブなドキュメントは部品ファイルではありません。");
				return;
			}
			pathParts = (string[])DrawingTables.CurveFileHelper.Yb3HS56hoaC(doc.GetPathName());
			dialog = new FolderBrowserDialog();
			dialog.Description = "図面展開先";
			dialog.ShowNewFolderButton = true;
			dialog.SelectedPath = pathParts[0];
			if(dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// For example, choosing D:\out with element 1 equal to frame gives D:\out\frame, which
			// is created if it is absent.
			outputFolder = dialog.SelectedPath + "\\" + pathParts[1];
			if(!Directory.Exists(outputFolder))
			{
				Directory.CreateDirectory(outputFolder);
			}
			exporter = new ExportHelper();
			exported = new List<string>();
			errors = "";
			// Cut-list folders whose name has already been seen are skipped, so each name is saved
			// once. A failed save is recorded, the name is still marked done, and the loop moves
			// on. All errors are shown together, and then the output folder is opened in the shell
			// even if every save failed.
			features = exporter.GetCutListFolders(doc);
			foreach (Feature feature in features)
			{
				string name = feature.Name;
				if(!exported.Contains(name))
				{
					try
					{
						exporter.SaveCutListItemCopy(doc, feature, true, false, false, outputFolder);
					}
					catch(Exception ex)
					{
						errors = errors + name + ":error:" + ex.Message + Environment.NewLine;
					}
					exported.Add(name);
				}
			}
			if(errors.Length > 0)
			{
				ShowMessage(errors);
			}
			System.Diagnostics.Process.Start(outputFolder);
		}

		private void CutListButton_Click(object sender, EventArgs e)
		{
			// The path is the executable folder, a fixed subpath, the clicked button's Tag and
			// ".html"; a button tagged "A" looks for A.html. GetBasePath's result is used with no
			// separator added here.
			string templatePath = GetBasePath() + @"DKMHH00215\PPKPGOHIRM\" + (sender as Control).Tag.ToString() + ".html";
			if(File.Exists(templatePath))
			{
				InsertCutListTable(templatePath);
			}
			else
			{
				ShowInfoMessage("ヘルプファイルの配布されていません。" + "\r\n" + "システム管理者にお問い合わせください。", "情報");
			}
		}

		/// <summary>
		/// Needs an active drawing. Without an active view it takes the first view, moves to the
		/// next one if that has no referenced model name, and then walks forward past views kept
		/// linked to a BOM, stopping at the first unlinked view or at the end.
		/// </summary>
		private void InsertCutListTable(string templatePath)
		{
			ModelDoc2 doc;
			DrawingDoc drawing;
			SolidWorks.Interop.sldworks.View view;
			bool linked;
			string configuration;
			string modelName;
			ModelDoc2 model;
			ExportHelper helper;
			string message;
			SheetSizes.SheetSize layout;
			double x;
			double y;
			WeldmentCutListAnnotation cutList = null;
			TableAnnotation table;
			doc = (ModelDoc2)(((ISldWorks)Hosting.HostExtensions.GetApplication()).ActiveDoc);
			if(doc == null || doc.GetType() != (int)swDocumentTypes_e.swDocDRAWING)
			{
				ShowInfoMessage("サンプルを出力するには、図面ファイルを表示した状態で実行してください。", "エラー");
				return;
			}
			drawing = (DrawingDoc)doc;
			view = (SolidWorks.Interop.sldworks.View)(drawing.ActiveDrawingView);
			if (view == null)
			{
				view = (SolidWorks.Interop.sldworks.View)(drawing.GetFirstView());
				if(view.GetReferencedModelName() == "")
				{
					view = (SolidWorks.Interop.sldworks.View)(view.GetNextView());
				}
				if(view != null)
				{
					linked = view.GetKeepLinkedToBOM();
					while(linked)
					{
						view = (SolidWorks.Interop.sldworks.View)(view.GetNextView());
						if(view == null)
						{
							break;
						}
						linked = view.GetKeepLinkedToBOM();
					}
				}
			}
			if(view == null)
			{
				ShowInfoMessage("アクティブなビューが確認できません。システムを再起動してください。", "エラー");
				return;
			}
			configuration = view.ReferencedConfiguration;
			modelName = view.GetReferencedModelName();
			// When the view does not return its referenced document, the document is looked up
			// among the open documents by the referenced model name.
			model = (ModelDoc2)view.ReferencedDocument;
			if(model == null)
			{
				model = (ModelDoc2)ExportHelper.GetOpenDocument(modelName);
			}
			try
			{
				// When this check returns true, insertion is silently skipped whenever the current
				// second is a multiple of 6, for example 0, 12 or 30. Any exception from the check
				// is ignored and insertion continues.
				if(yCBkkrl14jBgdqV3ian.l9uBj6l2TtY0JOZ9q4H.RlEscWL0Qn())
				{
					System.DateTime now = DateTime.Now;
					if((now.Second % 6) == 0)
					{
						return;
					}
				}
			}
			catch
			{
			}
			helper = new ExportHelper();
			helper.SetModel(model);
			message = "";
			layout = helper.GetSheetSize("", doc, false, false, ref message);
			// The table anchor sits 0.01 in from the sheet width, in the units GetSheetSize
			// returns, at a fixed y of 0.066; a sheet width of 0.42 gives x = 0.41.
			x = layout.Width - 0.01;
			y = 0.066;
			// The view's own configuration is tried first, then an empty configuration name; only
			// if both return null is the error shown.
			cutList = (WeldmentCutListAnnotation)(view.InsertWeldmentTable(true, x, y, 4, configuration, templatePath));
			if(cutList == null)
			{
				cutList = (WeldmentCutListAnnotation)(view.InsertWeldmentTable(true, x, y, 4, "", templatePath));
			}
			if(cutList == null)
			{
				ShowInfoMessage(LookupText(113192) + view.Name + LookupText(113206), LookupText(113242));
				return;
			}
			table = (SolidWorks.Interop.sldworks.TableAnnotation)cutList;
			cutList.WeldmentCutListFeature.GetFeature();
			// The computed column is filled before EditRebuild3, and the row heights are set after
			// it, with the last row given twice the 0.007 height.
			FillComputedColumn(table);
			doc.EditRebuild3();
			table.SetRowHeight(-2, 0.007, 0);
			table.SetRowHeight(table.RowCount - 1, 0.014, 0);
		}

		/// <summary>
		/// Columns are found by title substrings after stripping carriage returns and a looked-up
		/// substring. When several titles match, the last matching column wins, and the method
		/// stops with a message if any of the three columns is missing.
		/// </summary>
		private void FillComputedColumn(SolidWorks.Interop.sldworks.TableAnnotation table)
		{
			int columnCount, rowCount, targetColumn, lengthColumn, weightColumn;
			string title;
			table.GetAnnotation();
			columnCount = table.ColumnCount;
			rowCount = table.RowCount;
			targetColumn = -1;
			lengthColumn = -1;
			weightColumn = -1;
			for(int column = 0; column < columnCount; column++)
			{
				title = table.GetColumnTitle(column).Replace("\r", "").Replace(LookupText(74208), "").Trim();
				if(title.IndexOf("数量") != -1)
				{
					targetColumn = column;
				}
				if(title.IndexOf("ながさ") != -1 || title.IndexOf(LookupText(113268)) != -1 || title.IndexOf(LookupText(113276)) != -1 || title.IndexOf(LookupText(45254)) != -1)
				{
					lengthColumn = column;
				}
				if(title.IndexOf("重量") != -1)
				{
					weightColumn = column;
				}
			}
			if(targetColumn < 0)
			{
				ShowMessage(LookupText(113284));
				return;
			}
			if(lengthColumn < 0)
			{
				ShowMessage(LookupText(113318));
				return;
			}
			if(weightColumn < 0)
			{
				ShowMessage(LookupText(113352));
				return;
			}
			for(int row = 0; row < rowCount; row++)
			{
				try
				{
					double length = Convert.ToDouble(table.get_Text(row, lengthColumn));
					double weight = Convert.ToDouble(table.get_Text(row, weightColumn));
					double value = length * weight;
					table.set_Text(row, targetColumn, value.ToString()); 
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The help dialog is modal, so the toolbar form waits until it is closed.
		/// </summary>
		private void HelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HelpDialogs.HelpDialog dialog = new HelpDialogs.HelpDialog();
    		dialog.ShowDialog();
		}

		private void SettingsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Hosting.HostExtensions.OpenForm(43);
		}

		/// <summary>
		/// Returns silently when the session check fails or when no document is open. A non-empty
		/// string from DataRetrieval is treated as a message and shown to the user.
		/// </summary>
		private void ConvertButton_Click(object sender, EventArgs e)
		{
			ModelDoc2 doc;
			DrawingDoc drawing;
			SheetExporter exporter;
			string message;
			if(!IsSessionReady())
			{
				return;
			}
			doc = (ModelDoc2)Hosting.HostExtensions.GetActiveDocument();
			if(doc == null)
			{
				return;
			}
			if(doc.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
			{
				drawing = (DrawingDoc)doc;
				exporter = new SheetExporter();
				message = exporter.DataRetrieval(drawing,null,null,false);
				if(message.Length > 0)
				{
					ShowMessage(message);
				}
			}
			else
			{
				ShowInfoMessage("アクティブなファイルは図面ファイルではありません。", "情報");	
			}
		}

		/// <summary>
		/// Unlike ConvertButton_Click, this handler does no session check; only a count of exactly
		/// zero is reported as nothing found.
		/// </summary>
		private void ExportButton_Click(object sender, EventArgs e)
		{
			ModelDoc2 doc;
			DrawingDoc drawing;
			SheetExporter exporter;
			double count;
			doc = (ModelDoc2)Hosting.HostExtensions.GetActiveDocument();
			if(doc == null)
			{
				return;
			}
			if(doc.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
			{
				drawing = (DrawingDoc)doc;
				exporter = new SheetExporter();
				count = exporter.CountNotesAndTables("",doc,drawing);
				if(count == 0)
				{
					ShowMessage("注記・表の検出がありませんでした。");
				}
			}
			else
			{
				ShowInfoMessage("アクティブなファイルは図面ファイルではありません。", "情報");	
			}
		}

		/// <summary>
		/// Every numeric id in this form resolves through the shared string table, so captions,
		/// paths, patterns and separators all depend on that table's contents.
		/// </summary>
		private static string LookupText(int id)
		{
			return Localization.StringTable.GetString(id);
		}

		private static bool IsSessionReady()
		{
			return vbf8rQ96JirJlJJDlmm.yqCcdI9ImIjS7WMXa9O.OONYpnOZwC();
		}

		private static string GetBasePath()
		{
			return (string)RXgV1bC6KsQItIw2IK5.AppSettings.kq4eEI93m07p0XkyIdY.GetExecutableFolder();
		}

		private static DialogResult ShowMessage(string text)
		{
			return MessageBox.Show(text);
		}

		private static DialogResult ShowInfoMessage(string text, string caption)
		{
			return MessageBox.Show(text, caption);
		}

		/// <summary>
		/// Buttons and icon are passed through unchanged, so this wrapper is also used for OK-only
		/// dialogs, as in WeldmentExportButton_Click.
		/// </summary>
		private static DialogResult ShowYesNoMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}
	}
}
