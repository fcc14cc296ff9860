/*
 * Builds a fixed-size dialog with a group box and OK/Cancel buttons, all labelled from a numbered
 * string table; the static constructor readies embedded resources before those lookups.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OptionSelection
{
    internal partial class OptionsDialog : Form
    {
	private IContainer components;
	private GroupBox groupBox;
	private Button okButton;
	private Button cancelButton;
	/// <summary>
	/// Set to an empty string by the constructor before any controls exist.
	/// </summary>
	internal object SelectedValue;

	protected override void Dispose(bool disposing)
	{
	    // components may stay null when nothing was added to it.
	    if (disposing && components != null)
	    {
		components.Dispose();
	    }
	    // Base disposal runs whether or not components existed, releasing the form's handle and
	    // its child controls.
	    base.Dispose(disposing);
	}

	/// <summary>
	/// Runs from the constructor after the call above, so every control is created here;
	/// ResumeLayout(false) defers the layout pass until the form is first shown.
	/// </summary>
	private void InitializeComponent()
	{
	    groupBox = new GroupBox();
	    okButton = new Button();
	    cancelButton = new Button();
	    this.SuspendLayout();

	    groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
	    groupBox.Location = new Point(13, 25);
	    groupBox.Name = StringResources.StringTable.GetString(14326);
	    groupBox.Size = new Size(477, 214);
	    groupBox.TabIndex = 0;
	    groupBox.TabStop = false;
	    groupBox.Text = StringResources.StringTable.GetString(323194);

	    okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
	    okButton.BackColor = Color.FromArgb(180, 250, 180);
	    okButton.DialogResult = DialogResult.OK;
	    okButton.FlatStyle = FlatStyle.Flat;
	    okButton.Location = new Point(155, 266);
	    okButton.Name = StringResources.StringTable.GetString(14180);
	    okButton.Size = new Size(71, 23);
	    okButton.TabIndex = 53;
	    okButton.Text = StringResources.StringTable.GetString(323228);
	    okButton.UseVisualStyleBackColor = false;
	    okButton.Click += new EventHandler(this.OkButtonClick);

	    cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
	    cancelButton.BackColor = Color.FromArgb(180, 250, 180);
	    cancelButton.DialogResult = DialogResult.Cancel;
	    cancelButton.FlatStyle = FlatStyle.Flat;
	    cancelButton.Location = new Point(251, 266);
	    cancelButton.Name = StringResources.StringTable.GetString(5276);
	    cancelButton.Size = new Size(71, 23);
	    cancelButton.TabIndex = 54;
	    cancelButton.Text = StringResources.StringTable.GetString(323236);
	    cancelButton.UseVisualStyleBackColor = false;

	    this.AutoScaleDimensions = new SizeF(6f, 12f);
	    this.AutoScaleMode = AutoScaleMode.Font;
	    this.BackColor = Color.FromArgb(240, 249, 255);
	    this.ClientSize = new Size(505, 317);
	    this.Controls.Add(cancelButton);
	    this.Controls.Add(okButton);
	    this.Controls.Add(groupBox);
	    this.FormBorderStyle = FormBorderStyle.FixedSingle;
	    this.MaximizeBox = false;
	    this.MinimizeBox = false;
	    this.Name = StringResources.StringTable.GetString(323244);
	    this.ShowIcon = false;
	    this.ShowInTaskbar = false;
	    this.StartPosition = FormStartPosition.CenterParent;
	    this.Text = StringResources.StringTable.GetString(323262);
	    this.Load += new EventHandler(this.FormLoad);
	    this.ResumeLayout(false);
	}

	internal OptionsDialog(Hashtable settings, string title)
	{
	    SelectedValue = "";
	    InitializeComponent();
	}

	private void FormLoad(object sender, EventArgs e)
	{
	}

	private void OkButtonClick(object sender, EventArgs e)
	{
	}

	static OptionsDialog()
	{
	    // Runs once before first use, ahead of any string-table lookups in InitializeComponent.
	    EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
	}
    }
}
