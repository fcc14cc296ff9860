/*
 * Builds a Windows Forms options dialog with four radio buttons in a left column (x = 33) and ten
 * check boxes in a right column (x = 205). The static constructor runs InitializeResources once
 * before the class is first used, and each instance runs RunExternalStartup before
 * InitializeComponent. InitializeComponent sets every property through one-line static helpers,
 * each of which casts its object argument to the needed WinForms type. Control names and captions
 * come from LookupText by numeric id. The check-changed and Load handlers have empty bodies.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ToolbarOptions
{
	internal class OptionsForm : Form
	{
		/// <summary>
		/// Runs once, before the first instance or static member use, so the string table is set up
		/// before any LookupText call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static OptionsForm()
		{
			InitializeResources();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OptionsForm()
		{
			// If this call throws, the constructor aborts before InitializeComponent, and no
			// controls are created.
			RunExternalStartup();
			this.InitializeComponent();
		}

		private object components;

		/// <summary>
		/// Typed as object, so these fields are reachable only through the casting helpers below; a
		/// wrong-type argument throws InvalidCastException there.
		/// </summary>
		private object radioButton3;

		private object checkBox1;

		private object checkBox7;

		private object checkBox2;

		private object checkBox9;

		private object checkBox3;

		private object checkBox8;

		private object checkBox6;

		private object checkBox4;

		private object checkBox5;

		private object radioButton1;

		private object radioButton2;

		private object radioButton4;

		private object checkBox10;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// disposing is false on the finalizer path, where managed objects must not be touched;
			// base.Dispose then disposes the child controls added to Controls.
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended across all assignments, then ResumeLayout(false) and PerformLayout
		/// run one pass at the end. Each initial Checked value is set before its handler is
		/// attached, so checkBox3, checkBox5, checkBox9 and radioButton2 start checked without
		/// raising their handlers. Because all radio buttons share the form as parent, checking one
		/// clears the other three.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.radioButton3 = new RadioButton();
			this.checkBox1 = new CheckBox();
			this.checkBox7 = new CheckBox();
			this.checkBox2 = new CheckBox();
			this.checkBox9 = new CheckBox();
			this.checkBox3 = new CheckBox();
			this.checkBox8 = new CheckBox();
			this.checkBox6 = new CheckBox();
			this.checkBox4 = new CheckBox();
			this.checkBox5 = new CheckBox();
			this.radioButton1 = new RadioButton();
			this.radioButton2 = new RadioButton();
			this.radioButton4 = new RadioButton();
			this.checkBox10 = new CheckBox();
			SuspendControlLayout(this);
			SetAutoSize(this.radioButton3, true);
			SetForeColor(this.radioButton3, GetHighlightColor());
			SetLocation(this.radioButton3, new Point(33, 88));
			SetControlName(this.radioButton3, LookupText(186024));
			SetSize(this.radioButton3, new Size(143, 16));
			SetTabIndex(this.radioButton3, 53);
			SetText(this.radioButton3, LookupText(186046));
			SetUseVisualStyleBackColor(this.radioButton3, true);
			SetAutoSize(this.checkBox1, true);
			SetLocation(this.checkBox1, new Point(205, 21));
			SetControlName(this.checkBox1, LookupText(186070));
			SetSize(this.checkBox1, new Size(84, 16));
			SetTabIndex(this.checkBox1, 43);
			SetText(this.checkBox1, LookupText(186098));
			SetUseVisualStyleBackColor(this.checkBox1, true);
			SetAutoSize(this.checkBox7, true);
			SetLocation(this.checkBox7, new Point(205, 213));
			SetControlName(this.checkBox7, LookupText(186112));
			SetSize(this.checkBox7, new Size(132, 16));
			SetTabIndex(this.checkBox7, 51);
			SetText(this.checkBox7, LookupText(186146));
			SetUseVisualStyleBackColor(this.checkBox7, true);
			AddCheckedChanged(this.checkBox7, new EventHandler(checkBox7_CheckedChanged));
			SetAutoSize(this.checkBox2, true);
			SetChecked(this.checkBox2, true);
			SetCheckState(this.checkBox2, CheckState.Checked);
			SetLocation(this.checkBox2, new Point(205, 53));
			SetControlName(this.checkBox2, LookupText(186168));
			SetSize(this.checkBox2, new Size(108, 16));
			SetTabIndex(this.checkBox2, 44);
			SetText(this.checkBox2, LookupText(186210));
			SetUseVisualStyleBackColor(this.checkBox2, true);
			SetAutoSize(this.checkBox9, true);
			SetChecked(this.checkBox9, true);
			SetCheckState(this.checkBox9, CheckState.Checked);
			SetLocation(this.checkBox9, new Point(205, 277));
			SetControlName(this.checkBox9, LookupText(186228));
			SetSize(this.checkBox9, new Size(132, 16));
			SetTabIndex(this.checkBox9, 50);
			SetText(this.checkBox9, LookupText(186268));
			SetUseVisualStyleBackColor(this.checkBox9, true);
			AddCheckedChanged(this.checkBox9, new EventHandler(checkBox9_CheckedChanged));
			SetAutoSize(this.checkBox3, true);
			SetChecked(this.checkBox3, true);
			SetCheckState(this.checkBox3, CheckState.Checked);
			SetLocation(this.checkBox3, new Point(205, 85));
			SetControlName(this.checkBox3, LookupText(186290));
			SetSize(this.checkBox3, new Size(120, 16));
			SetTabIndex(this.checkBox3, 46);
			SetText(this.checkBox3, LookupText(186328));
			SetUseVisualStyleBackColor(this.checkBox3, true);
			AddCheckedChanged(this.checkBox3, new EventHandler(checkBox3_CheckedChanged));
			SetAutoSize(this.checkBox8, true);
			SetLocation(this.checkBox8, new Point(205, 245));
			SetControlName(this.checkBox8, LookupText(186356));
			SetSize(this.checkBox8, new Size(144, 16));
			SetTabIndex(this.checkBox8, 45);
			SetText(this.checkBox8, LookupText(186386));
			SetUseVisualStyleBackColor(this.checkBox8, true);
			SetAutoSize(this.checkBox6, true);
			SetChecked(this.checkBox6, true);
			SetCheckState(this.checkBox6, CheckState.Checked);
			SetLocation(this.checkBox6, new Point(205, 181));
			SetControlName(this.checkBox6, LookupText(186410));
			SetSize(this.checkBox6, new Size(144, 16));
			SetTabIndex(this.checkBox6, 48);
			SetText(this.checkBox6, LookupText(186448));
			SetUseVisualStyleBackColor(this.checkBox6, true);
			SetAutoSize(this.checkBox4, true);
			SetChecked(this.checkBox4, true);
			SetCheckState(this.checkBox4, CheckState.Checked);
			SetLocation(this.checkBox4, new Point(205, 117));
			SetControlName(this.checkBox4, LookupText(186472));
			SetSize(this.checkBox4, new Size(108, 16));
			SetTabIndex(this.checkBox4, 47);
			SetText(this.checkBox4, LookupText(186508));
			SetUseVisualStyleBackColor(this.checkBox4, true);
			SetAutoSize(this.checkBox5, true);
			SetChecked(this.checkBox5, true);
			SetCheckState(this.checkBox5, CheckState.Checked);
			SetLocation(this.checkBox5, new Point(205, 149));
			SetControlName(this.checkBox5, LookupText(186526));
			SetSize(this.checkBox5, new Size(108, 16));
			SetTabIndex(this.checkBox5, 49);
			SetText(this.checkBox5, LookupText(186566));
			SetUseVisualStyleBackColor(this.checkBox5, true);
			AddCheckedChanged(this.checkBox5, new EventHandler(checkBox5_CheckedChanged));
			SetAutoSize(this.radioButton1, true);
			SetForeColor(this.radioButton1, GetHighlightColor());
			SetLocation(this.radioButton1, new Point(33, 20));
			SetControlName(this.radioButton1, LookupText(186584));
			SetSize(this.radioButton1, new Size(131, 16));
			SetTabIndex(this.radioButton1, 42);
			SetText(this.radioButton1, LookupText(186608));
			SetUseVisualStyleBackColor(this.radioButton1, true);
			AddRadioCheckedChanged(this.radioButton1, new EventHandler(radioButton1_CheckedChanged));
			SetAutoSize(this.radioButton2, true);
			SetRadioChecked(this.radioButton2, true);
			SetForeColor(this.radioButton2, GetHighlightColor());
			SetLocation(this.radioButton2, new Point(33, 54));
			SetControlName(this.radioButton2, LookupText(186630));
			SetSize(this.radioButton2, new Size(131, 16));
			SetTabIndex(this.radioButton2, 40);
			SetTabStop(this.radioButton2, true);
			SetText(this.radioButton2, LookupText(186652));
			SetUseVisualStyleBackColor(this.radioButton2, true);
			AddRadioCheckedChanged(this.radioButton2, new EventHandler(radioButton2_CheckedChanged));
			SetAutoSize(this.radioButton4, true);
			SetForeColor(this.radioButton4, GetHighlightColor());
			SetLocation(this.radioButton4, new Point(33, 122));
			SetControlName(this.radioButton4, LookupText(186674));
			SetSize(this.radioButton4, new Size(125, 16));
			SetTabIndex(this.radioButton4, 41);
			SetText(this.radioButton4, LookupText(186696));
			SetUseVisualStyleBackColor(this.radioButton4, true);
			SetAutoSize(this.checkBox10, true);
			SetButtonImage(this.checkBox10, GetIconImage());
			SetLocation(this.checkBox10, new Point(205, 312));
			SetControlName(this.checkBox10, LookupText(186718));
			SetSize(this.checkBox10, new Size(124, 16));
			SetTabIndex(this.checkBox10, 52);
			SetText(this.checkBox10, LookupText(186736));
			SetTextImageRelation(this.checkBox10, TextImageRelation.ImageBeforeText);
			SetUseVisualStyleBackColor(this.checkBox10, true);
			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetClientSize(this, new Size(578, 363));
			AddControl(GetControls(this), this.radioButton3);
			AddControl(GetControls(this), this.checkBox1);
			AddControl(GetControls(this), this.checkBox7);
			AddControl(GetControls(this), this.checkBox2);
			AddControl(GetControls(this), this.checkBox9);
			AddControl(GetControls(this), this.checkBox3);
			AddControl(GetControls(this), this.checkBox8);
			AddControl(GetControls(this), this.checkBox6);
			AddControl(GetControls(this), this.checkBox4);
			AddControl(GetControls(this), this.checkBox5);
			AddControl(GetControls(this), this.radioButton1);
			AddControl(GetControls(this), this.radioButton2);
			AddControl(GetControls(this), this.radioButton4);
			AddControl(GetControls(this), this.checkBox10);
			SetFormName(this, LookupText(186754));
			SetText(this, LookupText(186754));
			AddLoad(this, new EventHandler(OptionsForm_Load));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}

		/// <summary>
		/// Raised when radioButton1 gains or loses the check, including when a sibling takes the
		/// check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs on the form's Load event, before it is first shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OptionsForm_Load(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkBox5_CheckedChanged(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkBox7_CheckedChanged(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkBox9_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Throws InvalidCastException if target does not implement IDisposable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		/// <summary>
		/// Fixed colour used as ForeColor for all four radio buttons.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetHighlightColor()
		{
			return Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object control, Color value)
		{
			((Control)control).ForeColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		/// <summary>
		/// Returns object; SetText and SetControlName cast it to string. The form's name and title
		/// share id 186754.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupText(int id)
		{
			return ResourceProvider.StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object control, object value)
		{
			((Control)control).Text = (string)value;
		}

		/// <summary>
		/// ButtonBase accepts both CheckBox and RadioButton.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object control, bool value)
		{
			((ButtonBase)control).UseVisualStyleBackColor = value;
		}

		/// <summary>
		/// Accepts only a CheckBox; radio buttons use AddRadioCheckedChanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckedChanged(object control, object handler)
		{
			((CheckBox)control).CheckedChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object control, bool value)
		{
			((CheckBox)control).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object control, CheckState value)
		{
			((CheckBox)control).CheckState = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRadioCheckedChanged(object control, object handler)
		{
			((RadioButton)control).CheckedChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object control, bool value)
		{
			((RadioButton)control).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object control, bool value)
		{
			((RadioButton)control).TabStop = value;
		}

		/// <summary>
		/// The image is shown on checkBox10, left of its text via ImageBeforeText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIconImage()
		{
			return swtoolbar.Properties.Resources.PuQE3XfhtPA();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object control, object image)
		{
			((ButtonBase)control).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextImageRelation(object control, TextImageRelation value)
		{
			((ButtonBase)control).TextImageRelation = value;
		}

		/// <summary>
		/// With Font mode and 6x12 here, a font measuring 7x14 at run time scales controls by 7/6
		/// horizontally and 14/12 vertically.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object control, SizeF value)
		{
			((ContainerControl)control).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object control, AutoScaleMode value)
		{
			((ContainerControl)control).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		/// <summary>
		/// Add order sets each control's index in the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoad(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// Passing false defers layout to the PerformControlLayout call that follows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunExternalStartup()
		{
			StartupHost.Bootstrapper.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeResources()
		{
			StaticInitializer.Bootstrapper.Initialize();
		}
	}
}
