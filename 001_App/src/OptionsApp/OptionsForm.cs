/*
 * Builds a fixed-size options window with four blue radio buttons in a left column and ten check
 * boxes in a right column, with every control name and caption fetched by numeric id through
 * GetLocalizedText. The static constructor runs InitializeStatics once before any instance exists,
 * and each instance constructor runs InvokeStartup before InitializeComponent. InitializeComponent
 * sets up each control directly and then attaches it through small static wrappers that cast an
 * object argument to the needed Windows Forms type and set one property or hook one event.
 */
namespace OptionsApp {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	partial class OptionsForm : Form {
		/// <summary>
		/// InitializeComponent does not assign this, so Dispose skips it unless other code fills
		/// it.
		/// </summary>
		private IContainer components = null;
		private RadioButton radioButton3;
		private CheckBox checkBox1;
		private CheckBox checkBox7;
		private CheckBox checkBox2;
		private CheckBox checkBox9;
		private CheckBox checkBox3;
		private CheckBox checkBox8;
		private CheckBox checkBox6;
		private CheckBox checkBox4;
		private CheckBox checkBox5;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton4;
		private CheckBox checkBox10;
		/// <summary>
		/// Releases components only on an explicit dispose (disposing true), not from the
		/// finalizer, and then always lets Form free its handle and child controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Layout is suspended until every control is configured and added, so the form lays out
		/// once rather than after each change. All four radio buttons sit directly on the form and
		/// so form one group: radioButton2 starts checked, and checking any other clears it. Check
		/// boxes 2, 3, 4, 5, 6 and 9 start checked.
		/// </summary>
		private void InitializeComponent() {
			checkBox4 = new CheckBox();
			radioButton4 = new RadioButton();
			checkBox9 = new CheckBox();
			radioButton1 = new RadioButton();
			radioButton2 = new RadioButton();
			checkBox3 = new CheckBox();
			checkBox7 = new CheckBox();
			checkBox1 = new CheckBox();
			checkBox5 = new CheckBox();
			checkBox2 = new CheckBox();
			checkBox6 = new CheckBox();
			checkBox8 = new CheckBox();
			radioButton3 = new RadioButton();
			checkBox10 = new CheckBox();
			this.SuspendLayout();
			// 
			// checkBox4
			// 
			checkBox4.AutoSize = true;
			checkBox4.Checked = true;
			checkBox4.CheckState = CheckState.Checked;
			checkBox4.Location = new Point(205, 117);
			checkBox4.Name = GetLocalizedText(194728);
			checkBox4.Size = new Size(108, 16);
			checkBox4.TabIndex = 47;
			checkBox4.Text = GetLocalizedText(194764);
			checkBox4.UseVisualStyleBackColor = true;
			// 
			// radioButton4
			// 
			radioButton4.AutoSize = true;
			radioButton4.ForeColor = Color.Blue;
			radioButton4.Location = new Point(33, 122);
			radioButton4.Name = GetLocalizedText(194930);
			radioButton4.Size = new Size(125, 16);
			radioButton4.TabIndex = 41;
			radioButton4.Text = GetLocalizedText(194952);
			radioButton4.UseVisualStyleBackColor = true;
			// 
			// checkBox9
			// 
			checkBox9.AutoSize = true;
			checkBox9.Checked = true;
			checkBox9.CheckState = CheckState.Checked;
			checkBox9.Location = new Point(205, 277);
			checkBox9.Name = GetLocalizedText(194484);
			checkBox9.Size = new Size(132, 16);
			checkBox9.TabIndex = 50;
			checkBox9.Text = GetLocalizedText(194524);
			checkBox9.UseVisualStyleBackColor = true;
			checkBox9.CheckedChanged += new EventHandler(checkBox9_CheckedChanged);
			// 
			// radioButton1
			// 
			radioButton1.AutoSize = true;
			radioButton1.ForeColor = Color.Blue;
			radioButton1.Location = new Point(33, 20);
			radioButton1.Name = GetLocalizedText(194840);
			radioButton1.Size = new Size(131, 16);
			radioButton1.TabIndex = 42;
			radioButton1.Text = GetLocalizedText(194864);
			radioButton1.UseVisualStyleBackColor = true;
			radioButton1.CheckedChanged += new EventHandler(radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			radioButton2.AutoSize = true;
			radioButton2.Checked = true;
			radioButton2.ForeColor = Color.Blue;
			radioButton2.Location = new Point(33, 54);
			radioButton2.Name = GetLocalizedText(194886);
			radioButton2.Size = new Size(131, 16);
			radioButton2.TabIndex = 40;
			radioButton2.TabStop = true;
			radioButton2.Text = GetLocalizedText(194908);
			radioButton2.UseVisualStyleBackColor = true;
			radioButton2.CheckedChanged += new EventHandler(radioButton2_CheckedChanged);
			// 
			// checkBox3
			// 
			checkBox3.AutoSize = true;
			checkBox3.Checked = true;
			checkBox3.CheckState = CheckState.Checked;
			checkBox3.Location = new Point(205, 85);
			checkBox3.Name = GetLocalizedText(194546);
			checkBox3.Size = new Size(120, 16);
			checkBox3.TabIndex = 46;
			checkBox3.Text = GetLocalizedText(194584);
			checkBox3.UseVisualStyleBackColor = true;
			checkBox3.CheckedChanged += new EventHandler(checkBox3_CheckedChanged);
			// 
			// checkBox7
			// 
			checkBox7.AutoSize = true;
			checkBox7.Location = new Point(205, 213);
			checkBox7.Name = GetLocalizedText(194368);
			checkBox7.Size = new Size(132, 16);
			checkBox7.TabIndex = 51;
			checkBox7.Text = GetLocalizedText(194402);
			checkBox7.UseVisualStyleBackColor = true;
			checkBox7.CheckedChanged += new EventHandler(checkBox7_CheckedChanged);
			// 
			// checkBox1
			// 
			checkBox1.AutoSize = true;
			checkBox1.Location = new Point(205, 21);
			checkBox1.Name = GetLocalizedText(194326);
			checkBox1.Size = new Size(84, 16);
			checkBox1.TabIndex = 43;
			checkBox1.Text = GetLocalizedText(194354);
			checkBox1.UseVisualStyleBackColor = true;
			// 
			// checkBox5
			// 
			checkBox5.AutoSize = true;
			checkBox5.Checked = true;
			checkBox5.CheckState = CheckState.Checked;
			checkBox5.Location = new Point(205, 149);
			checkBox5.Name = GetLocalizedText(194782);
			checkBox5.Size = new Size(108, 16);
			checkBox5.TabIndex = 49;
			checkBox5.Text = GetLocalizedText(194822);
			checkBox5.UseVisualStyleBackColor = true;
			checkBox5.CheckedChanged += new EventHandler(checkBox5_CheckedChanged);
			// 
			// checkBox2
			// 
			checkBox2.AutoSize = true;
			checkBox2.Checked = true;
			checkBox2.CheckState = CheckState.Checked;
			checkBox2.Location = new Point(205, 53);
			checkBox2.Name = GetLocalizedText(194424);
			checkBox2.Size = new Size(108, 16);
			checkBox2.TabIndex = 44;
			checkBox2.Text = GetLocalizedText(194466);
			checkBox2.UseVisualStyleBackColor = true;
			// 
			// checkBox6
			// 
			checkBox6.AutoSize = true;
			checkBox6.Checked = true;
			checkBox6.CheckState = CheckState.Checked;
			checkBox6.Location = new Point(205, 181);
			checkBox6.Name = GetLocalizedText(194666);
			checkBox6.Size = new Size(144, 16);
			checkBox6.TabIndex = 48;
			checkBox6.Text = GetLocalizedText(194704);
			checkBox6.UseVisualStyleBackColor = true;
			// 
			// checkBox8
			// 
			checkBox8.AutoSize = true;
			checkBox8.Location = new Point(205, 245);
			checkBox8.Name = GetLocalizedText(194612);
			checkBox8.Size = new Size(144, 16);
			checkBox8.TabIndex = 45;
			checkBox8.Text = GetLocalizedText(194642);
			checkBox8.UseVisualStyleBackColor = true;
			// 
			// radioButton3
			// 
			radioButton3.AutoSize = true;
			radioButton3.ForeColor = Color.Blue;
			radioButton3.Location = new Point(33, 88);
			radioButton3.Name = GetLocalizedText(194280);
			radioButton3.Size = new Size(143, 16);
			radioButton3.TabIndex = 53;
			radioButton3.Text = GetLocalizedText(194302);
			radioButton3.UseVisualStyleBackColor = true;
			// 
			// checkBox10
			// 
			checkBox10.AutoSize = true;
			checkBox10.Image = (Image)GetImageResource();
			checkBox10.Location = new Point(205, 312);
			checkBox10.Name = GetLocalizedText(194974);
			checkBox10.Size = new Size(124, 16);
			checkBox10.TabIndex = 52;
			checkBox10.Text = GetLocalizedText(194992);
			checkBox10.TextImageRelation = TextImageRelation.ImageBeforeText;
			checkBox10.UseVisualStyleBackColor = true;
			// 
			// OptionsForm
			// 
			SetAutoScaleDimensions(this, new SizeF(6F, 12F));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetClientSize(this, new Size(578, 363));
			AddControl(GetControls(this), radioButton3);
			AddControl(GetControls(this), checkBox1);
			AddControl(GetControls(this), checkBox7);
			AddControl(GetControls(this), checkBox2);
			AddControl(GetControls(this), checkBox9);
			AddControl(GetControls(this), checkBox3);
			AddControl(GetControls(this), checkBox8);
			AddControl(GetControls(this), checkBox6);
			AddControl(GetControls(this), checkBox4);
			AddControl(GetControls(this), checkBox5);
			AddControl(GetControls(this), radioButton1);
			AddControl(GetControls(this), radioButton2);
			AddControl(GetControls(this), radioButton4);
			AddControl(GetControls(this), checkBox10);
			SetControlName(this, GetLocalizedText(195010));
			SetText(this, GetLocalizedText(195010));
			AddLoadHandler(this, new EventHandler(OptionsForm_Load));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}
		/// <summary>
		/// InvokeStartup must run before InitializeComponent, so its work is done before any
		/// control exists.
		/// </summary>
		internal OptionsForm() {
			InvokeStartup();
			InitializeComponent();
		}
		private void radioButton1_CheckedChanged(object sender, EventArgs e) {
		}
		private void radioButton2_CheckedChanged(object sender, EventArgs e) {
		}
		private void OptionsForm_Load(object sender, EventArgs e) {
		}
		private void checkBox3_CheckedChanged(object sender, EventArgs e) {
		}
		private void checkBox5_CheckedChanged(object sender, EventArgs e) {
		}
		private void checkBox7_CheckedChanged(object sender, EventArgs e) {
		}
		private void checkBox9_CheckedChanged(object sender, EventArgs e) {
		}
		/// <summary>
		/// Runs once per application domain, before the first OptionsForm is created or any static
		/// member here is used.
		/// </summary>
		static OptionsForm() {
			InitializeStatics();
		}
		/// <summary>
		/// Throws InvalidCastException if target does not implement IDisposable.
		/// </summary>
		internal static void DisposeObject(object target) {
			((IDisposable)(target)).Dispose();
		}
		/// <summary>
		/// Goes through the override above, so passing true also disposes components.
		/// </summary>
		internal static void CallBaseDispose(object target, bool value) {
			((OptionsForm)(target)).Dispose(value);
		}
		internal static bool AlwaysTrue() {
			return true;
		}
		internal static bool AlwaysFalse() {
			return false;
		}
		internal static void SuspendControlLayout(object target) {
			((Control)(target)).SuspendLayout();
		}
		internal static void SetAutoSize(object target, bool value) {
			((Control)(target)).AutoSize = value;
		}
		internal static Color GetBlueColor() {
			return Color.Blue;
		}
		internal static void SetForeColor(object target, Color value) {
			((Control)(target)).ForeColor = value;
		}
		internal static void SetLocation(object target, Point value) {
			((Control)(target)).Location = value;
		}
		/// <summary>
		/// The form passes id 195010 to this method twice, so its Name and its Text come from the
		/// same entry.
		/// </summary>
		internal static string GetLocalizedText(int id) {
			return Resources.ResourceLookup.GetString(id);
		}
		internal static void SetName(object target, object value) {
			((Control)(target)).Name = (string)(value);
		}
		internal static void SetSize(object target, Size value) {
			((Control)(target)).Size = value;
		}
		internal static void SetTabIndex(object target, int value) {
			((Control)(target)).TabIndex = value;
		}
		internal static void SetText(object target, object value) {
			((Control)(target)).Text = (string)(value);
		}
		/// <summary>
		/// Casting to ButtonBase lets this one helper serve both CheckBox and RadioButton.
		/// </summary>
		internal static void SetUseVisualStyleBackColor(object target, bool value) {
			((ButtonBase)(target)).UseVisualStyleBackColor = value;
		}
		internal static void AddCheckedChangedHandler(object target, object handler) {
			((CheckBox)(target)).CheckedChanged += (EventHandler)(handler);
		}
		internal static void SetChecked(object target, bool value) {
			((CheckBox)(target)).Checked = value;
		}
		internal static void SetCheckState(object target, CheckState value) {
			((CheckBox)(target)).CheckState = value;
		}
		internal static void AddRadioCheckedChangedHandler(object target, object handler) {
			((RadioButton)(target)).CheckedChanged += (EventHandler)(handler);
		}
		internal static void SetRadioChecked(object target, bool value) {
			((RadioButton)(target)).Checked = value;
		}
		internal static void SetTabStop(object target, bool value) {
			((RadioButton)(target)).TabStop = value;
		}
		/// <summary>
		/// InitializeComponent uses this result as checkBox10's picture, drawn before its text.
		/// </summary>
		internal static object GetImageResource() {
			return swtoolbar.Properties.Resources.zGbLcCT3KHB();
		}
		internal static void SetImage(object target, object value) {
			((ButtonBase)(target)).Image = (Image)(value);
		}
		internal static void SetTextImageRelation(object target, TextImageRelation value) {
			((ButtonBase)(target)).TextImageRelation = value;
		}
		internal static void SetAutoScaleDimensions(object target, SizeF value) {
			((ContainerControl)(target)).AutoScaleDimensions = value;
		}
		internal static void SetAutoScaleMode(object target, AutoScaleMode value) {
			((ContainerControl)(target)).AutoScaleMode = value;
		}
		internal static void SetClientSize(object target, Size value) {
			((Form)(target)).ClientSize = value;
		}
		/// <summary>
		/// Returns the collection as object, so AddControl must cast it back to
		/// Control.ControlCollection.
		/// </summary>
		internal static object GetControls(object target) {
			return ((Control)(target)).Controls;
		}
		/// <summary>
		/// The order of these calls sets each control's index in the form's collection.
		/// </summary>
		internal static void AddControl(object collection, object control) {
			((Control.ControlCollection)(collection)).Add((Control)(control));
		}
		internal static void SetControlName(object target, object value) {
			((Control)(target)).Name = (string)(value);
		}
		internal static void AddLoadHandler(object target, object handler) {
			((Form)(target)).Load += (EventHandler)(handler);
		}
		/// <summary>
		/// Passing false skips the pending layout here, leaving PerformControlLayout to run the
		/// single layout pass.
		/// </summary>
		internal static void ResumeControlLayout(object target, bool value) {
			((Control)(target)).ResumeLayout(value);
		}
		internal static void PerformControlLayout(object target) {
			((Control)(target)).PerformLayout();
		}
		internal static void InvokeStartup() {
			Bootstrap4.EntryStub.DoNothing();
		}
		internal static void InitializeStatics() {
			Startup5.StaticInitializer.Initialize();
		}
	}
}
