/*
 * Builds a Windows Forms window with two auto-sized labels whose names and texts come from a
 * string table looked up by numeric id. InitializeComponent routes every property assignment
 * through small static helpers that take object and cast it to the needed control type, so a
 * mismatched type fails at runtime with InvalidCastException. The static constructor starts
 * embedded resource setup before any instance is created. Layout is suspended while the controls
 * are configured and resumed once they are added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserInterface
{
	internal partial class MainForm : Form
	{
		static MainForm()
		{
			// Runs once, before the first MainForm is constructed, so resource setup comes before
			// any string lookups in InitializeComponent.
			InitializeStatics();
		}

		internal MainForm()
		{
			this.InitializeComponent();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool c)
		{
			// c is true for an explicit Dispose call; when it is false, on the finalizer path,
			// managed components are left alone.
			if (c && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(c);
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			SuspendControlLayout(this);
			SetAutoSize(this.label1, true);
			SetLocation(this.label1, new Point(29, 33));
			SetControlIdentifier(this.label1, GetString(6796));
			SetSize(this.label1, new Size(41, 12));
			SetTabIndex(this.label1, 0);
			SetText(this.label1, GetString(6796));
			SetAutoSize(this.label2, true);
			SetLocation(this.label2, new Point(29, 68));
			SetControlIdentifier(this.label2, GetString(4674));
			SetSize(this.label2, new Size(41, 12));
			SetTabIndex(this.label2, 1);
			SetText(this.label2, GetString(4674));
			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetBackColor(this, MakeColor(240, 249, 255));
			SetClientSize(this, new Size(584, 227));
			AddControl(GetControls(this), this.label2);
			AddControl(GetControls(this), this.label1);
			SetMaximizeBox(this, false);
			SetControlName(this, GetString(117004));
			SetShowIcon(this, false);
			SetText(this, GetString(117038));
			AddLoadHandler(this, new EventHandler(this.MainForm_Load));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}

		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		internal static void SuspendControlLayout(object control)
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

		internal static object GetString(int id)
		{
			// The id is passed through unchanged, and the callers cast the result to string, so a
			// non-string value throws there rather than here.
			return StringResources.StringTable.GetString(id);
		}

		internal static void SetControlIdentifier(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static void SetAutoScaleDimensions(object c, SizeF value)
		{
			((ContainerControl)c).AutoScaleDimensions = value;
		}

		internal static void SetAutoScaleMode(object c, AutoScaleMode value)
		{
			((ContainerControl)c).AutoScaleMode = value;
		}

		internal static Color MakeColor(int c, int d, int e)
		{
			// Alpha is fixed at 255, and each component must lie in 0–255 or FromArgb throws
			// ArgumentException.
			return Color.FromArgb(c, d, e);
		}

		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		internal static object GetControls(object control)
		{
			// Returns the form's live collection, so AddControl changes the form itself.
			return ((Control)control).Controls;
		}

		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// Passing false skips the immediate layout of pending requests, which is why
		/// PerformControlLayout follows.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool d)
		{
			((Control)control).ResumeLayout(d);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		internal static void InitializeStatics()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

		private object components;

		private object label2;

		private object label1;
	}
}
