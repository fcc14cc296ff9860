/*
 * Builds a fixed-size dialog with 29 flat buttons in three rows, a label and a close button. The
 * fields are typed object, and each property is set through a small static helper that casts its
 * argument to the WinForms type it needs. The static constructor calls InitializeStatics before
 * any instance exists. Each instance constructor calls RunStartupHook and then
 * InitializeComponent. Texts and names come from GetResourceString by integer key, and only
 * closeButton gets a Click handler, which closes the form.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace ButtonLayoutDemo
{
	internal partial class ButtonLayoutForm : Form
	{
		/// <summary>
		/// Dispose casts this to IDisposable, so any value stored here must implement that
		/// interface.
		/// </summary>
		private object components;
		/// <summary>
		/// The helpers cast these fields at every call, so a field holding the wrong type fails
		/// only at run time, with InvalidCastException.
		/// </summary>
		private object button1;
		private object button2;
		private object button3;
		private object button4;
		private object button5;
		private object button6;
		private object button7;
		private object button8;
		private object button9;
		private object button10;
		private object button11;
		private object button12;
		private object button13;
		private object button14;
		private object button15;
		private object button16;
		private object button17;
		private object button18;
		private object button19;
		private object button20;
		private object button21;
		private object button22;
		private object button23;
		private object button24;
		private object button25;
		private object button26;
		private object button27;
		private object button28;
		private object button29;
		private object label1;
		private object closeButton;
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool c)
		{
			// c is true for an explicit Dispose call and false from the finalizer, where other
			// managed objects may already be finalized.
			if (c && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(c);
		}
		/// <summary>
		/// Layout is suspended first, so the many property changes don't each trigger a pass;
		/// ResumeLayout(false) plus PerformLayout then runs one pass. Rows sit at y 25, 90 and 155:
		/// 65 apart for 40-pixel-high buttons. Neighbouring columns overlap by one pixel, for
		/// example button1 at x -1 with width 60 ends at 59, where button4 starts. Controls are
		/// added in reverse, and an earlier-added control is higher in z-order, so at each overlap
		/// the later-numbered button draws on top. Tab indices don't follow screen position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			button1 = new System.Windows.Forms.Button();
			button2 = new System.Windows.Forms.Button();
			button3 = new System.Windows.Forms.Button();
			button4 = new System.Windows.Forms.Button();
			button5 = new System.Windows.Forms.Button();
			button6 = new System.Windows.Forms.Button();
			button7 = new System.Windows.Forms.Button();
			button8 = new System.Windows.Forms.Button();
			button9 = new System.Windows.Forms.Button();
			button10 = new System.Windows.Forms.Button();
			button11 = new System.Windows.Forms.Button();
			button12 = new System.Windows.Forms.Button();
			button13 = new System.Windows.Forms.Button();
			button14 = new System.Windows.Forms.Button();
			button15 = new System.Windows.Forms.Button();
			button16 = new System.Windows.Forms.Button();
			button17 = new System.Windows.Forms.Button();
			button18 = new System.Windows.Forms.Button();
			button19 = new System.Windows.Forms.Button();
			button20 = new System.Windows.Forms.Button();
			button21 = new System.Windows.Forms.Button();
			button22 = new System.Windows.Forms.Button();
			button23 = new System.Windows.Forms.Button();
			button24 = new System.Windows.Forms.Button();
			button25 = new System.Windows.Forms.Button();
			button26 = new System.Windows.Forms.Button();
			button27 = new System.Windows.Forms.Button();
			button28 = new System.Windows.Forms.Button();
			button29 = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			closeButton = new System.Windows.Forms.Button();
			SuspendControlLayout(this);
			SetBackColor(button1, CreateColor(255, 222, 255));
			SetFlatStyle(button1, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button1, new System.Drawing.Point(-1, 25));
			SetControlName(button1, GetResourceString(7826));
			SetSize(button1, new System.Drawing.Size(60, 40));
			SetTabIndex(button1, 0);
			SetText(button1, GetResourceString(38556));
			SetUseVisualStyleBackColor(button1, false);
			SetBackColor(button2, CreateColor(255, 222, 255));
			SetFlatStyle(button2, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button2, new System.Drawing.Point(-1, 90));
			SetControlName(button2, GetResourceString(7860));
			SetSize(button2, new System.Drawing.Size(60, 40));
			SetTabIndex(button2, 1);
			SetText(button2, GetResourceString(38568));
			SetUseVisualStyleBackColor(button2, false);
			SetBackColor(button3, CreateColor(255, 222, 255));
			SetFlatStyle(button3, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button3, new System.Drawing.Point(-1, 155));
			SetControlName(button3, GetResourceString(13310));
			SetSize(button3, new System.Drawing.Size(60, 40));
			SetTabIndex(button3, 2);
			SetText(button3, GetResourceString(38580));
			SetUseVisualStyleBackColor(button3, false);
			SetFlatStyle(button4, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button4, new System.Drawing.Point(59, 25));
			SetControlName(button4, GetResourceString(13346));
			SetSize(button4, new System.Drawing.Size(60, 40));
			SetTabIndex(button4, 5);
			SetText(button4, GetResourceString(38592));
			SetUseVisualStyleBackColor(button4, true);
			SetBackColor(button5, CreateColor(240, 249, 215));
			SetFlatStyle(button5, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button5, new System.Drawing.Point(118, 25));
			SetControlName(button5, GetResourceString(31132));
			SetSize(button5, new System.Drawing.Size(68, 40));
			SetTabIndex(button5, 3);
			SetText(button5, GetResourceString(38602));
			SetUseVisualStyleBackColor(button5, false);
			SetFlatStyle(button6, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button6, new System.Drawing.Point(184, 25));
			SetControlName(button6, GetResourceString(30716));
			SetSize(button6, new System.Drawing.Size(134, 40));
			SetTabIndex(button6, 6);
			SetText(button6, GetResourceString(38614));
			SetUseVisualStyleBackColor(button6, true);
			SetFlatStyle(button7, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button7, new System.Drawing.Point(250, 155));
			SetControlName(button7, GetResourceString(31298));
			SetSize(button7, new System.Drawing.Size(68, 40));
			SetTabIndex(button7, 11);
			SetText(button7, GetResourceString(38626));
			SetUseVisualStyleBackColor(button7, true);
			SetFlatStyle(button8, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button8, new System.Drawing.Point(250, 90));
			SetControlName(button8, GetResourceString(31364));
			SetSize(button8, new System.Drawing.Size(68, 40));
			SetTabIndex(button8, 10);
			SetText(button8, GetResourceString(38626));
			SetUseVisualStyleBackColor(button8, true);
			SetFlatStyle(button9, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button9, new System.Drawing.Point(316, 25));
			SetControlName(button9, GetResourceString(31334));
			SetSize(button9, new System.Drawing.Size(50, 40));
			SetTabIndex(button9, 9);
			SetText(button9, GetResourceString(32978));
			SetUseVisualStyleBackColor(button9, true);
			SetBackColor(button10, CreateColor(240, 249, 215));
			SetFlatStyle(button10, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button10, new System.Drawing.Point(546, 25));
			SetControlName(button10, GetResourceString(31160));
			SetSize(button10, new System.Drawing.Size(68, 40));
			SetTabIndex(button10, 21);
			SetText(button10, GetResourceString(38638));
			SetUseVisualStyleBackColor(button10, false);
			SetFlatStyle(button11, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button11, new System.Drawing.Point(497, 25));
			SetControlName(button11, GetResourceString(31020));
			SetSize(button11, new System.Drawing.Size(50, 40));
			SetTabIndex(button11, 18);
			SetText(button11, GetResourceString(38650));
			SetUseVisualStyleBackColor(button11, true);
			SetFlatStyle(button12, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button12, new System.Drawing.Point(431, 25));
			SetControlName(button12, GetResourceString(30868));
			SetSize(button12, new System.Drawing.Size(68, 40));
			SetTabIndex(button12, 15);
			SetText(button12, GetResourceString(38658));
			SetUseVisualStyleBackColor(button12, true);
			SetFlatStyle(button13, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button13, new System.Drawing.Point(365, 25));
			SetControlName(button13, GetResourceString(30594));
			SetSize(button13, new System.Drawing.Size(68, 40));
			SetTabIndex(button13, 12);
			SetText(button13, GetResourceString(38670));
			SetUseVisualStyleBackColor(button13, true);
			SetFlatStyle(button14, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button14, new System.Drawing.Point(546, 155));
			SetControlName(button14, GetResourceString(38682));
			SetSize(button14, new System.Drawing.Size(68, 40));
			SetTabIndex(button14, 26);
			SetText(button14, GetResourceString(38702));
			SetUseVisualStyleBackColor(button14, true);
			SetFlatStyle(button15, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button15, new System.Drawing.Point(546, 90));
			SetControlName(button15, GetResourceString(38714));
			SetSize(button15, new System.Drawing.Size(68, 40));
			SetTabIndex(button15, 25);
			SetText(button15, GetResourceString(38702));
			SetUseVisualStyleBackColor(button15, true);
			SetFlatStyle(button16, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button16, new System.Drawing.Point(118, 90));
			SetControlName(button16, GetResourceString(31060));
			SetSize(button16, new System.Drawing.Size(68, 40));
			SetTabIndex(button16, 30);
			SetText(button16, GetResourceString(38734));
			SetUseVisualStyleBackColor(button16, true);
			SetFlatStyle(button17, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button17, new System.Drawing.Point(118, 155));
			SetControlName(button17, GetResourceString(31228));
			SetSize(button17, new System.Drawing.Size(68, 40));
			SetTabIndex(button17, 31);
			SetText(button17, GetResourceString(38734));
			SetUseVisualStyleBackColor(button17, true);
			SetFlatStyle(button18, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button18, new System.Drawing.Point(184, 90));
			SetControlName(button18, GetResourceString(38746));
			SetSize(button18, new System.Drawing.Size(68, 40));
			SetTabIndex(button18, 32);
			SetText(button18, GetResourceString(38614));
			SetUseVisualStyleBackColor(button18, true);
			SetBackColor(button19, CreateColor(240, 249, 215));
			SetFlatStyle(button19, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button19, new System.Drawing.Point(184, 155));
			SetControlName(button19, GetResourceString(38766));
			SetSize(button19, new System.Drawing.Size(68, 40));
			SetTabIndex(button19, 33);
			SetText(button19, GetResourceString(38786));
			SetUseVisualStyleBackColor(button19, false);
			SetFlatStyle(button20, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button20, new System.Drawing.Point(316, 90));
			SetControlName(button20, GetResourceString(38798));
			SetSize(button20, new System.Drawing.Size(50, 40));
			SetTabIndex(button20, 34);
			SetText(button20, GetResourceString(32978));
			SetUseVisualStyleBackColor(button20, true);
			SetFlatStyle(button21, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button21, new System.Drawing.Point(316, 155));
			SetControlName(button21, GetResourceString(38818));
			SetSize(button21, new System.Drawing.Size(50, 40));
			SetTabIndex(button21, 35);
			SetText(button21, GetResourceString(32978));
			SetUseVisualStyleBackColor(button21, true);
			SetFlatStyle(button22, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button22, new System.Drawing.Point(365, 90));
			SetControlName(button22, GetResourceString(38838));
			SetSize(button22, new System.Drawing.Size(68, 40));
			SetTabIndex(button22, 36);
			SetText(button22, GetResourceString(38670));
			SetUseVisualStyleBackColor(button22, true);
			SetFlatStyle(button23, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button23, new System.Drawing.Point(365, 155));
			SetControlName(button23, GetResourceString(38858));
			SetSize(button23, new System.Drawing.Size(68, 40));
			SetTabIndex(button23, 37);
			SetText(button23, GetResourceString(38670));
			SetUseVisualStyleBackColor(button23, true);
			SetFlatStyle(button24, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button24, new System.Drawing.Point(431, 90));
			SetControlName(button24, GetResourceString(38878));
			SetSize(button24, new System.Drawing.Size(68, 40));
			SetTabIndex(button24, 38);
			SetText(button24, GetResourceString(38658));
			SetUseVisualStyleBackColor(button24, true);
			SetFlatStyle(button25, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button25, new System.Drawing.Point(431, 155));
			SetControlName(button25, GetResourceString(38898));
			SetSize(button25, new System.Drawing.Size(68, 40));
			SetTabIndex(button25, 39);
			SetText(button25, GetResourceString(38658));
			SetUseVisualStyleBackColor(button25, true);
			SetFlatStyle(button26, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button26, new System.Drawing.Point(497, 90));
			SetControlName(button26, GetResourceString(38918));
			SetSize(button26, new System.Drawing.Size(50, 40));
			SetTabIndex(button26, 40);
			SetText(button26, GetResourceString(38650));
			SetUseVisualStyleBackColor(button26, true);
			SetFlatStyle(button27, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button27, new System.Drawing.Point(497, 155));
			SetControlName(button27, GetResourceString(38938));
			SetSize(button27, new System.Drawing.Size(50, 40));
			SetTabIndex(button27, 41);
			SetText(button27, GetResourceString(38650));
			SetUseVisualStyleBackColor(button27, true);
			SetFlatStyle(button28, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button28, new System.Drawing.Point(59, 90));
			SetControlName(button28, GetResourceString(30560));
			SetSize(button28, new System.Drawing.Size(60, 40));
			SetTabIndex(button28, 42);
			SetText(button28, GetResourceString(38592));
			SetUseVisualStyleBackColor(button28, true);
			SetFlatStyle(button29, System.Windows.Forms.FlatStyle.Flat);
			SetLocation(button29, new System.Drawing.Point(59, 155));
			SetControlName(button29, GetResourceString(31266));
			SetSize(button29, new System.Drawing.Size(60, 40));
			SetTabIndex(button29, 43);
			SetText(button29, GetResourceString(38592));
			SetUseVisualStyleBackColor(button29, true);
			SetAutoSize(label1, true);
			SetLocation(label1, new System.Drawing.Point(65, 228));
			SetControlName(label1, GetResourceString(2080));
			SetSize(label1, new System.Drawing.Size(137, 12));
			SetTabIndex(label1, 44);
			SetText(label1, GetResourceString(38958));
			SetLocation(closeButton, new System.Drawing.Point(250, 220));
			SetControlName(closeButton, GetResourceString(31198));
			SetSize(closeButton, new System.Drawing.Size(97, 28));
			SetTabIndex(closeButton, 45);
			SetText(closeButton, GetResourceString(38984));
			SetUseVisualStyleBackColor(closeButton, true);
			AddClickHandler(closeButton, new EventHandler(closeButton_Click));
			SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
			SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
			SetBackColor(this, CreateColor(240, 249, 255));
			SetClientSize(this, new System.Drawing.Size(613, 265));
			AddControl(GetControls(this), closeButton);
			AddControl(GetControls(this), label1);
			AddControl(GetControls(this), button29);
			AddControl(GetControls(this), button28);
			AddControl(GetControls(this), button27);
			AddControl(GetControls(this), button26);
			AddControl(GetControls(this), button25);
			AddControl(GetControls(this), button24);
			AddControl(GetControls(this), button23);
			AddControl(GetControls(this), button22);
			AddControl(GetControls(this), button21);
			AddControl(GetControls(this), button20);
			AddControl(GetControls(this), button19);
			AddControl(GetControls(this), button18);
			AddControl(GetControls(this), button17);
			AddControl(GetControls(this), button16);
			AddControl(GetControls(this), button14);
			AddControl(GetControls(this), button15);
			AddControl(GetControls(this), button10);
			AddControl(GetControls(this), button11);
			AddControl(GetControls(this), button12);
			AddControl(GetControls(this), button13);
			AddControl(GetControls(this), button7);
			AddControl(GetControls(this), button8);
			AddControl(GetControls(this), button9);
			AddControl(GetControls(this), button6);
			AddControl(GetControls(this), button4);
			AddControl(GetControls(this), button5);
			AddControl(GetControls(this), button3);
			AddControl(GetControls(this), button2);
			AddControl(GetControls(this), button1);
			SetFormBorderStyle(this, System.Windows.Forms.FormBorderStyle.FixedSingle);
			SetMaximizeBox(this, false);
			SetFormName(this, GetResourceString(38996));
			SetShowIcon(this, false);
			SetShowInTaskbar(this, false);
			SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterParent);
			SetText(this, GetResourceString(39020));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}
		/// <summary>
		/// RunStartupHook runs before InitializeComponent, so its setup is done before any control
		/// is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ButtonLayoutForm()
		{
			RunStartupHook();
			InitializeComponent();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void closeButton_Click(object sender, EventArgs e)
		{
			CloseForm(this);
		}
		/// <summary>
		/// Runs once per application domain, before the first instance is built or any static
		/// member is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ButtonLayoutForm()
		{
			InitializeStatics();
		}
		/// <summary>
		/// Throws InvalidCastException if c doesn't implement IDisposable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c)
		{
			((System.IDisposable)c).Dispose();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object c)
		{
			((System.Windows.Forms.Control)c).SuspendLayout();
		}
		/// <summary>
		/// The three-argument FromArgb sets alpha to 255. Each value must be 0–255, or an
		/// ArgumentException is thrown. For example, (240, 249, 255) becomes the form's opaque
		/// background.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color CreateColor(int c, int d, int e)
		{
			return System.Drawing.Color.FromArgb(c, d, e);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object c, System.Drawing.Color d)
		{
			((System.Windows.Forms.Control)c).BackColor = d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object c, System.Windows.Forms.FlatStyle d)
		{
			((System.Windows.Forms.ButtonBase)c).FlatStyle = d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object c, System.Drawing.Point d)
		{
			((System.Windows.Forms.Control)c).Location = d;
		}
		/// <summary>
		/// The result is typed object. SetText, SetControlName and SetFormName cast it to string,
		/// so the lookup must return a string or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int c)
		{
			return Resources.ResourceLookup.GetString(c);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d)
		{
			((System.Windows.Forms.Control)c).Name = (string)d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object c, System.Drawing.Size d)
		{
			((System.Windows.Forms.Control)c).Size = d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object c, int d)
		{
			((System.Windows.Forms.Control)c).TabIndex = d;
		}
		/// <summary>
		/// Also sets the form's caption, because Form derives from Control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object c, object d)
		{
			((System.Windows.Forms.Control)c).Text = (string)d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object c, bool d)
		{
			((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object c, bool d)
		{
			((System.Windows.Forms.Control)c).AutoSize = d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object c, object d)
		{
			((System.Windows.Forms.Control)c).Click += (EventHandler)d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
		{
			((ContainerControl)c).AutoScaleDimensions = d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
		{
			((ContainerControl)c).AutoScaleMode = d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object c, System.Drawing.Size d)
		{
			((Form)c).ClientSize = d;
		}
		/// <summary>
		/// Returns the collection itself, so AddControl changes the form's live children.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object c)
		{
			return ((System.Windows.Forms.Control)c).Controls;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object c, object d)
		{
			((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object c, System.Windows.Forms.FormBorderStyle d)
		{
			((Form)c).FormBorderStyle = d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object c, bool d)
		{
			((Form)c).MaximizeBox = d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object c, object d)
		{
			((System.Windows.Forms.Control)c).Name = (string)d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object c, bool d)
		{
			((Form)c).ShowIcon = d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowInTaskbar(object c, bool d)
		{
			((Form)c).ShowInTaskbar = d;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition d)
		{
			((Form)c).StartPosition = d;
		}
		/// <summary>
		/// With false, pending layout is not run here; PerformControlLayout forces it afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool d)
		{
			((System.Windows.Forms.Control)c).ResumeLayout(d);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object c)
		{
			((System.Windows.Forms.Control)c).PerformLayout();
		}
		/// <summary>
		/// Called from every instance constructor, so the hook runs once per form that is built,
		/// not once in all.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupHook()
		{
			AppStartup.EnvironmentSetup.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object c)
		{
			((Form)c).Close();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			AppLauncher.StaticInitializer.Initialize();
		}
	}
}
