/*
 * A small three-button popup form records which button the user clicked and shows each button's
 * hint while the pointer is over it. The constructor loads the hint texts and a font name from a
 * string table by integer id, then builds the controls, which use those texts for tooltips and the
 * cancel button's font. The click handlers set selectedAction, and each button's DialogResult ends
 * a modal showing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace swtoolbar
{
	public partial class AutoHole1 : Form
	{
		private string cancelHint;
		private string optionHint;
		private string okHint;
		/// <summary>
		/// Internal so other code in the assembly can read the choice: 1 for the ok button, 2 for
		/// the option button, 0 for cancel.
		/// </summary>
		internal int selectedAction;
		private string buttonFontName;
		private IContainer components;
		private Button m_Optionbutton;
		private Button m_Okbutton;
		private ToolTip ctlTopDisplay;
		private Button m_Cancelbutton;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AutoHole1()
		{
			InitializeResources();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AutoHole1()
		{
			RunStartupTask();
			// These fields must be filled before InitializeComponent, which reads them for the
			// tooltips and the cancel button font.
			this.cancelHint = (string)LoadResource(338580);
			this.optionHint = (string)LoadResource(338648);
			this.okHint = (string)LoadResource(338716);
			this.buttonFontName = (string)LoadResource(17192);
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormLoad(object sender, EventArgs e)
		{
			// The form's bottom edge lands at the pointer: a pointer at (400, 300) with a form
			// height of 60 gives a location of (400, 240).
			Point location = Control.MousePosition;
			location.Y = location.Y - this.Size.Height;
			this.Location = location;
			this.TopMost = true;
			this.TopLevel = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OkbuttonClick(object sender, EventArgs e)
		{
			this.selectedAction = 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OptionbuttonClick(object sender, EventArgs e)
		{
			this.selectedAction = 2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CancelbuttonClick(object sender, EventArgs e)
		{
			this.selectedAction = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OkbuttonMouseEnter(object sender, EventArgs e)
		{
			this.Text = StringDecoder.Reference.Resolve(ref this.okHint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ButtonMouseLeave(object sender, EventArgs e)
		{
			// Clearing the title on leave means a hint shows only while the pointer is over a
			// button.
			this.Text = "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OptionbuttonMouseEnter(object sender, EventArgs e)
		{
			this.Text = StringDecoder.Reference.Resolve(ref this.optionHint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CancelbuttonMouseEnter(object sender, EventArgs e)
		{
			this.Text = StringDecoder.Reference.Resolve(ref this.cancelHint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components owns the tooltip, so disposing it releases the tooltip with the form.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AutoHole1));
			this.m_Optionbutton = new Button();
			this.m_Okbutton = new Button();
			this.ctlTopDisplay = new ToolTip(this.components);
			this.m_Cancelbutton = new Button();
			this.SuspendLayout();
			this.m_Optionbutton.DialogResult = DialogResult.OK;
			this.m_Optionbutton.FlatAppearance.BorderSize = 0;
			this.m_Optionbutton.FlatStyle = FlatStyle.Flat;
			this.m_Optionbutton.Image = (Image)componentResourceManager.GetObject((string)LoadResource(298200));
			this.m_Optionbutton.Location = new Point(34, 4);
			this.m_Optionbutton.Name = (string)LoadResource(214860);
			this.m_Optionbutton.Size = new Size(23, 23);
			this.m_Optionbutton.TabIndex = 8;
			this.ctlTopDisplay.SetToolTip(this.m_Optionbutton, StringDecoder.Reference.Resolve(ref this.optionHint));
			this.m_Optionbutton.UseVisualStyleBackColor = true;
			this.m_Optionbutton.MouseLeave += new EventHandler(this.ButtonMouseLeave);
			this.m_Optionbutton.Click += new EventHandler(this.OptionbuttonClick);
			this.m_Optionbutton.MouseEnter += new EventHandler(this.OptionbuttonMouseEnter);
			this.m_Okbutton.DialogResult = DialogResult.OK;
			this.m_Okbutton.FlatAppearance.BorderSize = 0;
			this.m_Okbutton.FlatStyle = FlatStyle.Flat;
			this.m_Okbutton.Image = (Image)componentResourceManager.GetObject((string)LoadResource(298230));
			this.m_Okbutton.Location = new Point(5, 4);
			this.m_Okbutton.Name = (string)LoadResource(298260);
			this.m_Okbutton.Size = new Size(23, 23);
			this.m_Okbutton.TabIndex = 9;
			this.ctlTopDisplay.SetToolTip(this.m_Okbutton, StringDecoder.Reference.Resolve(ref this.okHint));
			this.m_Okbutton.UseVisualStyleBackColor = true;
			this.m_Okbutton.MouseLeave += new EventHandler(this.ButtonMouseLeave);
			this.m_Okbutton.Click += new EventHandler(this.OkbuttonClick);
			this.m_Okbutton.MouseEnter += new EventHandler(this.OkbuttonMouseEnter);
			this.m_Cancelbutton.DialogResult = DialogResult.Cancel;
			this.m_Cancelbutton.FlatAppearance.BorderSize = 0;
			this.m_Cancelbutton.FlatStyle = FlatStyle.Flat;
			this.m_Cancelbutton.Font = new Font(StringDecoder.Reference.Resolve(ref this.buttonFontName), 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			this.m_Cancelbutton.ForeColor = Color.Green;
			this.m_Cancelbutton.Image = (Image)componentResourceManager.GetObject((string)LoadResource(338784));
			this.m_Cancelbutton.Location = new Point(63, 4);
			this.m_Cancelbutton.Name = (string)LoadResource(298278);
			this.m_Cancelbutton.Size = new Size(23, 23);
			this.m_Cancelbutton.TabIndex = 10;
			this.ctlTopDisplay.SetToolTip(this.m_Cancelbutton, StringDecoder.Reference.Resolve(ref this.cancelHint));
			this.m_Cancelbutton.UseVisualStyleBackColor = true;
			this.m_Cancelbutton.MouseLeave += new EventHandler(this.ButtonMouseLeave);
			this.m_Cancelbutton.Click += new EventHandler(this.CancelbuttonClick);
			this.m_Cancelbutton.MouseEnter += new EventHandler(this.CancelbuttonMouseEnter);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(116, 33);
			this.Controls.Add(this.m_Cancelbutton);
			this.Controls.Add(this.m_Okbutton);
			this.Controls.Add(this.m_Optionbutton);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = (string)LoadResource(338814);
			this.Opacity = 0.7;
			this.ShowIcon = false;
			this.Load += new EventHandler(this.OnFormLoad);
			this.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupTask()
		{
			StartupHost.Bootstrapper.Run();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadResource(int id)
		{
			return ResourceProvider.StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeResources()
		{
			StaticInitializer.Bootstrapper.Initialize();
		}
	}
}
